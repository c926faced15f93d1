namespace WinFormQueu
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Title_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.voiceLabel = new System.Windows.Forms.Label();
            this.setBtn = new CustomControls.RJControls.RJButton();
            this.registerBtn = new CustomControls.RJControls.RJButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.panel1.Controls.Add(this.Title_label);
            this.panel1.Name = "panel1";
            // 
            // Title_label
            // 
            resources.ApplyResources(this.Title_label, "Title_label");
            this.Title_label.ForeColor = System.Drawing.Color.White;
            this.Title_label.Name = "Title_label";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // voiceLabel
            // 
            resources.ApplyResources(this.voiceLabel, "voiceLabel");
            this.voiceLabel.Name = "voiceLabel";
            // 
            // setBtn
            // 
            resources.ApplyResources(this.setBtn, "setBtn");
            this.setBtn.BackColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.setBtn.BackgroundColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.setBtn.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.setBtn.BorderRadius = 10;
            this.setBtn.BorderSize = 0;
            this.setBtn.FlatAppearance.BorderSize = 0;
            this.setBtn.ForeColor = System.Drawing.Color.White;
            this.setBtn.Name = "setBtn";
            this.setBtn.TextColor = System.Drawing.Color.White;
            this.setBtn.UseVisualStyleBackColor = false;
            this.setBtn.Click += new System.EventHandler(this.setBtn_Click);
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
            this.registerBtn.Click += new System.EventHandler(this.registerBtn_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.registerBtn);
            this.Controls.Add(this.setBtn);
            this.Controls.Add(this.voiceLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label voiceLabel;
        private CustomControls.RJControls.RJButton setBtn;
        private CustomControls.RJControls.RJButton registerBtn;
    }
}
