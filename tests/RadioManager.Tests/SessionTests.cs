/*
 * Drives whole radio sessions through the Manager's own buttons against a RadioServer that each
 * test starts on a loopback port, then checks both the controls and what the server logged or
 * holds. Most tests connect and discover first. Dispose disconnects before it disposes the server,
 * so the next test finds the shared Manager idle. Tests that change the model, the port mode or
 * settings put them back in finally, because one Manager lives for the whole test run.
 */
using System;
using System.Linq;
using RadioStandIn;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>The radio session from the program's start, against the radio stand-in on a free loopback port.</summary>
    public class SessionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server; the
        /// Discover test shows it answering with serial 100123 and version D45.
        /// </summary>
        private readonly RadioServer radio = new RadioServer("RV-M7");

        public SessionTests()
        {
            radio.Start();
        }

        public void Dispose()
        {
            // Disconnect asserts that the link closed, so the server is disposed in finally even
            // when that assert fails.
            try { ProgramHost.Disconnect(); } finally { radio.Dispose(); }
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            // The pipe as at a start, with no TCP client yet; the first Connect is made with the IP box empty.
            ProgramHost.Ui(() =>
            {
                // Shutting the pipe down returns it to its state at program start, before the
                // deliberately empty IP address is tried.
                ProgramHost.Manager.MyCommPipe.Shutdown();
                ProgramHost.Manager.ComPortList.SelectedItem = "TCP Client";
                ProgramHost.Member<System.Windows.Forms.TextBox>(ProgramHost.Manager, "TCPhostIP").Text = "";
                ProgramHost.Manager.OnLineButton.PerformClick();
            });
            // A Connect with no host must fall back to IDLE with the button still reading Connect,
            // before the real connection is made below.
            Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE && ProgramHost.Manager.OnLineButton.Text == "Connect"));
            ProgramHost.Connect(radio.Port);
            Assert.Equal("Disconnect", ProgramHost.Ui(() => ProgramHost.Manager.OnLineButton.Text));
            // Once the link is open, the radio counts as operational but is not yet in command
            // mode.
            Assert.Equal("Radio: Operational, not command mode.", ProgramHost.Ui(() => ProgramHost.Manager.RadioStatus.Text));
            ProgramHost.Disconnect();
            Assert.Equal("Connect", ProgramHost.Ui(() => ProgramHost.Manager.OnLineButton.Text));
            Assert.Equal("Radio: Off-Line", ProgramHost.Ui(() => ProgramHost.Manager.RadioStatus.Text));
        }

        [Fact]
        public void DiscoverShowsSerialAndVersion()
        {
            // Discover Radio opens the link itself when it is closed.
            ProgramHost.Ui(() =>
            {
                // Only the fields are filled in here and Connect is never pressed, so the Discover
                // below has to open the link itself.
                ProgramHost.Manager.ComPortList.SelectedItem = "TCP Client";
                ProgramHost.Member<System.Windows.Forms.TextBox>(ProgramHost.Manager, "TCPhostIP").Text = "127.0.0.1";
                ProgramHost.Member<System.Windows.Forms.NumericUpDown>(ProgramHost.Manager, "TCPportNumBox").Value = radio.Port;
            });
            ProgramHost.Discover();
            Assert.Equal("100123", ProgramHost.Ui(() => ProgramHost.Manager.SerialBox.Text));
            Assert.Equal("D45", ProgramHost.Ui(() => ProgramHost.Manager.VersionBox.Text));
            Assert.Equal("Radio: Connected and Online", ProgramHost.Ui(() => ProgramHost.Manager.RadioStatus.Text));
            ProgramHost.Disconnect();
            // The radio was left in command mode, so Disconnect presses Discover again, and that
            // exit shows up in the server's log.
            Assert.Contains("EXIT", radio.CommandLog);
        }

        [Fact]
        public void ReadShowsEverySettingAndTheFrequencies()
        {
            // Values are seeded in the server before the read. The frequency is set while ATHP is
            // 2, so it appears under the second tree node, Nodes[1], as 151.25. ATHP then goes
            // back to 1, and ATL 1 shows up as "LEDs disabled".
            radio.Set("ATMY", "4321");
            radio.Set("ATPO", "55");
            radio.Set("ATHP", "2");
            radio.Set("ATFR", "151.2500");
            radio.Set("ATHP", "1");
            radio.Set("ATL", "1");
            ProgramHost.Connect(radio.Port);
            ProgramHost.Discover();
            ProgramHost.Ui(() => ProgramHost.Manager.ReadButton.PerformClick());
            Assert.True(ProgramHost.WaitForQueue(), "read did not finish: " + ProgramHost.SessionState());
            var m = ProgramHost.Manager;
            Assert.Equal("Radio Read was successful.", ProgramHost.Ui(() => m.StatusTextTop.Text));
            Assert.Equal("4321", ProgramHost.Ui(() => m.MyIDBox.Text));
            Assert.Equal(55m, ProgramHost.Ui(() => m.PowerOutputSetting.Value));
            Assert.Equal("LEDs disabled", ProgramHost.Ui(() => m.LEDcombo.Text));
            Assert.Equal("151.25", ProgramHost.Ui(() => m.FreqTree.Nodes[1].Nodes[0].Text));
            // This value is not seeded, so 150.1 comes from the server's own settings and shows
            // that untouched channels are read too.
            Assert.Equal("150.1", ProgramHost.Ui(() => m.FreqTree.Nodes[0].Nodes[1].Text));
            string[] sent = radio.CommandLog.ToArray();
            foreach (string cmd in new[] { "ATF", "ATX", "BAND", "ATR2", "ATCD", "ATBD", "ATJF" })
                Assert.Contains(cmd, sent);
        }

        /// <summary>
        /// Read queues many commands, so the test waits until the queue is empty, the state is
        /// READY4COMMAND and no operation is running.
        /// </summary>
        private static void ReadAll()
        {
            ProgramHost.Ui(() => ProgramHost.Manager.ReadButton.PerformClick());
            Assert.True(ProgramHost.WaitForQueue(), "read did not finish: " + ProgramHost.SessionState());
        }

        /// <summary>Sets the RF power and edits one frequency in the tree, as the user does.</summary>
        private static void Edit(int power, int channel, int txOrRx, string frequency)
        {
            var m = ProgramHost.Manager;
            ProgramHost.Ui(() =>
            {
                m.PowerOutputSetting.Value = power;
                var node = m.FreqTree.Nodes[channel].Nodes[txOrRx];
                node.Text = frequency;
                // Setting a node's Text from code does not raise AfterLabelEdit, so the handler is
                // called directly with the new label, as a user's edit would call it.
                typeof(Manager).GetMethod("FreqTree_AfterLabelEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(m, new object[] { m.FreqTree, new System.Windows.Forms.NodeLabelEditEventArgs(node, frequency) });
            });
            // The Update boxes for the edited groups must be ticked and ClearUpdates enabled
            // before a write can send them.
            Assert.True(ProgramHost.WaitFor(() => m.Update4.Checked && m.Update1.Checked && m.ClearUpdates.Enabled));
        }

        [Fact]
        public void EditAndWriteSendsTheChangesAndANewReadShowsThem()
        {
            var m = ProgramHost.Manager;
            // ATL is seeded as 1 so the test can check that an untouched LED setting in the
            // written group goes back unchanged.
            radio.Set("ATL", "1");
            ProgramHost.Connect(radio.Port);
            ProgramHost.Discover();
            ReadAll();
            // Child node 0 is the RX frequency, which leaves as "ATFR 151.5000", written to four
            // decimals.
            Edit(77, 2, 0, "151.5");
            ProgramHost.Ui(() => m.WriteButton.PerformClick());
            Assert.True(ProgramHost.WaitForQueue(), "write did not finish");
            Assert.Equal("Radio write was successful.", ProgramHost.Ui(() => m.StatusTextTop.Text));
            Assert.Equal("77", radio.Get("ATPO"));
            // The LED mode in the same group goes back as it was read.
            Assert.Equal("1", radio.Get("ATL"));
            Assert.Contains("ATFR 151.5000", radio.CommandLog);
            Assert.False(ProgramHost.Ui(() => m.Update4.Checked || m.Update1.Checked));

            // Changing the control to 20 without writing proves that the next Read takes 77 from
            // the radio, not from the form.
            ProgramHost.Ui(() => m.PowerOutputSetting.Value = 20);
            ReadAll();
            Assert.Equal(77m, ProgramHost.Ui(() => m.PowerOutputSetting.Value));
            Assert.Equal("151.5", ProgramHost.Ui(() => m.FreqTree.Nodes[2].Nodes[0].Text));

            // A frequency out of band is asked about first: No writes the other groups only, Yes writes both.
            Edit(60, 4, 1, "300.5");
            // BeginInvoke is needed because the out-of-band question blocks the click inside its
            // own loop; Invoke would wait on that loop, and the answer could never be given.
            m.BeginInvoke((Action)(() => m.WriteButton.PerformClick()));
            Assert.NotNull(ToolsTests.AnswerMessageBox("No"));
            // Answering No must not raise any second box within a second.
            Assert.Null(ProgramHost.CloseMessageBox(1000));
            // The click goes on once the question's loop has ended: it has when the RF power group is queued.
            Assert.True(ProgramHost.WaitFor(() => !m.Update4.Checked));
            Assert.True(ProgramHost.WaitForQueue(), "write did not finish");
            Assert.Equal("Radio write was successful.", ProgramHost.Ui(() => m.StatusTextTop.Text));
            Assert.Equal("60", radio.Get("ATPO"));
            // With No, the power group is still written as 60, but the out-of-band TX frequency
            // (child node 1, ATFT) is not.
            Assert.DoesNotContain("ATFT 300.5000", radio.CommandLog);
            // Power 61 differs from the 60 written before, so the server's value shows that this
            // second write really went out.
            Edit(61, 4, 1, "300.5");
            m.BeginInvoke((Action)(() => m.WriteButton.PerformClick()));
            Assert.NotNull(ToolsTests.AnswerMessageBox("Yes"));
            Assert.True(ProgramHost.WaitFor(() => !m.Update4.Checked));
            Assert.True(ProgramHost.WaitForQueue(), "write did not finish");
            Assert.Equal("61", radio.Get("ATPO"));
            Assert.Contains("ATFT 300.5000", radio.CommandLog);
        }

        [Fact]
        public void UpdateAllWritesEveryGroupAndClearUpdatesUnticksThem()
        {
            var m = ProgramHost.Manager;
            ProgramHost.Connect(radio.Port);
            ProgramHost.Discover();
            ReadAll();
            // StoreAllBut ticks all four groups, and ClearUpdates unticks them all without writing
            // anything.
            ProgramHost.Ui(() => m.StoreAllBut.PerformClick());
            Assert.True(ProgramHost.WaitFor(() => m.Update1.Checked && m.Update2.Checked && m.Update3.Checked && m.Update4.Checked && m.ClearUpdates.Enabled));
            ProgramHost.Ui(() => m.ClearUpdates.PerformClick());
            Assert.False(ProgramHost.Ui(() => m.Update1.Checked || m.Update2.Checked || m.Update3.Checked || m.Update4.Checked));
            ProgramHost.Ui(() => m.StoreAllBut.PerformClick());
            ProgramHost.Ui(() => m.WriteButton.PerformClick());
            Assert.True(ProgramHost.WaitForQueue(), "write did not finish");
            Assert.Equal("Radio write was successful.", ProgramHost.Ui(() => m.StatusTextTop.Text));
            string[] sent = radio.CommandLog.ToArray();
            // The expected lines mirror the values just read, including repeater entry 1 with all
            // four fields at 0000.
            foreach (string cmd in new[] { "ATHP 1", "ATFR 150.1000", "ATMY 1234", "ATBD 3", "ATPO 100", "ATX 1 0000 0000 0000 0000" })
                Assert.Contains(cmd, sent);
        }

        [Fact]
        public void ModelChosenWithoutRadioAndDefaults()
        {
            var m = ProgramHost.Manager;
            try
            {
                // Choosing a model with no radio attached changes the model at once and loads that
                // model's default frequencies into the tree.
                ProgramHost.Ui(() => m.ModelNumBox.SelectedItem = "RV-M8T");
                Assert.Equal("RV-M8T", ProgramHost.Ui(() => Declarations.CurrentRadio.ModelNumber.Value));
                Assert.Equal("462.2125", ProgramHost.Ui(() => m.FreqTree.Nodes[0].Nodes[1].Text));
                ProgramHost.Ui(() => m.PowerOutputSetting.Value = 33);
                Assert.Equal(33, ProgramHost.Ui(() => Declarations.CurrentRadio.RFpowerSetting.Value));
                // Button5 resets RF power to its default of 100, but the chosen model stays.
                ProgramHost.Ui(() => m.Button5.PerformClick());
                Assert.Equal(100m, ProgramHost.Ui(() => m.PowerOutputSetting.Value));
                Assert.Equal("RV-M8T", ProgramHost.Ui(() => Declarations.CurrentRadio.ModelNumber.Value));
            }
            finally
            {
                // Later tests expect RV-M7, the model their server reports, so it is restored even
                // when an assert fails.
                ProgramHost.Ui(() => m.ModelNumBox.SelectedItem = "RV-M7");
            }
        }

        private static void AnswerPassword(string password)
        {
            // The prompt appears after Discover has started, so the test waits for the form to
            // show before filling it in.
            Assert.True(ProgramHost.WaitFor(() => RadioManager.My.MyProject.Forms.PassWordForm.Visible), "no password prompt");
            ProgramHost.Ui(() =>
            {
                RadioManager.My.MyProject.Forms.PassWordForm.PasswordText.Text = password;
                RadioManager.My.MyProject.Forms.PassWordForm.Button1.PerformClick();
            });
        }

        [Fact]
        public void PasswordPrompt()
        {
            using (var locked = new RadioServer("RV-M7", 0, "secret"))
            {
                locked.Start();
                ProgramHost.Connect(locked.Port);
                // Discover is clicked directly here, because ProgramHost.Discover waits for
                // READY4COMMAND, and that cannot happen until the prompt is answered.
                ProgramHost.Ui(() => ProgramHost.Manager.DiscoverButton.PerformClick());
                AnswerPassword("secret");
                Assert.True(ProgramHost.WaitFor(() => ProgramHost.Manager.VersionBox.Text == "D45"), "right password refused");
                ProgramHost.Disconnect();

                ProgramHost.Connect(locked.Port);
                ProgramHost.Ui(() => ProgramHost.Manager.DiscoverButton.PerformClick());
                // Each wrong password is refused and asked for again, three tries in all.
                AnswerPassword("wrong");
                ProgramHost.WaitFor(() => !RadioManager.My.MyProject.Forms.PassWordForm.Visible);
                AnswerPassword("wrong");
                ProgramHost.WaitFor(() => !RadioManager.My.MyProject.Forms.PassWordForm.Visible);
                AnswerPassword("wrong");
                // After the third refusal the search gives up, and the radio is shown off line.
                Assert.True(ProgramHost.WaitFor(() => ProgramHost.Manager.RadioStatus.Text == "Radio: Off-Line"), "search did not end");
                Assert.Equal("Could not find a radio.", ProgramHost.Ui(() => ProgramHost.Manager.StatusTextTop.Text));
                ProgramHost.Disconnect();
            }
        }

        [Fact]
        public void ComPortBaudListAndAutoDetectCycle()
        {
            var m = ProgramHost.Manager;
            try
            {
                var seen = ProgramHost.Ui(() =>
                {
                    // COM port mode is set up with no real port at all; the search starts at 38400
                    // baud with 8 data bits, and both try counters are reset.
                    m.MyCommPipe.SetCommMethod(CommunicationPipe.CommunicationMethod.COMport);
                    m.COMportMode();
                    m.COMBaudBox.SelectedItem = "38400";
                    var l = new System.Collections.Generic.List<string> { m.MyCommPipe.COMbaud.ToString() };
                    m.AutoDetect.Checked = true;
                    m.COMbits.Value = 8;
                    Declarations.BaudTries = 0;
                    Declarations.DataBitTries = 0;
                    // Each failed "+++" at a rate moves the search on, as the state machine does after a timeout.
                    for (int i = 0; i < 16; i++)
                    {
                        Declarations.CommandModeTries = 0;
                        Declarations.ComState = Declarations.csSTATE.FAILED_ENTERING;
                        m.RunCommStateMachine();
                        l.Add(m.MyCommPipe.COMbaud + "/" + m.COMbits.Value);
                        if (Declarations.ComState == Declarations.csSTATE.IDLE)
                            break;
                    }
                    l.Add(m.StatusTextTop.Text);
                    return l;
                });
                // The rates cycle in the order 9600, 4800, 38400, 1200, 19200, and the data bits
                // flip between 8 and 7 each time the cycle wraps back to 9600. The fifteenth
                // failure ends the search at IDLE with this status text.
                Assert.Equal(new[] { "38400", "4800/8", "38400/8", "1200/8", "19200/8", "9600/7", "4800/7", "38400/7", "1200/7", "19200/7",
                    "9600/8", "4800/8", "38400/8", "1200/8", "19200/8", "9600/7", "Could not find a radio." }, seen);
            }
            finally
            {
                ProgramHost.Ui(() =>
                {
                    // Auto-detect and the port choice are put back to TCP Client so that later
                    // tests connect over the loopback.
                    m.AutoDetect.Checked = false;
                    Declarations.ComState = Declarations.csSTATE.IDLE;
                    m.ComPortList.SelectedIndex = -1;
                    m.ComPortList.SelectedItem = "TCP Client";
                });
            }
        }
    }
}
