/*
 * Checks that startup set Variable.mainForm to the test's main window and created
 * Variable.restClient, and that main's two buttons open visible settings and register windows.
 */
using WinFormQueu;
using Xunit;

namespace Tests
{
    public class StartTests : UiTest
    {
        [Fact]
        public void MainWindowOpensTheSettingsAndRegisterWindows()
        {
            Assert.Same(main, Variable.mainForm);
            Assert.NotNull(Variable.restClient);

            Ui.Click(main, "setBtn");
            Ui.Click(main, "registerBtn");

            Assert.True(Ui.Run(() => Ui.Open<SetForm>()?.Visible == true));
            Assert.True(Ui.Run(() => Ui.Open<RegisterForm>()?.Visible == true));
        }
    }
}
