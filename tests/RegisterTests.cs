/*
 * UI tests of the registration window against Stub.AccountServer, whose log lines (server.Lines
 * and WaitFor) hold both the codes it issues and each request it receives. Helpers open the window
 * from main, fill its four RJTextBox fields, request a code and read it back from the log, then
 * enter a code and press register. Assertions rest on the alert texts from Ui.Alerts, on
 * Settings.Default.username, on whether the window stays open, and on how many POST lines reached
 * the server. The cases are bad input refused with no request, a wrong code, a taken name and an
 * unreachable server.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CustomControls.RJControls;
using Network;
using Vip.Notification;
using WinFormQueu;
using WinFormQueu.Properties;
using Xunit;

namespace Tests
{
    public class RegisterTests : UiTest
    {
        /// <summary>
        /// Alert texts shared by several tests that wait for or check the same notices.
        /// </summary>
        private const string CodeSent = "Verification code sent";
        private const string CodeFail = "Could not send the verification code";
        private const string RegisterFail = "Registration failed";

        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own server and
        /// log, which Dispose stops.
        /// </summary>
        private readonly Stub server = Stub.AccountServer();

        private RegisterForm OpenRegister()
        {
            Ui.Click(main, "registerBtn");
            return Ui.Open<RegisterForm>();
        }

        private static void Fill(RegisterForm form, string username, string password, string confirm, string email)
        {
            Ui.Run(() =>
            {
                Ui.Find<RJTextBox>(form, "username_textbox").Texts = username;
                Ui.Find<RJTextBox>(form, "password_textbox").Texts = password;
                Ui.Find<RJTextBox>(form, "confirmPwd_textbox").Texts = confirm;
                Ui.Find<RJTextBox>(form, "email_textbox").Texts = email;
            });
        }

        /// <summary>Asks for a code through the window and reads it where the stand-in prints it.</summary>
        private string RequestCode(RegisterForm form, string email)
        {
            Ui.Click(form, "verifBtn");
            // Blocks until a log line starting "code for <email>:" appears; the second argument
            // names what was awaited.
            string line = server.WaitFor(l => l.StartsWith("code for " + email + ":"), "the code");
            // Waiting for the notice as well makes the caller's asserts run only after the window
            // has handled the reply.
            Ui.Until(() => Ui.Alerts().Contains(CodeSent), "the verifSuccess notice");
            return Regex.Match(line, @"\d{6}$").Value;
        }

        private static void Register(RegisterForm form, string code)
        {
            Ui.Run(() => Ui.Find<RJTextBox>(form, "verif_textbox").Texts = code);
            Ui.Click(form, "registerBtn");
        }

        /// <summary>
        /// Counts logged POST lines, so 0 means no request left the window.
        /// </summary>
        private int Requests => server.Lines.Count(l => l.StartsWith("POST"));

        [Fact]
        public void ValidEmailGetsACodeAndStartsTheCountdown()
        {
            RegisterForm form = OpenRegister();
            Fill(form, "", "", "", "ann@example.com");

            RequestCode(form, "ann@example.com");

            Assert.False(Ui.Run(() => Ui.Find<RJButton>(form, "verifBtn").Enabled));
            // A successful request disables the button and starts its countdown at 60s.
            Assert.Equal("60s", Ui.Run(() => Ui.Find<RJButton>(form, "verifBtn").Text));
        }

        [Fact]
        public void InvalidEmailShowsVerifFailAndSendsNothing()
        {
            RegisterForm form = OpenRegister();
            Fill(form, "", "", "", "ann@example");

            Ui.Click(form, "verifBtn");

            // No Until is needed here: the fail notice is already present when the click returns.
            Assert.Contains(CodeFail, Ui.Alerts());
            Assert.Equal(0, Requests);
        }

        [Fact]
        public void RegisterWithTheIssuedCodeCreatesTheAccount()
        {
            RegisterForm form = OpenRegister();
            Fill(form, "queue01", "secret1", "secret1", "bob@example.com");
            string code = RequestCode(form, "bob@example.com");

            Register(form, code);

            Ui.Until(() => Ui.Alerts().Contains("Registered successfully"), "the registerSuccess notice");
            Assert.Equal("queue01", Settings.Default.username);
            // Null means no register window is open any more, so success closed it.
            Assert.Null(Ui.Open<RegisterForm>());
        }

        [Fact]
        public void InvalidFieldsAreRefusedWithoutARequest()
        {
            RegisterForm form = OpenRegister();

            // Each of the three attempts breaks a single field: a 4-character name, a 5-character
            // password, then a confirmation that differs. The first two are shorter than the 5-16
            // and 6-16 limits stated in the alerts.
            Fill(form, "abcd", "secret1", "secret1", "bob@example.com");
            Register(form, "123456");
            Assert.Contains("User name: 5-16 letters or digits", Ui.Alerts());

            Fill(form, "abcde", "abc12", "abc12", "bob@example.com");
            Register(form, "123456");
            Assert.Contains("Password: 6-16 letters or digits", Ui.Alerts());

            Fill(form, "abcde", "secret1", "secret2", "bob@example.com");
            Register(form, "123456");
            Assert.Contains(RegisterFail, Ui.Alerts());

            // All three refusals happened before any request was sent.
            Assert.Equal(0, Requests);
        }

        [Fact]
        public void WrongCodeOrTakenUserNameIsRefusedAndTheWindowStays()
        {
            RegisterForm first = OpenRegister();
            Fill(first, "taken", "secret1", "secret1", "cy@example.com");
            string code = RequestCode(first, "cy@example.com");
            // Sends a code that cannot match the issued one: 111111 if the issued code is 000000,
            // otherwise 000000.
            Register(first, code == "000000" ? "111111" : "000000");
            Ui.Until(() => Ui.Alerts().Contains(RegisterFail), "the registerFail notice");
            // The same window still accepts the right code after a refusal. This registers
            // "taken", so the second attempt below meets a name that already exists.
            Register(first, code);
            Ui.Until(() => Ui.Open<RegisterForm>() == null, "the window to close");

            Ui.Run(() => Application.OpenForms.OfType<Alert>().ToList().ForEach(alert => alert.Close()));
            RegisterForm second = OpenRegister();
            Fill(second, "taken", "secret2", "secret2", "dee@example.com");
            Register(second, RequestCode(second, "dee@example.com"));

            Ui.Until(() => Ui.Alerts().Contains(RegisterFail), "the registerFail notice");
            // The last register POST ended with 400, so this refusal came from the server and not
            // from local checks.
            Assert.EndsWith("400", server.Lines.Last(l => l.StartsWith("POST /api/user/register")));
            Assert.Same(second, Ui.Open<RegisterForm>());
        }

        [Fact]
        public void UnreachableServerGivesVerifFail()
        {
            // Replaces the shared client with one pointing at loopback port 9, where the
            // connection is expected to fail.
            Variable.restClient = new RestClient("http://127.0.0.1:9/");
            RegisterForm form = OpenRegister();
            Fill(form, "", "", "", "eve@example.com");

            Ui.Click(form, "verifBtn");

            Ui.Until(() => Ui.Alerts().Contains(CodeFail), "the verifFail notice");
            // After a failure the button stays enabled, so no countdown starts.
            Assert.True(Ui.Run(() => Ui.Find<RJButton>(form, "verifBtn").Enabled));
        }

        public override void Dispose()
        {
            base.Dispose();
            server.Dispose();
        }
    }
}
