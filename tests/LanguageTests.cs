/*
 * Tests that a display-language pick in the settings window relabels the main window and every
 * window already open, that windows opened later fill their lists in the picked language, and that
 * a voice pick is stored in Settings.Default and shown on the main window. Each test drives the
 * forms from main, inherited from UiTest, and checks Variable.CurrentSelectedLanguage, window and
 * control texts, and the stored voice code.
 */
using System.Linq;
using System.Windows.Forms;
using WinFormQueu;
using WinFormQueu.Properties;
using Xunit;

namespace Tests
{
    public class LanguageTests : UiTest
    {
        /// <summary>
        /// Setting SelectedIndex raises the combo's change event just as a user pick would. The
        /// asserts below show that language indexes 0, 1 and 2 give ChineseSimplified, English and
        /// Burmese, and voice indexes 0, 1 and 2 give "zh", "en" and "my".
        /// </summary>
        private static void Pick(Form form, string combo, int index) =>
            Ui.Run(() => Ui.Find<ComboBox>(form, combo).SelectedIndex = index);

        private static string Text(Form form, string name) => Ui.Run(() => Ui.Find<Control>(form, name).Text);

        [Fact]
        public void DisplayLanguageSwitchesEveryOpenWindow()
        {
            Ui.Click(main, "setBtn");
            Ui.Click(main, "registerBtn");
            SetForm settings = Ui.Open<SetForm>();
            Ui.Click(settings, "editBtn");
            EditForm editor = Ui.Open<EditForm>();
            Ui.Click(main, "setBtn");
            settings = Ui.Open<SetForm>();
            // At this point the main, settings, editor and register windows are all open at once,
            // so the switch below has to reach windows created before it.
            RegisterForm register = Ui.Open<RegisterForm>();

            Pick(settings, "language_comboBox", 0);

            Assert.Equal(Variable.Language.ChineseSimplified, Variable.CurrentSelectedLanguage);
            Assert.Equal("排队取号打印机", Ui.Run(() => main.Text));
            Assert.Equal("播报语言：", Text(main, "label1"));
            Assert.Equal("打印机设置", Text(settings, "label1"));
            Assert.Equal("小票模板", Ui.Run(() => editor.Text));
            Assert.Equal("发送到打印机", Text(editor, "button3"));
            Assert.Equal("注册", Ui.Run(() => register.Text));
            Assert.Equal("用户名", Text(register, "label3"));

            // Switching again with the same windows still open checks that relabelling works more
            // than once, not only on the first pick.
            Pick(settings, "language_comboBox", 1);

            Assert.Equal(Variable.Language.English, Variable.CurrentSelectedLanguage);
            Assert.Equal("Queue ticket printer", Ui.Run(() => main.Text));
            Assert.Equal("Send to printer", Text(editor, "button3"));
            Assert.Equal("User name", Text(register, "label3"));
        }

        [Fact]
        public void EditorOpenedAfterBurmeseListsItsChoicesInBurmese()
        {
            Ui.Click(main, "setBtn");
            SetForm settings = Ui.Open<SetForm>();
            // Burmese is picked before the editor exists, so the editor has to build its lists in
            // Burmese when it opens rather than through a later switch.
            Pick(settings, "language_comboBox", 2);
            Assert.Equal(Variable.Language.Burmese, Variable.CurrentSelectedLanguage);

            Ui.Click(settings, "editBtn");
            EditForm editor = Ui.Open<EditForm>();

            // Cast<string> expects every combo item to be a string.
            string[] items(string combo) => Ui.Run(() => Ui.Find<ComboBox>(editor, combo).Items.Cast<string>().ToArray());
            Assert.Equal(new[] { "ဘယ်ညှိ", "အလယ်ညှိ", "ညာညှိ" }, items("comboAlignTips2"));
            // Index 3 is the fourth font choice.
            Assert.Equal("အကျယ်နှင့်အမြင့်နှစ်ဆ", items("comboFontTips1")[3]);
            Assert.Equal(new[] { "အုပ်စုမရှိ", "အုပ်စု ၁", "အုပ်စု ၂", "အုပ်စု ၃", "အုပ်စု ၄" }, items("comboBoxQueuEdit"));
            Assert.Equal("လက်မှတ်ပုံစံ", Ui.Run(() => editor.Text));
        }

        [Fact]
        public void VoicePickIsKeptAndShownOnTheMainWindow()
        {
            Ui.Click(main, "setBtn");
            SetForm settings = Ui.Open<SetForm>();

            Pick(settings, "voice_comboBox", 2);

            Assert.Equal("my", Settings.Default.voiceLanguage);
            Assert.Equal("မြန်မာ", Text(main, "voiceLabel"));

            Pick(settings, "voice_comboBox", 0);

            Assert.Equal("zh", Settings.Default.voiceLanguage);
            Assert.Equal("中文", Text(main, "voiceLabel"));
        }

        [Fact]
        public void UnknownStoredVoiceCodeSelectsEnglish()
        {
            // A code outside zh, en and my is stored before the settings window opens. Loading
            // that window then selects index 1 and writes "en" back to the setting.
            Settings.Default.voiceLanguage = "ar";

            Ui.Click(main, "setBtn");

            Assert.Equal(1, Ui.Run(() => Ui.Find<ComboBox>(Ui.Open<SetForm>(), "voice_comboBox").SelectedIndex));
            Assert.Equal("en", Settings.Default.voiceLanguage);
            Assert.Equal("English", Text(main, "voiceLabel"));
        }
    }
}
