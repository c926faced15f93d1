/*
 * Tests of the ticket editor's send button. Each test reaches the editor through main and the
 * settings window and edits its fields. Send then starts Stub.Printer, which writes what it
 * receives to a temp file, opens main's port to it, clicks button3 and waits until enough bytes
 * have arrived. Expected bytes are built block by block and compared with what was captured. Other
 * tests cover template settings that are kept, the omission of an emptied tip, a QR length counted
 * in two bytes, and where the queue-functions window is placed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CustomControls.RJControls;
using WinFormQueu;
using WinFormQueu.Properties;
using Xunit;

namespace Tests
{
    public class TicketTests : UiTest
    {
        /// <summary>
        /// The fixed ending that every ticket in these tests finishes with, compared exactly as
        /// listed.
        /// </summary>
        private static readonly byte[] Tail =
        {
            0x1d, 0x21, 0x00, 0x1b, 0x21, 0x20, 0x40, 0x64, 0x61, 0x74, 0x65, 0x1b, 0x4a, 0xff, 0x0a,
            0x1d, 0x56, 0x00, 0x0a, 0x40, 0x65, 0x6e, 0x64, 0x00, 0x00, 0x00, 0x00
        };

        /// <summary>
        /// One temp file per test instance, deleted in Dispose.
        /// </summary>
        private readonly string received = Path.GetTempFileName();

        private EditForm OpenEditor()
        {
            Ui.Click(main, "setBtn");
            Ui.Click(Ui.Open<SetForm>(), "editBtn");
            return Ui.Open<EditForm>();
        }

        private static void Type(Form editor, string box, string text) => Ui.Run(() => Ui.Find<RJTextBox>(editor, box).Texts = text);

        private static void Choose(Form editor, string combo, int index) => Ui.Run(() => Ui.Find<ComboBox>(editor, combo).SelectedIndex = index);

        /// <summary>
        /// The wait ends once the file holds at least expectedLength bytes. All bytes are then
        /// read, so extra bytes still reach the caller's comparison. The using block disposes the
        /// printer even if the wait throws.
        /// </summary>
        private byte[] Send(EditForm editor, int expectedLength)
        {
            using (Stub printer = Stub.Printer(Stub.PrinterIp, received))
            {
                // The port is opened while the printer is listening, so button3 has a connection
                // to write to.
                Ui.Run(() => main.OpenPort(Stub.PrinterIp));
                Ui.Click(editor, "button3");
                Ui.Until(() => new FileInfo(received).Length >= expectedLength, "the ticket at the printer");
                return File.ReadAllBytes(received);
            }
        }

        private static byte[] Ascii(string text) => Encoding.ASCII.GetBytes(text);

        [Fact]
        public void SendDeliversTheTicketCommandsAndKeepsTheTemplate()
        {
            EditForm editor = OpenEditor();
            Choose(editor, "comboBoxQueuEdit", 3);
            Ui.Run(() => Ui.Find<ComboBox>(editor, "comboCodepage").SelectedItem = "Simplified Chinese (936)");
            Ui.Run(() => Ui.Find<TextBox>(editor, "textTopLogo").Text = "7");
            Type(editor, "textTips1", "WAIT");
            Type(editor, "textTips2", "请稍候");
            Ui.Run(() => Ui.Find<CheckBox>(editor, "checkFontBoldTips2").Checked = false);
            Choose(editor, "comboFontTips2", 0);
            Choose(editor, "comboAlignTips2", 2);
            Type(editor, "textQRcode", "QR");
            Type(editor, "textTips3", "BYE");

            var expected = new List<byte> { 0x1f, 0x1b, 0x1f, 0x84, 0x10, 0x02, 0x02, 0x1b, 0x40, 0x1b, 0x61, 0x01, 0x0a };
            expected.AddRange(new byte[] { 0x1c, 0x70, 7, 0x30 });
            // Bold and double height: ESC ! 24, centred.
            expected.AddRange(new byte[] { 0x1b, 0x21, 24, 0x1b, 0x61, 0x01 }.Concat(Ascii("WAIT")).Concat(new byte[] { 0x0a }));
            expected.AddRange(new byte[] { 0x1b, 0x61, 0x01, 0x1d, 0x21, 0x66, 0x40, 0x63, 0x6e, 0x74, 0x1b, 0x4a, 0xff, 0x0a });
            // Plain, right aligned, in code page 936.
            expected.AddRange(new byte[] { 0x1b, 0x21, 0, 0x1b, 0x61, 0x02, 0xc7, 0xeb, 0xc9, 0xd4, 0xba, 0xf2, 0x0a });
            expected.AddRange(new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x43, 0x04, 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x45, 0x32 });
            // The 5, 0 before the marker is the text length plus 3, low byte first: "QR" gives 2 +
            // 3 = 5.
            expected.AddRange(new byte[] { 0x1d, 0x28, 0x6b, 5, 0, 0x31, 0x50, 0x30 }.Concat(Ascii("QR")));
            expected.AddRange(new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x51, 0x30, 0x0a, 0x0a });
            // Bold and double width: ESC ! 40.
            expected.AddRange(new byte[] { 0x1b, 0x21, 40, 0x1b, 0x61, 0x01 }.Concat(Ascii("BYE")).Concat(new byte[] { 0x0a }));
            expected.AddRange(Tail);

            // Compares the whole capture, so any missing or extra byte fails the test.
            Assert.Equal(expected.ToArray(), Send(editor, expected.Count));

            // Closing and reopening the editor shows that the edited tip, QR text and code page
            // were kept.
            Ui.Run(() => editor.Close());
            EditForm next = OpenEditor();
            Assert.Equal("请稍候", Ui.Run(() => Ui.Find<RJTextBox>(next, "textTips2").Texts));
            Assert.Equal("QR", Ui.Run(() => Ui.Find<RJTextBox>(next, "textQRcode").Texts));
            Assert.Equal("Simplified Chinese (936)", Ui.Run(() => Ui.Find<ComboBox>(next, "comboCodepage").Text));
        }

        [Fact]
        public void EmptiedTipIsLeftOutAndKeepsItsSavedText()
        {
            // Seeds the saved text before the editor opens, so the editor shows it.
            Settings.Default.tips3 = "EARLIER";
            EditForm editor = OpenEditor();
            Assert.Equal("EARLIER", Ui.Run(() => Ui.Find<RJTextBox>(editor, "textTips3").Texts));
            Type(editor, "textTips3", "");

            // 60 bytes is only a minimum to wait for; just the end of the ticket is checked.
            byte[] ticket = Send(editor, 60);

            // The QR code's two line feeds are followed straight by the tail.
            byte[] end = new byte[] { 0x31, 0x51, 0x30, 0x0a, 0x0a }.Concat(Tail).ToArray();
            Assert.Equal(end, ticket.Skip(ticket.Length - end.Length).ToArray());
            // Emptying the box does not overwrite the saved text.
            Assert.Equal("EARLIER", Settings.Default.tips3);
        }

        [Fact]
        public void SendWithNoPrinterConnectedRaisesNoError()
        {
            EditForm editor = OpenEditor();
            Type(editor, "textTips1", "NOT SENT");

            // No printer is started and no port is opened; the click returns without an exception.
            Ui.Click(editor, "button3");

            // The text is still saved even though nothing was sent.
            Assert.Equal("NOT SENT", Settings.Default.tips1);
        }

        [Fact]
        public void LongQrTextCountsItsLengthInTwoBytes()
        {
            EditForm editor = OpenEditor();
            Type(editor, "textQRcode", new string('A', 300));

            byte[] ticket = Send(editor, 400);

            int store = Enumerable.Range(0, ticket.Length - 3)
                .First(i => ticket[i] == 0x31 && ticket[i + 1] == 0x50 && ticket[i + 2] == 0x30);
            // 300 + 3 = 303 = 47 + 1 × 256, so the length bytes are 47 then 1, low byte first.
            Assert.Equal(new byte[] { 47, 1 }, ticket.Skip(store - 2).Take(2).ToArray());
            // The 300 data bytes follow the marker directly.
            Assert.Equal(Ascii(new string('A', 300)), ticket.Skip(store + 3).Take(300).ToArray());
        }

        [Fact]
        public void SetButtonOpensQueueFunctionsBesideTheEditor()
        {
            EditForm editor = OpenEditor();

            Ui.Click(editor, "SetButton");

            QueueFuncForm functions = Ui.Open<QueueFuncForm>();
            // The functions window is owned by the editor, placed against its right edge and level
            // with its top.
            Assert.Same(editor, Ui.Run(() => functions.Owner));
            Assert.Equal(Ui.Run(() => editor.Right), Ui.Run(() => functions.Left));
            Assert.Equal(Ui.Run(() => editor.Top), Ui.Run(() => functions.Top));
            Assert.Equal("Queue functions", Ui.Run(() => functions.Text));
        }

        public override void Dispose()
        {
            base.Dispose();
            File.Delete(received);
        }
    }
}
