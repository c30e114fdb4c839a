using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using UILibrary;


namespace RadioManager
{
    public partial class Manager : System.Windows.Forms.Form
    {
        private void Button9_Click(object sender, System.EventArgs e)
        {
            if (this.MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATPO", "100");
            }
        }

        private void GroupBox4_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // The log is shown only when it is longer than two characters. A null log throws,
                // and the catch ignores it.
                if (Declarations.ErrorLog.Length > 2)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox(Declarations.ErrorLog);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void ContentsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, this.HelpProvider1.HelpNamespace);
        }

        private void IndexToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelpIndex(this, this.HelpProvider1.HelpNamespace);
        }

        private void BandScopeButton_Click(object sender, System.EventArgs e)
        {
            int ChanIndex;
            // ChannelNumber counts from 1, while tree nodes count from 0. The first child node
            // holds the frequency text.
            ChanIndex = System.Convert.ToInt32(this.ChannelNumber.Value);
            if (Declarations.ConnectedInCommandMode)
            {
                if (Microsoft.VisualBasic.Interaction.MsgBox("This function may erase the frequency stored in the radio. Do you wish to proceed.", MsgBoxStyle.OkCancel) == MsgBoxResult.Ok)
                {
                    // The spectrum form is shown before its center frequency is filled in.
                    My.MyProject.Forms.Spectrum.Show();
                    try
                    {

                        My.MyProject.Forms.Spectrum.CenterFreq.Text = this.FreqTree.Nodes[(ChanIndex - 1)].Nodes[0].Text;
                    }
                    catch (System.Exception ex)
                    {
                        // When the channel node cannot be read, the center falls back to
                        // "450.000".
                        My.MyProject.Forms.Spectrum.CenterFreq.Text = "450.000";
                    }
                }
            }
        }

        public void RestoreFrequency()
        {
            int ChanIndex;
            ChanIndex = System.Convert.ToInt32(this.ChannelNumber.Value);
            if (Declarations.ConnectedInCommandMode)
            {
                try
                {
                    // The frequency text is trimmed before ATFR is queued. A failed lookup shows
                    // the same message as not being in command mode.
                    Subs.PutInCommandQueue("ATFR", Strings.Trim(this.FreqTree.Nodes[ChanIndex - 1].Nodes[0].Text));
                }
                catch (System.Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Error. Could not restore radio's receive frequency. Please check it.");

                }
            }
            else
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Error. Could not restore radio's receive frequency. Please check it.");
            }
        }


        private void GPSmode_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            this.Update10.Checked = true;
        }

        private void DataMute_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Update6.Checked = true;
        }


        public bool ValidateSettings()
        {
            bool functionReturnValue = false;
            {

                bool @checked = false;
                try
                {
                    var normalColor = this.ModelNumBox.BackColor;
                    var errorColor = Color.LightSalmon;
                    // The result is set to true before any check. Only the rate check above can
                    // turn it back to false.
                    functionReturnValue = true;
                    // The switch is on SelectedIndex minus one, so case 0 is list entry 1. Only
                    // entries 2 and 5 (cases 1 and 4) turn on the rate check below. Entry 0 gives
                    // -1, which matches no case.
                    switch (this.ModelNumBox.SelectedIndex - 1)
                    {

                        case 0:
                            {
                                break;
                            }

                        case 1:
                            {
                                @checked = true;
                                break;
                            }

                        case 2:
                            {
                                break;
                            }

                        case 3:
                            {
                                break;
                            }

                        case 4:
                            {
                                @checked = true;
                                break;
                            }
                    }
                    if (@checked)
                    {
                        // This fails only when TXrateUD is positive and below FrameTime. A zero TX
                        // rate always passes; for example, rate 0 with frame 5 is accepted, but
                        // rate 2 with frame 5 is rejected.
                        if ((decimal.Compare(this.TXrateUD.Value, this.FrameTime.Value) < 0 & decimal.Compare(this.TXrateUD.Value, decimal.Zero) > 0))
                        {
                            this.TXrateUD.BackColor = errorColor;
                            this.FrameTime.BackColor = errorColor;
                            // A failed check unticks Update6, so that group is no longer marked
                            // for sending.
                            this.Update6.Checked = false;
                            functionReturnValue = false;
                        }
                        else
                        {
                            this.TXrateUD.BackColor = normalColor;
                            this.FrameTime.BackColor = normalColor;
                        }
                    }
                    // The no-report warning is shown whenever both rates are zero, for every
                    // model. It never changes the return value.
                    if ((decimal.Compare(this.TXrateUD.Value, decimal.Zero) == 0 & decimal.Compare(this.IdleRate.Value, decimal.Zero) == 0))
                    {
                        this.NoReportWarning.Visible = true;
                    }
                    else
                    {
                        this.NoReportWarning.Visible = false;
                    }
                }
                catch (System.Exception ex)
                {
                }
                return functionReturnValue;
            }

        }


        private void StopBitsBox_ValueChanged(object sender, System.EventArgs e)
        {
            this.Update3.Checked = true;
        }

        private void TDMAsettings_Enter(object sender, System.EventArgs e)
        {

        }

        private void WMXToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            My.MyProject.Forms.WMXform.Show();
        }

        private void Manager_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// This handler and ManDownEnabled_CheckedChanged set each other. The back-and-forth ends
        /// because a control raises its event only when its value actually changes.
        /// </summary>
        private void ManDownTimer_ValueChanged(object sender, System.EventArgs e)
        {
            if (decimal.Compare(this.ManDownTimer.Value, decimal.Zero) > 0)
            {
                this.ManDownEnabled.Checked = true;
            }
            else
            {
                this.ManDownEnabled.Checked = false;
            }
            this.UpdatePL1.Checked = true;
        }

        private void ManDownEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ManDownEnabled.Checked)
            {
                // Enabling with a zero timer sets the timer to 15. Enabling when the timer is
                // already positive changes nothing, so UpdatePL1 is not ticked.
                if (decimal.Compare(this.ManDownTimer.Value, decimal.Zero) == 0)
                {
                    this.ManDownTimer.Value = 15;
                }
            }
            else
            {
                if (decimal.Compare(this.ManDownTimer.Value, decimal.Zero) > 0)
                {
                    // Disabling resets the timer to 0. The timer handler then runs and ticks
                    // UpdatePL1.
                    this.ManDownTimer.Value = 0;
                }
            }
        }

        private void NMEAinterval_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // With no current radio the method returns before Update5 is ticked. Missing GPS
                // features still tick it.
                if (Declarations.CurrentRadio == null)
                {
                    return;
                }
                else if (Declarations.CurrentRadio.GPSfeatures != null && Declarations.CurrentRadio.GPSfeatures.NMEAout != null)
                {
                    // A rate of 0 sets NMEAout to "0" and locks the sentence list. Any other rate
                    // sets it to "1".
                    if (decimal.Compare(this.NMEArateUD.Value, decimal.Zero) == 0)
                    {
                        Declarations.CurrentRadio.GPSfeatures.NMEAout.Value = "0";
                        this.NMEAListBox.Enabled = false;
                    }
                    else
                    {
                        Declarations.CurrentRadio.GPSfeatures.NMEAout.Value = "1";
                        this.NMEAListBox.Enabled = true;
                    }
                }
                this.Update5.Checked = true;
            }
            catch (System.Exception ex)
            {
            }
        }

        private void PowerCalibration_ValueChanged(object sender, System.EventArgs e)
        {
            // The terminal is cleared on every change, even when no command is sent.
            this.TerminalWindow.Text = "";
            // The Focused test means only user edits are sent. Value changes made in code, while
            // the control is not focused, queue nothing. The & operator evaluates every condition,
            // so Connected() is always called.
            if (this.PowerCalibration.Focused & this.PowerCalibration.Enabled & this.MyCommPipe.Connected() & Declarations.ConnectedInCommandMode & Declarations.ComState == Declarations.csSTATE.READY4COMMAND)
            {
                Subs.PutInCommandQueue("AT$P", Conversions.ToString(this.PowerCalibration.Value));
            }
        }

        private void ShowSerialViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.SerialViewer.Show();
        }

        private void MenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void ConfgureTCPIPConnectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void ComPortList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the pipe does not exist yet, the handler returns before ManagerIOport or any
            // control is changed.
            if (this.MyCommPipe == null)
            {
                return;
            }
            Declarations.ManagerIOport = Conversions.ToString(ComPortList.SelectedItem);
            // "TCP Client" and "TCP Server" are fixed entries in the port list. Any other entry is
            // taken as a COM port name.
            if (Conversions.ToString(ComPortList.SelectedItem) == "TCP Client")
            {
                MyCommPipe.SetCommMethod(CommunicationPipe.CommunicationMethod.TCPclient);
                TelnetMode();
                MyCommPipe.HostIP = Declarations.HostIPaddress;
                MyCommPipe.HostPort = Conversions.ToInteger(TCPportNumBox.Value);
            }
            else if (Conversions.ToString(ComPortList.SelectedItem) == "TCP Server")
            {
                MyCommPipe.SetCommMethod(CommunicationPipe.CommunicationMethod.TCPserver);
                TCPServerMode();
                MyCommPipe.HostPort = Conversions.ToInteger(TCPportNumBox.Value);
            }
            else
            {
                // The connection state is read before SetCommMethod. A change from one COM port to
                // another then reconnects with the new settings. The TCP branches never reconnect.
                bool wasConnected = MyCommPipe.Connected();
                MyCommPipe.SetCommMethod(CommunicationPipe.CommunicationMethod.COMport);
                COMportMode();
                string baudText = COMBaudBox.Text;
                MyCommPipe.COMbaud = Subs.StringToInt(ref baudText);
                COMBaudBox.Text = baudText;
                MyCommPipe.COMbits = Conversions.ToInteger(COMbits.Value);
                baudText = COMBaudBox.Text;
                MyCommPipe.COMbaud = Subs.StringToInt(ref baudText);
                COMBaudBox.Text = baudText;
                MyCommPipe.COMstop = Conversions.ToInteger(StopUD.Value);
                MyCommPipe.COMport = Conversions.ToString(ComPortList.SelectedItem);
                MyCommPipe.COMparity = Conversions.ToString(ParityCombo.SelectedItem);
                if (wasConnected) this.ConnectComms(true);
            }



        }

        public void COMportMode()
        {

            this.COMBaudBox.Visible = true;
            if (this.TCPhostIP != null)
            {
                this.TCPhostIP.Visible = false;
            }
            // COMbits may still carry the port handler that TCPServerMode attached. Without
            // removing it, changing the bit count would overwrite HostPortNumber.
            this.COMbits.ValueChanged -= this.HostPort_valuechanged;
            // The baud handler is detached while the list is refilled, so Clear and the reset to
            // index 0 do not raise it. It is attached again before the baud is positioned below,
            // so that step does raise it. Pairing -= with += keeps a single subscription across
            // repeated mode switches.
            this.COMBaudBox.SelectedIndexChanged -= COMBaudBox_SelectedIndexChanged;
            if (this.TCPportNumBox != null)
                this.TCPportNumBox.Visible = false;

            COMbits.Visible = true;
            // Minimum and Maximum must be set before Value. NumericUpDown throws if Value lies
            // outside the range, and a port number left in this control by server mode is clamped
            // here.
            this.COMbits.Minimum = 5;
            this.COMbits.Maximum = 8;
            // MyCommPipe.COMbits must be within 5 to 8, or this assignment throws.
            this.COMbits.Value = MyCommPipe.COMbits;
            this.Label5.Text = "Baud Rate";
            this.Label30.Text = "Bits";

            this.AutoDetect.Visible = true;
            this.TB_IO_CD.Visible = true;
            this.TB_IO_DSR.Visible = true;
            this.TB_IO_CTS.Visible = true;
            this.CB_DTROn.Visible = true;
            this.CB_RTSOn.Visible = true;

            COMBaudBox.Items.Clear();
            COMBaudBox.Items.Add("1200");
            COMBaudBox.Items.Add("2400");
            COMBaudBox.Items.Add("4800");
            COMBaudBox.Items.Add("9600");
            COMBaudBox.Items.Add("19200");
            COMBaudBox.Items.Add("38400");
            COMBaudBox.Items.Add("57600");
            COMBaudBox.Items.Add("115200");



            COMBaudBox.SelectedIndex = 0;
            this.COMBaudBox.SelectedIndexChanged += COMBaudBox_SelectedIndexChanged;

            ParityCombo.Items.Clear();
            ParityCombo.Items.Add("N");
            ParityCombo.Items.Add("O");
            ParityCombo.Items.Add("E");
            ParityCombo.Items.Add("M");
            ParityCombo.Items.Add("S");
            ParityCombo.SelectedIndex = 0;
            ParityCombo.Visible = true;

            if (StopUD != null)
            {
                StopUD.Minimum = 1;
                StopUD.Maximum = 2;
                StopUD.Visible = true;

            }

            // An empty parity falls back to "N", the first entry of the list above.
            if (string.IsNullOrEmpty(MyCommPipe.COMparity))
            {
                MyCommPipe.COMparity = "N";
            }
            Subs.PositionCombo(ParityCombo, MyCommPipe.COMparity);
            // ref needs a variable, so the control goes through a local and is assigned back
            // afterwards. baudText is handled the same way.
            NumericUpDown stopBox = StopUD;
            Subs.PositionUpDown(ref stopBox, Conversions.ToInteger(MyCommPipe.COMstop));
            StopUD = stopBox;

            // A negative result from PositionCombo is treated as not found, and 9600 is selected
            // instead.
            if (Subs.PositionCombo(COMBaudBox, MyCommPipe.COMbaud.ToString()) < 0)
            {
                Subs.PositionCombo(COMBaudBox, "9600");
            }

        }

        public void TelnetMode()
        {
            Size tmpSize = new Size();

            try
            {
                if (this.TCPhostIP == null)
                {
                    this.TCPhostIP = new TextBox();
                }
                if (this.TCPportNumBox == null)
                {
                    this.TCPportNumBox = new NumericUpDown();
                }
                if (this.TCPServerIP != null)
                {
                    this.TCPServerIP.Visible = false;
                }


                this.COMBaudBox.SelectedIndexChanged -= COMBaudBox_SelectedIndexChanged;

                // The port handler is detached while range and value are set and reattached
                // afterwards, so loading HostPortNumber does not write it back. An out-of-range
                // HostPortNumber throws, and the catch then leaves the rest of this layout undone.
                this.TCPportNumBox.ValueChanged -= HostPort_valuechanged;
                this.COMbits.Visible = false;


                this.Label5.Text = "IP Address";
                this.AutoDetect.Visible = false;
                this.TB_IO_CD.Visible = false;
                this.TB_IO_DSR.Visible = false;
                this.TB_IO_CTS.Visible = false;
                this.CB_DTROn.Visible = false;
                this.CB_RTSOn.Visible = false;
                this.ParityCombo.Visible = false;

                this.StopUD.Visible = false;
                this.COMBaudBox.Visible = false;
                this.COMbits.Visible = false;


                // After server mode, TCPportNumBox may be COMbits itself. COMbits is hidden just
                // above, and Visible = true here runs later, so the port box ends up shown either
                // way.
                this.TCPportNumBox.Location = this.COMbits.Location;
                this.TCPportNumBox.Visible = true;
                tmpSize = this.COMbits.Size;
                tmpSize.Height = tmpSize.Height;
                tmpSize.Width = 50;
                this.TCPportNumBox.Size = tmpSize;
                this.TCPportNumBox.Enabled = true;
                this.TCPportNumBox.Parent = this.COMbits.Parent;
                this.TCPportNumBox.Minimum = 2;
                this.TCPportNumBox.Maximum = 65500M;
                this.TCPportNumBox.Value = Declarations.HostPortNumber;
                this.Label30.Text = "Port Num";
                this.TCPportNumBox.TabIndex = 99;
                this.TCPportNumBox.ValueChanged += HostPort_valuechanged;

                // The IP handler is removed while the stored address is loaded for the same
                // reason.
                this.TCPhostIP.TextChanged -= HostIP_textchanged;
                this.TCPhostIP.Text = Declarations.HostIPaddress;
                this.TCPhostIP.Location = this.COMBaudBox.Location;
                this.TCPhostIP.Parent = this.COMBaudBox.Parent;
                this.TCPhostIP.Visible = true;
                this.TCPhostIP.Enabled = true;
                this.TCPhostIP.TabIndex = 98;
                this.TCPhostIP.TextChanged += HostIP_textchanged;
            }
            catch (System.Exception ex)
            {
            }

        }

        public void TCPServerMode()
        {
            System.Collections.ArrayList AL;
            string d;
            try
            {
                if (this.TCPportNumBox == null)
                {
                    this.TCPportNumBox = new System.Windows.Forms.NumericUpDown();
                }
                this.COMbits.Visible = false;

                this.Label5.Text = "My IP Addr.";
                this.AutoDetect.Visible = false;
                this.TB_IO_CD.Visible = false;
                this.TB_IO_DSR.Visible = false;
                this.TB_IO_CTS.Visible = false;
                this.ParityCombo.Visible = false;

                this.StopUD.Visible = false;
                this.COMBaudBox.Visible = false;
                this.TCPportNumBox.ValueChanged -= HostPort_valuechanged;
                // From here on TCPportNumBox and COMbits are the same control. The field's earlier
                // box is unhooked just above, before the reference is replaced.
                this.TCPportNumBox = this.COMbits;
                this.TCPportNumBox.Visible = true;
                this.TCPportNumBox.Enabled = true;
                this.TCPportNumBox.Parent = this.COMbits.Parent;
                this.TCPportNumBox.BackColor = Color.White;
                this.TCPportNumBox.Minimum = 2;
                this.TCPportNumBox.Maximum = 65500;
                this.TCPportNumBox.Value = Declarations.HostPortNumber;
                this.Label30.Text = "Port Num";
                this.TCPportNumBox.TabIndex = 99;
                this.TCPportNumBox.ValueChanged += HostPort_valuechanged;


                if (this.TCPhostIP != null)
                {
                    this.TCPhostIP.Visible = false;
                    this.TCPhostIP.Enabled = false;
                }

                if (this.TCPServerIP == null)
                {
                    this.TCPServerIP = new ComboBox();
                }
                this.TCPServerIP.SelectedIndexChanged -= ServerIP_SelectionChanged;
                this.TCPServerIP.Items.Clear();
                AL = TelnetClient.FindMyIPv4List();
                if (AL.Count > 0)
                {
                    foreach (var addr in AL)
                    {
                        d = Conversions.ToString(addr);

                        this.TCPServerIP.Items.Add(d);
                    }

                }
                // Loopback is added when it is missing, so the list is never empty and index 0 can
                // always be selected below.
                if (!this.TCPServerIP.Items.Contains(System.Net.IPAddress.Loopback.ToString()))
                    this.TCPServerIP.Items.Add(System.Net.IPAddress.Loopback.ToString());

                if (TCPServerIP.Items.Count > 0)
                {
                    TCPServerIP.SelectedIndex = 0;
                    // ServerAddrHint takes the first address. The selection handler is attached
                    // only afterwards, so this initial pick does not raise it.
                    MyCommPipe.ServerAddrHint = Conversions.ToString(TCPServerIP.SelectedItem);
                }
                this.TCPServerIP.Location = this.COMBaudBox.Location;
                this.TCPServerIP.Parent = this.COMBaudBox.Parent;
                this.TCPServerIP.Size = this.COMBaudBox.Size;
                System.Drawing.Size size = this.COMBaudBox.Size;
                size.Width = size.Width - 1;
                this.TCPServerIP.Size = size;
                this.TCPServerIP.Visible = true;
                this.TCPServerIP.TabIndex = 98;
                this.TCPServerIP.Enabled = true;
                this.TCPServerIP.SelectedIndexChanged += ServerIP_SelectionChanged;
                this.Refresh();
            }
            catch (System.Exception ex)
            {
            }

        }

        public void HostPort_valuechanged(object sender, System.EventArgs e)
        {
            try
            {
                // One handler serves whichever control currently acts as the port box. A sender
                // that is not a NumericUpDown makes the cast throw, and the catch ignores it.
                var numberPort = (NumericUpDown)sender;
                Declarations.HostPortNumber = System.Convert.ToInt32(numberPort.Value);
            }
            catch (System.Exception ex)
            {
            }
        }

        public void HostIP_textchanged(object sender, System.EventArgs e)
        {
            try
            {
                var ipBox = (TextBox)sender;
                Declarations.HostIPaddress = ipBox.Text;
            }
            catch (System.Exception ex)
            {
            }
        }


        private void BasicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MyAppSettings.ViewMode = Manager.viewMODES.BASIC;
                ChangeProgramMode();
                // Label30 is made visible again only when switching to basic mode.
                this.Label30.Visible = true;
            }
            catch (System.Exception ex)
            {
            }


        }

        private void ExpertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MyAppSettings.ViewMode = Manager.viewMODES.EXPERT;
                ChangeProgramMode();
            }
            catch (System.Exception ex)
            {
            }
        }

        public void ChangeProgramMode()
        {
            try
            {
                BuildFeatureTabs(Declarations.CurrentRadio);
                // Update boxes are cleared after the tabs are rebuilt, so any ticks made during
                // the rebuild do not remain.
                ClearUpdateChecks();
            }
            catch (System.Exception ex)
            {
            }
        }

        private void RXallButton_CheckedChanged(object sender, EventArgs e)
        {
            // The mask is left untouched when the sender has AddrMask's type, or when the button
            // is being unchecked.
            if (0 != string.Compare(sender.GetType().ToString(), AddrMask.GetType().ToString(), false) && this.RXallButton.Checked)
            {
                this.AddrMask.Text = "0000";
            }
            this.Update2.Checked = true;
        }

        private void RXmeButton_CheckedChanged(object sender, EventArgs e)
        {
            if (0 != string.Compare(sender.GetType().ToString(), AddrMask.GetType().ToString(), false) && this.RXmeButton.Checked)
            {
                this.AddrMask.Text = "FFFF";
            }
            this.Update2.Checked = true;


        }

        private void Button10_Click_1(object sender, EventArgs e)
        {
            // A command is queued only with Shift held, the pipe connected and the radio not
            // transmitting.
            if (My.MyProject.Computer.Keyboard.ShiftKeyDown && this.MyCommPipe.Connected() && !Declarations.RadioIsTransmitting)
            {
                Subs.PutInCommandQueue("AT$B", "");
            }
        }

        private void Button11_Click(object sender, EventArgs e)
        {
            if (My.MyProject.Computer.Keyboard.ShiftKeyDown && this.MyCommPipe.Connected() && !Declarations.RadioIsTransmitting)
            {
                Subs.PutInCommandQueue("AT$A", "");
            }
        }






        private void DTRindicator_Click(object sender, EventArgs e)
        {

        }



        private void UpperButton_Click(object sender, EventArgs e)
        {
            TestChannel.Value = 3;
        }

        private void MidButton_Click(object sender, EventArgs e)
        {
            TestChannel.Value = 2;
        }

        private void LowButton_Click(object sender, EventArgs e)
        {
            TestChannel.Value = 1;
        }


        private void FactoryBox_Enter(object sender, EventArgs e)
        {

        }




        private void FactoryBox_GotFocus(object sender, EventArgs e)
        {


        }



        private void Button10_DoubleClick(object sender, EventArgs e)
        {


        }

        private void Button11_DoubleClick(object sender, EventArgs e)
        {

        }

        private void Button12_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.TechTable.Show();
        }



        private void AdvancedGroup1_Enter(object sender, EventArgs e)
        {

        }



        private void Update1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Update1_MouseDown(object sender, MouseEventArgs e)
        {
            //This function is used to select all the regular channels 
            try
            {
                int N;
                int iN;
                int tmpStart;
                tmpStart = 0;
                iN = this.FreqTree.Nodes.Count - 1;
                int t = tmpStart;
                if (t <= iN)
                {
                    for (N = tmpStart; N <= iN; N++)
                    {
                        // Nodes 0 and 1 of every top-level channel are ticked. A channel with
                        // fewer than two child nodes throws. The catch then ends the loop, and
                        // later channels stay as they were.
                        this.FreqTree.Nodes[N].Nodes[0].Checked = true;
                        this.FreqTree.Nodes[N].Nodes[1].Checked = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }



        private void Interaction_GotFocus(object sender, EventArgs e)
        {
            this.UpdateTestSettings();
        }

        private void Button13_Click(object sender, EventArgs e)
        {
            if (this.MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATTD", "8");
                // This flag blocks the Shift-click commands of Button10 and Button11.
                Declarations.RadioIsTransmitting = true;
                UnkeyButton.BackColor = Color.Red;
            }
        }




        private void PingButton_Click(object sender, EventArgs e)
        {
            short ID;
            // An empty box shows the message and leaves ID at 0, so nothing is sent.
            if (PingIDbox.Text.Length == 0)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Enter and ID to send the PING message to.");
                ID = 0;
            }
            else
            {
                try
                {
                    // Text that is not numeric or lies outside the Int16 range throws, and leaves
                    // ID at 0.
                    ID = System.Convert.ToInt16(PingIDbox.Text);
                }
                catch (System.Exception ex)
                {
                    ID = 0;
                }
            }
            try
            {
                // Only IDs 1 to 9998 are sent. Negative numbers and 0 hide the result label
                // instead.
                if (this.MyCommPipe.Connected() & ID < 9999 & ID > 0 & Declarations.ConnectedInCommandMode)
                {
                    this.PingResult.Visible = true;
                    this.TerminalWindow.Text = "";
                    this.PingResult.Text = "Sending...";
                    // The timeout flag is cleared before the PING is queued.
                    Declarations.PingTimeOut = false;
                    // The ID is zero-padded to four digits. For example, 7 becomes "0007" and 123
                    // becomes "0123".
                    Subs.PutInCommandQueue("PING", Strings.Right("0000" + ID.ToString().Trim(), 4));
                }
                else
                {
                    this.PingResult.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void RSSIval_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATRQ", "");
            }
        }

        private void RSSIval_TextChanged(object sender, EventArgs e)
        {

        }

        private void Button14_Click(object sender, EventArgs e)
        {
            this.StoreFrequencies(true);
        }





        private void Label11_Click(object sender, EventArgs e)
        {

        }

        private void Label12_Click(object sender, EventArgs e)
        {

        }

        private void GroupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void Button15_Click(object sender, EventArgs e)
        {
            TestChannel.Value = 4;
        }

        private void Button16_Click(object sender, EventArgs e)
        {
            TestChannel.Value = 5;
        }



        private void SlotNumber_ValueChanged(object sender, EventArgs e)
        {
            this.Update6.Checked = true;
        }

        private void WideButton_CheckedChanged(object sender, EventArgs e)
        {
            this.Update4.Checked = true;
        }

        private void AdvancedLabel_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.TechTable.Show();
        }

        private void SM0_CheckedChanged(object sender, EventArgs e)
        {
            this.Update4.Checked = true;
        }

        private void SM1_CheckedChanged(object sender, EventArgs e)
        {
            this.Update4.Checked = true;
        }

        private void SM2_CheckedChanged(object sender, EventArgs e)
        {
            this.Update4.Checked = true;
        }

        private void SM4_CheckedChanged(object sender, EventArgs e)
        {
            this.Update4.Checked = true;
        }

        private void KeyPhrase_TextChanged(object sender, EventArgs e)
        {
            this.Update7.Checked = true;
        }

        private void RepeaterGroup_Enter(object sender, EventArgs e)
        {

        }

        private void Update6_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Label38_Click(object sender, EventArgs e)
        {

        }

        private void Label39_Click(object sender, EventArgs e)
        {

        }


        private void MyIPAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s;
            var AL = new System.Collections.ArrayList();
            AL = TelnetClient.FindMyIPv4List();
            // The report gives the interface count first, then one address per line, separated by
            // CR LF.
            s = "Interface count:" + AL.Count.ToString() + "\r\n";
            foreach (var addr in AL)
            {
                s = s + Conversions.ToString(addr) + "\r\n";
            }
            Microsoft.VisualBasic.Interaction.MsgBox(s);

        }
    }
}
