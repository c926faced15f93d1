// Stand-in for the Vip.Notification package, which no registry here serves: a small notice
// window, not modal, in the corner of the screen, that closes itself after a few seconds.
using System.Drawing;
using System.Windows.Forms;

namespace Vip.Notification
{
    public class Alert : Form
    {
        private readonly Label messageLabel = new Label();
        private readonly Timer closeTimer = new Timer();

        private Alert(string message, Color color)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = color;
            Size = new Size(320, 70);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);

            messageLabel.Dock = DockStyle.Fill;
            messageLabel.ForeColor = Color.White;
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            messageLabel.Text = message;
            Controls.Add(messageLabel);

            closeTimer.Interval = 4000;
            closeTimer.Tick += (s, e) => Close();
        }

        public string Message
        {
            get { return messageLabel.Text; }
        }

        public static void ShowError(string message)
        {
            new Alert(message, Color.FromArgb(220, 53, 69)).Popup();
        }

        public static void ShowSucess(string message)
        {
            new Alert(message, Color.FromArgb(40, 167, 69)).Popup();
        }

        private void Popup()
        {
            Show();
            closeTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            closeTimer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
