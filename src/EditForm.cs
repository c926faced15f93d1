/*
 * Builds a queue-ticket print job from the form's fields as a raw printer command stream and sends
 * it over the socket held in Variable.socketPort. EditForm_Load fills the alignment, font-size and
 * group lists, sets their defaults and restores saved texts. button3_Click clears the shared
 * SendBuf, resets SendLen and appends, in order, a header, an optional QR code and logos, up to
 * three tip lines, fixed data and tail blocks, a cut command and an end marker. GetQueuTipData and
 * GetQueuQrcodeData append at SendLen, so they are only meaningful inside that sequence. After
 * sending, the non-empty texts and the code page choice are stored in the application settings.
 */
using CustomControls.RJControls;
using System;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Net.NetworkInformation;

namespace WinFormQueu
{
    public partial class EditForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared command buffer; SendLen counts the bytes written, and every builder writes there.
        /// One ticket's commands must fit in 2048 bytes, or the indexing or Array.Copy throws.
        /// </summary>
        byte[] SendBuf = new byte[2048];
        /// <summary>
        /// Write position in SendBuf and, once a ticket is built, the number of bytes to send;
        /// button3_Click resets it to 0 and every append advances it.
        /// </summary>
        int    SendLen;
        public EditForm()
        {
            InitializeComponent();
        }

        private void EditForm_Load(object sender, EventArgs e)
        {
            ResourceManager resource = new ResourceManager("WinFormQueu.Language.Resources", Assembly.GetExecutingAssembly());

            // Items go in as left, middle, right, so SelectedIndex 0, 1 and 2 match the align
            // values GetQueuTipData tests for.
            comboAlignTips1.Items.Add(resource.GetString("leftAlign", Thread.CurrentThread.CurrentUICulture));
            comboAlignTips2.Items.Add(resource.GetString("leftAlign", Thread.CurrentThread.CurrentUICulture));
            comboAlignTips3.Items.Add(resource.GetString("leftAlign", Thread.CurrentThread.CurrentUICulture));


            comboAlignTips1.Items.Add(resource.GetString("midleAlign", Thread.CurrentThread.CurrentUICulture));
            comboAlignTips2.Items.Add(resource.GetString("midleAlign", Thread.CurrentThread.CurrentUICulture));
            comboAlignTips3.Items.Add(resource.GetString("midleAlign", Thread.CurrentThread.CurrentUICulture));


            comboAlignTips1.Items.Add(resource.GetString("rightAlign", Thread.CurrentThread.CurrentUICulture));
            comboAlignTips2.Items.Add(resource.GetString("rightAlign", Thread.CurrentThread.CurrentUICulture));
            comboAlignTips3.Items.Add(resource.GetString("rightAlign", Thread.CurrentThread.CurrentUICulture));


            // The four font items are added in the order normal, double width, double height,
            // double both, which GetQueuTipData's fontzoom switch maps to 0, 32, 16 and 48.
            comboFontTips1.Items.Add(resource.GetString("normal", Thread.CurrentThread.CurrentUICulture));
            comboFontTips2.Items.Add(resource.GetString("normal", Thread.CurrentThread.CurrentUICulture));
            comboFontTips3.Items.Add(resource.GetString("normal", Thread.CurrentThread.CurrentUICulture));

            comboFontTips1.Items.Add(resource.GetString("doubleWidth", Thread.CurrentThread.CurrentUICulture));
            comboFontTips2.Items.Add(resource.GetString("doubleWidth", Thread.CurrentThread.CurrentUICulture));
            comboFontTips3.Items.Add(resource.GetString("doubleWidth", Thread.CurrentThread.CurrentUICulture));

            comboFontTips1.Items.Add(resource.GetString("doubleHeight", Thread.CurrentThread.CurrentUICulture));
            comboFontTips2.Items.Add(resource.GetString("doubleHeight", Thread.CurrentThread.CurrentUICulture));
            comboFontTips3.Items.Add(resource.GetString("doubleHeight", Thread.CurrentThread.CurrentUICulture));

            comboFontTips1.Items.Add(resource.GetString("doubleWH", Thread.CurrentThread.CurrentUICulture));
            comboFontTips2.Items.Add(resource.GetString("doubleWH", Thread.CurrentThread.CurrentUICulture));
            comboFontTips3.Items.Add(resource.GetString("doubleWH", Thread.CurrentThread.CurrentUICulture));

            // Index 0 prints the plain header; indexes 1 to 4 make button3_Click use the group
            // header with group byte index minus 1.
            comboBoxQueuEdit.Items.Add(resource.GetString("normalGroup", Thread.CurrentThread.CurrentUICulture));
            comboBoxQueuEdit.Items.Add(resource.GetString("group1", Thread.CurrentThread.CurrentUICulture));
            comboBoxQueuEdit.Items.Add(resource.GetString("group2", Thread.CurrentThread.CurrentUICulture));
            comboBoxQueuEdit.Items.Add(resource.GetString("group3", Thread.CurrentThread.CurrentUICulture));
            comboBoxQueuEdit.Items.Add(resource.GetString("group4", Thread.CurrentThread.CurrentUICulture));

            // Defaults: first group, first code page, tips 1 and 2 centred at double height, tip 3
            // centred at double width.
            comboBoxQueuEdit.SelectedIndex = 1;

            comboCodepage.SelectedIndex = 0;

            comboAlignTips1.SelectedIndex = 1;
            comboFontTips1.SelectedIndex = 2;

            comboAlignTips2.SelectedIndex = 1;
            comboFontTips2.SelectedIndex = 2;

            comboAlignTips3.SelectedIndex = 1;
            comboFontTips3.SelectedIndex = 1;

            // A saved tip replaces the designer text only when it is non-empty, so the built-in
            // defaults show on first run.
            string text1 = Properties.Settings.Default.tips1;
            if (!string.IsNullOrEmpty(text1))
            {
                this.textTips1.Texts = text1;
            }

            string text2 = Properties.Settings.Default.tips2;
            if (!string.IsNullOrEmpty(text2))
            {
                this.textTips2.Texts = text2;
            }

            string text3 = Properties.Settings.Default.tips3;
            if (!string.IsNullOrEmpty(text3))
            {
                this.textTips3.Texts = text3;
            }

            string text4 = Properties.Settings.Default.qrcode;
            if (!string.IsNullOrEmpty(text4))
            {
                this.textQRcode.Texts = text4;
            }


            // The saved code page name is restored only if it is still one of the list items;
            // otherwise index 0 from above stays selected.
            if (comboCodepage.Items.Contains(Properties.Settings.Default.tipsLanguage))
            {
                comboCodepage.SelectedItem = Properties.Settings.Default.tipsLanguage;
            }
        }

