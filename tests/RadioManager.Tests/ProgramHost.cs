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
            var ready = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                Application.Idle += (s, e) =>
                {
                    if (manager == null && MyProject.Forms.m_Manager != null && MyProject.Forms.m_Manager.IsHandleCreated)
                    {
                        manager = MyProject.Forms.m_Manager;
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
