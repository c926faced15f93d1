using System;
using System.Windows.Forms;
using Network;
using WinFormQueu.Properties;

namespace WinFormQueu
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm());
            Settings.Default.Save();
        }

        /// <summary>
        /// The main window goes into Variable.mainForm before any other window is built.
        /// </summary>
        internal static Form1 CreateMainForm()
        {
            Variable.restClient = new RestClient(Settings.Default.serverUrl);
            Variable.mainForm = new Form1();
            return Variable.mainForm;
        }
    }
}
