/*
 * Test plumbing. Ui keeps one STA thread with a running message loop and marshals every test step
 * onto it. UiTest builds the main window on that thread, as Program does, and puts the shared
 * static state back after each test. Stub runs a helper script as a child process through /bin/sh
 * and collects its stdout lines on another thread, which tests poll through WaitFor. The assembly
 * attribute runs tests one at a time, since they share Variable, Settings.Default, the single UI
 * thread and fixed ports.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WinFormQueu;
using WinFormQueu.MultiLanguageDemo;
using WinFormQueu.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One UI thread with a message loop, as the program has, so timers, Invoke and awaits in
    /// the forms run as they do for a user. Tests hand their steps to it.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// A control whose handle lives on the UI thread; Invoke on it runs delegates there.
        /// </summary>
        private static readonly Control marshal;

        static Ui()
        {
            // The test thread blocks on this event until the control exists, so marshal is never
            // read unassigned.
            var ready = new ManualResetEventSlim();
            Control created = null;
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                created = new Control();
                // Invoke needs a created handle; without CreateControl the first Run would fail.
                created.CreateControl();
                ready.Set();
                Application.Run();
            });
            // A background thread does not keep the test process alive after the tests finish.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            marshal = created;
        }

        public static void Run(Action action) => marshal.Invoke(action);

        /// <summary>
        /// Invoke returns object, so the result is cast back to T.
        /// </summary>
        public static T Run<T>(Func<T> func) => (T)marshal.Invoke(func);

        /// <summary>Waits, with the message loop running, until the condition holds.</summary>
        public static void Until(Func<bool> condition, string what, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            // The condition runs on the UI thread and the sleep runs on the test thread, so the
            // message loop keeps working between polls. With the default 20 seconds and 100 ms
            // sleeps that is about 200 polls before the assertion fails.
            while (!Run(condition))
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting for: " + what);
                Thread.Sleep(100);
            }
        }

        public static T Open<T>() where T : Form => Run(() => Application.OpenForms.OfType<T>().FirstOrDefault());

        /// <summary>
        /// Searches nested controls too; Single throws if the name matches zero controls or more
        /// than one.
        /// </summary>
        public static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static void Click(Control form, string name) => Run(() => Find<Button>(form, name).PerformClick());

        /// <summary>
        /// Collects the messages of notices that are still open.
        /// </summary>
        public static string[] Alerts() =>
            Run(() => Application.OpenForms.OfType<Vip.Notification.Alert>().Select(a => a.Message).ToArray());
    }

    /// <summary>
    /// Starts the program's main window as Program does; afterwards closes every window and
    /// puts the shared state back.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly Form1 main;

        protected UiTest()
        {
            // The account-server stand-in that the tests start on this machine.
            Settings.Default["serverUrl"] = "http://127.0.0.1:8801/";
            main = Ui.Run(() =>
            {
                var form = Program.CreateMainForm();
                form.Show();
                return form;
            });
        }

        public virtual void Dispose()
        {
            Ui.Run(() =>
            {
                // The forms are copied to a list first because closing a form removes it from
                // Application.OpenForms while the loop runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
                // Puts the culture, the selected language and the printer socket back, so the next
                // test starts with English text and a null socket.
                MultiLanguage.SetDefaultLanguage("en-US");
                Variable.CurrentSelectedLanguage = Variable.Language.English;
                Variable.socketPort?.Close();
                Variable.socketPort = null;
            });
        }
    }

    /// <summary>A stand-in from stubs/, run as its own process; its output lines are kept.</summary>
    public sealed class Stub : IDisposable
    {
        public static readonly string PrinterNs = Environment.GetEnvironmentVariable("WFQ_PRINTER_NS");
        public static readonly string PrinterIp = Environment.GetEnvironmentVariable("WFQ_PRINTER_IP");
        /// <summary>
        /// WFQ_ROOT must be set; if it is missing, Path.Combine throws and the type cannot load.
        /// </summary>
        private static readonly string Stubs = Path.Combine(Environment.GetEnvironmentVariable("WFQ_ROOT"), "stubs");

        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        private Stub(string command)
        {
            // exec makes the command take over the shell's process, so Kill in Dispose reaches the
            // script rather than only the shell.
            process = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"exec " + command + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output arrives on a thread-pool thread, hence the lock; the null Data that marks end
            // of stream is skipped.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // The constructor returns only after the script prints its ready line, or fails after
            // 20 seconds.
            WaitFor(line => line.Contains("listening") || line.Contains("account server"), "the stand-in to start");
        }

        /// <summary>The printer, in its namespace, reporting the given address.</summary>
        public static Stub Printer(string reportedIp, string outFile) =>
            new Stub($"ip netns exec {PrinterNs} python3 -u {Stubs}/printer.py --ip {reportedIp} --out {outFile}");

        public static Stub AccountServer() => new Stub($"python3 -u {Stubs}/account_server.py --port 8801");

        public string[] Lines
        {
            // Returns a copy taken under the lock, so callers can enumerate it while new lines
            // arrive.
            get { lock (lines) return lines.ToArray(); }
        }

        public string WaitFor(Func<string, bool> match, string what, int seconds = 20)
        {
            string found = null;
            // found keeps the first matching line, so WaitFor returns the line itself.
            Ui.Until(() => (found = Lines.FirstOrDefault(match)) != null, what, seconds);
            return found;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
