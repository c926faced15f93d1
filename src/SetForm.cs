/*
 * Settings window where the user picks the UI language, the voice language and a printer IP, and
 * where printers are found by UDP broadcast. On load, a 500 ms timer calls ReceiveData, which
 * starts a SendData thread whenever no earlier one is still alive. Each pass broadcasts a find
 * message, waits for one reply and adds the replying address to printerIP_comboBox if it shares a
 * subnet with a local IPv4 address. The pass then pings every listed address and drops those that
 * don't answer. Closing the form stops the timer and sets the flag that SendData checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using CustomControls.RJControls;
using Network;
using WinFormQueu.Properties;
using Timer = System.Timers.Timer;
using System.Diagnostics;
using System.Text;
using WinFormQueu.MultiLanguageDemo;
using WinFormQueu.Udp;

namespace WinFormQueu
{
    public class SetForm : Form
    {
        /// <summary>
        /// Static, so every SetForm instance shares one socket; SetForm_Load replaces it each time
        /// the form loads.
        /// </summary>
        private static UdpClient udpClient;
        /// <summary>
        /// Only the starting port of the endpoint handed to Receive; Receive overwrites that
        /// endpoint with the sender's address.
        /// </summary>
        private static int port = 5001;
        private static Timer receiveTimer; // 用于定时发送和接收数据的Timer
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        private Thread senderThread;
        /// <summary>
        /// Read only at the start of SendData, so a pass already running when this is set still
        /// runs to its end.
        /// </summary>
        private bool shouldStopThread = false;

        private IContainer components = null;
        private Panel panel2;
        private RJButton rjButton11;
        private Label label1;
        private Label label11;
        private Label label10;
        private Label label9;
        private ComboBox language_comboBox;
        private ComboBox voice_comboBox;
        private RJButton connectBtn;
        private ComboBox printerIP_comboBox;
        private RJButton editBtn;
        private RJButton webBtn;

        public SetForm()
        {
            InitializeComponent();
            FormClosing += SetForm_FormClosing;

            // The handlers wired in InitializeComponent are already attached, so setting
            // SelectedIndex below also runs language_comboBox_SelectedIndexChanged and
            // voice_comboBox_SelectedIndexChanged once during construction.
            language_comboBox.Items.AddRange(new object[] { "中文", "English", "မြန်မာ" }); // 添加选项
            language_comboBox.DropDownStyle = ComboBoxStyle.DropDownList; // 设置下拉框样式为不可编辑  
            // The index order must match the item order just added and the cases in
            // language_comboBox_SelectedIndexChanged: 0 Chinese, 1 English, 2 Burmese. Any other
            // value falls back to English.
            switch (Variable.CurrentSelectedLanguage)
            {
                case Variable.Language.ChineseSimplified:
                    language_comboBox.SelectedIndex = 0;
                    break;
                case Variable.Language.English:
                    language_comboBox.SelectedIndex = 1;
                    break;
                case Variable.Language.Burmese:
                    language_comboBox.SelectedIndex = 2;
                    break;
                default:
                    language_comboBox.SelectedIndex = 1;
                    break;
            }

            voice_comboBox.Items.AddRange(new object[] { "中文", "English", "မြန်မာ" }); // 添加选项
            voice_comboBox.DropDownStyle = ComboBoxStyle.DropDownList; // 设置下拉框样式为不可编辑  
            // Maps the stored code back to the same item order; an unknown or empty code selects
            // English.
            switch (Settings.Default.voiceLanguage)
            {
                case "zh":
                    voice_comboBox.SelectedIndex = 0;
                    break;
                case "en":
                    voice_comboBox.SelectedIndex = 1;
                    break;
                case "my":
                    voice_comboBox.SelectedIndex = 2;
                    break;
                default:
                    voice_comboBox.SelectedIndex = 1;
                    break;
            }
        }

        private void connectBtn_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing. Otherwise the chosen address is stored
            // in settings and the main form is asked to open it.
            if (printerIP_comboBox.SelectedItem != null)
            {
                var selectedIP = printerIP_comboBox.SelectedItem.ToString();
                Settings.Default.printerIP = selectedIP;
                Variable.mainForm.OpenPort(selectedIP);
                // 执行选中的IP操作
            }
        }

        private void language_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = language_comboBox.SelectedIndex;
            // An index outside 0..2, such as -1, changes no language, but the loop below still
            // reloads every open form.
            switch (selectedIndex)
            {
                case 0:
                    MultiLanguage.SetDefaultLanguage("zh-CN");
                    Variable.CurrentSelectedLanguage = Variable.Language.ChineseSimplified;
                    break;

                case 1:
                    MultiLanguage.SetDefaultLanguage("en-US");
                    Variable.CurrentSelectedLanguage = Variable.Language.English;
                    break;

                case 2:
                    MultiLanguage.SetDefaultLanguage("my-MM");
                    Variable.CurrentSelectedLanguage = Variable.Language.Burmese;
                    break;
            }

            // 更新控件语言  
            foreach (Form f in Application.OpenForms)
            {
                LoadAll(f);
            }
        }


        /// <summary>
        /// Matches forms by their Name property rather than their type, so a form whose Name is not
        /// one of these six strings is left untouched.
        /// </summary>
        private void LoadAll(Form form)
        {
            if (form.Name == "Form1")
            {
                MultiLanguage.LoadLanguage(form, typeof(Form1));
            }

            if (form.Name == "RegisterForm")
            {
                MultiLanguage.LoadLanguage(form, typeof(RegisterForm));
            }

            if (form.Name == "LoginForm")
            {
                MultiLanguage.LoadLanguage(form, typeof(LoginForm));
            }

            if (form.Name == "SetForm")
            {
                MultiLanguage.LoadLanguage(form, typeof(SetForm));
            }

            if (form.Name == "EditForm")
            {
                MultiLanguage.LoadLanguage(form, typeof(EditForm));
            }

            if (form.Name == "QueueFuncForm")
            {
                MultiLanguage.LoadLanguage(form, typeof(QueueFuncForm));
            }
        }

        private void voice_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every branch ends by calling ApplyVoiceLanguage, so the main form re-reads
            // Settings.Default.voiceLanguage after each change. The default branch keeps the
            // stored code as it was.
            switch (voice_comboBox.SelectedIndex)
            {
                case 0:
                    Settings.Default.voiceLanguage = "zh";
                    Variable.mainForm.ApplyVoiceLanguage();
                    break;

                case 1:
                    Settings.Default.voiceLanguage = "en";
                    Variable.mainForm.ApplyVoiceLanguage();
                    break;

                case 2:
                    Settings.Default.voiceLanguage = "my";
                    Variable.mainForm.ApplyVoiceLanguage();
                    break;

                case 3:
                    Settings.Default.voiceLanguage = "ar";
                    Variable.mainForm.ApplyVoiceLanguage();
                    break;

                default:
                    Variable.mainForm.ApplyVoiceLanguage();
                    break;
            }
        }

        private void SetForm_Load(object sender, EventArgs e)
        {
            // A fresh client each load; it is not bound here, so the first Send binds it to a
            // local port, and replies must come back to that port.
            udpClient = new UdpClient();
            //设置接收数据的超时时间
            udpClient.Client.ReceiveTimeout = 5000;

            //指定发送模式为广播
            udpClient.EnableBroadcast = true;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread. That
            // is why SendData marshals its list changes through Invoke.
            receiveTimer = new Timer(500); // 每隔500毫秒发送

            receiveTimer.Elapsed += ReceiveData;
            receiveTimer.AutoReset = true;
            receiveTimer.Enabled = true;
            Console.ReadLine();
        }


        //广播查找打印机并接收数据
        public void SendData(CancellationToken token)
        {
            // A pass with no reply blocks in Receive for up to the 5000 ms timeout. Timer ticks
            // during that wait start no new thread, so the next pass begins at the first tick
            // after this one ends.
            if (!shouldStopThread) // 添加条件判断
            {
                byte[] sendMessage = Encoding.ASCII.GetBytes("ZY0001FIND");
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Broadcast, 1460);
                udpClient.Send(sendMessage, sendMessage.Length, endPoint);
                IPEndPoint receiveEndPoint = new IPEndPoint(IPAddress.Any, port);
                byte[] receivedBytes = null;

                try
                {
                    receivedBytes = udpClient.Receive(ref receiveEndPoint);
                    var printerIP = new UdpPrinter(receivedBytes).printerIP;


                    // 获取当前计算机的所有局域网IP地址  
                    List<IPAddress> ipAddress = GetAllLocalIPAddresses();
                    // Only this one reply is read per pass. Further replies wait for later passes.
                    IPAddress targetIPAddress = IPAddress.Parse(printerIP);
                    bool result = false;
                    // result becomes true at the first local address whose network part matches.
                    // With no local IPv4 address, the reply is never listed.
                    foreach (var ip in ipAddress)
                    {
                        // 判断是否是同子网域名的ip
                        if (IsInSameSubnet(ip, targetIPAddress, GetSubnetMask(ip)))
                        {
                            result = true;
                            break;
                        }
                    }

                    // 如果校验成功渲染到combobox列表里
                    if (result && printerIP_comboBox.IsHandleCreated && !IsDisposed && !printerIP_comboBox.IsDisposed)
                    {
                        try
                        {
                            // Items may only be changed on the UI thread. The IsDisposed check is
                            // repeated inside because the form can close between the outer test
                            // and the delegate running.
                            Invoke(new MethodInvoker(() =>
                            {
                                if (!IsDisposed && !printerIP_comboBox.Items.Contains(targetIPAddress.ToString()))
                                {
                                    printerIP_comboBox.Items.Add(targetIPAddress.ToString());
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            // 忽略异常或进行其他处理
                        }
                    }

                    // Copies the current items into a separate list so that removals made through
                    // Invoke don't change the collection being looped over.
                    var removeList = new List<string>();
                    foreach (var item in printerIP_comboBox.Items)
                    {
                        removeList.Add(item.ToString());
                    }

                    foreach (var item in removeList)
                    {
                        var ipAddress2 = item;
                        // Each listed address is pinged in turn, so a pass also takes longer as
                        // the list grows.
                        if (!IsOnline(ipAddress2) && printerIP_comboBox.IsHandleCreated && !IsDisposed &&
                            !printerIP_comboBox.IsDisposed)
                        {
                            try
                            {
                                Invoke(new MethodInvoker(() =>
                                {
                                    if (!IsDisposed)
                                    {
                                        printerIP_comboBox.Items.Remove(ipAddress2); // 调用Remove方法来移除结果集中的下拉框内容
                                    }
                                }));
                            }
                            catch (Exception ex)
                            {
                                // 忽略异常或进行其他处理
                            }
                        }
                    }
                }
                catch (SocketException e)
                {
                    // 超时问题的话，无网卡广播，或者设备还没开机，会走这部分
                }
                catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
                {
                    // A reply too short to hold an IPv4 address, or one that doesn't parse, ends
                    // this pass like a timeout.
                }
            }
        }


        /// <summary>
        /// Any ping failure counts as offline, whether a non-success status or a thrown exception
        /// such as for an unparsable address. The Ping is disposed on every path.
        /// </summary>
        public bool IsOnline(string ipAddress)
        {
            Ping ping = new Ping();
            try
            {
                PingReply reply = ping.Send(ipAddress);
                if (reply.Status == IPStatus.Success)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                ping.Dispose();
            }
        }


        /// <summary>
        /// Despite its name, this only launches SendData. A new thread is started only when none is
        /// recorded or the recorded one has ended.
        /// </summary>
        public void ReceiveData(object sender, ElapsedEventArgs e)
        {
            CancellationToken token = cancellationTokenSource.Token;

            // 仅在没有正在运行的发送线程时
            if (senderThread == null || (senderThread != null && !senderThread.IsAlive))
            {
                // 创建并启动一个新的发送线程
                senderThread = new Thread(() => SendData(token));
                senderThread.Start();
            }
        }

        /// <summary>
        /// Collects IPv4 unicast addresses from interfaces that are up, so SendData compares the
        /// printer only against usable local networks.
        /// </summary>
        public static List<IPAddress> GetAllLocalIPAddresses()
        {
            List<IPAddress> localIPs = new List<IPAddress>();

            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation addressInfo in networkInterface.GetIPProperties()
                                 .UnicastAddresses)
                    {
                        if (addressInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            localIPs.Add(addressInfo.Address);
                        }
                    }
                }
            }

            return localIPs;
        }

        /// <summary>
        /// Returns the mask of the given local address on the interface that is up and holds it, or
        /// null if there is none.
        /// </summary>
        public static string GetSubnetMask(IPAddress address)
        {
            // Searches the interfaces again for the one holding this address. If none matches, it
            // returns null, IPAddress.Parse in IsInSameSubnet then throws an ArgumentException
            // subtype, and the filter in SendData ends the pass.
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation addressInfo in networkInterface.GetIPProperties()
                                 .UnicastAddresses)
                    {
                        if (addressInfo.Address.Equals(address))
                        {
                            return addressInfo.IPv4Mask.ToString();
                        }
                    }
                }
            }

            return null;
        }

        public static bool IsInSameSubnet(IPAddress address1, IPAddress address2, string subnetMask)
        {
            byte[] addressBytes1 = address1.GetAddressBytes();
            byte[] addressBytes2 = address2.GetAddressBytes();
            byte[] subnetBytes = IPAddress.Parse(subnetMask).GetAddressBytes();

            // Mismatched lengths, for example an IPv6 printer address against a 4-byte IPv4 mask,
            // throw instead of comparing. SendData's ArgumentException filter treats that like a
            // bad reply.
            if (addressBytes1.Length != addressBytes2.Length || addressBytes1.Length != subnetBytes.Length)
            {
                throw new ArgumentException("IP地址和子网掩码的长度不一致。");
            }

            for (int i = 0; i < addressBytes1.Length; i++)
            {
                if ((addressBytes1[i] & subnetBytes[i]) != (addressBytes2[i] & subnetBytes[i]))
                {
                    return false;
                }
            }

            return true;
        }



        /// <summary>
        /// Stopping the timer first prevents new SendData threads. A thread already running sees
        /// the flag only on its next start, and until then its IsDisposed checks keep it from
        /// touching the closed form.
        /// </summary>
        private void SetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            receiveTimer.Stop();
            receiveTimer.Dispose();
            shouldStopThread = true;
            cancellationTokenSource.Cancel();
        }

        private void editBtn_Click(object sender, EventArgs e)
        {
            // The settings form closes right after showing the editor, which runs
            // SetForm_FormClosing and ends printer discovery.
            var editForm = new EditForm();
            editForm.StartPosition = FormStartPosition.CenterScreen; // 设置窗体位置为屏幕中心
            editForm.TopMost = true; // 设置窗体始终位于最顶层
            editForm.Show();
            this.Close();
        }

        private void webBtn_Click(object sender, EventArgs e)
        {
            // Opens the address through the shell's default handler.
            Process.Start("https://www.queue-portal.example/page/login");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Control Name values set here, including "SetForm" for the form itself, are what LoadAll
        /// compares and what ApplyResources uses as resource keys. Renaming one breaks both
        /// lookups.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetForm));
            this.panel2 = new Panel();
            this.rjButton11 = new RJButton();
            this.label1 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.language_comboBox = new ComboBox();
            this.voice_comboBox = new ComboBox();
            this.printerIP_comboBox = new ComboBox();
            this.webBtn = new RJButton();
            this.editBtn = new RJButton();
            this.connectBtn = new RJButton();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = Color.FromArgb(242, 242, 242);
            this.panel2.Controls.Add(this.rjButton11);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // rjButton11
            // 
            resources.ApplyResources(this.rjButton11, "rjButton11");
            this.rjButton11.BackColor = Color.Transparent;
            this.rjButton11.BackgroundColor = Color.Transparent;
            this.rjButton11.BorderColor = Color.White;
            this.rjButton11.BorderRadius = 10;
            this.rjButton11.BorderSize = 0;
            this.rjButton11.FlatAppearance.BorderSize = 0;
            this.rjButton11.ForeColor = Color.White;
            this.rjButton11.Name = "rjButton11";
            this.rjButton11.TextColor = Color.White;
            this.rjButton11.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // language_comboBox
            // 
            resources.ApplyResources(this.language_comboBox, "language_comboBox");
            this.language_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.language_comboBox.FormattingEnabled = true;
            this.language_comboBox.Name = "language_comboBox";
            this.language_comboBox.SelectedIndexChanged += new EventHandler(this.language_comboBox_SelectedIndexChanged);
            // 
            // voice_comboBox
            // 
            resources.ApplyResources(this.voice_comboBox, "voice_comboBox");
            this.voice_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.voice_comboBox.FormattingEnabled = true;
            this.voice_comboBox.Name = "voice_comboBox";
            this.voice_comboBox.SelectedIndexChanged += new EventHandler(this.voice_comboBox_SelectedIndexChanged);
            // 
            // printerIP_comboBox
            // 
            resources.ApplyResources(this.printerIP_comboBox, "printerIP_comboBox");
            this.printerIP_comboBox.FormattingEnabled = true;
            this.printerIP_comboBox.Name = "printerIP_comboBox";
            // 
            // webBtn
            // 
            resources.ApplyResources(this.webBtn, "webBtn");
            this.webBtn.BackColor = Color.FromArgb(18, 150, 219);
            this.webBtn.BackgroundColor = Color.FromArgb(18, 150, 219);
            this.webBtn.BorderColor = Color.PaleVioletRed;
            this.webBtn.BorderRadius = 10;
            this.webBtn.BorderSize = 0;
            this.webBtn.FlatAppearance.BorderSize = 0;
            this.webBtn.ForeColor = Color.White;
            this.webBtn.Name = "webBtn";
            this.webBtn.TextColor = Color.White;
            this.webBtn.UseVisualStyleBackColor = false;
            this.webBtn.Click += new EventHandler(this.webBtn_Click);
            // 
            // editBtn
            // 
            resources.ApplyResources(this.editBtn, "editBtn");
            this.editBtn.BackColor = Color.FromArgb(18, 150, 219);
            this.editBtn.BackgroundColor = Color.FromArgb(18, 150, 219);
            this.editBtn.BorderColor = Color.PaleVioletRed;
            this.editBtn.BorderRadius = 10;
            this.editBtn.BorderSize = 0;
            this.editBtn.FlatAppearance.BorderSize = 0;
            this.editBtn.ForeColor = Color.White;
            this.editBtn.Name = "editBtn";
            this.editBtn.TextColor = Color.White;
            this.editBtn.UseVisualStyleBackColor = false;
            this.editBtn.Click += new EventHandler(this.editBtn_Click);
            // 
            // connectBtn
            // 
            resources.ApplyResources(this.connectBtn, "connectBtn");
            this.connectBtn.BackColor = Color.FromArgb(18, 150, 219);
            this.connectBtn.BackgroundColor = Color.FromArgb(18, 150, 219);
            this.connectBtn.BorderColor = Color.PaleVioletRed;
            this.connectBtn.BorderRadius = 10;
            this.connectBtn.BorderSize = 0;
            this.connectBtn.FlatAppearance.BorderSize = 0;
            this.connectBtn.ForeColor = Color.White;
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.TextColor = Color.White;
            this.connectBtn.UseVisualStyleBackColor = false;
            this.connectBtn.Click += new EventHandler(this.connectBtn_Click);
            // 
            // SetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.Controls.Add(this.webBtn);
            this.Controls.Add(this.editBtn);
            this.Controls.Add(this.printerIP_comboBox);
            this.Controls.Add(this.connectBtn);
            this.Controls.Add(this.voice_comboBox);
            this.Controls.Add(this.language_comboBox);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetForm";
            this.Load += new EventHandler(this.SetForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
