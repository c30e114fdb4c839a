using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RadioManager.My;
using RadioStandIn;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>
    /// The program connected in TCP Client mode (data mode) to the radio stand-in, and a second
    /// connection to the stand-in playing the far radio: what the program sends arrives there,
    /// what the far radio writes arrives in the program.
    /// </summary>
    internal sealed class FarRadio : IDisposable
    {
        private readonly RadioServer server;
        private readonly TcpClient client;
        private readonly StringBuilder received = new StringBuilder();

        /// <summary>Set when the Connect/Disconnect button did not bring the program back to IDLE.</summary>
        public bool disconnectFailed;

        public FarRadio()
        {
            server = new RadioServer("RV-M7");
            server.Start();
            client = new TcpClient("127.0.0.1", server.Port);
            var m = ProgramHost.Manager;
            try
            {
                ProgramHost.Ui(() =>
                {
                    Declarations.HostIPaddress = "127.0.0.1";
                    Declarations.HostPortNumber = server.Port;
                    m.ComPortList.SelectedItem = "TCP Client";
                    // The address and port fields (private to the Manager) as the user fills them.
                    ((TextBox)Member(m, "TCPhostIP")).Text = "127.0.0.1";
                    ((NumericUpDown)Member(m, "TCPportNumBox")).Value = server.Port;
                    m.OnLineButton.PerformClick();
                });
                Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.COMOPEN_BUT_OFFLINE
                                                      && m.StatusTextTop.Text.Contains("Connected to radio"), 10000),
                    "The program did not connect to the stand-in.");
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>The far radio sends bytes over the air to the program.</summary>
        public void Send(params byte[] bytes) => client.GetStream().Write(bytes, 0, bytes.Length);

        public void Send(string text) => Send(Encoding.GetEncoding(28591).GetBytes(text));

        /// <summary>Reads what the program sent until it contains the text, or the time is up.</summary>
        public string ReceiveUntil(string expected, int ms = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            var buf = new byte[4096];
            while (!received.ToString().Contains(expected) && DateTime.Now < until)
            {
                if (client.Available > 0)
                {
                    int n = client.GetStream().Read(buf, 0, buf.Length);
                    received.Append(Encoding.GetEncoding(28591).GetString(buf, 0, n));
                }
                else
                    Thread.Sleep(20);
            }
            return received.ToString();
        }

        public void Dispose()
        {
            var m = ProgramHost.Manager;
            try
            {
                ProgramHost.Ui(() => m.OnLineButton.PerformClick());
                // If the program stays connected, IDLE is forced so the next test starts clean
                // (IDLE closes the link); the tests check the state they need themselves.
                if (!ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE, 10000))
                {
                    ProgramHost.Ui(() => Declarations.ComState = Declarations.csSTATE.IDLE);
                    ProgramHost.WaitFor(() => !m.MyCommPipe.Connected(), 5000);
                    disconnectFailed = true;
                }
            }
            finally
            {
                client.Close();
                server.Stop();
            }
        }

        /// <summary>Reads a non-public property or field of an object.</summary>
        public static object Member(object o, string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var p = o.GetType().GetProperty(name, all);
            return p != null ? p.GetValue(o) : o.GetType().GetField(name, all).GetValue(o);
        }

        /// <summary>Raises a protected On... event method of a control, as the input system would.</summary>
        public static void Raise(Control c, string onEvent, EventArgs e) =>
            c.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>The text box inside the TERMINAL tab's shell control, which the user types into.</summary>
        public static TextBox ShellTextBox(Manager m) => m.TerminalWindow.Controls.OfType<TextBox>().Single();
    }

    public class TrafficTests
    {
        private static Manager M => ProgramHost.Manager;

        [Fact]
        public void TerminalTabSendsKeysShowsReceivedBytesAndFollowsTheLink()
        {
            using (var far = new FarRadio())
            {
                Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 128).ToArgb(), ProgramHost.Ui(() => M.TerminalWindow.ShellTextBackColor.ToArgb()));
                ProgramHost.Ui(() =>
                {
                    foreach (char c in "AT")
                        FarRadio.Raise(FarRadio.ShellTextBox(M), "OnKeyPress", new KeyPressEventArgs(c));
                });
                Assert.EndsWith("AT", far.ReceiveUntil("AT"));

                far.Send("HELLO FROM AFAR\r\n");
                Assert.True(ProgramHost.WaitFor(() => FarRadio.ShellTextBox(M).Text.Contains("HELLO FROM AFAR")));
            }
            // Disconnecting clears the terminal and greys it.
            Assert.Equal(Declarations.csSTATE.IDLE, Declarations.ComState);
            Assert.Equal("", ProgramHost.Ui(() => FarRadio.ShellTextBox(M).Text));
            Assert.Equal(System.Drawing.Color.Gainsboro.ToArgb(), ProgramHost.Ui(() => M.TerminalWindow.ShellTextBackColor.ToArgb()));
        }

        [Fact]
        public void TerminalWindowOpensOnDoubleClickSendsTypedTextAndShowsReceived()
        {
            var term = ProgramHost.Ui(() => Declarations.MyTerminal);
            try
            {
                using (var far = new FarRadio())
                {
                    ProgramHost.Ui(() => FarRadio.Raise(FarRadio.ShellTextBox(M), "OnMouseDoubleClick",
                        new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0)));
                    Assert.True(ProgramHost.WaitFor(() => term.Visible));
                    Assert.Equal(System.Drawing.Color.Khaki.ToArgb(), ProgramHost.Ui(() => term.RichTextBox1.BackColor.ToArgb()));

                    ProgramHost.Ui(() =>
                    {
                        term.TB_SendText.Text = @"ATSL\r";
                        term.Button1.PerformClick();
                    });
                    Assert.EndsWith("ATSL\r", far.ReceiveUntil("ATSL\r"));

                    far.Send("100123\r\n");
                    Assert.True(ProgramHost.WaitFor(() => term.RichTextBox1.Text.Contains("100123")));
                }
                Assert.True(ProgramHost.WaitFor(() => term.RichTextBox1.BackColor.ToArgb() == System.Drawing.Color.Gainsboro.ToArgb()));
            }
            finally
            {
                ProgramHost.Ui(() => term.Close());
            }
            Assert.False(ProgramHost.Ui(() => term.Visible || term.IsDisposed));
        }

        [Fact]
        public void DroppedFileIsSentToTheRadioWithProgress()
        {
            string path = Path.Combine(ProgramHost.Home, "send-me.txt");
            File.WriteAllText(path, "LINE ONE\nLINE TWO\n");
            FileTransmit window = null;
            try
            {
                using (var far = new FarRadio())
                {
                    ProgramHost.Ui(() =>
                    {
                        var data = new DataObject(DataFormats.FileDrop, new[] { path });
                        FarRadio.Raise(FarRadio.ShellTextBox(M), "OnDragDrop",
                            new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
                        window = Application.OpenForms.OfType<FileTransmit>().Single();
                    });
                    Assert.Equal("send-me.txt", ProgramHost.Ui(() => window.fileNameLabel.Text));

                    ProgramHost.Ui(() => window.sendButton.PerformClick());
                    Assert.True(ProgramHost.Ui(() => window.progressBar.Visible && !window.sendButton.Visible));
                    string nl = Environment.NewLine;
                    string expected = "LINE ONE" + nl + "LINE TWO" + nl;
                    Assert.EndsWith(expected, far.ReceiveUntil(expected));
                    // The send button comes back when the worker is done, the bar full.
                    Assert.True(ProgramHost.WaitFor(() => window.sendButton.Visible && !window.progressBar.Visible));
                    Assert.Equal(window.progressBar.Maximum, ProgramHost.Ui(() => window.progressBar.Value));
                }
            }
            finally
            {
                if (window != null)
                    ProgramHost.Ui(() => window.Close());
            }
        }

        [Fact]
        public void LogFileManagerLogsReceivedBytesAndKeepsItsSettings()
        {
            string logName = null;
            try
            {
                using (var far = new FarRadio())
                {
                    ProgramHost.Ui(() => M.LogFileManagerToolStripMenuItem.PerformClick());
                    var logger = ProgramHost.Ui(() => Manager.MyLogger);
                    Assert.True(ProgramHost.WaitFor(() => logger.Visible));
                    ProgramHost.Ui(() =>
                    {
                        logName = logger.TB_LogFileName.Text;
                        logger.CB_InsertTimestamp.Checked = true;
                        logger.UD_StampInterval.Value = 17;
                        logger.BUT_StartLog.PerformClick();
                    });
                    Assert.Equal("Log File Manager.  Logging Now", ProgramHost.Ui(() => logger.Text));

                    far.Send("LOG THIS LINE\r\n");
                    Assert.True(ProgramHost.WaitFor(() => logger.LBL_BytesLogged.Text == "15"));
                    ProgramHost.Ui(() => logger.BUT_StartLog.PerformClick());
                    Assert.Equal("Log File Manager.  Not Logging...", ProgramHost.Ui(() => logger.Text));
                }
                string logged = File.ReadAllText(logName.Replace('\\', Path.DirectorySeparatorChar));
                Assert.Contains("}}STARTLOGGING{{", logged);
                Assert.Contains("LOG THIS LINE\r\n", logged);

                // The next start reads the settings back from LoggerSettings.xml.
                var next = ProgramHost.Ui(() => new Logger(@"C:\elsewhere\", "other.txt"));
                Assert.Equal(logName, ProgramHost.Ui(() => next.TB_LogFileName.Text));
                Assert.True(ProgramHost.Ui(() => next.CB_InsertTimestamp.Checked));
                Assert.Equal(17m, ProgramHost.Ui(() => next.UD_StampInterval.Value));
                ProgramHost.Ui(() => next.Dispose());
            }
            finally
            {
                ProgramHost.Ui(() => Manager.MyLogger?.Close());
                File.Delete(Path.Combine(ProgramHost.Home, "LoggerSettings.xml"));
            }
        }
    }
}