        /// <summary>
        /// Sends only the first bufferSize bytes of the buffer; if there is no socket or it is not
        /// connected, the data is dropped without any message.
        /// </summary>
        private void SendDataToPort(byte[] sendBuffer, int bufferSize)
        {
            try
            {
                byte[] tempBuffer = new byte[bufferSize];
                // Copies the used prefix so that the stale zero bytes past SendLen are not sent.
                Array.Copy(sendBuffer, 0, tempBuffer, 0, bufferSize);

                if (Variable.socketPort != null && Variable.socketPort.Connected)
                {
                    Variable.socketPort.Send(tempBuffer);
                }
            }
            catch (SocketException ex)
            {
                // 处理 Socket 异常
                Console.WriteLine("发送数据失败");
                // Only SocketException is caught and written to the console; any other exception
                // reaches the caller.
                Console.WriteLine("发送数据失败: " + ex.Message);
                Console.WriteLine("Socket 错误码: " + ex.SocketErrorCode.ToString());
                Console.WriteLine("堆栈跟踪: " + ex.StackTrace);
            }
        }
        /// <summary>
        /// 提取电脑上使用编码
        /// </summary>
        /// <returns></returns>
        private int GetCodepage()
        {
            // Takes the text between the last "(" and the last ")", e.g. "Example (936)" gives
            // "936". Text without parentheses does not match, the whole text is returned, and
            // int.Parse throws FormatException.
            string input = comboCodepage.Text;
            string pattern = @"(.*\()(.*)(\).*)";
            string replacement = "$2";
            string rslt = Regex.Replace(input, pattern, replacement);

            int codePage = int.Parse(rslt);
            return codePage;
        }
        /// <summary>
        /// 编辑提示语
        /// </summary>
        /// <param name="FontBold"></param>
        /// <param name="fontzoom"></param>
        /// <param name="align"></param>
        /// <param name="strTips"></param>
        private void GetQueuTipData(bool FontBold, int fontzoom, int align, string strTips)
        {
            // Builds the ESC ! print-mode byte: bold adds 8, double width 32, double height 16.
            // Example: bold with double height (index 2) gives 8 + 16 = 24.
            byte ch = 0;
            if (FontBold)
            {
                ch += 8;
            }
            switch (fontzoom)
            {
                case 0:
                    ch += 0;
                    break;
                case 1:
                    ch += 32;
                    break;
                case 2:
                    ch += 16;
                    break;
                case 3:
                    ch += 48;
                    break;
            }
            // ESC ! ch sets the print mode for this line; ESC a n that follows sets its alignment.
            SendBuf[SendLen++] = 0X1B;
            SendBuf[SendLen++] = 0X21;
            SendBuf[SendLen++] = ch;
            SendBuf[SendLen++] = 0x1B;    // Esc
            SendBuf[SendLen++] = 0x61;    // a

            // Any align value other than 1 or 2, including -1 when nothing is selected, falls back
            // to left.
            if (align == 1)
            {
                SendBuf[SendLen++] = 0x01;  // 居中对齐
            }
            else if (align == 2)
            {
                SendBuf[SendLen++] = 0x02;    // 右边对齐
            }
            else
            {
                SendBuf[SendLen++] = 0x00;    // 左边对齐
            }

            // 设置文本
            byte[] Sendbuffer = Encoding.GetEncoding(GetCodepage()).GetBytes(strTips);
            // The tip text is encoded with the code page chosen in comboCodepage, and the encoded
            // bytes are copied straight into the buffer after the mode commands.
            Array.Copy(Sendbuffer, 0, SendBuf, SendLen, Sendbuffer.Length);
            SendLen += Sendbuffer.Length;

            // Line feed ends the tip line so that it prints before the next command.
            SendBuf[SendLen++] = 10;  // /n

        }
        /// <summary>
        /// 编辑二维码
        /// </summary>
        /// <param name="QrcodeZoom"></param>
        /// <param name="QrcodeErrLevel"></param>
        /// <param name="strTips"></param>
        private void GetQueuQrcodeData(int QrcodeZoom, int QrcodeErrLevel, string strTips)
        {
            // ESC/POS GS ( k blocks, each 8 bytes: module size, error-correction level, store data
            // and print stored symbol. Bytes 3 and 4 of each block hold the parameter length, low
            // byte first.
            byte[] Qrcodebuf = new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x43, 0x01 };
            byte[] QrcodeErrLevelbuf = new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x45, 0x31 };
            byte[] Qrcodestrlen = new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x50, 0x30 };
            byte[] Qrcodegendata = new byte[] { 0x1d, 0x28, 0x6b, 0x03, 0x00, 0x31, 0x51, 0x30 };

            // The module size is zoom + 1; button3_Click passes 3, so the size is 4.
            Qrcodebuf[7] = (byte)(QrcodeZoom + 1);
            Array.Copy(Qrcodebuf, 0, SendBuf, SendLen, 8);
            SendLen += 8;
            // Levels 0 to 3 become the ASCII digits '0' to '3'; any other value keeps the preset
            // 0x31 ('1').
            switch (QrcodeErrLevel)
            {
                case 0:
                    QrcodeErrLevelbuf[7] = 48;
                    break;
                case 1:
                    QrcodeErrLevelbuf[7] = 49;
                    break;
                case 2:
                    QrcodeErrLevelbuf[7] = 50;
                    break;
                case 3:
                    QrcodeErrLevelbuf[7] = 51;
                    break;
                default:
                    break;
            }
            Array.Copy(QrcodeErrLevelbuf, 0, SendBuf, SendLen, 8);
            SendLen += 8;
            //设置文本


            byte[] Sendgendatabuffer = Encoding.GetEncoding(GetCodepage()).GetBytes(strTips);

            // The store-data length counts the text plus the 3 bytes cn, fn, m. Example: 20 bytes
            // gives 23, 0; 300 bytes gives 303, split as 47 low and 1 high.
            Qrcodestrlen[3] = (byte)((Sendgendatabuffer.Length + 3) % 256);
            Qrcodestrlen[4] = (byte)((Sendgendatabuffer.Length + 3) / 256);
            Array.Copy(Qrcodestrlen, 0, SendBuf, SendLen, 8);
            SendLen += 8;
            Array.Copy(Sendgendatabuffer, 0, SendBuf, SendLen, Sendgendatabuffer.Length);
            SendLen += Sendgendatabuffer.Length;

            // The print block is appended only after the data is stored, because it prints what
            // the store block loaded.
            Array.Copy(Qrcodegendata, 0, SendBuf, SendLen, 8);
            SendLen += 8;
            SendBuf[SendLen++] = 10;  // /n
            SendBuf[SendLen++] = 10;  // /n

        }
        private void button3_Click(object sender, EventArgs e)
        {
            int i;
            //打印组标签
            Byte[] PrinterQueuHead = new Byte[] { 0x1f, 0x1b, 0x1f, 0x84, 0x02, 0x1b, 0x40, 0x1b, 0x61, 0x01, 0x0a };
            Byte[] PrinterQueuGroupHead = new Byte[] { 0x1f, 0x1b, 0x1f, 0x84, 0x10, 0x02, 0x00, 0x1b, 0x40, 0x1b, 0x61, 0x01, 0x0a };
            Byte[] PrinterQueuData = new Byte[] { 0x1d, 0x21, 0x66, 0x40, 0x63, 0x6e, 0x74, 0x1b, 0x4a, 0xff, 0x0a };
            Byte[] PrinterQueuTail = new Byte[] { 0x1d, 0x21, 0x00, 0x1b, 0x21, 0x20, 0x40, 0x64, 0x61, 0x74, 0x65, 0x1b, 0x4a, 0xff, 0x0a };
            int PrinterQueuDatalen;

            // Clears bytes left from the previous ticket before SendLen restarts at 0.
            for (i = 0; i < SendBuf.Length; i++)
            {
                SendBuf[i] = 0x00;
            }

            // SelectedIndex is 0 to 4 here because Load sets a selection and the list is drop-down
            // only.
            byte printGroup = (byte)comboBoxQueuEdit.SelectedIndex;
            SendLen = 0;

            if (printGroup == 0)
            {
                PrinterQueuDatalen = 11;
                Array.Copy(PrinterQueuHead, 0, SendBuf, SendLen, PrinterQueuDatalen);
            }
            else
            {
                PrinterQueuDatalen = 13;
                Array.Copy(PrinterQueuGroupHead, 0, SendBuf, SendLen, PrinterQueuDatalen);
                // Byte 6 of the group header sits at buffer offset 6 because the header is copied
                // to offset 0. Example: list index 1 writes group byte 0.
                SendBuf[6] = (byte)(printGroup - 1);
            }

            SendLen += PrinterQueuDatalen;
            // The QR code is printed either here, after the header, or after tip 2, depending on
            // checkQRcodeTop; checkBoxQRcodeEn must be checked in both cases.
            if (checkQRcodeTop.Checked && checkBoxQRcodeEn.Checked)
            {
                GetQueuQrcodeData(3, 2, textQRcode.Texts);
            }

            if (checkBoxTopLogo.Checked)
            {
                SendBuf[SendLen++] = 0x1c;  // LOGO
                SendBuf[SendLen++] = 0x70;  // Print
                // byte.Parse throws on text that is not a number from 0 to 255; the exception is
                // not caught, so nothing is sent.
                SendBuf[SendLen++] = byte.Parse(textTopLogo.Text);  //Logo Index
                SendBuf[SendLen++] = 0x30;  // 0
            }

            // An empty tip adds no bytes at all, not even a blank line.
            if (textTips1.Texts != "")
            {
                GetQueuTipData(checkFontBoldTips1.Checked, comboFontTips1.SelectedIndex, comboAlignTips1.SelectedIndex, textTips1.Texts);
            }
            // Alignment is forced back to centre before the fixed data block, whatever tip 1 used.
            SendBuf[SendLen++] = 0x1b;    // Esc
            SendBuf[SendLen++] = 0x61;    // a
            SendBuf[SendLen++] = 0x01;    // 居中对齐

            PrinterQueuDatalen = 11;
            Array.Copy(PrinterQueuData, 0, SendBuf, SendLen, PrinterQueuDatalen);
            SendLen += PrinterQueuDatalen;


            if (textTips2.Texts != "")
            {
                GetQueuTipData(checkFontBoldTips2.Checked, comboFontTips2.SelectedIndex, comboAlignTips2.SelectedIndex, textTips2.Texts);
            }

            // This is the second QR position, used only when the top position was not chosen.
            if ((!checkQRcodeTop.Checked) && checkBoxQRcodeEn.Checked)
            {
                GetQueuQrcodeData(3, 2, textQRcode.Texts);
            }

            if (textTips3.Texts != "")
            {
                GetQueuTipData(checkFontBoldTips3.Checked, comboFontTips3.SelectedIndex, comboAlignTips3.SelectedIndex, textTips3.Texts);
            }

            if (checkBoxBottomLogo.Checked)
            {
                SendBuf[SendLen++] = 0x1c;  // LOGO
                SendBuf[SendLen++] = 0x70;  // Print
                SendBuf[SendLen++] = byte.Parse(textBottonLogo.Text);  //Logo Index
                SendBuf[SendLen++] = 0x30;  // 0
            }

            // The tail block is copied as a fixed 15-byte sequence.
            PrinterQueuDatalen = 15;
            Array.Copy(PrinterQueuTail, 0, SendBuf, SendLen, PrinterQueuDatalen);
            SendLen += PrinterQueuDatalen;

            // GS V 0 is the ESC/POS cut command, followed by a line feed.
            SendBuf[SendLen++] = 0x1d;
            SendBuf[SendLen++] = 0x56;
            SendBuf[SendLen++] = 0x0;
            SendBuf[SendLen++] = 0xA;

            SendBuf[SendLen++] = 0x40;   // @
            SendBuf[SendLen++] = 0x65;   // e
            SendBuf[SendLen++] = 0x6e;   // n
            SendBuf[SendLen++] = 0x64;   // d
            SendBuf[SendLen++] = 0x00;   // End
            SendBuf[SendLen++] = 0x00;   // Ting1
            SendBuf[SendLen++] = 0x00;   // Ting2
            SendBuf[SendLen++] = 0x00;   // Ting3

            // SendLen is the full ticket length at this point; the bytes after it are zero from
            // the clear above.
            SendDataToPort(SendBuf, SendLen);




            Console.WriteLine(textTips1.Text);


            // Settings are written only after the send attempt, and only for non-empty fields, so
            // clearing a field keeps the value that was saved before.
            if(!string.IsNullOrEmpty(textTips1.Texts))
            {
                //保存tips1的内容
                Properties.Settings.Default.tips1 = this.textTips1.Texts;
            }

            if (!string.IsNullOrEmpty(textTips2.Texts))
            {
                //保存tips2的内容
                Properties.Settings.Default.tips2 = this.textTips2.Texts;
            }

            if (!string.IsNullOrEmpty(textTips3.Texts))
            {
                //保存tips3的内容
                Properties.Settings.Default.tips3 = this.textTips3.Texts;
            }

            if (!string.IsNullOrEmpty(textQRcode.Texts))
            {
                //保存qrcode的内容
                Properties.Settings.Default.qrcode = this.textQRcode.Texts;
            }
            //保存语言
            Properties.Settings.Default.tipsLanguage = this.comboCodepage.SelectedItem.ToString();
        }

        private void SetButton_Click(object sender, EventArgs e)
        {
            // Each click creates a new QueueFuncForm, placed against this form's right edge and
            // owned by it, without blocking this form.
            QueueFuncForm displayForm = new QueueFuncForm();
            displayForm.StartPosition = FormStartPosition.Manual; // 关键！必须改为Manual
            displayForm.Left = this.Right; // 直接对齐到主窗口右侧
            displayForm.Top = this.Top;    // 直接对齐顶部

            //打开子表单（非模态）
            displayForm.Show(this);
        }
    }
}
