/*
 * Registration dialog logic: the register button checks username, password and confirmation
 * locally with regular expressions, then calls Variable.restClient.RegisterUserAsync, and on
 * success stores the credentials in the application settings and closes the form. The code button
 * validates the email, asks the client to send a code and, on success, disables itself and starts
 * a 60-second countdown. The click handler and CountdownTimer_Tick share countdownTimer,
 * remainingTime and btnText: the handler sets them, and each tick counts down and finally restores
 * the button's caption and color.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using static WinFormQueu.Properties.Settings;

namespace WinFormQueu
{
    public partial class RegisterForm : Form
    {
        /// <summary>
        /// Ticks once a second during a code cooldown. It is created in the constructor and
        /// disposed when the form closes.
        /// </summary>
        private System.Windows.Forms.Timer countdownTimer;
        /// <summary>
        /// Seconds left in the cooldown. verifBtn_Click sets it to 60 and each tick lowers it by
        /// one.
        /// </summary>
        private int remainingTime;
        /// <summary>
        /// Caption verifBtn had before the countdown started, restored when the countdown ends.
        /// </summary>
        private String btnText;


        public RegisterForm()
        {
            InitializeComponent();

            password_textbox.SetPasswdType(true);
            password_textbox.SetMaxLength(16);
            confirmPwd_textbox.SetPasswdType(true);
            confirmPwd_textbox.SetMaxLength(16);
            username_textbox.SetMaxLength(16);
            // These limits match the upper bounds of the regular expressions below: 16 characters
            // for username and passwords, 6 for the verification code.
            verif_textbox.SetMaxLength(6);

            // 初始化计时器
            countdownTimer = new System.Windows.Forms.Timer();
            countdownTimer.Interval = 1000; // 1秒
            countdownTimer.Tick += CountdownTimer_Tick;
            FormClosed += (sender, e) => countdownTimer.Dispose();
        }

        private void CountdownTimer_Tick(object sender, EventArgs e)
        {
            remainingTime--;

            // Starting from 60, the first tick shows "59s"; the 60th tick reaches 0, stops the
            // timer and re-enables the button with its saved caption.
            if (remainingTime <= 0)
            {
                countdownTimer.Stop();

                verifBtn.Enabled = true;
                verifBtn.Text = btnText;
                verifBtn.BackColor = Color.FromArgb(18, 150, 219);
            }
            else
            {
                verifBtn.Text = remainingTime.ToString() + "s";
            }
        }

        public static bool IsValidUsername(string username)
        {
            // Accepts 5 to 16 ASCII letters or digits only; for example "abc12" passes, while
            // "abc" and "ab_c12" fail.
            string pattern = @"^[a-zA-Z0-9]{5,16}$";
            return System.Text.RegularExpressions.Regex.IsMatch(username, pattern);
        }

        public static bool IsValidPassword(string password)
        {
            // Same character set as usernames but at least 6 characters, so "abc12" fails here.
            string pattern = @"^[a-zA-Z0-9]{6,16}$"; // 6-16位字母加数字密码正则表达式
            return System.Text.RegularExpressions.Regex.IsMatch(password, pattern);
        }

        private async void registerBtn_Click(object sender, EventArgs e)
        {
            if (!IsValidUsername(username_textbox.Texts))
            {
                Vip.Notification.Alert.ShowError(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("invalidUsername", Thread.CurrentThread.CurrentUICulture));
                return;
            }

            if (!IsValidPassword(password_textbox.Texts))
            {
                Vip.Notification.Alert.ShowError(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("invalidPassword", Thread.CurrentThread.CurrentUICulture));
                return;
            }

            // An exact, case-sensitive match is required; a mismatch reports the general
            // registerFail message.
            if (!password_textbox.Texts.Equals(confirmPwd_textbox.Texts)){
                Vip.Notification.Alert.ShowError(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("registerFail", Thread.CurrentThread.CurrentUICulture));
                return;
            }

            // Reached only after all three local checks pass; the code typed by the user is sent
            // along with the email.
            if (await Variable.restClient.RegisterUserAsync(username_textbox.Texts, password_textbox.Texts, email_textbox.Texts, verif_textbox.Texts))
            {
                // The new credentials are written to the application settings before the form
                // closes.
                Default.username = username_textbox.Texts;
                Default.password = password_textbox.Texts;
                Vip.Notification.Alert.ShowSucess(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("registerSuccess", Thread.CurrentThread.CurrentUICulture));
                this.Close();
            }
            else
            {
                Vip.Notification.Alert.ShowError(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("registerFail", Thread.CurrentThread.CurrentUICulture));
            }
        }

        private static bool IsValidEmail(string email)
        {
            string pattern = @"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$";
            return System.Text.RegularExpressions.Regex.IsMatch(email, pattern);
        }

        private async void verifBtn_Click(object sender, EventArgs e)
        {
            if (!IsValidEmail(email_textbox.Texts))
            {
                Vip.Notification.Alert.ShowError(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("verifFail", Thread.CurrentThread.CurrentUICulture));
                return;
            }

            bool verifSuccess = await Variable.restClient.GetVerifyCodeAsync(email_textbox.Texts);


            if (verifSuccess)
            {
                // Username and password are written to settings here too, whether or not they pass
                // the checks above.
                Default.username = username_textbox.Texts;
                Default.password = password_textbox.Texts;
                Vip.Notification.Alert.ShowSucess(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("verifSuccess", Thread.CurrentThread.CurrentUICulture));
                verifBtn.Enabled = false;
                // The caption is saved only when no countdown is running, so a "NNs" caption never
                // replaces the real caption.
                if (!countdownTimer.Enabled)
                {
                    btnText = verifBtn.Text;
                }

                verifBtn.BackColor = SystemColors.Control;

                // 设置倒计时起始时间
                remainingTime = 60; // 60秒

                verifBtn.Text = remainingTime.ToString() + "s";

                // 启动倒计时
                countdownTimer.Start();
            }
            else
            {
                Vip.Notification.Alert.ShowError(new ResourceManager("WinFormQueu.Language.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetString("verifFail", Thread.CurrentThread.CurrentUICulture));
            }
        }

        private void RegisterForm_Load(object sender, EventArgs e)
        {

        }

        private void registerPanel_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
