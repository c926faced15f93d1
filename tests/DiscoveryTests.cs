/*
 * UI tests for printer discovery in the settings window, plus two pure checks on reply parsing and
 * the subnet rule. Each UI test opens SetForm through the main window's button and starts a
 * printer process that reports a chosen address. It then polls the combo box on the UI thread. The
 * printer's output lines that start with "probe" serve as a count of discovery passes, so a test
 * can wait for a number of passes before asserting what is listed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WinFormQueu;
using WinFormQueu.Properties;
using WinFormQueu.Udp;
using Xunit;

namespace Tests
{
    public class DiscoveryTests : UiTest
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own empty temp file for the
        /// printer's --out argument; Dispose deletes it.
        /// </summary>
        private readonly string received = Path.GetTempFileName();

        /// <summary>
        /// setBtn_Click shows a new SetForm inside the Invoke, so Open finds it already open when
        /// the click returns.
        /// </summary>
        private SetForm OpenSettings()
        {
            Ui.Click(main, "setBtn");
            return Ui.Open<SetForm>();
        }

        /// <summary>
        /// Cast&lt;string&gt; throws InvalidCastException if the combo box ever holds items that
        /// are not strings.
        /// </summary>
        private static string[] Listed(SetForm settings) =>
            Ui.Run(() => Ui.Find<ComboBox>(settings, "printerIP_comboBox").Items.Cast<string>().ToArray());

        /// <summary>
        /// Counts probes the printer has seen, not replies it sent.
        /// </summary>
        private static int Probes(Stub printer) => printer.Lines.Count(line => line.StartsWith("probe"));

        [Fact]
        public void SettingsWindowListsTheAnsweringPrinterOnce()
        {
            using (Stub printer = Stub.Printer(Stub.PrinterIp, received))
            {
                SetForm settings = OpenSettings();
                Ui.Until(() => Listed(settings).Length > 0, "the printer to be listed");
                int probes = Probes(printer);
                // Waiting three passes past the first listing gives later replies the chance to
                // add a duplicate, so the equality below shows the address is listed exactly once.
                Ui.Until(() => Probes(printer) >= probes + 3, "three more passes");

                Assert.Equal(new[] { Stub.PrinterIp }, Listed(settings));
            }
        }

        [Fact]
        public void PrinterOutsideEveryLocalSubnetIsNotListed()
        {
            using (Stub printer = Stub.Printer("192.0.2.50", received))
            {
                SetForm settings = OpenSettings();
                // Three passes with nothing listed stand for "never listed"; the assertion below
                // could not tell a slower listing apart.
                Ui.Until(() => Probes(printer) >= 3, "three passes");

                Assert.Empty(Listed(settings));
            }
        }

        [Fact]
        public void PrinterThatFailsPingIsDropped()
        {
            // An address in the subnet where nothing answers ping.
            using (Stub.Printer("10.77.0.3", received))
            {
                SetForm settings = OpenSettings();
                Ui.Until(() => Listed(settings).Contains("10.77.0.3"), "the printer to be listed");
                // Each wait has its own 20-second limit, so the drop may come up to 20 seconds
                // after the listing.
                Ui.Until(() => Listed(settings).Length == 0, "the printer to be dropped");
            }
        }

        [Fact]
        public void ReplyWithoutAnAddressIsSkipped()
        {
            // A device on this computer answers the first probe with its name alone.
            using (var device = new UdpClient(1460))
            {
                // Receive throws SocketException if no probe arrives within 20000 ms.
                device.Client.ReceiveTimeout = 20000;
                SetForm settings = OpenSettings();
                // Address Any and port 0 only give Receive a place to write the sender's endpoint
                // into.
                var prober = new IPEndPoint(IPAddress.Any, 0);
                device.Receive(ref prober);
                // The 11 bytes end before offset 19, so UdpPrinter's constructor would throw
                // IndexOutOfRangeException on this reply; the test passes only if discovery goes
                // on and still lists the real printer started next.
                device.Send(Encoding.ASCII.GetBytes("ZY0001FOUND"), 11, prober);

                using (Stub.Printer(Stub.PrinterIp, received))
                {
                    Ui.Until(() => Listed(settings).Contains(Stub.PrinterIp), "the printer to be listed");
                }
            }
        }

        [Fact]
        public void ConnectStoresThePickedPrinterAndConnectsToIt()
        {
            using (Stub printer = Stub.Printer(Stub.PrinterIp, received))
            {
                SetForm settings = OpenSettings();
                Ui.Until(() => Listed(settings).Length > 0, "the printer to be listed");
                Ui.Run(() => Ui.Find<ComboBox>(settings, "printerIP_comboBox").SelectedIndex = 0);

                // Click runs the handler synchronously on the UI thread, so the connection is
                // already made when the assertions run.
                Ui.Click(settings, "connectBtn");

                Assert.Equal(Stub.PrinterIp, Settings.Default.printerIP);
                Assert.True(Variable.socketPort.Connected);
                printer.WaitFor(line => line == "connected from 10.77.0.1", "the printer to see the connection");
                // OpenPort builds the alert from the resource string, a space and the address,
                // here in the en-US culture that Dispose restores.
                Assert.Contains("Printer connected: " + Stub.PrinterIp, Ui.Alerts());
            }
        }

        [Fact]
        public void ConnectWithNothingPickedDoesNothing()
        {
            // An empty saved address together with an empty list means nothing is selected when
            // connect is clicked.
            Settings.Default.printerIP = "";
            SetForm settings = OpenSettings();

            Ui.Click(settings, "connectBtn");

            Assert.Equal("", Settings.Default.printerIP);
            // Depends on the previous test's Dispose having closed and cleared the shared socket.
            Assert.Null(Variable.socketPort);
            Assert.Empty(Ui.Alerts());
        }

        [Fact]
        public void ConnectingWhereNothingListensTellsTheUser()
        {
            // The printer's address with no printer running: the connection is refused.
            Ui.Run(() => main.OpenPort(Stub.PrinterIp));

            // OpenPort clears any earlier socket before connecting and only stores the new one
            // after Connect succeeds, so a refused connection leaves it null.
            Assert.Null(Variable.socketPort);
            Assert.Contains("Could not connect to the printer: " + Stub.PrinterIp, Ui.Alerts());
            Ui.Click(main, "setBtn");
            Assert.NotNull(Ui.Open<SetForm>());
        }

        [Fact]
        public void EditButtonOpensTheEditorAndStopsDiscovery()
        {
            using (Stub printer = Stub.Printer(Stub.PrinterIp, received))
            {
                SetForm settings = OpenSettings();
                Ui.Until(() => Probes(printer) >= 1, "a pass");

                Ui.Click(settings, "editBtn");

                Assert.NotNull(Ui.Open<EditForm>());
                Assert.Null(Ui.Open<SetForm>());
                // A pass already running may still end; after it no new one starts.
                Thread.Sleep(1500);
                int probes = Probes(printer);
                Thread.Sleep(2500);
                Assert.Equal(probes, Probes(printer));
            }
        }

        [Fact]
        public void ReplyGivesThePrinterAddress()
        {
            // "ZY0001FOUND" is 11 bytes and is followed by 6 bytes of MAC and 2 more bytes, so
            // offset 19 lands on the ninth to twelfth appended bytes.
            byte[] reply = Encoding.ASCII.GetBytes("ZY0001FOUND")
                .Concat(new byte[] { 2, 0, 0, 0, 0, 1, 0, 0, 10, 77, 0, 23, 255, 255, 255, 0, 10, 77, 0, 1 }).ToArray();

            Assert.Equal("10.77.0.23", new UdpPrinter(reply).printerIP);
        }

        [Fact]
        public void SubnetRule()
        {
            IPAddress local = IPAddress.Parse("10.77.0.1");

            Assert.True(SetForm.IsInSameSubnet(local, IPAddress.Parse("10.77.0.200"), "255.255.255.0"));
            Assert.False(SetForm.IsInSameSubnet(local, IPAddress.Parse("10.77.1.2"), "255.255.255.0"));
            Assert.Throws<ArgumentException>(() => SetForm.IsInSameSubnet(IPAddress.IPv6Loopback, local, "255.255.255.0"));
        }

        public override void Dispose()
        {
            // Windows are closed first, then the temp file is deleted.
            base.Dispose();
            File.Delete(received);
        }
    }
}
