using Network;

namespace WinFormQueu
{
    /// <summary>
    /// State the windows share: the main window, the printer connection, the account server's
    /// client and the display language in force.
    /// </summary>
    public static class Variable
    {
        public enum Language
        {
            ChineseSimplified,
            English,
            Burmese
        }

        // Set by Program before any other window is built; SetForm calls it from its constructor.
        public static Form1 mainForm;

        // The TCP connection to the printer that Form1.OpenPort makes and EditForm sends on.
        public static System.Net.Sockets.Socket socketPort;

        public static RestClient restClient;

        public static Language CurrentSelectedLanguage = Language.English;
    }
}
