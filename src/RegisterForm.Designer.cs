using System.ComponentModel;
namespace WinFormQueu
{
    partial class RegisterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterForm));
            this.registerPanel = new System.Windows.Forms.Panel();
            this.verifBtn = new CustomControls.RJControls.RJButton();
            this.verif_textbox = new CustomControls.RJControls.RJTextBox();
            this.email_textbox = new CustomControls.RJControls.RJTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.confirmPwd_textbox = new CustomControls.RJControls.RJTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.password_textbox = new CustomControls.RJControls.RJTextBox();
            this.registerBtn = new CustomControls.RJControls.RJButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rjButton5 = new CustomControls.RJControls.RJButton();
            this.label2 = new System.Windows.Forms.Label();
            this.username_textbox = new CustomControls.RJControls.RJTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.registerPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // registerPanel
            // 
            resources.ApplyResources(this.registerPanel, "registerPanel");
            this.registerPanel.Controls.Add(this.verifBtn);
            this.registerPanel.Controls.Add(this.verif_textbox);
            this.registerPanel.Controls.Add(this.email_textbox);
            this.registerPanel.Controls.Add(this.label6);
            this.registerPanel.Controls.Add(this.confirmPwd_textbox);
            this.registerPanel.Controls.Add(this.label5);
            this.registerPanel.Controls.Add(this.password_textbox);
            this.registerPanel.Controls.Add(this.registerBtn);
            this.registerPanel.Controls.Add(this.panel5);
            this.registerPanel.Controls.Add(this.username_textbox);
            this.registerPanel.Controls.Add(this.label3);
            this.registerPanel.Controls.Add(this.label4);
            this.registerPanel.Name = "registerPanel";
            this.registerPanel.Paint += registerPanel_Paint;
            // 
            // verifBtn
            // 
            resources.ApplyResources(this.verifBtn, "verifBtn");
            this.verifBtn.BackColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.verifBtn.BackgroundColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.verifBtn.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.verifBtn.BorderRadius = 10;
            this.verifBtn.BorderSize = 0;
            this.verifBtn.FlatAppearance.BorderSize = 0;
            this.verifBtn.ForeColor = System.Drawing.Color.White;
            this.verifBtn.Name = "verifBtn";
            this.verifBtn.TextColor = System.Drawing.Color.White;
            this.verifBtn.UseVisualStyleBackColor = false;
            this.verifBtn.Click += verifBtn_Click;
            // 
            // verif_textbox
            // 
            resources.ApplyResources(this.verif_textbox, "verif_textbox");
            this.verif_textbox.BackColor = System.Drawing.SystemColors.Window;
            this.verif_textbox.BorderColor = System.Drawing.Color.LightGray;
            this.verif_textbox.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.verif_textbox.BorderSize = 2;
            this.verif_textbox.ForeColor = System.Drawing.Color.Black;
            this.verif_textbox.Multiline = false;
            this.verif_textbox.Name = "verif_textbox";
            this.verif_textbox.PasswordChar = false;
            this.verif_textbox.Texts = "";
            this.verif_textbox.UnderlinedStyle = false;
            // 
            // email_textbox
            // 
            resources.ApplyResources(this.email_textbox, "email_textbox");
            this.email_textbox.BackColor = System.Drawing.SystemColors.Window;
            this.email_textbox.BorderColor = System.Drawing.Color.LightGray;
            this.email_textbox.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.email_textbox.BorderSize = 2;
            this.email_textbox.ForeColor = System.Drawing.Color.Black;
            this.email_textbox.Multiline = false;
            this.email_textbox.Name = "email_textbox";
            this.email_textbox.PasswordChar = false;
            this.email_textbox.Texts = "";
            this.email_textbox.UnderlinedStyle = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // confirmPwd_textbox
            // 
            resources.ApplyResources(this.confirmPwd_textbox, "confirmPwd_textbox");
            this.confirmPwd_textbox.BackColor = System.Drawing.SystemColors.Window;
            this.confirmPwd_textbox.BorderColor = System.Drawing.Color.LightGray;
            this.confirmPwd_textbox.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.confirmPwd_textbox.BorderSize = 2;
            this.confirmPwd_textbox.ForeColor = System.Drawing.Color.Black;
            this.confirmPwd_textbox.Multiline = false;
            this.confirmPwd_textbox.Name = "confirmPwd_textbox";
            this.confirmPwd_textbox.PasswordChar = false;
            this.confirmPwd_textbox.Texts = "";
            this.confirmPwd_textbox.UnderlinedStyle = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // password_textbox
            // 
            resources.ApplyResources(this.password_textbox, "password_textbox");
            this.password_textbox.BackColor = System.Drawing.SystemColors.Window;
            this.password_textbox.BorderColor = System.Drawing.Color.LightGray;
            this.password_textbox.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.password_textbox.BorderSize = 2;
            this.password_textbox.ForeColor = System.Drawing.Color.Black;
            this.password_textbox.Multiline = false;
            this.password_textbox.Name = "password_textbox";
            this.password_textbox.PasswordChar = false;
            this.password_textbox.Texts = "";
            this.password_textbox.UnderlinedStyle = false;
            // 
            // registerBtn
            // 
            resources.ApplyResources(this.registerBtn, "registerBtn");
            this.registerBtn.BackColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.registerBtn.BackgroundColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.registerBtn.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.registerBtn.BorderRadius = 10;
            this.registerBtn.BorderSize = 0;
            this.registerBtn.FlatAppearance.BorderSize = 0;
            this.registerBtn.ForeColor = System.Drawing.Color.White;
            this.registerBtn.Name = "registerBtn";
            this.registerBtn.TextColor = System.Drawing.Color.White;
            this.registerBtn.UseVisualStyleBackColor = false;
            this.registerBtn.Click += registerBtn_Click;
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel5.Controls.Add(this.rjButton5);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Name = "panel5";
            // 
            // rjButton5
            // 
            resources.ApplyResources(this.rjButton5, "rjButton5");
            this.rjButton5.BackColor = System.Drawing.Color.Transparent;
            this.rjButton5.BackgroundColor = System.Drawing.Color.Transparent;
            this.rjButton5.BorderColor = System.Drawing.Color.White;
            this.rjButton5.BorderRadius = 10;
            this.rjButton5.BorderSize = 0;
            this.rjButton5.FlatAppearance.BorderSize = 0;
            this.rjButton5.ForeColor = System.Drawing.Color.White;
            this.rjButton5.Name = "rjButton5";
            this.rjButton5.TextColor = System.Drawing.Color.White;
            this.rjButton5.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // username_textbox
            // 
            resources.ApplyResources(this.username_textbox, "username_textbox");
            this.username_textbox.BackColor = System.Drawing.SystemColors.Window;
            this.username_textbox.BorderColor = System.Drawing.Color.LightGray;
            this.username_textbox.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.username_textbox.BorderSize = 2;
            this.username_textbox.ForeColor = System.Drawing.Color.Black;
            this.username_textbox.Multiline = false;
            this.username_textbox.Name = "username_textbox";
            this.username_textbox.PasswordChar = false;
            this.username_textbox.Texts = "";
            this.username_textbox.UnderlinedStyle = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // RegisterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.registerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.Load += RegisterForm_Load;
            this.registerPanel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel registerPanel;
        private CustomControls.RJControls.RJButton verifBtn;
        private CustomControls.RJControls.RJTextBox verif_textbox;
        private CustomControls.RJControls.RJTextBox email_textbox;
        private System.Windows.Forms.Label label6;
        private CustomControls.RJControls.RJTextBox confirmPwd_textbox;
        private System.Windows.Forms.Label label5;
        private CustomControls.RJControls.RJTextBox password_textbox;
        private CustomControls.RJControls.RJButton registerBtn;
        private System.Windows.Forms.Panel panel5;
        private CustomControls.RJControls.RJButton rjButton5;
        private System.Windows.Forms.Label label2;
        private CustomControls.RJControls.RJTextBox username_textbox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
