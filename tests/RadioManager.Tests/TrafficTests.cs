/*
 * Drives the running program through its UI thread against a RadioServer on a loopback port,
 * checking that bytes typed, dropped or sent from each window reach the far end, and that received
 * bytes show up in the terminal, logger, viewers, parser and WMX window. Each test builds a
 * FarRadio in a using block: its constructor starts the server, opens the far-end socket and then
 * connects the program, and its Dispose disconnects the program before closing the socket and
 * server. Every control access goes through ProgramHost.Ui, and waits for asynchronous effects go
 * through ProgramHost.WaitFor or ReceiveUntil.
 */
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
        /// <summary>
        /// The listening server and the far-end socket are owned here and released both in the
        /// constructor's failure path and in Dispose.
        /// </summary>
        private readonly RadioServer server;
        private readonly TcpClient client;
        /// <summary>
        /// Accumulates every byte read over the object's lifetime, so each ReceiveUntil call
        /// returns everything received so far, not only the new data.
        /// </summary>
        private readonly StringBuilder received = new StringBuilder();

        public FarRadio()
        {
            server = new RadioServer("RV-M7");
            server.Start();
            // The far-end socket connects before the program does.
            client = new TcpClient("127.0.0.1", server.Port);
            try
            {
                // When a constructor throws, using never calls Dispose, so the socket and server
                // are released here before rethrowing.
                ProgramHost.Connect(server.Port);
            }
            catch
            {
                client.Close();
                server.Stop();
                throw;
            }
        }

        /// <summary>The far radio sends bytes over the air to the program.</summary>
        public void Send(params byte[] bytes) => client.GetStream().Write(bytes, 0, bytes.Length);

        /// <summary>
        /// Code page 28591 is ISO-8859-1, which maps each char below 256 to one byte and back, so
        /// text and raw bytes line up one to one.
        /// </summary>
        public void Send(string text) => Send(Encoding.GetEncoding(28591).GetBytes(text));

        /// <summary>Reads what the program sent until it contains the text, or the time is up.</summary>
        public string ReceiveUntil(string expected, int ms = 10000)
        {
            // Polls without blocking: it reads only when Available is nonzero and otherwise sleeps
            // 20 ms, so the loop can stop at the deadline. With the default 10000 ms it gives up
            // after ten seconds and returns whatever has arrived, whether or not the expected text
            // is there.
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
            try
            {
                // The program is disconnected first, and the finally still closes the socket and
                // stops the server if that call throws.
                ProgramHost.Disconnect();
            }
            finally
            {
                client.Close();
                server.Stop();
            }
        }

        /// <summary>Raises a protected On... event method of a control, as the input system would.</summary>
        public static void Raise(Control c, string onEvent, EventArgs e) =>
            c.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>The text box inside the TERMINAL tab's shell control, which the user types into.</summary>
        public static TextBox ShellTextBox(Manager m) => m.TerminalWindow.Controls.OfType<TextBox>().Single();
    }

    public class TrafficTests
    {
        /// <summary>
        /// The program's main form as held by ProgramHost.
        /// </summary>
        private static Manager M => ProgramHost.Manager;

        /// <summary>The program's home folder (the program is started first).</summary>
        private static string Home => M != null ? ProgramHost.Home : null;

        [Fact]
        public void TerminalTabSendsKeysShowsReceivedBytesAndFollowsTheLink()
        {
            using (var far = new FarRadio())
            {
                // While connected, the terminal background is the light yellow 255,255,128. After
                // disconnect it turns Gainsboro, which is checked at the end.
                Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 128).ToArgb(), ProgramHost.Ui(() => M.TerminalWindow.ShellTextBackColor.ToArgb()));
                ProgramHost.Ui(() =>
                {
                    // Each character goes through the text box's OnKeyPress as a key press would,
                    // and the far end must then receive A followed by T.
                    foreach (char c in "AT")
                        FarRadio.Raise(FarRadio.ShellTextBox(M), "OnKeyPress", new KeyPressEventArgs(c));
                });
                Assert.EndsWith("AT", far.ReceiveUntil("AT"));

                // A CRLF-terminated line written by the far end must appear in the shell text box.
                far.Send("HELLO FROM AFAR\r\n");
                Assert.True(ProgramHost.WaitFor(() => FarRadio.ShellTextBox(M).Text.Contains("HELLO FROM AFAR")));
            }
            // Disconnecting clears the terminal and greys it.
            Assert.Equal(Declarations.csSTATE.IDLE, Declarations.ComState);
            // These checks run after the using block, once Dispose has disconnected the program.
            Assert.Equal("", ProgramHost.Ui(() => FarRadio.ShellTextBox(M).Text));
            Assert.Equal(System.Drawing.Color.Gainsboro.ToArgb(), ProgramHost.Ui(() => M.TerminalWindow.ShellTextBackColor.ToArgb()));
        }

        [Fact]
        public void TerminalWindowOpensOnDoubleClickSendsTypedTextAndShowsReceived()
        {
            // The terminal window object already exists before it is shown, and this reference is
            // kept for the later checks.
            var term = ProgramHost.Ui(() => Declarations.MyTerminal);
            try
            {
                using (var far = new FarRadio())
                {
                    // A left double click with a click count of 2 on the shell text box opens that
                    // window.
                    ProgramHost.Ui(() => FarRadio.Raise(FarRadio.ShellTextBox(M), "OnMouseDoubleClick",
                        new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0)));
                    Assert.True(ProgramHost.WaitFor(() => term.Visible));
                    // A Khaki background marks the window as connected. After disconnect it goes
                    // Gainsboro.
                    Assert.Equal(System.Drawing.Color.Khaki.ToArgb(), ProgramHost.Ui(() => term.RichTextBox1.BackColor.ToArgb()));

                    ProgramHost.Ui(() =>
                    {
                        // The verbatim string holds a backslash and an r as typed text, while the
                        // far end must receive a real carriage return, so the send path turns the
                        // typed escape into the control byte.
                        term.TB_SendText.Text = @"ATSL\r";
                        term.Button1.PerformClick();
                    });
                    Assert.EndsWith("ATSL\r", far.ReceiveUntil("ATSL\r"));

                    // Forty reply lines show in time: the window keeps up with the link.
                    far.Send(string.Concat(Enumerable.Range(1, 40).Select(i => "VALUE " + i.ToString("00") + "\r\n")));
                    // Forty lines, VALUE 01 through VALUE 40 with two-digit padding, arrive in one
                    // write. Waiting for the last line and then finding VALUE 07 shows that lines
                    // in between were kept.
                    Assert.True(ProgramHost.WaitFor(() => term.RichTextBox1.Text.Contains("VALUE 40"), 10000));
                    Assert.Contains("VALUE 07", ProgramHost.Ui(() => term.RichTextBox1.Lines));
                }
                // Once Dispose has disconnected the program, the window background must return to
                // Gainsboro.
                Assert.True(ProgramHost.WaitFor(() => term.RichTextBox1.BackColor.ToArgb() == System.Drawing.Color.Gainsboro.ToArgb()));
            }
            finally
            {
                ProgramHost.Ui(() =>
                {
                    // Clearing and closing sit in finally, so they run even when an assertion
                    // above failed.
                    term.ClearButton.PerformClick();
                    term.Close();
                });
            }
            // Close leaves the window hidden but not disposed, so the shared MyTerminal instance
            // stays usable.
            Assert.False(ProgramHost.Ui(() => term.Visible || term.IsDisposed));
        }

        [Fact]
        public void DroppedFileIsSentToTheRadioWithProgress()
        {
            // The file is written into the program's home folder with LF-only line ends.
            string path = Path.Combine(Home, "send-me.txt");
            File.WriteAllText(path, "LINE ONE\nLINE TWO\n");
            FileTransmit window = null;
            try
            {
                using (var far = new FarRadio())
                {
                    ProgramHost.Ui(() =>
                    {
                        // A FileDrop data object holding one path, raised through OnDragDrop,
                        // opens the FileTransmit window. Single throws if none or several are
                        // open.
                        var data = new DataObject(DataFormats.FileDrop, new[] { path });
                        FarRadio.Raise(FarRadio.ShellTextBox(M), "OnDragDrop",
                            new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
                        window = Application.OpenForms.OfType<FileTransmit>().Single();
                    });
                    Assert.Equal("send-me.txt", ProgramHost.Ui(() => window.fileNameLabel.Text));

                    ProgramHost.Ui(() => window.sendButton.PerformClick());
                    // Right after the click, the progress bar takes the place of the send button.
                    Assert.True(ProgramHost.Ui(() => window.progressBar.Visible && !window.sendButton.Visible));
                    string nl = Environment.NewLine;
                    // The file uses LF, but the far end must receive platform newlines, so the
                    // sender rewrites line ends; on Windows each line arrives ending in CR LF.
                    string expected = "LINE ONE" + nl + "LINE TWO" + nl;
                    Assert.EndsWith(expected, far.ReceiveUntil(expected));
                    // The send button comes back when the worker is done, the bar full.
                    Assert.True(ProgramHost.WaitFor(() => window.sendButton.Visible && !window.progressBar.Visible));
                    // A finished send leaves the bar at its maximum.
                    Assert.Equal(window.progressBar.Maximum, ProgramHost.Ui(() => window.progressBar.Value));
                }
            }
            finally
            {
                // window stays null if the drop failed before the form was found, so only a window
                // that was opened gets closed.
                if (window != null)
                    ProgramHost.Ui(() => window.Close());
            }
        }

        [Fact]
        public void ClosingTheSendWindowMidwayStopsTheSendAndTheProgramRunsOn()
        {
            string path = Path.Combine(Home, "long-send.txt");
            // Twenty lines of eleven characters each make 220 characters, the full length if every
            // byte arrived.
            File.WriteAllText(path, string.Concat(Enumerable.Repeat("0123456789\n", 20)));
            using (var far = new FarRadio())
            {
                FileTransmit window = null;
                ProgramHost.Ui(() =>
                {
                    var data = new DataObject(DataFormats.FileDrop, new[] { path });
                    FarRadio.Raise(FarRadio.ShellTextBox(M), "OnDragDrop",
                        new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
                    window = Application.OpenForms.OfType<FileTransmit>().Single();
                    window.sendButton.PerformClick();
                });
                // Waits up to five seconds for the first bytes, so the window is closed after the
                // send has begun.
                far.ReceiveUntil("0123", 5000);
                ProgramHost.Ui(() => window.Close());

                // The worker finds the window gone, stops sending and ends without taking the
                // program down with it.
                Thread.Sleep(1000);
                // The text "never" never arrives, so each call just reads for 200 ms and returns
                // everything accumulated. Equal lengths taken one second apart show that sending
                // has stopped.
                int sent = far.ReceiveUntil("never", 200).Length;
                Thread.Sleep(1000);
                Assert.Equal(sent, far.ReceiveUntil("never", 200).Length);
                // Fewer than 220 characters means the file was not sent in full.
                Assert.True(sent < 220);
                // The program is still connected and still answering on its UI thread, in the
                // open-but-offline state.
                Assert.Equal(Declarations.csSTATE.COMOPEN_BUT_OFFLINE, ProgramHost.Ui(() => Declarations.ComState));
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
                    // The logger opens from the menu, and its default file name is kept for
                    // checking the log file and the saved settings later.
                    ProgramHost.Ui(() => M.LogFileManagerToolStripMenuItem.PerformClick());
                    var logger = ProgramHost.Ui(() => Manager.MyLogger);
                    Assert.True(ProgramHost.WaitFor(() => logger.Visible));
                    ProgramHost.Ui(() =>
                    {
                        logName = logger.TB_LogFileName.Text;
                        logger.CB_InsertTimestamp.Checked = true;
                        logger.UD_StampInterval.Value = 17;
                        // Start and Stop share one button, so each click toggles logging, and the
                        // window title reports which state it is in.
                        logger.BUT_StartLog.PerformClick();
                    });
                    Assert.Equal("Log File Manager.  Logging Now", ProgramHost.Ui(() => logger.Text));

                    far.Send("LOG THIS LINE\r\n");
                    // LOG THIS LINE is 13 characters plus CR LF, which gives a count of 15 bytes.
                    Assert.True(ProgramHost.WaitFor(() => logger.LBL_BytesLogged.Text == "15"));
                    ProgramHost.Ui(() => logger.BUT_StartLog.PerformClick());
                    Assert.Equal("Log File Manager.  Not Logging...", ProgramHost.Ui(() => logger.Text));

                    // Cancelling the file choice keeps the log file; a file that cannot be opened
                    // leaves Start and Stop working.
                    logger.BeginInvoke((Action)(() => logger.BUT_ChangeLogFile.PerformClick()));
                    // Answering the file dialog with null cancels it, and the file name must then
                    // stay as it was.
                    Assert.True(SettingsTests.AnswerFileDialog(logger, null));
                    Assert.Equal(logName, ProgramHost.Ui(() => logger.TB_LogFileName.Text));
                    ProgramHost.Ui(() =>
                    {
                        // The home folder is a directory, so opening it as a log file fails. Start
                        // followed by stop must still leave the window not logging.
                        logger.TB_LogFileName.Text = Home;
                        logger.BUT_StartLog.PerformClick();
                        logger.BUT_StartLog.PerformClick();
                    });
                    Assert.Equal("Log File Manager.  Not Logging...", ProgramHost.Ui(() => logger.Text));
                }
                // The stored name uses backslashes, which are turned into this platform's
                // separator before the file is read.
                string logged = File.ReadAllText(logName.Replace('\\', Path.DirectorySeparatorChar));
                // The log holds the start marker followed by the received line.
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
                // Closing the logger and deleting the settings file lets later tests start from
                // the defaults.
                ProgramHost.Ui(() => Manager.MyLogger?.Close());
                File.Delete(Path.Combine(Home, "LoggerSettings.xml"));
            }
        }

        [Fact]
        public void SerialViewerFromTheViewMenuListsReceivedBytes()
        {
            try
            {
                using (var far = new FarRadio())
                {
                    // The serial viewer opens from a menu item, which must also be listed under
                    // ViewMenuItem.
                    ProgramHost.Ui(() => M.ShowSerialViewerToolStripMenuItem.PerformClick());
                    Assert.True(ProgramHost.WaitFor(() => MyProject.Forms.SerialViewer.Visible));
                    Assert.Contains(M.ShowSerialViewerToolStripMenuItem, ProgramHost.Ui(() => M.ViewMenuItem.DropDownItems.Cast<ToolStripItem>().ToArray()));

                    far.Send(new byte[] { (byte)'O', (byte)'K', 13 });
                    var grid = ProgramHost.Ui(() => MyProject.Forms.SerialViewer.DataGridViewRX);
                    // Each received byte becomes one grid row, so three or more rows means O, K
                    // and CR have arrived.
                    Assert.True(ProgramHost.WaitFor(() => grid.Rows.Count >= 3));
                    var rows = ProgramHost.Ui(() => grid.Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray());
                    // Each row pairs the character with its decimal code: O is 79, K is 75, and
                    // the carriage return shows an empty character with 13. Only the last three
                    // rows are checked, since the grid may already hold earlier rows.
                    Assert.Equal(new[] { "O=79", "K=75", "=13" }, rows.Skip(rows.Length - 3));
                }
            }
            finally
            {
                ProgramHost.Ui(() => MyProject.Forms.SerialViewer.Close());
            }
        }

        [Fact]
        public void TextViewerIsCreatedHiddenAtStart()
        {
            // The text viewer exists from startup but is not shown.
            Assert.True(ProgramHost.Ui(() => Manager.MyTextViewer != null && !Manager.MyTextViewer.Visible));
        }

        [Fact]
        public void DisplayParserFromTheViewMenuShowsAnAuxRfPacket()
        {
            DisplayParser parser = null;
            try
            {
                using (var far = new FarRadio())
                {
                    // Once the menu item has created the parser form, the test reaches it through
                    // M.MyDisplayParser.
                    ProgramHost.Ui(() => M.DisplayParserTSMI.PerformClick());
                    parser = ProgramHost.Ui(() => M.MyDisplayParser);
                    Assert.True(ProgramHost.WaitFor(() => parser.Visible));

                    // SOH, function '1' (OTA data), type, protocol 'D' (DSC), RSSI 0x85, module,
                    // signal quality, two data bytes, end byte; the byte after the end shows it.
                    var packet = new byte[] { 0x01, (byte)'1', (byte)'T', (byte)'D', 0x85, (byte)'M', (byte)'Q', 0x41, 0xA7, 0x02, 0x00 };
                    far.Send(packet);
                    // One full packet raises the message count to 1. The shown text must name the
                    // AUXRF kind, the DSC protocol and the RSSI value -5 expected for this packet.
                    Assert.True(ProgramHost.WaitFor(() => parser.MessageCount.Text == "1"));
                    string shown = ProgramHost.Ui(() => parser.RTB_Parser.Text);
                    Assert.Contains("AUXRF:", shown);
                    Assert.Contains("Protocol: DSC", shown);
                    Assert.Contains("RSSI=-5", shown);

                    // Two packets back to back: the second is shown too.
                    far.Send(packet.Concat(packet).ToArray());
                    // The count is cumulative: one earlier packet plus two back-to-back ones makes
                    // 3, so the parser must split packets that arrive in a single read.
                    Assert.True(ProgramHost.WaitFor(() => parser.MessageCount.Text == "3"));
                }
            }
            finally
            {
                if (parser != null)
                    ProgramHost.Ui(() => { parser.Close(); M.MyDisplayParser = null; });
            }
        }

        [Fact]
        public void DisplayParserExternalBatteryAnswersTheTestPrompt()
        {
            DisplayParser parser = null;
            try
            {
                using (var far = new FarRadio())
                {
                    ProgramHost.Ui(() => M.DisplayParserTSMI.PerformClick());
                    parser = ProgramHost.Ui(() => M.MyDisplayParser);
                    // With the ExternalBattery protocol selected, the parser answers the test
                    // prompt on the link.
                    ProgramHost.Ui(() => parser.parseSelectComboBox.SelectedItem = DisplayParser.Protocols.ExternalBattery);

                    far.Send("V=3.9 6A910_TMDE");
                    // The far end must receive the parser's reply.
                    Assert.EndsWith("b4t73ry", far.ReceiveUntil("b4t73ry"));
                    // The shown text ends with the prompt minus its final E, followed directly by
                    // the handshake note.
                    Assert.True(ProgramHost.WaitFor(() => parser.RTB_Parser.Text.EndsWith("V=3.9 6A910_TMDPerformed External Battery Handshake")));
                }
            }
            finally
            {
                if (parser != null)
                    ProgramHost.Ui(() =>
                    {
                        // The protocol is set back to AUXRF before closing, so the selection is
                        // not left on ExternalBattery.
                        parser.parseSelectComboBox.SelectedItem = DisplayParser.Protocols.AUXRF;
                        parser.Close();
                        M.MyDisplayParser = null;
                    });
            }
        }

        [Fact]
        public void WmxWindowFromTheFileMenuShowsEachReceivedByte()
        {
            try
            {
                using (var far = new FarRadio())
                {
                    // The WMX window opens from the menu and is reached through the static
                    // Manager.myWMXform.
                    ProgramHost.Ui(() => M.WMXMenuItem.PerformClick());
                    Assert.True(ProgramHost.WaitFor(() => Manager.myWMXform.Visible));

                    far.Send(new byte[] { (byte)'W', (byte)'X', 13, 10, 0x01, (byte)'!' });
                    // Printable bytes and CR LF show as they are, while the control byte 0x01
                    // shows as its hex value in angle brackets.
                    Assert.True(ProgramHost.WaitFor(() => Manager.myWMXform.WMXText.Text.EndsWith("WX\r\n<01>!")));
                }
                // Once closed, the window opens again from the menu.
                ProgramHost.Ui(() => Manager.myWMXform.Close());
                // Closing must hide the form, since the same instance is reopened below.
                Assert.True(ProgramHost.WaitFor(() => !Manager.myWMXform.Visible));
                // The click is posted with BeginInvoke instead of running through Ui, so a message
                // box it raises cannot block the test thread.
                M.BeginInvoke((Action)(() => M.WMXMenuItem.PerformClick()));
                // Reopening must give a window that is visible and not disposed.
                bool shown = ProgramHost.WaitFor(() => !Manager.myWMXform.IsDisposed && Manager.myWMXform.Visible, 5000);
                // On failure, any message box is closed and its result becomes the assertion
                // message. On success no message is built.
                Assert.True(shown, shown ? null : ProgramHost.CloseMessageBox());
            }
            finally
            {
                // Hide rather than Close keeps the shared WMX form usable for later tests.
                ProgramHost.Ui(() => Manager.myWMXform.Hide());
            }
        }
    }
}
