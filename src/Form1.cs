using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using WinFormQueu.Properties;

namespace WinFormQueu
{
    /// <summary>
    /// Main window: holds the printer connection, shows the announcement language in force and
    /// opens the settings and register windows.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The printer takes raw ESC/POS data on this TCP port.
        /// </summary>
        private const int PrinterPort = 9100;

        public Form1()
        {
            InitializeComponent();
            ApplyVoiceLanguage();
        }

        /// <summary>
        /// Connects Variable.socketPort to the printer, closing any earlier connection first, and
        /// tells the user whether it worked.
        /// </summary>
        public void OpenPort(string ip)
        {
            ResourceManager resource = new ResourceManager("WinFormQueu.Language.Resources", Assembly.GetExecutingAssembly());
            if (Variable.socketPort != null)
            {
                Variable.socketPort.Close();
                Variable.socketPort = null;
            }

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(IPAddress.Parse(ip), PrinterPort);
                Variable.socketPort = socket;
                Vip.Notification.Alert.ShowSucess(resource.GetString("connectSuccess", Thread.CurrentThread.CurrentUICulture) + " " + ip);
            }
            catch (SocketException)
            {
                socket.Close();
                Vip.Notification.Alert.ShowError(resource.GetString("connectFail", Thread.CurrentThread.CurrentUICulture) + " " + ip);
            }
        }

        /// <summary>
        /// Shows the announcement language stored in Settings.voiceLanguage; an unknown code
        /// means English, as in SetForm.
        /// </summary>
        public void ApplyVoiceLanguage()
        {
            switch (Settings.Default.voiceLanguage)
            {
                case "zh":
                    voiceLabel.Text = "中文";
                    break;
                case "my":
                    voiceLabel.Text = "မြန်မာ";
                    break;
                default:
                    voiceLabel.Text = "English";
                    break;
            }
        }

        private void setBtn_Click(object sender, EventArgs e)
        {
            new SetForm().Show();
        }

        private void registerBtn_Click(object sender, EventArgs e)
        {
            new RegisterForm().Show();
        }
    }
}
