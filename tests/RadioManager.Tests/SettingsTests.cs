using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RadioManager.My;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>
    /// Radio setups (.rdax), manager.ini, RadioManagerApp.xml, the view modes and the settings
    /// comparison. "Next start" tests run a second copy of the program in its own AppDomain (its
    /// own statics), started as Main does, with USERPROFILE and the working folder set to a folder
    /// the test keeps, so the copy's exit and the following start share their files.
    /// </summary>
    public class SettingsTests
    {
        private static Manager M => ProgramHost.Manager;

        // manager.ini, written when the window closes, is what the next start loads.
        [Fact]
        public void ManagerIniWrittenWhenTheWindowClosesIsLoadedByTheNextStart()
        {
            string home = NewHome();
            using (var a = new NextStart(home))
            {
                // The first start wrote manager.ini under USERPROFILE\My Documents\...: a real file.
                string ini = a.P.Ui(m => Declarations.ManagerConfigFile);
                Assert.StartsWith(home, ini);
                Assert.True(File.Exists(ini.Replace('\\', '/')), ini);
                a.P.Ui(m =>
                {
                    HostIPBox(m).Text = "127.0.0.1";
                    PortBox(m).Value = 4321;
                    m.ComPortList.SelectedItem = "TCP Server";
                    m.AutoDetect.Checked = true;
                    m.MyCommPipe.COMbaud = 19200;           // as the COM baud combo sets it
                    Declarations.FactoryFunctions = true;    // as Ctrl+double-click on the Interaction tab sets it
                    m.FactoryBox.Visible = true;
                    FirmwareUpdate.DirectoryName = @"C:\Firmware\";
                    m.ModelNumBox.SelectedItem = "RV-M8T";
                    return "";
                });
                a.P.Close(byExitMenu: false);
            }
            using (var b = new NextStart(home))
            {
                Assert.Equal("TCP Server|127.0.0.1|4321|True|19200|True|True|C:\\Firmware\\|RV-M8T|RV-M8T",
                    b.P.Ui(m => string.Join("|", m.ComPortList.Text, Declarations.HostIPaddress, m.MyCommPipe.HostPort, m.AutoDetect.Checked,
                        m.MyCommPipe.COMbaud, Declarations.FactoryFunctions, ShownOnItsTab(m, m.FactoryBox), FirmwareUpdate.DirectoryName,
                        m.ModelNumBox.Text, Declarations.CurrentRadio.ModelNumber.Value)));
            }
        }

        // View > Expert shows the expert menus and features, File > Exit keeps the
        // choice in RadioManagerApp.xml for the next start, View > Basic hides them again.
        [Fact]
        public void ExpertViewShowsExpertItemsAndFileExitKeepsItForTheNextStart()
        {
            string home = NewHome();
            using (var a = new NextStart(home))
            {
                Assert.Equal("False False False False False", a.P.Ui(m => ExpertItems(m)));
                Assert.Equal("True True True True True", a.P.Ui(m => { m.ToolStripMenuItem9.PerformClick(); return ExpertItems(m); }));
                a.P.Close(byExitMenu: true);
            }
            using (var b = new NextStart(home))
            {
                Assert.Equal("True True True True True", b.P.Ui(m => ExpertItems(m)));
                Assert.Equal("False False False False False", b.P.Ui(m => { m.ToolStripMenuItem8.PerformClick(); return ExpertItems(m); }));
            }
        }

        // The rule IniParse reads values by: a comma separates the key, so a value holding ':' stays whole.
        [Fact]
        public void IniWordsSplitOnCommaBeforeEqualsAndColon()
        {
            Assert.Equal(@"C:\Firmware\", INIsubs.GetCSWord(@"FirmwareLocation, C:\Firmware\", 2));
            Assert.Equal("10:50:13", INIsubs.GetCSWord("SavedOn, 12-13-2026, 10:50:13", 3));
            Assert.Equal("fe80::1", INIsubs.GetCSWord("HostIP, fe80::1", 2));
            Assert.Equal("4321", INIsubs.GetCSWord("HostPort=4321", 2));
            Assert.Equal("RV-M7", INIsubs.GetCSWord("MODEL: RV-M7", 2));
        }

        // A RadioManagerApp.xml that cannot be read leaves the program in the basic view.
        [Fact]
        public void UnreadableAppSettingsFileStartsInBasicView()
        {
            string home = NewHome();
            File.WriteAllText(Path.Combine(home, "RadioManagerApp.xml"), "<AppSettings><ViewMode>EXP");
            using (var b = new NextStart(home))
                Assert.Equal("BASIC False False False False False", b.P.Ui(m => Manager.MyAppSettings.ViewMode + " " + ExpertItems(m)));
        }

        // Update Firmware and WMX (File), Display Parser and BERT (View), the address mask (a tab),
        // with the settings groups shown as after a Read.
        internal static string ExpertItems(Manager m)
        {
            SubsModels.ShowSettingsGroupBoxs(true);
            m.ToolStripMenuItem1.ShowDropDown();
            m.ToolStripMenuItem1.HideDropDown();
            m.ViewMenuItem.ShowDropDown();
            m.ViewMenuItem.HideDropDown();
            return string.Join(" ", m.ToolStripMenuItem5.Available, m.WMXMenuItem.Available, m.DisplayParserTSMI.Available,
                m.BERTToolStripMenuItem.Available, ShownOnItsTab(m, m.AddrMask));
        }

        internal static bool ShownOnItsTab(Manager m, Control c)
        {
            var page = c.Parent;
            while (!(page is TabPage))
                page = page.Parent;
            var before = m.Interaction.SelectedTab;
            m.Interaction.SelectedTab = (TabPage)page;
            bool shown = c.Visible;
            m.Interaction.SelectedTab = before;
            return shown;
        }

        // A setup read from the radio, saved by File > Save Radio Setup, and loaded by
        // File > Load Radio Setup into a new start shows the same values.
        [Fact]
        public void SetupReadFromTheRadioSavedAndLoadedIntoANewStartShowsTheSameValues()
        {
            var m = M;
            string home = NewHome();
            string file = Path.Combine(home, "read.rdax");
            string[] read;
            using (var radio = new RadioStandIn.RadioServer("RV-M8T"))
            {
                radio.Start();
                foreach (var kv in new[] { "ATBD=5", "ATPO=50", "ATCD=-100", "ATBC=1", "ATE=1", "ATR3=33", "ATNS=2", "ATCH=1", "ATGP=7" })
                    radio.Set(kv.Split('=')[0], kv.Split('=')[1]);
                try
                {
                    ProgramHost.Ui(() => m.ModelNumBox.SelectedItem = "RV-M8T");
                    ConnectAndRead(radio.Port);
                    Assert.Equal("Radio Read was successful.", ProgramHost.Ui(() => m.StatusTextTop.Text));
                    // RV-M8T has no GPS or personal-locator settings (those tabs may still hold an earlier model's values), and the Interaction tab holds tools, not settings.
                    read = ProgramHost.Ui(() => Snapshot(m, "GX Settings", "Personal Locator", "Interaction"));
                    Assert.Contains("PowerOutputSetting=50", read);
                    m.BeginInvoke((Action)(() => m.ToolStripMenuItem3.PerformClick()));
                    Assert.True(AnswerFileDialog(m, file));
                    Assert.True(ProgramHost.WaitFor(() => File.Exists(file), 5000));
                }
                finally
                {
                    Disconnect();
                    ResetRadio(m);
                }
            }
            using (var b = new NextStart(home))
            {
                Assert.Equal("RV-M7", b.P.Ui(n => n.ModelNumBox.Text));
                b.P.Ui(n => { n.BeginInvoke((Action)(() => n.ToolStripMenuItem2.PerformClick())); return ""; });
                Assert.True(b.P.AnswerFileDialog(file));
                // The Update boxes mark the groups a Write will send: after a load all are marked.
                var expected = read.Where(v => !v.StartsWith("Update")).ToArray();
                string[] loaded = null;
                for (var until = DateTime.Now.AddSeconds(10); DateTime.Now < until; Thread.Sleep(100))
                {
                    loaded = b.P.Ui(n => string.Join("\n", Snapshot(n, "GX Settings", "Personal Locator", "Interaction"))).Split('\n').Where(v => !v.StartsWith("Update")).ToArray();
                    if (loaded.SequenceEqual(expected))
                        break;
                }
                Assert.Equal("RV-M8T read.rdax", b.P.Ui(n => n.ModelNumBox.Text + " " + Path.GetFileName(n.ConfigFileText.Text)));
                Assert.Equal(expected, loaded);
            }
        }

        // View > Settings Comparison compares a setup file with what the last Read got
        // from the radio.
        [Fact]
        public void SettingsComparisonShowsTheFileAndWhatTheRadioHolds()
        {
            var m = M;
            string file = Path.Combine(NewHome(), "default.rdax");
            using (var radio = new RadioStandIn.RadioServer("RV-M7"))
            {
                radio.Start();
                radio.Set("ATBC", "1");
                try
                {
                    ResetRadio(m);  // the file: the model's settings as the start built them
                    ProgramHost.Ui(() => INIsubs.SaveRadioData(file, ref Declarations.CurrentRadio));
                    ConnectAndRead(radio.Port);
                    ProgramHost.Ui(() => m.SettingComparisonMenuItem.PerformClick());
                    // My.Forms belongs to each thread: the window is the UI thread's.
                    var compare = ProgramHost.Ui(() => MyProject.Forms.m_SettingCompare);
                    Assert.True(ProgramHost.WaitFor(() => compare.Visible, 5000));
                    compare.BeginInvoke((Action)(() => compare.loadFileSettingsButton.PerformClick()));
                    Assert.True(AnswerFileDialog(m, file));
                    // Until the file is read the rows hold the radio column only.
                    Assert.True(ProgramHost.WaitFor(() => Row(compare, "ModelNumber") == "RV-M7|RV-M7", 5000));
                    Assert.Equal("0|1", ProgramHost.Ui(() => Row(compare, "BusyChanLock")));
                    Assert.Equal("|100123", ProgramHost.Ui(() => Row(compare, "SerialNumber")));
                }
                finally
                {
                    ProgramHost.Ui(() => { MyProject.Forms.m_SettingCompare?.Close(); SettingCompare.radioSettings = null; });
                    Disconnect();
                    ResetRadio(m);
                }
            }
        }

        private static string Row(SettingCompare c, string setting)
        {
            var r = c.settingCompareGridView.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => Convert.ToString(x.Cells["settingName"].Value) == setting);
            return r == null ? null : r.Cells["fileSetting"].Value + "|" + r.Cells["radioSetting"].Value;
        }

        // File > Load Configuration loads the chosen manager .ini.
        [Fact]
        public void FileLoadConfigurationAppliesTheChosenIni()
        {
            var m = M;
            string file = Path.Combine(NewHome(), "other.ini");
            File.WriteAllText(file, "HostIP, 127.0.0.9\r\nHostPort, 2345\r\nFactoryFunctions, 1\r\nFirmwareLocation, C:\\fw\\\r\n");
            var saved = ProgramHost.Ui(() => new object[] { Declarations.HostIPaddress, Declarations.HostPortNumber, m.MyCommPipe.HostIP, m.MyCommPipe.HostPort,
                Declarations.FactoryFunctions, m.FactoryBox.Visible, FirmwareUpdate.DirectoryName });
            try
            {
                m.BeginInvoke((Action)(() => m.LoadConfigurationToolStripMenuItem.PerformClick()));
                Assert.True(AnswerFileDialog(m, file));
                Assert.True(ProgramHost.WaitFor(() => Declarations.FactoryFunctions, 5000));
                Assert.Equal("127.0.0.9|127.0.0.9|2345|True|C:\\fw\\", ProgramHost.Ui(() => string.Join("|", Declarations.HostIPaddress, m.MyCommPipe.HostIP,
                    m.MyCommPipe.HostPort, ShownOnItsTab(m, m.FactoryBox), FirmwareUpdate.DirectoryName)));
            }
            finally
            {
                ProgramHost.Ui(() =>
                {
                    Declarations.HostIPaddress = (string)saved[0];
                    Declarations.HostPortNumber = (int)saved[1];
                    m.MyCommPipe.HostIP = (string)saved[2];
                    m.MyCommPipe.HostPort = (int)saved[3];
                    Declarations.FactoryFunctions = (bool)saved[4];
                    m.FactoryBox.Visible = (bool)saved[5];
                    FirmwareUpdate.DirectoryName = (string)saved[6];
                });
            }
        }

        // A configuration the reader cannot take ends in the program's own question, and Yes
        // writes a good file in its place.
        [Fact]
        public void CorruptConfigurationIsReportedAndRecreated()
        {
            var m = M;
            string file = Path.Combine(NewHome(), "corrupt.ini");
            File.WriteAllText(file, "HostPort, 99999999999\r\n");
            int port = ProgramHost.Ui(() => Declarations.HostPortNumber);
            m.BeginInvoke((Action)(() => m.LoadConfigurationToolStripMenuItem.PerformClick()));
            Assert.True(AnswerFileDialog(m, file));
            string text = AnswerMessageBox("Yes");
            Assert.Contains("Manager.ini file is corrupt or missing", text);
            Assert.True(ProgramHost.WaitFor(() => File.ReadAllText(file).StartsWith("MANAGER Configuration file"), 5000));
            Assert.Equal(port, ProgramHost.Ui(() => Declarations.HostPortNumber));
        }

        // Load Radio Setup: a cancelled dialog or a file that is no setup leaves the setup as it was.
        [Fact]
        public void LoadRadioSetupCancelledOrNotASetupLeavesTheSetupAsItWas()
        {
            var m = M;
            string file = Path.Combine(NewHome(), "notasetup.rdax");
            File.WriteAllText(file, "this is not a setup");
            ProgramHost.Ui(() => m.ClearUpdateChecks());
            var before = ProgramHost.Ui(() => Snapshot(m));
            string model = ProgramHost.Ui(() => m.ModelNumBox.Text);
            try
            {
                m.BeginInvoke((Action)(() => m.ToolStripMenuItem2.PerformClick()));
                Assert.True(AnswerFileDialog(m, null), "cancel");
                m.BeginInvoke((Action)(() => m.ToolStripMenuItem2.PerformClick()));
                Assert.True(AnswerFileDialog(m, file), "open");
                Assert.True(ProgramHost.WaitFor(() => m.ConfigFileText.Text.EndsWith("notasetup.rdax"), 5000));
                Assert.Equal(model, ProgramHost.Ui(() => m.ModelNumBox.Text));
                Assert.Equal(before, ProgramHost.Ui(() => Snapshot(m)));
                Assert.False(ProgramHost.Ui(() => m.GB_OTAgroup.Visible));
            }
            finally
            {
                ProgramHost.Ui(() => m.ConfigFileText.Text = "None");
            }
        }

        /// <summary>Presses the named button of the program's message box and returns the box's text.</summary>
        private static string AnswerMessageBox(string button)
        {
            string text = null;
            Assert.True(ProgramHost.WaitFor(() =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return false;
                var all = new List<Control>();
                void Walk(Control c) { all.Add(c); foreach (Control k in c.Controls) Walk(k); }
                Walk(box);
                // Mono's message box draws its text itself: it is kept in a field, not a control.
                text = string.Join(" ", all.Select(c => c.Text).Concat(box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))).Where(t => !string.IsNullOrEmpty(t)));
                all.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                return true;
            }, 10000), "no message box");
            return text;
        }

        /// <summary>Back to the models as the start built them (a Read changes the current model's values).</summary>
        internal static void ResetRadio(Manager m)
        {
            ProgramHost.Ui(() =>
            {
                m.InitializeRadioList();
                string model = Convert.ToString(m.ModelNumBox.Items[0]);
                m.ChangeRadioModel(ref model);
                m.BuildFeatureTabs(Declarations.CurrentRadio);
                m.ClearUpdateChecks();
                SubsModels.ShowSettingsGroupBoxs(false);
            });
        }

        /// <summary>Connects to the stand-in, discovers the radio and reads all its settings (Read button).</summary>
        internal static void ConnectAndRead(int port)
        {
            var m = M;
            before = ProgramHost.Ui(() => new object[] { m.ComPortList.SelectedItem, Declarations.HostIPaddress, Declarations.HostPortNumber });
            ProgramHost.Connect(port);
            ProgramHost.Discover();
            ProgramHost.Ui(() => m.ReadButton.PerformClick());
            Assert.True(ProgramHost.WaitFor(() => m.StatusTextTop.Text.StartsWith("Radio Read"), 60000), "read did not end");
        }

        /// <summary>Disconnects and puts the connection choice, host and port back.</summary>
        internal static void Disconnect()
        {
            var m = M;
            ProgramHost.Disconnect();
            ProgramHost.Ui(() =>
            {
                if (before == null)
                    return;
                HostIPBox(m).Text = (string)before[1];
                PortBox(m).Value = (int)before[2];
                m.ComPortList.SelectedItem = before[0];
                before = null;
            });
        }

        // Connection choice, host and port before ConnectAndRead.
        private static object[] before;

        /// <summary>What the settings tabs show: name=value of each value control.</summary>
        internal static string[] Snapshot(Manager m, params string[] skipTabs)
        {
            var list = new List<string>();
            void Walk(Control c)
            {
                // With tabs to leave out, only what a user sees counts: controls the model does not use are
                // hidden and may keep an earlier model's values.
                if (skipTabs.Length > 0 && !c.Visible)
                    return;
                string v = null;
                if (c is ComboBox cb) v = cb.Text;
                else if (c is NumericUpDown ud) v = ud.Value.ToString();
                else if (c is MaskedTextBox mb) v = mb.Text.Replace(mb.PromptChar.ToString(), "");  // Mono shows the prompts or not, by state
                else if (c is TextBoxBase tb) v = tb.Text;
                else if (c is CheckBox ck) v = ck.Checked.ToString();
                else if (c is RadioButton rb) v = rb.Checked.ToString();
                else if (c is TreeView tv) v = string.Join(",", tv.Nodes.Cast<TreeNode>().Select(n => n.Text + "[" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(k => k.Text)) + "]"));
                if (v != null && c.Name.Length > 0)
                    list.Add(c.Name + "=" + v);
                if (!(c is NumericUpDown) && !(c is ComboBox))
                    foreach (Control k in c.Controls)
                        Walk(k);
            }
            var selected = m.Interaction.SelectedTab;
            foreach (TabPage p in m.Interaction.TabPages)
                if (p != m.TerminalTab && !skipTabs.Contains(p.Text))
                {
                    m.Interaction.SelectedTab = p;
                    Walk(p);
                }
            m.Interaction.SelectedTab = selected;
            return list.ToArray();
        }

        // ---------- helpers ----------

        // The TCP host and port boxes are private properties of the Manager (made by TelnetMode).
        internal static TextBox HostIPBox(Manager m) => ProgramHost.Member<TextBox>(m, "TCPhostIP");
        internal static NumericUpDown PortBox(Manager m) => ProgramHost.Member<NumericUpDown>(m, "TCPportNumBox");

        internal static string NewHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "rm-settings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            return home;
        }

        /// <summary>Answers the program's open/save file dialog: types the path and presses Open/Save, or Cancel when path is null.</summary>
        internal static bool AnswerFileDialog(Control ui, string path, int ms = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                bool done = (bool)ui.Invoke((Func<bool>)(() =>
                {
                    var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("CommonDialog") && f.Visible);
                    if (dlg == null)
                        return false;
                    var buttons = dlg.Controls.OfType<Button>().Where(b => b.Visible).ToList();
                    if (path == null)
                    {
                        buttons.First(b => b.Text == "Cancel").PerformClick();
                        return true;
                    }
                    dlg.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                    // Pressed after this call returns, so a message the dialog shows cannot hold up the test.
                    var open = buttons.First(b => b.Text != "Cancel" && b.Text != "Help");
                    ui.BeginInvoke((Action)(() => open.PerformClick()));
                    return true;
                }));
                if (done)
                {
                    // Let the dialog close and the handler go on before the caller looks.
                    while (DateTime.Now < until && (bool)ui.Invoke((Func<bool>)(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().FullName.Contains("CommonDialog") && f.Visible))))
                        Thread.Sleep(50);
                    Thread.Sleep(300);
                    ui.Invoke((Action)(() => { }));
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }
    }

    /// <summary>
    /// One more start of the program, in its own AppDomain, with USERPROFILE and the working folder
    /// set to the given folder (process-wide: restored by Dispose).
    /// </summary>
    internal sealed class NextStart : IDisposable
    {
        private readonly string oldCwd;
        private readonly string oldProfile;
        private AppDomain domain;
        public Program P { get; private set; }

        public NextStart(string home)
        {
            // The shared program is started first, so the folder and profile put back are its own.
            GC.KeepAlive(ProgramHost.Manager);
            oldCwd = Environment.CurrentDirectory;
            oldProfile = Environment.GetEnvironmentVariable("USERPROFILE");
            Environment.SetEnvironmentVariable("USERPROFILE", home);
            Environment.CurrentDirectory = home;
            domain = AppDomain.CreateDomain("NextStart", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            });
            P = (Program)domain.CreateInstanceAndUnwrap(typeof(Program).Assembly.FullName, typeof(Program).FullName);
            P.Start();
        }

        public void Dispose()
        {
            try
            {
                if (P != null && P.Running)
                    P.Close(false);
                AppDomain.Unload(domain);
            }
            finally
            {
                Environment.CurrentDirectory = oldCwd;
                Environment.SetEnvironmentVariable("USERPROFILE", oldProfile);
            }
        }

        public sealed class Program : MarshalByRefObject
        {
            private Manager manager;
            private Thread ui;

            public bool Running => ui != null && ui.IsAlive;

            public void Start()
            {
                // The resource reader named in the embedded resources is found by the default
                // domain's loader; a new domain needs it pointed at the same assembly.
                AppDomain.CurrentDomain.AssemblyResolve += (o, e) =>
                    e.Name.StartsWith("System.Resources.Extensions,") ? Assembly.Load("System.Resources.Extensions") : null;
                ui = ProgramHost.RunProgram(out manager);
            }

            /// <summary>Runs f on this copy's UI thread (f must capture nothing: it crosses domains).</summary>
            public string Ui(Func<Manager, string> f) => (string)manager.Invoke((Func<string>)(() => f(manager)));

            /// <summary>File > Exit (menu) or closing the window; waits until the program has ended.</summary>
            public void Close(bool byExitMenu)
            {
                if (byExitMenu)
                    manager.BeginInvoke((Action)(() => manager.ToolStripMenuItem6.PerformClick()));
                else
                    manager.BeginInvoke((Action)(() => manager.Close()));
                if (!ui.Join(20000))
                    throw new TimeoutException("The program did not end.");
            }

            public bool AnswerFileDialog(string path) => SettingsTests.AnswerFileDialog(manager, path);
        }
    }
}
