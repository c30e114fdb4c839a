using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RadioManager;
using RadioManager.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RadioManager.Tests
{
    /// <summary>
    /// Starts the program once per test run, as its Main does (MyApplication.Run on its own UI
    /// thread), with USERPROFILE pointed at a fresh folder. Tests reach the Manager through Ui().
    /// </summary>
    internal static class ProgramHost
    {
        private static readonly object Gate = new object();
        private static Manager manager;

        public static string Home { get; private set; }

        public static Manager Manager
        {
            get
            {
                lock (Gate)
                {
                    if (manager == null)
                        Start();
                    return manager;
                }
            }
        }

        private static void Start()
        {
            Home = Path.Combine(Path.GetTempPath(), "rm-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("USERPROFILE", Home);
            Environment.CurrentDirectory = Home;
            var ui = RunProgram(out manager);
            // At the end of the run the window is closed as a user closes it, so the program ends itself.
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                Environment.CurrentDirectory = Home;
                if (manager != null && !manager.IsDisposed)
                    manager.BeginInvoke(new Action(manager.Close));
                ui.Join(20000);
            };
        }

        /// <summary>
        /// Runs MyApplication on its own STA UI thread, as Main does, and returns that thread once
        /// the Manager window is open.
        /// </summary>
        internal static Thread RunProgram(out Manager opened)
        {
            Manager found = null;
            var ready = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                Application.Idle += (s, e) =>
                {
                    if (found == null && MyProject.Forms.m_Manager != null && MyProject.Forms.m_Manager.IsHandleCreated)
                    {
                        found = MyProject.Forms.m_Manager;
                        ready.Set();
                    }
                };
                new MyApplication().Run(new string[0]);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ready.WaitOne(60000))
                throw new TimeoutException("The Manager window did not open.");
            opened = found;
            return ui;
        }

        public static T Ui<T>(Func<T> f) => (T)Manager.Invoke(f);

        public static void Ui(Action a) => Manager.Invoke(a);

        /// <summary>Waits, letting the program run, until the condition (checked on the UI thread) holds.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                if (Ui(condition))
                    return true;
                Thread.Sleep(50);
            }
            return Ui(condition);
        }

        /// <summary>
        /// Points the program at 127.0.0.1:port in TCP Client mode through its connection fields, as a
        /// user does, and presses Connect; returns once the link is open (data mode).
        /// </summary>
        public static void Connect(int port)
        {
            Ui(() =>
            {
                // The terminal window keeps up to 2500 characters, and under Mono each byte added to a
                // full one costs a copy of its text: each session starts with it empty, as a Read does.
                Declarations.MyTerminal.Clear();
                Manager.ComPortList.SelectedIndex = -1;
                Manager.ComPortList.SelectedItem = "TCP Client";
                Member<TextBox>(Manager, "TCPhostIP").Text = "127.0.0.1";
                Member<NumericUpDown>(Manager, "TCPportNumBox").Value = port;
                Manager.OnLineButton.PerformClick();
            });
            Assert.True(WaitFor(() => Declarations.ComState == Declarations.csSTATE.COMOPEN_BUT_OFFLINE && Manager.OnLineButton.Text == "Disconnect"), "link did not open");
        }

        /// <summary>Presses Discover Radio and returns once the radio is on line with its queue empty.</summary>
        public static void Discover()
        {
            Ui(() => Manager.DiscoverButton.PerformClick());
            Assert.True(WaitFor(() => Declarations.ComState == Declarations.csSTATE.READY4COMMAND
                && !Declarations.CommandQueue[1].EntryInQueue && Manager.VersionBox.Text.Length > 0, 30000), "radio not discovered");
        }

        /// <summary>Waits until the queued commands have gone out and been answered.</summary>
        public static bool WaitForQueue(int ms = 90000) => WaitFor(() => Declarations.ComState == Declarations.csSTATE.READY4COMMAND
            && !Declarations.CommandQueue[1].EntryInQueue && Declarations.CurrentOperation == Declarations.Ops.NONE, ms);

        /// <summary>What the session is doing, for a failed wait's message.</summary>
        public static string SessionState() => Ui(() => Declarations.ComState + ", operation " + Declarations.CurrentOperation
            + ", queued " + Declarations.CommandQueue[1].CommandToSend + ", model " + Declarations.CurrentRadio.ModelNumber.Value
            + ", view " + Manager.MyAppSettings.ViewMode + ", status " + Manager.StatusTextTop.Text);

        /// <summary>Leaves command mode and closes the link, as the Disconnect buttons do.</summary>
        public static void Disconnect()
        {
            Ui(() =>
            {
                if (Declarations.ConnectedInCommandMode)
                    Manager.DiscoverButton.PerformClick();
                else if (Manager.MyCommPipe.Connected())
                    Manager.OnLineButton.PerformClick();
            });
            Assert.True(WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE && !Manager.MyCommPipe.Connected()), "link did not close");
        }

        /// <summary>A control or field the form keeps private (such as the TCP fields built at run time).</summary>
        public static T Member<T>(object owner, string name)
        {
            const System.Reflection.BindingFlags all = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
                | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            var type = owner.GetType();
            var p = type.GetProperty(name, all);
            return (T)(p != null ? p.GetValue(owner) : type.GetField(name, all).GetValue(owner));
        }

        /// <summary>Closes the message box the program shows and returns its text, or null if none shows.</summary>
        public static string CloseMessageBox(int ms = 5000)
        {
            string text = null;
            WaitFor(() =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return false;
                text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Where(t => t.Length > 0).Prepend(box.Text));
                box.Close();
                return true;
            }, ms);
            return text;
        }
    }
}
