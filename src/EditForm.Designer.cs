namespace WinFormQueu
{
    partial class EditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditForm));
            this.Title_label = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboCodepage = new System.Windows.Forms.ComboBox();
            this.comboAlignTips3 = new System.Windows.Forms.ComboBox();
            this.comboFontTips3 = new System.Windows.Forms.ComboBox();
            this.checkFontBoldTips3 = new System.Windows.Forms.CheckBox();
            this.checkQRcodeTop = new System.Windows.Forms.CheckBox();
            this.checkBoxQRcodeEn = new System.Windows.Forms.CheckBox();
            this.comboAlignTips2 = new System.Windows.Forms.ComboBox();
            this.checkFontBoldTips2 = new System.Windows.Forms.CheckBox();
            this.comboAlignTips1 = new System.Windows.Forms.ComboBox();
            this.comboFontTips1 = new System.Windows.Forms.ComboBox();
            this.checkFontBoldTips1 = new System.Windows.Forms.CheckBox();
            this.textBottonLogo = new System.Windows.Forms.TextBox();
            this.comboFontTips2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxBottomLogo = new System.Windows.Forms.CheckBox();
            this.textTopLogo = new System.Windows.Forms.TextBox();
            this.checkBoxTopLogo = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxQueuEdit = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button3 = new CustomControls.RJControls.RJButton();
            this.textTips3 = new CustomControls.RJControls.RJTextBox();
            this.textQRcode = new CustomControls.RJControls.RJTextBox();
            this.textBox4 = new CustomControls.RJControls.RJTextBox();
            this.textTips2 = new CustomControls.RJControls.RJTextBox();
            this.textTips1 = new CustomControls.RJControls.RJTextBox();
            this.SetButton = new CustomControls.RJControls.RJButton();
            this.SuspendLayout();
            // 
            // Title_label
            // 
            resources.ApplyResources(this.Title_label, "Title_label");
            this.Title_label.Name = "Title_label";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.panel1.Name = "panel1";
            // 
            // comboCodepage
            // 
            resources.ApplyResources(this.comboCodepage, "comboCodepage");
            this.comboCodepage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCodepage.FormattingEnabled = true;
            this.comboCodepage.Items.AddRange(new object[] {
            resources.GetString("comboCodepage.Items"),
            resources.GetString("comboCodepage.Items1"),
            resources.GetString("comboCodepage.Items2"),
            resources.GetString("comboCodepage.Items3"),
            resources.GetString("comboCodepage.Items4"),
            resources.GetString("comboCodepage.Items5"),
            resources.GetString("comboCodepage.Items6"),
            resources.GetString("comboCodepage.Items7"),
            resources.GetString("comboCodepage.Items8"),
            resources.GetString("comboCodepage.Items9"),
            resources.GetString("comboCodepage.Items10"),
            resources.GetString("comboCodepage.Items11"),
            resources.GetString("comboCodepage.Items12"),
            resources.GetString("comboCodepage.Items13"),
            resources.GetString("comboCodepage.Items14"),
            resources.GetString("comboCodepage.Items15"),
            resources.GetString("comboCodepage.Items16"),
            resources.GetString("comboCodepage.Items17"),
            resources.GetString("comboCodepage.Items18"),
            resources.GetString("comboCodepage.Items19"),
            resources.GetString("comboCodepage.Items20"),
            resources.GetString("comboCodepage.Items21"),
            resources.GetString("comboCodepage.Items22"),
            resources.GetString("comboCodepage.Items23"),
            resources.GetString("comboCodepage.Items24"),
            resources.GetString("comboCodepage.Items25"),
            resources.GetString("comboCodepage.Items26")});
            this.comboCodepage.Name = "comboCodepage";
            // 
            // comboAlignTips3
            // 
            resources.ApplyResources(this.comboAlignTips3, "comboAlignTips3");
            this.comboAlignTips3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlignTips3.FormattingEnabled = true;
            this.comboAlignTips3.Name = "comboAlignTips3";
            // 
            // comboFontTips3
            // 
            resources.ApplyResources(this.comboFontTips3, "comboFontTips3");
            this.comboFontTips3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFontTips3.FormattingEnabled = true;
            this.comboFontTips3.Name = "comboFontTips3";
            // 
            // checkFontBoldTips3
            // 
            resources.ApplyResources(this.checkFontBoldTips3, "checkFontBoldTips3");
            this.checkFontBoldTips3.Checked = true;
            this.checkFontBoldTips3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFontBoldTips3.Name = "checkFontBoldTips3";
            this.checkFontBoldTips3.UseVisualStyleBackColor = true;
            // 
            // checkQRcodeTop
            // 
            resources.ApplyResources(this.checkQRcodeTop, "checkQRcodeTop");
            this.checkQRcodeTop.Name = "checkQRcodeTop";
            this.checkQRcodeTop.UseVisualStyleBackColor = true;
            // 
            // checkBoxQRcodeEn
            // 
            resources.ApplyResources(this.checkBoxQRcodeEn, "checkBoxQRcodeEn");
            this.checkBoxQRcodeEn.Checked = true;
            this.checkBoxQRcodeEn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQRcodeEn.Name = "checkBoxQRcodeEn";
            this.checkBoxQRcodeEn.UseVisualStyleBackColor = true;
            // 
            // comboAlignTips2
            // 
            resources.ApplyResources(this.comboAlignTips2, "comboAlignTips2");
            this.comboAlignTips2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlignTips2.FormattingEnabled = true;
            this.comboAlignTips2.Name = "comboAlignTips2";
            // 
            // checkFontBoldTips2
            // 
            resources.ApplyResources(this.checkFontBoldTips2, "checkFontBoldTips2");
            this.checkFontBoldTips2.Checked = true;
            this.checkFontBoldTips2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFontBoldTips2.Name = "checkFontBoldTips2";
            this.checkFontBoldTips2.UseVisualStyleBackColor = true;
            // 
            // comboAlignTips1
            // 
            resources.ApplyResources(this.comboAlignTips1, "comboAlignTips1");
            this.comboAlignTips1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlignTips1.FormattingEnabled = true;
            this.comboAlignTips1.Name = "comboAlignTips1";
            // 
            // comboFontTips1
            // 
            resources.ApplyResources(this.comboFontTips1, "comboFontTips1");
            this.comboFontTips1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFontTips1.FormattingEnabled = true;
            this.comboFontTips1.Name = "comboFontTips1";
            // 
            // checkFontBoldTips1
            // 
            resources.ApplyResources(this.checkFontBoldTips1, "checkFontBoldTips1");
            this.checkFontBoldTips1.Checked = true;
            this.checkFontBoldTips1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFontBoldTips1.Name = "checkFontBoldTips1";
            this.checkFontBoldTips1.UseVisualStyleBackColor = true;
            // 
            // textBottonLogo
            // 
            resources.ApplyResources(this.textBottonLogo, "textBottonLogo");
            this.textBottonLogo.Name = "textBottonLogo";
            // 
            // comboFontTips2
            // 
            resources.ApplyResources(this.comboFontTips2, "comboFontTips2");
            this.comboFontTips2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFontTips2.FormattingEnabled = true;
            this.comboFontTips2.Name = "comboFontTips2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxBottomLogo
            // 
            resources.ApplyResources(this.checkBoxBottomLogo, "checkBoxBottomLogo");
            this.checkBoxBottomLogo.Name = "checkBoxBottomLogo";
            this.checkBoxBottomLogo.UseVisualStyleBackColor = true;
            // 
            // textTopLogo
            // 
            resources.ApplyResources(this.textTopLogo, "textTopLogo");
            this.textTopLogo.Name = "textTopLogo";
            // 
            // checkBoxTopLogo
            // 
            resources.ApplyResources(this.checkBoxTopLogo, "checkBoxTopLogo");
            this.checkBoxTopLogo.Checked = true;
            this.checkBoxTopLogo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTopLogo.Name = "checkBoxTopLogo";
            this.checkBoxTopLogo.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label15.Name = "label15";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label14.Name = "label14";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label11.Name = "label11";
            // 
            // comboBoxQueuEdit
            // 
            resources.ApplyResources(this.comboBoxQueuEdit, "comboBoxQueuEdit");
            this.comboBoxQueuEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQueuEdit.FormattingEnabled = true;
            this.comboBoxQueuEdit.Name = "comboBoxQueuEdit";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label16.Name = "label16";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label12.Name = "label12";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.BackColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.button3.BackgroundColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.button3.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.button3.BorderRadius = 10;
            this.button3.BorderSize = 0;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Name = "button3";
            this.button3.TextColor = System.Drawing.Color.White;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // textTips3
            // 
            resources.ApplyResources(this.textTips3, "textTips3");
            this.textTips3.BackColor = System.Drawing.SystemColors.Window;
            this.textTips3.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textTips3.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textTips3.BorderSize = 2;
            this.textTips3.ForeColor = System.Drawing.Color.Black;
            this.textTips3.Multiline = true;
            this.textTips3.Name = "textTips3";
            this.textTips3.PasswordChar = false;
            this.textTips3.Texts = "THANK YOU";
            this.textTips3.UnderlinedStyle = false;
            // 
            // textQRcode
            // 
            resources.ApplyResources(this.textQRcode, "textQRcode");
            this.textQRcode.BackColor = System.Drawing.SystemColors.Window;
            this.textQRcode.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textQRcode.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textQRcode.BorderSize = 2;
            this.textQRcode.ForeColor = System.Drawing.Color.Black;
            this.textQRcode.Multiline = true;
            this.textQRcode.Name = "textQRcode";
            this.textQRcode.PasswordChar = false;
            this.textQRcode.Texts = "It's more than a printer";
            this.textQRcode.UnderlinedStyle = false;
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.BackColor = System.Drawing.SystemColors.Window;
            this.textBox4.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textBox4.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textBox4.BorderSize = 2;
            this.textBox4.ForeColor = System.Drawing.Color.Black;
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.PasswordChar = false;
            this.textBox4.Texts = "0001";
            this.textBox4.UnderlinedStyle = false;
            // 
            // textTips2
            // 
            resources.ApplyResources(this.textTips2, "textTips2");
            this.textTips2.BackColor = System.Drawing.SystemColors.Window;
            this.textTips2.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textTips2.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textTips2.BorderSize = 2;
            this.textTips2.ForeColor = System.Drawing.Color.Black;
            this.textTips2.Multiline = true;
            this.textTips2.Name = "textTips2";
            this.textTips2.PasswordChar = false;
            this.textTips2.Texts = "PLS SCAN AND ORDER";
            this.textTips2.UnderlinedStyle = false;
            // 
            // textTips1
            // 
            resources.ApplyResources(this.textTips1, "textTips1");
            this.textTips1.BackColor = System.Drawing.SystemColors.Window;
            this.textTips1.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textTips1.BorderFocusColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.textTips1.BorderSize = 2;
            this.textTips1.ForeColor = System.Drawing.Color.Black;
            this.textTips1.Multiline = true;
            this.textTips1.Name = "textTips1";
            this.textTips1.PasswordChar = false;
            this.textTips1.Texts = "PLEASE WAIT FOR YOUR SERVICE SOON";
            this.textTips1.UnderlinedStyle = false;
            // 
            // SetButton
            // 
            resources.ApplyResources(this.SetButton, "SetButton");
            this.SetButton.BackColor = System.Drawing.Color.White;
            this.SetButton.BackgroundColor = System.Drawing.Color.White;
            this.SetButton.BorderColor = System.Drawing.Color.White;
            this.SetButton.BorderRadius = 10;
            this.SetButton.BorderSize = 0;
            this.SetButton.FlatAppearance.BorderSize = 0;
            this.SetButton.ForeColor = System.Drawing.Color.White;
            this.SetButton.Name = "SetButton";
            this.SetButton.TextColor = System.Drawing.Color.White;
            this.SetButton.UseVisualStyleBackColor = false;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // EditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.Title_label);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textTips3);
            this.Controls.Add(this.textQRcode);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textTips2);
            this.Controls.Add(this.textTips1);
            this.Controls.Add(this.comboCodepage);
            this.Controls.Add(this.comboAlignTips3);
            this.Controls.Add(this.comboFontTips3);
            this.Controls.Add(this.checkFontBoldTips3);
            this.Controls.Add(this.checkQRcodeTop);
            this.Controls.Add(this.checkBoxQRcodeEn);
            this.Controls.Add(this.comboAlignTips2);
            this.Controls.Add(this.checkFontBoldTips2);
            this.Controls.Add(this.comboAlignTips1);
            this.Controls.Add(this.comboFontTips1);
            this.Controls.Add(this.checkFontBoldTips1);
            this.Controls.Add(this.textBottonLogo);
            this.Controls.Add(this.comboFontTips2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxBottomLogo);
            this.Controls.Add(this.textTopLogo);
            this.Controls.Add(this.checkBoxTopLogo);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.comboBoxQueuEdit);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label12);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditForm";
            this.Load += new System.EventHandler(this.EditForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.Panel panel1;
        private CustomControls.RJControls.RJButton button3;
        private CustomControls.RJControls.RJTextBox textTips3;
        private CustomControls.RJControls.RJTextBox textQRcode;
        private CustomControls.RJControls.RJTextBox textBox4;
        private CustomControls.RJControls.RJTextBox textTips2;
        private CustomControls.RJControls.RJTextBox textTips1;
        private System.Windows.Forms.ComboBox comboCodepage;
        private System.Windows.Forms.ComboBox comboAlignTips3;
        private System.Windows.Forms.ComboBox comboFontTips3;
        private System.Windows.Forms.CheckBox checkFontBoldTips3;
        private System.Windows.Forms.CheckBox checkQRcodeTop;
        private System.Windows.Forms.CheckBox checkBoxQRcodeEn;
        private System.Windows.Forms.ComboBox comboAlignTips2;
        private System.Windows.Forms.CheckBox checkFontBoldTips2;
        private System.Windows.Forms.ComboBox comboAlignTips1;
        private System.Windows.Forms.ComboBox comboFontTips1;
        private System.Windows.Forms.CheckBox checkFontBoldTips1;
        private System.Windows.Forms.TextBox textBottonLogo;
        private System.Windows.Forms.ComboBox comboFontTips2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxBottomLogo;
        private System.Windows.Forms.TextBox textTopLogo;
        private System.Windows.Forms.CheckBox checkBoxTopLogo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxQueuEdit;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label12;
        private CustomControls.RJControls.RJButton SetButton;
    }
}
