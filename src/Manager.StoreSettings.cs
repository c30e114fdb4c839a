using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public partial class Manager : System.Windows.Forms.Form
    {
        private void MyIDBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Restrict entry to only Hex characters.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    e.SuppressKeyPress = false;
                    return;
                }
                // KeyCode values of letter and digit keys equal their upper-case character codes,
                // so Keys.A casts to 'A'; the navigation keys above are let through before this
                // test.
                char KeyAscii = Convert.ToChar((int)e.KeyCode);
                if (!"abcdefABCDEF0123456789".Contains(KeyAscii.ToString()))
                {
                    e.SuppressKeyPress = true;
                }
                else
                {
                    e.SuppressKeyPress = false;
                    // Any accepted key marks the ID group (Update2) for storage.
                    Update2.Checked = true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void MyIDBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                char KeyAscii = e.KeyChar;
                // Forces upper case, e.g. 'f' becomes 'F', so typed hex letters land in upper
                // case.
                string keyString = KeyAscii.ToString().ToUpper();
                KeyAscii = keyString[0];
                e.KeyChar = KeyAscii;
                Update2.Checked = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void MyIDBox_Leave(object sender, EventArgs e)
        {
            Update2.Checked = true;
        }

        private void MyIDBox_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The success flag and error log are reset first so they reflect only this read.
                Declarations.Successful = true;
                Declarations.ErrorLog = "";
                TerminalWindow.Clear();
                Declarations.MyTerminal.Clear();
                Subs.ReadAllSettings(ModelNumBox.SelectedIndex);
                // Cleared after the read so the values just loaded are not flagged as pending
                // writes. If ReadAllSettings throws, this and the operation type are skipped.
                ClearUpdateChecks();
                Declarations.CurrentOperation = Declarations.OPERATIONTYPE.READ;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void ChannelNumber_ValueChanged(object sender, EventArgs e)
        {
            // ChannelNumber is 1-based; the tree is only expanded when that channel has a node,
            // but the channel value is stored either way.
            if (ChannelNumber.Value <= FreqTree.Nodes.Count)
            {
                FreqTree.CollapseAll();
                int i = (int)Math.Round(Convert.ToDouble(ChannelNumber.Value - 1));
                FreqTree.Nodes[i].Expand();
            }

            Declarations.CurrentRadio.Channel.Value = Convert.ToInt32(ChannelNumber.Value);
            Update1.Checked = true;
        }


        /// <summary>
        /// Returns true only when radmod matches a model number; when none matches, the combo box
        /// and CurrentRadio are left as they were.
        /// </summary>
        public bool ChangeRadioModel(ref string radmod)
        {
            try
            {
                int n = FindRadioByDescription(radmod);
                if (n >= 0)
                {
                    Subs.PositionCombo(ModelNumBox, radmod);
                    Declarations.CurrentRadio = Declarations.MyRadios[n];
                    return true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return false;
        }

        private void ModelNumBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int n = FindRadioByDescription(Conversions.ToString(ModelNumBox.SelectedItem));
                if (n >= 0)
                {
                    // clear factory firmware versions
                    Declarations.FirmwareVersion = "-";
                    RadioManager.My.MyProject.Forms.TechTable.InitDefaultGrid();
                    Declarations.CurrentRadio = Declarations.MyRadios[n];
                    BuildFeatureTabs(Declarations.CurrentRadio);
                    // Runs after BuildFeatureTabs so any update flags raised while the tabs are
                    // filled are cleared.
                    ClearUpdateChecks();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Declarations.CurrentRadio = Declarations.MyRadios[0];
                ModelNumBox.SelectedItem = 0;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Matches on ModelNumber with a case-sensitive compare and returns the first match's
        /// position in MyRadios, or -1 when nothing matches or the enumeration fails.
        /// </summary>
        public int FindRadioByDescription(string r)
        {
            int n = 0;
            try
            {
                foreach (TornetoModel model in Declarations.MyRadios)
                {
                    if (Operators.CompareString(model.ModelNumber.Value, r, false) == 0)
                        return n;
                    n += 1;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return -1;
        }

        private void OTABaudList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update4.Checked = true;
        }
        /// <summary>
        /// Each flag marks a settings group as changed; clearing them all leaves no group pending.
        /// </summary>
        public void ClearUpdateChecks()
        {
            Update1.Checked = false;
            Update2.Checked = false;
            Update3.Checked = false;
            Update4.Checked = false;
            Update5.Checked = false;
            Update6.Checked = false;
            Update7.Checked = false;
            Update8.Checked = false;
            Update9.Checked = false;
            Update10.Checked = false;
            UpdatePL1.Checked = false;
            UpdatePaging.Checked = false;
            UpdateOTA.Checked = false;
        }

        private void TOIDbox_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
        }

        private void AddrMask_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void AddrMask_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char KA = e.KeyChar;
            KA = Strings.UCase(KA);
            int i = Strings.Asc(KA);
            // Accepts 0-9, A-F, '*' and backspace (char 8): InStr returns a position above 0 on a
            // match and the bool term gives -1 for backspace, so the OR is nonzero only for these.
            // Only the test uses the upper-case form; e.KeyChar is passed on unchanged.
            if ((Strings.InStr("1234567890ABCDEF*", KA.ToString(), CompareMethod.Binary) | Convert.ToInt32(KA == Convert.ToChar(8)) * -1) != 0)
            {
                Update2.Checked = true;
            }
            else
            {
                // Handled drops the character before it reaches the box.
                e.Handled = true;
            }
        }

        private void AddrMask_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void AddrMask_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
        }

        private void BCLcheck_CheckedChanged(object sender, EventArgs e)
        {
            Update2.Checked = true;
        }

        private void Serial1BaudList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void StopBitsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void ComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void ComParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void HW_Flow_Control_CheckedChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void IOModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void SerTimeout_ValueChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void FreqTree_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // Editing a TX or RX label marks both children of that channel so the pair is stored
            // together; editing a channel node itself only sets Update1. The marks are set even
            // when the edit is cancelled.
            try
            {
                Update1.Checked = true;
                int n = e.Node.Index;
                if (e.Node.Parent != null)
                {
                    int parentIndex = e.Node.Parent.Index;
                    FreqTree.Nodes[parentIndex].Nodes[0].Checked = true; // TX
                    FreqTree.Nodes[parentIndex].Nodes[1].Checked = true; // RX
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void StoreRadioSettings()
        {
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.MyID);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.TOID);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.IDMask);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ListenID);
            string abc = Subs.IsTrue(BCLcheck.Checked).ToString();
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.BusyChanLock);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GroupNumber);
        }

        /// <summary>
        /// Only the first port is stored; a null or empty port list sends nothing.
        /// </summary>
        public void StoreSerialSettings()
        {
            if (Declarations.CurrentRadio.ComPorts is null)
                return;
            if (Declarations.CurrentRadio.ComPorts.Count == 0)
                return;
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].BaudRate);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].StopBits);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].NumDataBits);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].HardwareFlowControl);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].Timeout);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].Parity);
            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].Echo);
        }

        public void StoreKeyphrase()
        {
            try
            {
                if (Declarations.CurrentRadio.Crypto != null)
                {
                    // With no crypto command the keyphrase itself carries the setting: a crypto
                    // value equal to the first FeatureList entry sends "0" in place of a
                    // keyphrase.
                    if (Declarations.CurrentRadio.Crypto.Command.Trim().Length == 0)
                    {
                        // Crypto Command field is blank in the database.
                        // This means that the radio does not have the programming command available in its firmware.
                        if (Operators.CompareString(Declarations.CurrentRadio.Crypto.Value, Declarations.CurrentRadio.Crypto.FeatureList[0].Value, false) != 0)
                        {
                            // Length must lie within MinValue..MaxValue inclusive, e.g. 8-16
                            // accepts both 8 and 16 characters; outside that the user is told and
                            // nothing is queued.
                            if (KeyPhrase.Text.Length >= Declarations.CurrentRadio.Crypto.MinValue
                                & KeyPhrase.Text.Length <= Declarations.CurrentRadio.Crypto.MaxValue)
                                Subs.PutInCommandQueue(
                                                       "KEYPHRASE",
                                                       Strings.Trim(KeyPhrase.Text)
                                                      );
                            else
                                Microsoft.VisualBasic.Interaction.MsgBox(
                                                   "Invalid Keyphrase. It must be " + Declarations.CurrentRadio.Crypto.MinValue.ToString() + "-" + Declarations.CurrentRadio.Crypto.MaxValue.ToString() + " characters.",
                                                   MsgBoxStyle.OkOnly
                                                  );
                        }
                        else
                            Subs.PutInCommandQueue("KEYPHRASE","0");
                    }
                    else
                    {
                            // The crypto setting is queued before the keyphrase and is sent even
                            // when the keyphrase is later rejected for its length.
                            Subs.PutInCommandQueue(ref Declarations.CurrentRadio.Crypto);
                            // No keyphrase is sent while Crypto.Value equals the first FeatureList
                            // entry or the box is blank.
                            if (Operators.CompareString(Declarations.CurrentRadio.Crypto.Value, Declarations.CurrentRadio.Crypto.FeatureList[0].Value, false) != 0 & KeyPhrase.Text.Trim().Length > 0)
                            {
                                if (KeyPhrase.Text.Length >= Declarations.CurrentRadio.Crypto.MinValue
                                    & KeyPhrase.Text.Length <= Declarations.CurrentRadio.Crypto.MaxValue)
                                    Subs.PutInCommandQueue(
                                                       "KEYPHRASE",
                                                       Strings.Trim(KeyPhrase.Text)
                                                      );
                                else
                                    Microsoft.VisualBasic.Interaction.MsgBox(
                                                       "Invalid Keyphrase. It must be " + Declarations.CurrentRadio.Crypto.MinValue.ToString() + "-" + Declarations.CurrentRadio.Crypto.MaxValue.ToString() + " characters.",
                                                       MsgBoxStyle.OkOnly
                                                      );
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void StoreGPSmodeSetting()
        {
            try
            {
                if (Declarations.CurrentRadio.GPSfeatures != null)
                {
                    Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GPSfeatures.GPSmodes,ref Declarations.CurrentRadio.GPSfeatures.GPSmodes.Value);
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void StoreGPSsettings()
        {
            if (Declarations.CurrentRadio.GPSfeatures != null)
            {
                string v = WPLPrefix.Text;
                // v is passed by ref and written back, so any change PutInCommandQueue makes to it
                // shows in WPLPrefix.
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GPSfeatures.WPTprefix, ref v);
                WPLPrefix.Text = v;
                v = Conversion.Str(Subs.IsTrue(Conversions.ToBoolean(Declarations.CurrentRadio.GPSfeatures.NMEAout.Value)));
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GPSfeatures.NMEAout, ref v);
                v = NMEArateUD.Value.ToString(); // The 'v' variable is being re-used
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GPSfeatures.NMEArate, ref v);
                v = Declarations.CurrentRadio.GPSfeatures.NMEAmask.Value.ToString();
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GPSfeatures.NMEAmask, ref v);
            }
        }

        public void StoreRepeaterSettings()
        {
            string mev = "";
            string sumv = "";
            string tt = "";
            string ttv = "";
            if (RepeatEnable.Enabled)
            {
                Subs.PutInCommandQueue("ATXR", Declarations.CurrentRadio.RepeterEnabled.CommandProp);
                // If Basic view (not advanced) then Force the settings to off because these
                // features are not viewable or changeable in Basic mode.
                if (MyAppSettings.ViewMode == Manager.viewMODES.BASIC)
                {
                    Declarations.CurrentRadio.SingleHop.Value = false;
                    if (Declarations.CurrentRadio.RepeaterDelay != null)
                        Declarations.CurrentRadio.RepeaterDelay.Value = 0;
                }

                // Queued after the Basic-mode reset so the forced values, not ones left from an
                // earlier read, are sent.
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.SingleHop);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.RepeaterDelay);
                int GridRow;
                int count = RepeaterGrid.RowCount;
                for (GridRow = 1; GridRow <= count; GridRow += 1)
                {
                    // Left-pads the cell to four characters and keeps the last four, e.g. "A1"
                    // becomes "00A1" and "12345" becomes "2345". Column 0 yields mev and sumv,
                    // column 1 yields ttv and tt.
                    string adrv = Strings.Right("0000" + Strings.Trim(Conversions.ToString(RepeaterGrid[0, GridRow - 1].Value)), 4);
                    object mevObj = mev;
                    object sumvObj = sumv;
                    Subs.ConvertMask(adrv, ref mevObj, ref sumvObj);
                    sumv = Conversions.ToString(sumvObj);
                    mev = Conversions.ToString(mevObj);

                    adrv = Strings.Right("0000" + Strings.Trim(Conversions.ToString(RepeaterGrid[1, GridRow - 1].Value)), 4);
                    object ttvObj = ttv;
                    object ttObj = tt;
                    // The ttv/tt pair is passed in the same argument order as mev/sumv, so each
                    // cell's two results sit in matching positions in the value string.
                    Subs.ConvertMask(adrv, ref ttvObj, ref ttObj);
                    tt = Conversions.ToString(ttObj);
                    ttv = Conversions.ToString(ttvObj);

                    string cmd = "ATX";
                    // Str reserves a leading sign space for positive numbers, hence the Trim. Grid
                    // rows are 0-based but entries are numbered from 1, so row 0 is sent as "1 mev
                    // sumv ttv tt" ending in a carriage return.
                    string val = Strings.Trim(Conversion.Str(GridRow)) + " " + mev + " " + sumv + " " + ttv + " " + tt + "\r";
                    Subs.PutInCommandQueue(cmd, val);
                }
            }
        }

        /// <summary>
        /// GetTrigCheckBoxes writes the UI choices into Declarations.CurrentRadio, so the masks
        /// sent here match the UI only when rad is that same radio.
        /// </summary>
        public void StoreTrigSettings(ref TornetoModel rad)
        {
            if (rad.GPSfeatures is null)
                return;
            try
            {
                Subs.PutInCommandQueue(ref rad.GPSfeatures.TrigDx);
                Subs.PutInCommandQueue(ref rad.GPSfeatures.TrigSpeed);
                Subs.PutInCommandQueue(ref rad.GPSfeatures.ProxTrigger);
                // TrigBits is refreshed from the check boxes here, ahead of BuildTrigMasks, so the
                // masks are built from the current choices.
                GetTrigCheckBoxes();
                // the trigger mask
                rad.GPSfeatures.BuildTrigMasks();
                string val = Subs.IntToHex(rad.GPSfeatures.TrigMask);
                Subs.PutInCommandQueue("TRIGBITS", val);

                // the trigger polarity mask
                val = Subs.IntToHex(rad.GPSfeatures.TrigPol);
                Subs.PutInCommandQueue("TRIGPOL", val);

                // the trigger exception mask
                val = Subs.IntToHex(rad.GPSfeatures.TrigEx);
                Subs.PutInCommandQueue("TRIGEX", val);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Copies each trigger list's choice into TrigBits[i] by item position: 0 NOTUSED, 1
        /// ACTIVEHIGH, 2 ACTIVELOW, 3 EXCEPTION. Bits with no matching list, or whose list has
        /// nothing checked, keep their current value; if several items are checked the last one
        /// wins.
        /// </summary>
        public void GetTrigCheckBoxes()
        {
            try
            {
                if (Declarations.CurrentRadio.GPSfeatures is null)
                    return;
                if (Declarations.CurrentRadio.GPSfeatures.TrigBits is null)
                    return;
                int n = 0;
                int count = Declarations.CurrentRadio.GPSfeatures.TrigBits.Count - 1;
                int i;
                for (i = n; i <= count; i += 1)
                {
                    int selected = 0;
                    if (i < TrigCLBs.Count)
                    {
                        var CLB = TrigCLBs[i];
                        foreach (var IsChecked in CLB.CheckedItems)
                        {
                            selected = CLB.Items.IndexOf(IsChecked);
                            string ss = selected.ToString();
                            if (selected >= 0)
                            {
                                switch (selected)
                                {
                                    case 0:
                                        {
                                            Declarations.CurrentRadio.GPSfeatures.TrigBits[i].value = BITFUNCTION.NOTUSED;
                                            break;
                                        }

                                    case 1:
                                        {
                                            Declarations.CurrentRadio.GPSfeatures.TrigBits[i].value = BITFUNCTION.ACTIVEHIGH;
                                            break;
                                        }

                                    case 2:
                                        {
                                            Declarations.CurrentRadio.GPSfeatures.TrigBits[i].value = BITFUNCTION.ACTIVELOW;
                                            break;
                                        }

                                    case 3:
                                        {
                                            Declarations.CurrentRadio.GPSfeatures.TrigBits[i].value = BITFUNCTION.EXCEPTION;
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Needs both TDMAsettings and GPSfeatures. DATAMUTE and the TX and idle rates are queued
        /// before the TDMA timing values.
        /// </summary>
        public void StoreTDMAsettings()
        {
            try
            {
                if (Declarations.CurrentRadio.TDMAsettings is null)
                    return;
                if (Declarations.CurrentRadio.GPSfeatures is null)
                    return;
                // save the TX settings
                string featureName = "DATAMUTE";
                Feature cmd = Declarations.CurrentRadio.GetFeature(ref featureName);
                Subs.PutInCommandQueue(ref cmd);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GPSfeatures.TXrate);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.GPSfeatures.IDLErate);
                // save the TDMA settings
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.TDMAsettings.EpochTime);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.TDMAsettings.SlotNumber);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.TDMAsettings.SlotQuantity);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.TDMAsettings.SlotTime);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void StorePaging()
        {
            if (Declarations.CurrentRadio.PagingRx != null)
            {
                try
                {
                    Subs.PutInCommandQueue(ref Declarations.CurrentRadio.PagingRx.CapCode1);
                    Subs.PutInCommandQueue(ref Declarations.CurrentRadio.PagingRx.CapCode2);
                    Subs.PutInCommandQueue(ref Declarations.CurrentRadio.PagingRx.DataFormat);
                    Subs.PutInCommandQueue(ref Declarations.CurrentRadio.PagingRx.OTAbaud);
                    Subs.PutInCommandQueue(ref Declarations.CurrentRadio.PagingRx.Promiscuous);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

            }
        }

        public void StoreManDown()
        {
            // Str gives a leading space for non-negative values, e.g. 30 is sent as " 30".
            Subs.PutInCommandQueue("MANDOWN", Conversion.Str(ManDownTimer.Value));
        }

        public void StoreAdvancedSettingsOTA()
        {
            try
            {
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.RemoteAccess);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.MaxPacketSize);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.OTAbaud);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.Protocol_Alternate);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.Protocol_Primary);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void StoreAdvancedSettings()
        {
            try
            {
                if (Declarations.CurrentRadio.ComPorts != null)
                {
                    if (Declarations.CurrentRadio.ComPorts.Count > 0)
                    {
                        Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].IOmode);
                    }
                }
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.LEDmodes);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.RFpowerSetting);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.SleepModes);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.CDthreshold);
                Subs.PutInCommandQueue(ref Declarations.CurrentRadio.ComPorts[0].CDOperation);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void StoreFrequencies(bool StoreAll)
        {
            if (Declarations.CurrentRadio is null) return;
            if (Declarations.CurrentRadio.Channel is null) return;
            int n = 1;
            int count = FreqTree.Nodes.Count;
            int i;
            for (i = n; i <= count; i += 1)
            {
                // Tree nodes are 0-based while channel numbers start at 1. Child 0 (TX) is the
                // flag that selects a channel for storing; StoreAll ignores the flags.
                if (FreqTree.Nodes[i - 1].Nodes[0].Checked | StoreAll) // update that frequency
                {
                    Frequency freqpair = default;
                    if (Declarations.CurrentRadio.GetFrequency(ref i, ref freqpair))
                    {
                        // The flags are cleared only when a pair is returned, so a channel without
                        // one stays marked for the next store.
                        if (freqpair != null) // if the frequency pair is valid then do it
                        {
                            // The channel select goes before the RX and TX frequencies, which are
                            // sent with four decimals, e.g. 451.125 becomes "451.1250".
                            Subs.PutInCommandQueue(Declarations.CurrentRadio.Channel.Command, freqpair.ChannelNumber.ToString());
                            Subs.PutInCommandQueue(Frequency.RXCommand, freqpair.RXfreq.ToString("0.0000"));
                            Subs.PutInCommandQueue(Frequency.TXCommand, freqpair.TXfreq.ToString("0.0000"));
                            // store the bandwidth, if supported.
                            if (freqpair.Bandwidth != Frequency.BANDWIDTHTYPES.UNKNOWN & Declarations.CurrentRadio.IFprogrammable)
                            {
                                // Only NARROW and WIDE are sent; UNKNOWN, or a radio without a
                                // programmable IF, leaves the bandwidth untouched.
                                if (freqpair.Bandwidth == Frequency.BANDWIDTHTYPES.NARROW)
                                    Subs.PutInCommandQueue(Declarations.CurrentRadio.CommandIFBW, "N");
                                if (freqpair.Bandwidth == Frequency.BANDWIDTHTYPES.WIDE)
                                    Subs.PutInCommandQueue(Declarations.CurrentRadio.CommandIFBW, "W");
                            }
                            // clear the check boxes
                            FreqTree.Nodes[i - 1].Nodes[0].Checked = false;
                            FreqTree.Nodes[i - 1].Nodes[1].Checked = false;
                        }
                    }

                    string labeltext = Strings.Trim(Conversion.Str(FreqTree.Nodes[i - 1].Nodes[0].Text));
                }
            }

            // Each stored pair selects its own channel first, so the channel from ChannelNumber is
            // sent last to leave that channel selected.
            Subs.PutInCommandQueue(Declarations.CurrentRadio.Channel.Command, Declarations.CurrentRadio.Channel.Value.ToString());
        }

        private void MyIDBox_TextChanged(object sender, EventArgs e)
        {
            UnitIdText.Text = MyIDBox.Text;
        }

        private void MyIDBox_Validated(object sender, EventArgs e)
        {
            // Assigning Text here also fires TextChanged, so UnitIdText receives the normalised ID
            // as well.
            MyIDBox.Text = Subs.ForceHexString(MyIDBox.Text);
            Update2.Checked = true;
        }

        private void StoreAllBut_Click(object sender, EventArgs e)
        {
            Update1.Checked = true;
            Update2.Checked = true;
            Update3.Checked = true;
            Update4.Checked = true;
            Update5.Checked = true;
            Update6.Checked = true;
            Update7.Checked = true;
            Update8.Checked = true;
            Update9.Checked = true;
            Update10.Checked = true;
            UpdatePaging.Checked = true;
            UpdateOTA.Checked = true;
            int n = 0;
            // Assumes every channel node has its TX and RX children at positions 0 and 1.
            int count = FreqTree.Nodes.Count - 1;
            int i;
            for (i = n; i <= count; i += 1)
            {
                FreqTree.Nodes[i].Nodes[0].Checked = true;
                FreqTree.Nodes[i].Nodes[1].Checked = true;
            }
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Label24_Click(object sender, EventArgs e)
        {
        }

        private void TXrate_ValueChanged(object sender, EventArgs e)
        {
            Update6.Checked = true;
            try
            {
                int t;
                if (TXrateUD.Value > 0m)
                {
                    // Rounds down to a whole multiple of Increment, e.g. Increment 5 and value 17
                    // give 5 × Int(3.4) = 15. A value below one Increment rounds to 0 and is
                    // replaced by the frame time. Setting Value here raises ValueChanged again;
                    // assigning an unchanged value does not, which ends the loop.
                    t = Convert.ToInt32(TXrateUD.Increment * Conversion.Int(TXrateUD.Value / TXrateUD.Increment));
                    if (t == 0)
                        t = Convert.ToInt32(FrameTime.Value);
                }
                else
                {
                    t = 0;
                }

                if (t >= 0)
                    TXrateUD.Value = t;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any failure, such as a value outside the control's range, falls back to the
                // frame time.
                TXrateUD.Value = FrameTime.Value;
                ProjectData.ClearProjectError();
            }

            try
            {
                ValidateSettings();
                // Zero is exempt; any other TX rate must be at least the TDMA frame time.
                if (TXrateUD.Value < FrameTime.Value & TXrateUD.Value != 0m)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("TX Rate cannot be less than the TDMA Frame Time.\rDecrease Frame Time or increase TX Rate");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void PositionGroup_Enter(object sender, EventArgs e)
        {
        }

        private void TrigDXbox_ValueChanged(object sender, EventArgs e)
        {
            Update8.Checked = true;
        }

        private void TrigSpeed_ValueChanged(object sender, EventArgs e)
        {
            Update8.Checked = true;
        }

        private void ProxTrigger_ValueChanged(object sender, EventArgs e)
        {
            Update8.Checked = true;
        }

        private bool trigCheckInProgress = false; // guards against re-entry while adjusting checks

        /// <summary>
        /// CheckedListBox raises ItemCheck before the new state is applied, and SetItemCheckState
        /// below raises it again, so this flag makes those nested calls return at once. The net
        /// effect is single selection: every checked item is cleared and the clicked one is forced
        /// on through e.NewValue, so once an item is checked the list never ends with none checked.
        /// </summary>
        private void TrigCheckBox_ItemChecked(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (trigCheckInProgress)
                return;
            trigCheckInProgress = true;
            try
            {
                int idx = e.Index;
                var clb = (CheckedListBox)sender;
                foreach (var i in clb.CheckedIndices)
                    clb.SetItemCheckState(Conversions.ToInteger(i), CheckState.Unchecked);
                e.NewValue = CheckState.Checked;
                Update8.Checked = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // Reset after the catch so a swallowed exception still re-arms the handler.
            trigCheckInProgress = false;
        }
    }
}
