/*
 * Event handlers for the Manager form, covering address and repeater editing, saving and loading
 * radio setups, the channel frequency tree and a hidden factory test panel. Most edit handlers
 * tick one of the UpdateN checkboxes so the change is flagged for its settings group. Shared state
 * lives in Declarations: CurrentRadio is the model being edited, and MyTerminal, ComState,
 * ConnectedInCommandMode and ChangesSaved track the radio link. Radio commands go out through
 * Subs.PutInCommandQueue, usually only after MyCommPipe.Connected() or the command-mode flags
 * allow it. BuildFreqTree must fill FreqTree before UpdateTestSettings and the test buttons read
 * channel frequencies from its nodes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace RadioManager
{
    public partial class Manager : Form
    {
        /// <summary>
        /// Runs after focus leaves the box and validation passes, so the stored text is whatever
        /// Subs.ForceHexString returns for the typed text.
        /// </summary>
        private void TOIDbox_Validated(object sender, EventArgs e)
        {
            TOIDbox.Text = Subs.ForceHexString(TOIDbox.Text);
            // Any validated edit flags the group-2 settings as changed, even if the normalised
            // text is the same as before.
            Update2.Checked = true;
        }

        /// <summary>
        /// Picks the receive-mode radio button that matches a recognised mask; any other text
        /// leaves both buttons as they are. CompareString with textCompare false is a binary
        /// comparison, which is why each test upper-cases the text first.
        /// </summary>
        private void AddrMask_TextChanged(object sender, EventArgs e)
        {
            this.Update2.Checked = true;
            // With the mask box hidden, short and partial spellings also count as "receive all":
            // "0", "1000", "F000" and "*" as well as "0000" and "****". With the box visible, only
            // the two four-character forms do.
            if (this.AddrMask.Visible == false)
            {
                // Example: text "ffff" becomes "FFFF" and matches, so RXmeButton is checked.
                if (Operators.CompareString(AddrMask.Text.ToUpper(), "FFFF", false) == 0)
                {
                    RXmeButton.Checked = true;
                }
                // The single | operators are non-short-circuit, so every comparison is evaluated;
                // the result is the same as ||.
                if (Operators.CompareString(AddrMask.Text.ToUpper(), "0", false) == 0 | Operators.CompareString(AddrMask.Text.ToUpper(), "1000", false) == 0 | Operators.CompareString(AddrMask.Text.ToUpper(), "0000", false) == 0 | Operators.CompareString(AddrMask.Text.ToUpper(), "F000", false) == 0 | Operators.CompareString(AddrMask.Text.ToUpper(), "****", false) == 0 | Operators.CompareString(AddrMask.Text.ToUpper(), "*", false) == 0)
                {
                    RXallButton.Checked = true;
                }
            }
            else
            {
                if (Operators.CompareString(AddrMask.Text.ToUpper(), "FFFF", false) == 0)
                {
                    RXmeButton.Checked = true;
                }
                if (Operators.CompareString(AddrMask.Text.ToUpper(), "0000", false) == 0 | Operators.CompareString(AddrMask.Text.ToUpper(), "****", false) == 0)
                {
                    RXallButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Returns an empty string for empty input. Otherwise it builds the result one character at
        /// a time using 1-based VB string positions.
        /// </summary>
        private string MakeMask(string m)
        {
            // Ensures the correct # of F in the mask. Doesn't handle messy situations like FF/0
            string MakeMaskRet; if (m.Length > 0)
            {
                m = m.ToUpper();
                string workingmask = "";
                var loopTo = Conversions.ToInteger("1");
                var loopTo1 = Strings.Len(m);
                // Characters 1-9 and A-F are kept as they are, '0' and '*' both become "0", and
                // anything else is dropped. Example: "ff*x" is upper-cased to "FF*X", and the loop
                // yields "FF0".
                for (int i = loopTo; i <= loopTo1; i++)
                {
                    char l = Conversions.ToChar(Strings.Mid(m, i, 1));
                    if (Strings.InStr("123456789ABCDEF", Conversions.ToString(l), CompareMethod.Binary) != 0)
                    {
                        workingmask = workingmask + Conversions.ToString(l);
                    }
                    else if (Strings.InStr("0*", Conversions.ToString(l), CompareMethod.Binary) != 0)
                    {
                        workingmask = workingmask + "0";
                    }
                }
                MakeMaskRet = workingmask;
            }
            else
            {
                MakeMaskRet = "";
            }

            return MakeMaskRet;
        }
        /// <summary>
        /// Replacing Text with the normalised value raises TextChanged again whenever the value
        /// differs, so AddrMask_TextChanged re-matches the radio buttons against the normalised
        /// mask.
        /// </summary>
        private void AddrMask_Validated(object sender, EventArgs e)
        {
            AddrMask.Text = Subs.ForceHexString(AddrMask.Text);
            Update2.Checked = true;
        }

        /// <summary>
        /// The value-change handlers below all follow one pattern: each control ticks the update
        /// checkbox of the group it belongs to (Update3, Update4, UpdateOTA, Update5, Update6 or
        /// Update9) and does nothing else.
        /// </summary>
        private void NumDataBits_ValueChanged(object sender, EventArgs e)
        {
            Update3.Checked = true;
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Microsoft.VisualBasic.Interaction.MsgBox("Radio Manager.  Version " + this.ProductVersion);
        }

        private void PowerOutputSetting_ValueChanged(object sender, EventArgs e)
        {
            Update4.Checked = true;
        }

        private void MaxPacket_ValueChanged(object sender, EventArgs e)
        {
            UpdateOTA.Checked = true;
        }

        private void IOModeCombo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            Update4.Checked = true;
        }

        private void EchoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update4.Checked = true;
        }

        private void RemoteAccessCheck_CheckedChanged(object sender, EventArgs e)
        {
            UpdateOTA.Checked = true;
        }

        private void LEDsOFF_CheckedChanged(object sender, EventArgs e)
        {
            Update4.Checked = true;
        }

        private void LEDsButton_CheckedChanged(object sender, EventArgs e)
        {
            Update4.Checked = true;
        }

        private void SatusTextTop_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the accumulated error log as the status line's tooltip, or "No Errors" when the
        /// log is empty, so the text is refreshed every time the pointer rests on the control.
        /// </summary>
        private void SatusTextTop_MouseHover(object sender, EventArgs e)
        {
            if (Strings.Len(Declarations.ErrorLog) > 0)
            {
                Declarations.mytip.Active = true;
                Declarations.mytip.SetToolTip(StatusTextTop, Declarations.ErrorLog);
            }
            else
            {
                Declarations.mytip.Active = true;
                Declarations.mytip.SetToolTip(StatusTextTop, "No Errors");
            }
        }

        /// <summary>
        /// Offers the trimmed serial number as the default file name and starts in the last folder
        /// used. The stored folder is used only if it is longer than one character; otherwise the
        /// manager's data folder is used.
        /// </summary>
        private void SaveRadioSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDialog1.FileName = Strings.Trim(SerialBox.Text);
            SaveDialog1.AddExtension = true;
            SaveDialog1.DefaultExt = "rdax";
            SaveDialog1.OverwritePrompt = true;
            SaveDialog1.Title = "Save Radio Setup Information";
            SaveDialog1.Filter = "Radio config files (*.rdax)| *.rdax";
            if (Declarations.LastStoreDirectory.Length > 1)
                SaveDialog1.InitialDirectory = Declarations.LastStoreDirectory;
            else
                SaveDialog1.InitialDirectory = Declarations.ManagerDataDir;
            DialogResult result = SaveDialog1.ShowDialog();
            // A non-empty file name is required as well as OK before anything is written.
            if (result == DialogResult.OK & Strings.Len(SaveDialog1.FileName) > 0)
            {
                Declarations.CurrentRadio.DateSaved = DateAndTime.Now;
                // WriteValue pushes the ID box's current text into its bound data source. It runs
                // before SaveRadioData so that an edit not yet committed to CurrentRadio is still
                // saved.
                if (MyIDBox.DataBindings.Count > 0)
                    MyIDBox.DataBindings[0].WriteValue();
                INIsubs.SaveRadioData(SaveDialog1.FileName, ref Declarations.CurrentRadio);
                Declarations.LastStoreDirectory = SaveDialog1.FileName;
                bool foundit = false;
                while (Declarations.LastStoreDirectory.Length > 0 & !foundit)
                {
                    if (Operators.CompareString(Strings.Right(Declarations.LastStoreDirectory, 1), @"\", false) != 0)
                        Declarations.LastStoreDirectory = Strings.Left(Declarations.LastStoreDirectory, Declarations.LastStoreDirectory.Length - 1);
                    else
                        foundit = true;
                }
            }
        }

        /// <summary>
        /// Reads an XML model file and applies it to the form. Returns false if the file has no
        /// ModelNumber or if anything throws, and true after the tabs are rebuilt.
        /// </summary>
        public bool LoadRadioModelxml(ref string fname)
        {
            try
            {
                var mysaver = new XMLsaver();
                var xmlconfig = new TornetoModel();
                object restored = xmlconfig;
                // RestoreXMLobject fills the object through a ref parameter, so the model is
                // passed as object and cast back afterwards.
                mysaver.RestoreXMLobject(fname, ref restored);
                xmlconfig = (TornetoModel)restored;
                if (xmlconfig.ModelNumber != null)
                {
                    string mdl = xmlconfig.ModelNumber.Value;
                    // The radio model is switched first, so the settings from the file are merged
                    // into whatever CurrentRadio is after that switch.
                    ChangeRadioModel(ref mdl);
                    if (Declarations.CurrentRadio != null)
                    {
                        Declarations.CurrentRadio.MergeSettings(ref xmlconfig);
                    }

                    // Update checks are cleared before the tabs are rebuilt, so freshly loaded
                    // values do not start out flagged as changed.
                    ClearUpdateChecks();
                    BuildFeatureTabs(Declarations.CurrentRadio);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void LoadConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.AddExtension = true;
            OpenFileDialog1.DefaultExt = ".ini";
            OpenFileDialog1.FileName = Declarations.ManagerConfigFile;
            OpenFileDialog1.Title = "Load Manager Configuration";
            DialogResult result = OpenFileDialog1.ShowDialog();
            // The load requires OK together with the dialog's CheckFileExists option. With that
            // option set, the dialog itself does not accept a name for a file that does not exist.
            if (result == DialogResult.OK & OpenFileDialog1.CheckFileExists == true)
            {
                INIsubs.LoadConfig(OpenFileDialog1.FileName);
            }
        }

        private void LoadSetingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void SaveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the selected baud Setting's Value into CurrentRadio.OTAbaud. A null selection
        /// skips the copy but still ticks UpdateOTA, and any exception, such as a failed cast or a
        /// null CurrentRadio, is swallowed.
        /// </summary>
        private void OTABaudList_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                var t = new Setting();
                t = (Setting)OB_OTABaudList.SelectedValue;
                if (t != null)
                {
                    Declarations.CurrentRadio.OTAbaud.Value = t.Value;
                }

                UpdateOTA.Checked = true;
            }
            catch (Exception ex)
            {
            }
        }

        private void NMEAout_CheckedChanged(object sender, EventArgs e)
        {
            Update5.Checked = true;
        }

        private void SlotTimeBox_ValueChanged(object sender, EventArgs e)
        {
            Update6.Checked = true;
            ValidateSettings();
        }

        private void SlotQty_ValueChanged(object sender, EventArgs e)
        {
            Update6.Checked = true;
        }

        /// <summary>
        /// The idle-rate and transmit-rate spinners step by one frame time, so their arrows move in
        /// whole frames. Example: with FrameTime 20, an IdleRate of 40 goes to 60 on one up-arrow.
        /// ValidateSettings then rechecks the group.
        /// </summary>
        private void FrameTime_ValueChanged(object sender, EventArgs e)
        {
            IdleRate.Increment = FrameTime.Value;
            TXrateUD.Increment = FrameTime.Value;
            Update6.Checked = true;
            ValidateSettings();
        }

        private void IdleRate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Update6.Checked = true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Enabling repeat mode unlocks the repeater grid and caption. In BASIC view it also shows
        /// a warning box, which stays hidden in other view modes.
        /// </summary>
        private void RepeatEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (RepeatEnable.Checked)
            {
                if (MyAppSettings.ViewMode == viewMODES.BASIC)
                    RepeaterWarningBox.Visible = true;
                else
                    RepeaterWarningBox.Visible = false;
                RepeaterGrid.Enabled = true;
                RepeatCaption.Enabled = true;
                // When the grid is not visible, every row's two columns are reset to the wildcard
                // "****". The loop counts rows from 1, so row index loopCounter - 1 is used.
                if (!RepeaterGrid.Visible)
                {
                    var loopTo = Conversions.ToInteger(1);
                    int Limit = RepeaterGrid.RowCount;
                    for (int loopCounter = loopTo; loopCounter <= Limit; loopCounter++)
                    {
                        RepeaterGrid[0, loopCounter - 1].Value = "****";
                        RepeaterGrid[1, loopCounter - 1].Value = "****";
                    }
                }
            }
            else
            {
                RepeaterWarningBox.Visible = false;
                RepeaterGrid.Enabled = false;
                RepeatCaption.Enabled = false;
                // Deselecting the current cell keeps no highlighted cell in the disabled grid.
                if (RepeaterGrid.CurrentCell != null)
                    RepeaterGrid.CurrentCell.Selected = false;
            }

            // Update9 is ticked on both enable and disable.
            Update9.Checked = true;
        }

        /// <summary>
        /// Resets the form to the selected model's defaults. If FindRadioModel returns null,
        /// CurrentRadio is kept but the checks are still cleared and the tabs rebuilt. Any
        /// exception, for example from an empty model selection, is swallowed.
        /// </summary>
        private void Button5_Click_1(object sender, EventArgs e)
        {
            try
            {
                string mdl = ModelNumBox.SelectedItem.ToString();
                // The models are built anew, so the one found holds its default settings.
                InitializeRadioList();
                TornetoModel model = RadioConfigurations.FindRadioModel(ref mdl);
                if (model != null)
                {
                    Declarations.CurrentRadio = model;
                }

                ClearUpdateChecks();
                BuildFeatureTabs(Declarations.CurrentRadio);
            }
            catch (Exception ex)
            {
            }
        }

        private void RepeaterGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void RepeaterGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            ValidateRepeaterEntries();
        }

        private void RepeaterGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Update9.Checked = true;
        }

        /// <summary>
        /// Normalises every repeater grid cell in both columns to exactly four characters. It is
        /// called when a cell or the whole grid loses focus.
        /// </summary>
        public void ValidateRepeaterEntries()
        {
            // EndEdit commits a cell that is still being edited, so the loop reads the value the
            // user just typed.
            RepeaterGrid.EndEdit();
            var loopTo = Conversions.ToInteger(1);
            int Limit = RepeaterGrid.RowCount;
            for (int loopCounter = loopTo; loopCounter <= Limit; loopCounter++)
            {
                // A lone "*" is expanded to "****" before padding; otherwise it would become
                // "000*".
                if (Operators.ConditionalCompareObjectEqual(RepeaterGrid[1, loopCounter - 1].Value, "*", false))
                    RepeaterGrid[1, loopCounter - 1].Value = "****";
                if (Operators.ConditionalCompareObjectEqual(RepeaterGrid[0, loopCounter - 1].Value, "*", false))
                    RepeaterGrid[0, loopCounter - 1].Value = "****";
                // Left-pads with zeros and keeps the rightmost four characters. Examples: " 12 "
                // becomes "0012", and "12345" becomes "2345".
                string p = Strings.Right("0000" + Strings.Trim(Conversions.ToString(RepeaterGrid[1, loopCounter - 1].Value)), 4);
                RepeaterGrid[1, loopCounter - 1].Value = p;
                p = Strings.Right("0000" + Strings.Trim(Conversions.ToString(RepeaterGrid[0, loopCounter - 1].Value)), 4);
                RepeaterGrid[0, loopCounter - 1].Value = p;
            }
        }

        private void Update9_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The three status buttons each clear the terminal views and empty the command queue
        /// before queuing their own single command, so replies from earlier commands do not mix
        /// with the new output.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            // get status
            TerminalWindow.Clear();
            Declarations.MyTerminal.Clear();
            Subs.FlushQueue();
            Subs.PutInCommandQueue("Stat 2");
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            // get status
            TerminalWindow.Clear();
            Declarations.MyTerminal.Clear();
            Subs.FlushQueue();
            Subs.PutInCommandQueue("Stat 1");
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // get status
            TerminalWindow.Clear();
            Declarations.MyTerminal.Clear();
            Subs.FlushQueue();
            Subs.PutInCommandQueue("Stat");
        }

        private void GroupNum_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Update2.Checked = true;
            }
            catch (Exception ex)
            {
            }
        }

        private void ClearUpdates_Click(object sender, EventArgs e)
        {
            ClearUpdateChecks();
        }

        private void RepeaterGrid_Leave(object sender, EventArgs e)
        {
            ValidateRepeaterEntries();
        }

        /// <summary>
        /// Rebuilds the channel tree from a model's channel list. A null model leaves the tree
        /// untouched, while a model with no channel list leaves it empty.
        /// </summary>
        public void BuildFreqTree(ref TornetoModel ch)
        {
            if (ch == null)
            {
                return;
            }

            FreqTree.Nodes.Clear();
            if (ch.Channels == null)
            {
                return;
            }

            int channelCount = ch.Channels.Count;
            // New context menus are created and wired on every call, and their items are added
            // only after the loop.
            FreqCMS = new ContextMenuStrip();
            BandwidthCMS = new ContextMenuStrip();
            FreqCMS.ItemClicked += FreqCMS_ItemClicked;
            BandwidthCMS.ItemClicked += Bandwidth_ItemClicked;
            try
            {
                for (int index = 0; index <= channelCount - 1; index++)
                {
                    Frequency channel = ch.Channels[index];
                    // Conversion.Str puts a leading space before non-negative numbers, so the
                    // caption reads "Channel  1", with two spaces.
                    string caption = string.Concat("Channel ", Conversion.Str(index + 1));
                    // A channel with a negative number is given its zero-based list position.
                    if (channel.ChannelNumber < 0)
                    {
                        channel.ChannelNumber = index;
                    }

                    if (index < FreqTree.Nodes.Count)
                    {
                        if (Operators.CompareString(FreqTree.Nodes[index].Nodes[0].Text, channel.RXfreq.ToString(), false) != 0)
                        {
                            FreqTree.Nodes[index].Nodes[0].Text = channel.RXfreq.ToString();
                            FreqTree.Nodes[index].Nodes[0].Checked = false;
                        }

                        if (Operators.CompareString(FreqTree.Nodes[index].Nodes[1].Text, channel.TXfreq.ToString(), false) != 0)
                        {
                            FreqTree.Nodes[index].Nodes[1].Text = channel.TXfreq.ToString();
                            FreqTree.Nodes[index].Nodes[1].Checked = false;
                        }
                    }
                    else
                    {
                        FreqTree.Nodes.Add(caption);
                        FreqTree.Nodes[index].ImageIndex = 0;
                        FreqTree.Nodes[index].SelectedImageIndex = 0;
                        // Each channel node gets children in a fixed order: 0 is RX and 1 is TX.
                        // UpdateTestSettings relies on this order when it reads Nodes[0] and
                        // Nodes[1].
                        FreqTree.Nodes[index].Nodes.Add("RX");
                        FreqTree.Nodes[index].Nodes.Add("TX");
                        FreqTree.Nodes[index].Nodes[0].Text = channel.RXfreq.ToString();
                        FreqTree.Nodes[index].Nodes[0].ImageIndex = FreqTree.ImageList.Images.IndexOfKey(Declarations.IMG_RX);
                        FreqTree.Nodes[index].Nodes[0].SelectedImageIndex = FreqTree.ImageList.Images.IndexOfKey(Declarations.IMG_RX);
                        FreqTree.Nodes[index].Nodes[0].Checked = false;
                        FreqTree.Nodes[index].Nodes[1].Text = channel.TXfreq.ToString();
                        FreqTree.Nodes[index].Nodes[1].ImageIndex = FreqTree.ImageList.Images.IndexOfKey(Declarations.IMG_TX);
                        FreqTree.Nodes[index].Nodes[1].SelectedImageIndex = FreqTree.ImageList.Images.IndexOfKey(Declarations.IMG_TX);
                        FreqTree.Nodes[index].Nodes[1].Checked = false;
                        // A third "BW" child is added only when the model's IF is programmable and
                        // the view is EXPERT.
                        if (ch.IFprogrammable & MyAppSettings.ViewMode == viewMODES.EXPERT)
                        {
                            string bw = "";
                            FreqTree.Nodes[index].Nodes.Add("BW");
                            // A bandwidth value not covered by the three cases leaves the label
                            // empty.
                            switch (channel.Bandwidth)
                            {
                                case Frequency.BANDWIDTHTYPES.WIDE:
                                    {
                                        bw = "W";
                                        break;
                                    }

                                case Frequency.BANDWIDTHTYPES.NARROW:
                                    {
                                        bw = "N";
                                        break;
                                    }

                                case Frequency.BANDWIDTHTYPES.UNKNOWN:
                                    {
                                        bw = "?";
                                        break;
                                    }
                            }

                            FreqTree.Nodes[index].Nodes[2].Text = bw;
                            FreqTree.Nodes[index].Nodes[2].ImageIndex = FreqTree.ImageList.Images.IndexOfKey(Declarations.IMG_BANDWIDTH);
                            FreqTree.Nodes[index].Nodes[2].SelectedImageIndex = FreqTree.ImageList.Images.IndexOfKey(Declarations.IMG_BANDWIDTH);
                            FreqTree.Nodes[index].Nodes[2].Checked = false;
                        }

                        // Collapsing all and re-expanding the first channel runs after each
                        // channel is added, so the tree ends with only channel 1 open.
                        FreqTree.CollapseAll();
                        FreqTree.Nodes[0].Expand();
                    }

                    FreqTree.Nodes[index].Nodes[0].ContextMenuStrip = FreqCMS;
                    FreqTree.Nodes[index].Nodes[1].ContextMenuStrip = FreqCMS;
                    // Only nodes that have a bandwidth child get the bandwidth menu.
                    if (FreqTree.Nodes[index].Nodes.Count > 2)
                    {
                        FreqTree.Nodes[index].Nodes[2].ContextMenuStrip = BandwidthCMS;
                    }
                }

                FreqCMS.Items.Add("Enter Frequency");
                FreqCMS.Enabled = true;
                FreqTree.CausesValidation = true;
                BandwidthCMS.Items.Add("Wide (12.5kHz)");
                BandwidthCMS.Items.Add("Narrow (25kHz)");
                BandwidthCMS.Enabled = true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Creates the detached terminal window on first use and shows it on each double-click.
        /// </summary>
        private void TerminalWindow_MouseDoubleClick(object sender, object e)
        {
            try
            {
                if (Declarations.MyTerminal == null)
                {
                    Declarations.MyTerminal = new TerminalForm();
                }

                Declarations.MyTerminal.Show();
            }
            catch (Exception ex)
            {
            }
        }

        private void Button6_Click(object sender, EventArgs e)
        {
        }

        private void WPLPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            Update5.Checked = true;
        }

        private void WPLPrefix_TextChanged(object sender, EventArgs e)
        {
            Update5.Checked = true;
        }

        private void VersionBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void InteractionTab_Click(object sender, EventArgs e)
        {
            UpdateTestSettings();
        }

        /// <summary>
        /// Ctrl plus double-click toggles the factory panel. The global FactoryFunctions flag is
        /// set to match the panel's new visibility.
        /// </summary>
        private void InteractionTab_DoubleClick(object sender, EventArgs e)
        {
            if (RadioManager.My.MyProject.Computer.Keyboard.CtrlKeyDown)
            {
                if (FactoryBox.Visible)
                {
                    Declarations.FactoryFunctions = false;
                    FactoryBox.Visible = false;
                }
                else
                {
                    Declarations.FactoryFunctions = true;
                    FactoryBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// The three transmit buttons each queue "ATTD" with their own argument, but only while
        /// connected. They mark the radio as transmitting and turn the unkey button red to show it.
        /// </summary>
        private void Button3_Click_1(object sender, EventArgs e)
        {
            if (MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATTD", "1");
                Declarations.RadioIsTransmitting = true;
                UnkeyButton.BackColor = Color.Red;
            }
        }

        private void CWbutton_Click(object sender, EventArgs e)
        {
            if (MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATTD", "7");
                Declarations.RadioIsTransmitting = true;
                UnkeyButton.BackColor = Color.Red;
            }
        }

        private void TXsquarebutton_Click(object sender, EventArgs e)
        {
            if (MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATTD", "3");
                Declarations.RadioIsTransmitting = true;
                UnkeyButton.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Writes carriage returns straight to the pipe rather than through the command queue. It
        /// then clears the transmitting flag and restores the unkey button's colour by copying the
        /// colour of TXsquarebutton.
        /// </summary>
        private void UnkeyButton_Click(object sender, EventArgs e)
        {
            if (MyCommPipe.Connected() == true)
            {
                // might have a command pending - send a carriage return several times
                string cr = "\r";
                MyCommPipe.Write(ref cr);
                cr = "\r";
                MyCommPipe.Write(ref cr);
                Declarations.RadioIsTransmitting = false;
                UnkeyButton.BackColor = TXsquarebutton.BackColor;
            }
        }

        /// <summary>
        /// Keeps the test channel spinner's range equal to the main channel spinner's. It then
        /// labels the RX and TX frequency displays from the FreqTree node at that 1-based channel
        /// position.
        /// </summary>
        public void UpdateTestSettings()
        {
            TestChannel.Minimum = ChannelNumber.Minimum;
            TestChannel.Maximum = ChannelNumber.Maximum;
            int i = Convert.ToInt32(TestChannel.Value);
            // A channel beyond the number of tree nodes returns early, so the quick-test button
            // labels are not refreshed either.
            if (i > FreqTree.Nodes.Count)
            {
                return;
            }

            if (FreqTree.Nodes.Count >= i)
            {
                RXfreq.Text = "RX  " + FreqTree.Nodes[i - 1].Nodes[0].Text;
                TXfreq.Text = "TX  " + FreqTree.Nodes[i - 1].Nodes[1].Text;
            }
            else
            {
                RXfreq.Text = "RX  undefined";
                TXfreq.Text = "TX  undefined";
            }

            try
            {
                // test buttons - if Freqtree.nodes.count > specific limits
                if (FreqTree.Nodes.Count >= 3)
                {
                    LowButton.Text = FreqTree.Nodes[0].Nodes[0].Text;
                    MidButton.Text = FreqTree.Nodes[1].Nodes[0].Text;
                    UpperButton.Text = FreqTree.Nodes[2].Nodes[0].Text;
                }
                else
                {
                    LowButton.Text = "";
                    MidButton.Text = "";
                    UpperButton.Text = "";
                }

                if (FreqTree.Nodes.Count >= 5)
                {
                    CH4button.Text = FreqTree.Nodes[3].Nodes[0].Text;
                    Ch5button.Text = FreqTree.Nodes[4].Nodes[0].Text;
                }
                else
                {
                    CH4button.Text = "";
                    Ch5button.Text = "";
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void TestChannel_ValueChanged(object sender, EventArgs e)
        {
            // Values below 1 or at or above 99 fall back to channel 1.
            int i = Convert.ToInt32(TestChannel.Value);
            if (i < 1 | i >= 99)
            {
                i = 1;
            }

            LowButton.BackColor = Color.White;
            MidButton.BackColor = Color.White;
            UpperButton.BackColor = Color.White;
            CH4button.BackColor = Color.White;
            Ch5button.BackColor = Color.White;
            // All five quick buttons are reset to white, then the one for channels 1 to 5 is
            // highlighted; channels above 5 highlight none.
            var selection = i - 1;
            switch (selection)
            {
                case 0:
                    {
                        LowButton.BackColor = Color.Azure;
                        break;
                    }

                case 1:
                    {
                        MidButton.BackColor = Color.Azure;
                        break;
                    }

                case 2:
                    {
                        UpperButton.BackColor = Color.Azure;
                        break;
                    }

                case 3:
                    {
                        CH4button.BackColor = Color.Azure;
                        break;
                    }

                case 4:
                    {
                        Ch5button.BackColor = Color.Azure;
                        break;
                    }
            }

            try
            {
                TerminalWindow.Text = "";
                Declarations.MyTerminal.Clear();
                UpdateTestSettings();
                if (TXfreq.Text.Length > 4)
                {
                    // TXfreq reads "TX  " followed by the frequency, so Substring(3) leaves the
                    // frequency with one leading space. The Length > 4 test ensures something
                    // follows the prefix.
                    string f = TXfreq.Text.Substring(3);
                    if (MyCommPipe.Connected())
                    {
                        // Both commands are queued with the channel number only while connected.
                        // The band check below still runs when the radio is not connected.
                        Subs.PutInCommandQueue("ATHP", i.ToString());
                        Subs.PutInCommandQueue("ATFX", i.ToString());
                    }

                    if (f.Length >= 3 & Versioned.IsNumeric(f))
                    {
                        var fq = Convert.ToSingle(f);
                        // The frequency label turns red when the TX value lies outside the model's
                        // band limits. Example: with limits 400 and 470, a TX of 480 is red and
                        // 450 is black.
                        if (fq < Declarations.CurrentRadio.LowerBandFreq.IntValue | fq > Declarations.CurrentRadio.UpperBandFreq.IntValue)
                            FreqRangeText.ForeColor = Color.Red;
                        else
                            FreqRangeText.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Queues a batch of bare factory commands, only in command mode. The batch includes the
        /// command names the factory spinners below send with a value.
        /// </summary>
        private void Button6_Click_1(object sender, EventArgs e)
        {
            TerminalWindow.Text = "";
            Declarations.MyTerminal.Clear();
            UpdateTestSettings();
            if (Declarations.ConnectedInCommandMode)
            {
                Subs.PutInCommandQueue("ATRT");
                Subs.PutInCommandQueue("ATR9");

                Subs.PutInCommandQueue("ATRL");
                Subs.PutInCommandQueue("ATRH");
                Subs.PutInCommandQueue("AT$P");

                Subs.PutInCommandQueue("ATR8");
                Subs.PutInCommandQueue("ATR0");
                Subs.PutInCommandQueue("ATRA");
                Subs.PutInCommandQueue("ATRQ");
            }
        }

        /// <summary>
        /// Minimum and Maximum are set before each Value because NumericUpDown rejects a value
        /// outside its current range. Setting them first lets Balance start at 100 and
        /// CarrierDetectThreshold at -100, within the -127 to 0 range.
        /// </summary>
        private void SetupFactoryObjects()
        {
            modulation.Minimum = new decimal(-127);
            modulation.Maximum = new decimal(127);
            modulation.Value = decimal.Zero;
            Balance.Minimum = new decimal(-127);
            Balance.Maximum = new decimal(127);
            Balance.Value = new decimal(100);
            LowBalance.Minimum = new decimal(-127);
            // LowBalance and HighBalance get ranges here but no starting value.
            LowBalance.Maximum = new decimal(127);
            HighBalance.Minimum = new decimal(-127);
            HighBalance.Maximum = new decimal(127);
            FreqOffset.Minimum = new decimal(-127);
            FreqOffset.Maximum = new decimal(127);
            FreqOffset.Value = decimal.Zero;
            PowerCalibration.Minimum = new decimal(-127);
            PowerCalibration.Maximum = new decimal(127);
            PowerCalibration.Value = decimal.Zero;
            CarrierDetectThreshold.Minimum = new decimal(-127);
            CarrierDetectThreshold.Maximum = decimal.Zero;
            CarrierDetectThreshold.Value = new decimal(-100);
        }

        /// <summary>
        /// The factory spinners share one guard. A change is sent only if the control is enabled
        /// and has focus, the pipe is connected, the link is in command mode and ComState is
        /// READY4COMMAND. The focus test means values set from code while the control is unfocused
        /// are not sent back to the radio.
        /// </summary>
        private void Balance_ValueChanged(object sender, EventArgs e)
        {
            TerminalWindow.Text = "";
            if (Balance.Enabled & Balance.Focused & MyCommPipe.Connected() & Declarations.ConnectedInCommandMode & Declarations.ComState == Declarations.csSTATE.READY4COMMAND)
            {
                Subs.PutInCommandQueue("ATR9", Balance.Value.ToString());
                // Each sent adjustment marks the radio's settings as unsaved until the save
                // command is queued.
                Declarations.ChangesSaved = false;
            }
        }

        private void HighBalance_ValueChanged(object sender, EventArgs e)
        {
            TerminalWindow.Text = "";
            if (HighBalance.Enabled & HighBalance.Focused & MyCommPipe.Connected() & Declarations.ConnectedInCommandMode & Declarations.ComState == Declarations.csSTATE.READY4COMMAND)
            {
                Subs.PutInCommandQueue("ATRH", HighBalance.Value.ToString());
                Declarations.ChangesSaved = false;
            }
        }

        private void LowBalance_ValueChanged(object sender, EventArgs e)
        {
            TerminalWindow.Text = "";
            if (LowBalance.Enabled & LowBalance.Focused & MyCommPipe.Connected() & Declarations.ConnectedInCommandMode & Declarations.ComState == Declarations.csSTATE.READY4COMMAND)
            {
                Subs.PutInCommandQueue("ATRl", LowBalance.Value.ToString());
                Declarations.ChangesSaved = false;
            }
        }

        private void FreqOffset_ValueChanged(object sender, EventArgs e)
        {
            TerminalWindow.Text = "";
            if (FreqOffset.Enabled & FreqOffset.Focused & MyCommPipe.Connected() & Declarations.ConnectedInCommandMode & Declarations.ComState == Declarations.csSTATE.READY4COMMAND)
            {
                Subs.PutInCommandQueue("ATR8", FreqOffset.Value.ToString());
                Declarations.ChangesSaved = false;
            }
        }

        private void modulation_ValueChanged(object sender, EventArgs e)
        {
            TerminalWindow.Text = "";
            if (modulation.Enabled & modulation.Focused & MyCommPipe.Connected() & Declarations.ConnectedInCommandMode & Declarations.ComState == Declarations.csSTATE.READY4COMMAND)
            {
                Subs.PutInCommandQueue("ATR0", modulation.Value.ToString());
                Declarations.ChangesSaved = false;
            }
        }

        /// <summary>
        /// Queues the save command when connected and immediately marks changes as saved, without
        /// waiting for the radio's reply.
        /// </summary>
        private void Button7_Click(object sender, EventArgs e)
        {
            if (MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATSV");
                Declarations.ChangesSaved = true;
            }
        }

        private void CarrierDetectThreshold_ValueChanged(object sender, EventArgs e)
        {
            TerminalWindow.Text = "";
            if (CarrierDetectThreshold.Enabled & CarrierDetectThreshold.Focused & MyCommPipe.Connected() & Declarations.ConnectedInCommandMode & Declarations.ComState == Declarations.csSTATE.READY4COMMAND)
            {
                Subs.PutInCommandQueue("ATRA", CarrierDetectThreshold.Value.ToString());
                Declarations.ChangesSaved = false;
            }
        }

        /// <summary>
        /// Disabling the spinners also blocks their value-change handlers from sending, since each
        /// handler requires Enabled.
        /// </summary>
        public void NoFactorySettings()
        {
            Balance.Enabled = false;
            LowBalance.Enabled = false;
            HighBalance.Enabled = false;
            modulation.Enabled = false;
            FreqOffset.Enabled = false;
            PowerCalibration.Enabled = false;
            CarrierDetectThreshold.Enabled = false;
        }

        /// <summary>
        /// Queues "ATPO" with argument "10", only while connected.
        /// </summary>
        private void Button8_Click(object sender, EventArgs e)
        {
            if (MyCommPipe.Connected())
            {
                Subs.PutInCommandQueue("ATPO", "10");
            }
        }
    }
}
