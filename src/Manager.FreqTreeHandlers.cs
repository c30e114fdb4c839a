using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public partial class Manager
    {
        private void LEDcombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Setting selectedSetting = new Setting();
                // If the selected value is not a Setting, the cast throws and Update4 is left
                // unticked.
                selectedSetting = (Setting)LEDcombo.SelectedValue;
                if (selectedSetting != null)
                {
                    Declarations.CurrentRadio.LEDmodes.Value = selectedSetting.Value;
                }
                Update4.Checked = true;
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void Label20_Click(object sender, System.EventArgs e)
        {
        }

        private void SleepModeListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Update4.Checked = true;
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void FreqTree_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeView tree = (TreeView)sender;
                if (tree != null)
                {
                    // For a top-level node only the node index changes. The branch index keeps its
                    // previous value, because that node has no parent.
                    int firstclicked = tree.SelectedNode.Index;
                    if (firstclicked >= 0)
                    {
                        Declarations.CurrentChannelNodeClicked = firstclicked;
                        if (tree.SelectedNode.Parent != null)
                            Declarations.CurrentChannelBranchClicked = tree.SelectedNode.Parent.Index;
                    }
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void FreqTree_Leave(object sender, System.EventArgs e)
        {
            // Resetting to -1 makes later context-menu clicks ignore the stale selection once
            // focus leaves the tree.
            Declarations.CurrentChannelNodeClicked = -1;
            Declarations.CurrentChannelBranchClicked = -1;
        }

        private void FreqTree_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                TreeView tree = (TreeView)sender;
                if (tree != null)
                {
                    if (tree.SelectedNode != null)
                    {
                        if (tree.ContextMenuStrip != null)
                        {
                            tree.ContextMenuStrip.Visible = true;
                            tree.ContextMenuStrip.Enabled = true;
                            tree.ContextMenuStrip.Show();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void FreqTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click in a TreeView does not select the node by itself. Selecting here
            // raises AfterSelect, so the context menu acts on the node under the mouse.
            FreqTree.SelectedNode = e.Node;
        }

        private void FreqCMS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (FreqTree.LabelEdit == true)
            {
                if (FreqTree.SelectedNode != null)
                {
                    if (!FreqTree.SelectedNode.IsEditing)
                    {
                        FreqTree.SelectedNode.BeginEdit();
                    }
                }
            }
        }

        private void Bandwidth_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                TreeView memTree = FreqTree;
                ContextMenuStrip cms = (ContextMenuStrip)e.ClickedItem.GetCurrentParent();
                string s = e.ClickedItem.Text;
                // The indices come from the last tree selection. After the tree loses focus they
                // are -1, and a node index of -1 stops any change. The & operator evaluates every
                // test, with no short-circuit.
                if (Declarations.CurrentChannelNodeClicked >= 0 & s.Count() > 0 & Declarations.CurrentChannelBranchClicked < memTree.Nodes.Count)
                {
                    if (Declarations.CurrentChannelNodeClicked < memTree.Nodes[Declarations.CurrentChannelBranchClicked].Nodes.Count)
                    {
                        // Only the upper-cased first letter of the menu text is stored, e.g.
                        // "Narrow" becomes "N". This is the form ReadFreqTree expects in the
                        // bandwidth child.
                        char c = Conversions.ToChar(Strings.Left(s, 1).ToUpper());
                        memTree.Nodes[Declarations.CurrentChannelBranchClicked].Nodes[Declarations.CurrentChannelNodeClicked].Text = Conversions.ToString(c);
                    }
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void FreqTree_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                TreeView freqTree = FreqTree;
                if (freqTree != null)
                {
                    var firstIndex = freqTree.SelectedNode.Index;
                    if (firstIndex >= 0 && freqTree.SelectedNode.Parent != null)
                    {
                        var secondIndex = freqTree.SelectedNode.Parent.Index;
                    }

                    if (firstIndex == 2)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void MenuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void ToolStripMenuItem9_Click(object sender, System.EventArgs e)
        {
            MyAppSettings.ViewMode = viewMODES.EXPERT;
            MyAppSettings.ViewMode = MyAppSettings.ViewMode;
            ChangeProgramMode();
        }

        private void ToolStripMenuItem8_Click(object sender, System.EventArgs e)
        {
            MyAppSettings.ViewMode = viewMODES.BASIC;
            ChangeProgramMode();
            // This is set after ChangeProgramMode, so the value stands whatever that call does to
            // the label.
            Label30.Visible = true;
        }

        private void ToolStripMenuItem10_Click(object sender, System.EventArgs e)
        {
            try
            {
                string prints = "";
                ArrayList interfaceList = new ArrayList();
                interfaceList = TelnetClient.FindMyIPv4List();
                // The count goes on the first line, then one interface per line.
                prints = "Interface count:" + interfaceList.Count.ToString() + "\r\n";

                foreach (object tempstring in interfaceList)
                    prints = prints + Conversions.ToString(tempstring) + "\r\n";

                Microsoft.VisualBasic.Interaction.MsgBox(prints);
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void ToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            //  bring up dialog to load config file
            OpenFileDialog1.AddExtension = true;
            OpenFileDialog1.DefaultExt = "rdax";
            OpenFileDialog1.Title = "Load Radio Setup Information";
            OpenFileDialog1.FileName = "";
            OpenFileDialog1.Filter = "Radio Congif (RDAT,RDAX)|*.RDAT;*.RDAX| All Files (*.*)|*.*";
            if (LastDirUsed.Length > 0)
                OpenFileDialog1.InitialDirectory = LastDirUsed;
            else
                OpenFileDialog1.InitialDirectory = Declarations.ManagerDataDir;
            DialogResult openResult = OpenFileDialog1.ShowDialog();
            if (openResult == DialogResult.OK && OpenFileDialog1.CheckFileExists)
            {
                // InStrRev is 1-based and returns 0 when there is no backslash. For "C:\a\b.rdax"
                // i is 5 and the length is 11, so Right takes 6 characters: "b.rdax".
                int i = Strings.InStrRev(OpenFileDialog1.FileName, @"\");
                if (i > 0)
                    ConfigFileText.Text = Strings.Right(OpenFileDialog1.FileName, OpenFileDialog1.FileName.Length - i);
                else
                    ConfigFileText.Text = OpenFileDialog1.FileName;
                LastDirUsed = OpenFileDialog1.InitialDirectory;
                string fileName = OpenFileDialog1.FileName;
                // The file name is passed by reference and copied back into the dialog afterwards,
                // so any change the loader makes to it is kept.
                bool loaded = LoadRadioModelxml(ref fileName);
                OpenFileDialog1.FileName = fileName;
                SubsModels.ShowSettingsGroupBoxs(loaded);
                My.MyProject.Forms.TechTable.InitDefaultGrid();
            }
        }

        private void ToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveSetup(ref Declarations.CurrentRadio);
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        internal void SaveSetup(ref TornetoModel rd)
        {
            try
            {
                // Copies the tree contents into the radio object before the dialog opens, so what
                // is saved matches what is on screen.
                UpdateRadioValues(ref rd);
                SaveFileDialog1.FileName = ModelNumBox.Text + " SN=" + Strings.Trim(SerialBox.Text);
                SaveFileDialog1.AddExtension = true;
                SaveFileDialog1.DefaultExt = "rdax";
                SaveFileDialog1.OverwritePrompt = true;
                SaveFileDialog1.Title = "Save Radio Setup Information";
                SaveFileDialog1.Filter = "Radio config files (*.rdax)| *.rdax";
                // A length of 0 or 1 falls back to the data directory. This covers the empty
                // string left when a saved path has no backslash.
                if (Declarations.LastStoreDirectory.Length > 1)
                    SaveFileDialog1.InitialDirectory = Declarations.LastStoreDirectory;
                else
                    SaveFileDialog1.InitialDirectory = Declarations.ManagerDataDir;
                DialogResult saveResult = SaveFileDialog1.ShowDialog();
                if (saveResult == DialogResult.OK && Strings.Len(SaveFileDialog1.FileName) > 0)
                {
                    // The save timestamp is set only when the user confirms, so cancelling leaves
                    // the previous DateSaved in place.
                    rd.DateSaved = DateAndTime.Now;
                    // Pushes a pending edit in the bound ID box into its data source. Without
                    // this, a value typed but not yet committed would be missing from the saved
                    // file.
                    if (MyIDBox.DataBindings.Count > 0)
                        MyIDBox.DataBindings[0].WriteValue();
                    INIsubs.SaveRadioData(SaveFileDialog1.FileName, ref rd);
                    Declarations.LastStoreDirectory = SaveFileDialog1.FileName;
                    bool flag = false;
                    // Strips characters from the end of the saved path up to the last backslash,
                    // keeping the directory with its trailing separator. "C:\Data\radio.rdax"
                    // becomes "C:\Data\". A path with no backslash shrinks to "" and the loop
                    // stops at length 0.
                    while (Declarations.LastStoreDirectory.Length > 0 & !flag)
                    {
                        if (Operators.CompareString(Strings.Right(Declarations.LastStoreDirectory, 1), @"\", false) != 0)
                        {
                            Declarations.LastStoreDirectory = Strings.Left(Declarations.LastStoreDirectory, Declarations.LastStoreDirectory.Length - 1);
                            // LastDirUsed is updated only when a character is removed, so the open
                            // dialog also starts in the last save directory.
                            LastDirUsed = Declarations.LastStoreDirectory;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Error saving setup: " + ex.Message);
            }
        }

        public void UpdateRadioValues(ref TornetoModel rd)
        {
            try
            {
                if (rd != null)
                {
                    {
                        if (rd.Channels != null)
                        {
                            ReadFreqTree();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
            try
            {
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        public void ReadFreqTree()
        {
            if (Declarations.CurrentRadio == null) return;
            if (Declarations.CurrentRadio.Channel == null) return;
            checked
            {
                int LT = Declarations.CurrentRadio.Channels.Count - 1;
                for (int y = 0; y <= LT; y++)
                {
                    // The try is per channel, so a text that will not parse only skips the rest of
                    // that channel. Values already written for it stay, because the fields are
                    // assigned one at a time.
                    try
                    {
                        string s;
                        // Each top-level node y holds channel y+1: child 0 is the RX text, child 1
                        // the TX text and an optional child 2 the bandwidth letter. The checked
                        // block makes the channel-number arithmetic throw on overflow rather than
                        // wrap.
                        s = Strings.Trim(Conversion.Str(FreqTree.Nodes[y].Nodes[0].Text));
                        Frequency fr = null;
                        int channelNumber = y + 1;
                        Declarations.CurrentRadio.GetFrequency(ref channelNumber, ref fr);
                        if (fr != null)
                        {
                            // This RX value goes into Channels[y] before the TX text is parsed. If
                            // the TX parse then throws, Channels[y] is already updated while fr is
                            // left unchanged.
                            Declarations.CurrentRadio.Channels[y].RXfreq = Convert.ToDouble(s);
                            s = Strings.Trim(FreqTree.Nodes[y].Nodes[1].Text);
                            fr.TXfreq = Convert.ToDouble(s);
                            s = Strings.Trim(Conversion.Str(FreqTree.Nodes[y].Nodes[0].Text));
                            fr.RXfreq = Convert.ToDouble(s);
                            if (FreqTree.Nodes[y].Nodes.Count > 2)
                            {
                                // Only the first non-blank character counts, upper-cased: "wide"
                                // gives W and "n" gives N. Anything else gives UNKNOWN. An empty
                                // or all-blank label makes First() throw, which skips this
                                // channel.
                                s = Conversions.ToString(FreqTree.Nodes[y].Nodes[2].Text.Trim().First());
                                s = s.ToUpper();
                                switch (s)
                                {
                                    case "W":
                                        {
                                            fr.Bandwidth = Frequency.BANDWIDTHTYPES.WIDE;
                                            break;
                                        }
                                    case "N":
                                        {
                                            fr.Bandwidth = Frequency.BANDWIDTHTYPES.NARROW;
                                            break;
                                        }

                                    default:
                                        {
                                            fr.Bandwidth = Frequency.BANDWIDTHTYPES.UNKNOWN;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                fr.Bandwidth = Frequency.BANDWIDTHTYPES.UNKNOWN;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // do nothing
                    }
                }
            }
        }

        public bool ValidateReadFreqTree()
        {
            double highFreq = 0d;
            // Sentinel start values. If no channel parses, low stays at the sentinel and high
            // stays 0, so both range tests fail and the result is true.
            double lowFreq = 9999999999.0d;
            if (Declarations.CurrentRadio == null) return true;
            if (Declarations.CurrentRadio.BANDRange == null) return true;
            if (Declarations.CurrentRadio.LowerBandFreq == null) return true;
            if (Declarations.CurrentRadio.UpperBandFreq == null) return true;
            var lowerRadioFreq = Conversions.ToDouble(Declarations.CurrentRadio.LowerBandFreq.Value);
            var upperRadioFreq = Conversions.ToDouble(Declarations.CurrentRadio.UpperBandFreq.Value);
            checked
            {
                int LT = Declarations.CurrentRadio.Channels.Count - 1;
                for (int y = 0; y <= LT; y++)
                {
                    try
                    {
                        string s;
                        s = Strings.Trim(Conversion.Str(FreqTree.Nodes[y].Nodes[0].Text));
                        Frequency fr = null;
                        int channelNumber = y + 1;
                        Declarations.CurrentRadio.GetFrequency(ref channelNumber, ref fr);
                        if (fr != null)
                        {
                            double testFreq = Convert.ToDouble(s);
                            // Zero and negative entries are ignored for the lower bound, so an
                            // unset channel does not drag the minimum down. They can still never
                            // raise the maximum.
                            if (testFreq < lowFreq & testFreq > 0d)
                                lowFreq = testFreq;
                            if (testFreq > highFreq)
                                highFreq = testFreq;
                            s = Strings.Trim(FreqTree.Nodes[y].Nodes[1].Text);
                            testFreq = Convert.ToDouble(s);
                            if (testFreq < lowFreq & testFreq > 0d)
                                lowFreq = testFreq;
                            if (testFreq > highFreq)
                                highFreq = testFreq;
                        }
                    }
                    catch (Exception ex)
                    {
                        // do nothing
                    }
                }
            }

            // The band limits allow 1% either side. With limits of 400 and 470 the lowest accepted
            // value is 396 and the highest is 474.7. RX and TX are tested alike.
            if (lowFreq < lowerRadioFreq * .99d)
                return false;
            if (highFreq > upperRadioFreq * 1.01d)
                return false;
            return true;
        }

        private void ToolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The form is created once and the same instance is shown on later clicks.
                if (myWMXform == null)
                    myWMXform = new WMXform();
                myWMXform.Show();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Error thrown 344: " + ex.ToString());
                
            }
        }

        private void ToolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool EASYflag = false;
                bool BADflag = false;
                if (MyCommPipe.Connected())
                {
                    if (Declarations.CurrentRadio.BootLoader == BOOTLOADERS.BOOT_NONE)
                    {
                        if (Microsoft.VisualBasic.Interaction.MsgBox("Sorry. This model does not support firmware updating \r\n via RadioManager.  Click Cancel to cancel/stop.", MsgBoxStyle.RetryCancel) == MsgBoxResult.Retry)
                            BADflag = true;
                    }
                    else if (Subs.VersionIsAtLeast(ref Declarations.CurrentRadio.FirmwareVersion.Value, ref Declarations.CurrentRadio.MinBootRev) & Declarations.CurrentRadio.FirmwareVersion.Value.Trim().Count() > 0)
                    {
                        EASYflag = true;
                    }
                    else if (Operators.CompareString(Declarations.CurrentRadio.FirmwareVersion.Value, "", false) != 0)
                    {
                        if (Microsoft.VisualBasic.Interaction.MsgBox("Error.  Cannot update firmware. \r\nDevices must have firmware version " + Declarations.CurrentRadio.MinBootRev + " or later to upload. \r\n Your product has firmare version " + Declarations.CurrentRadio.FirmwareVersion.Value, MsgBoxStyle.RetryCancel) == MsgBoxResult.Retry)
                            BADflag = true;
                    }
                    else if (Microsoft.VisualBasic.Interaction.MsgBox("Error. You must discover radio and read firmware version first.", MsgBoxStyle.RetryCancel) == MsgBoxResult.Retry)
                    {
                        BADflag = true;
                    }

                    // Both paths open the updater. EASYflag means the version check passed.
                    // BADflag means the user chose Retry on a warning and goes on anyway.
                    if (EASYflag | BADflag)
                    {
                        MyFirmwareUpdate.Show();
                        if (MyCommPipe.MyCommMethod == CommunicationPipe.CommunicationMethod.COMport)
                        {
                            MyFirmwareUpdate.OperationalBaud = MyCommPipe.COMbaud;
                            MyFirmwareUpdate.Operationalbits = MyCommPipe.COMbits;
                            MyFirmwareUpdate.Operationalstop = MyCommPipe.COMstop;
                            MyFirmwareUpdate.OperationalParity = MyCommPipe.COMparity;
                        }
                        else
                        {
                            // A baud of 0 stands for a connection that is not a COM port, so the
                            // serial settings are not copied.
                            MyFirmwareUpdate.OperationalBaud = 0;
                        }

                        // The target settings are assigned before InitializeForms, file selection
                        // and reading the binary, in that order.
                        MyFirmwareUpdate.TargetBootMethod = Declarations.CurrentRadio.BootLoader;
                        MyFirmwareUpdate.TargetFirmwareVer = Declarations.CurrentRadio.FirmwareVersion.Value;
                        MyFirmwareUpdate.InitializeForms();
                        MyFirmwareUpdate.GetFileName();
                        MyFirmwareUpdate.ReadBinFromFile();
                    }
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void ToolStripMenuItem6_Click(object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void ToolStripMenuItem14_Click(object sender, System.EventArgs e)
        {
            My.MyProject.Forms.AboutBox1.Show();
        }

        private void COMbits_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Convert.ToInt32 on a decimal rounds to the nearest whole number, with halves
                // going to the even value.
                MyCommPipe.COMbits = Convert.ToInt32(COMbits.Value);
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void OFFbutton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MyCommPipe.Connected())
                {
                    // The OFF command is only queued, so the operation state is set afterwards to
                    // track the pending request. Nothing happens while disconnected.
                    Subs.PutInCommandQueue("OFF", "");
                    Declarations.CurrentOperation = (int)Declarations.OperationSTATES.OP_PUTINOFF;
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void NMEAListBox_HandleCreated(object sender, System.EventArgs e)
        {
        }

        private void NMEAListBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Update5.Checked = true;
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void NMEAListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void StopUD_ValueChanged(object sender, System.EventArgs e)
        {
            // Unlike the other handlers this one has no try, so a conversion error is not caught
            // here.
            MyCommPipe.COMstop = Convert.ToInt32(StopUD.Value);
        }

        private void ParityCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The parity is taken only when an item is selected and its text is not empty.
                if (ParityCombo.SelectedIndex >= 0 && ParityCombo.Text.Count() > 0)
                {
                    MyCommPipe.COMparity = ParityCombo.Text;
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void In0List_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void In0List_Validating(object sender, CancelEventArgs e)
        {
        }

        private void CheckedListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void EncryptionDD_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Update7.Checked = true;
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void KeyPhrase_TextChanged_1(object sender, System.EventArgs e)
        {
            try
            {
                Update7.Checked = true;
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        public void ServerIP_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing changes when no address is selected.
                if (TCPServerIP.SelectedIndex >= 0)
                    MyCommPipe.ServerAddrHint = Conversions.ToString(TCPServerIP.SelectedItem);
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void ToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
        }

        private void ToolStripMenuItem1_DropDownOpened(object sender, System.EventArgs e)
        {
            try
            {
                // The firmware item and the expert tools show only in expert mode. The firmware
                // item is enabled only while connected. The string keys must match the items' Name
                // values.
                if (ToolStripMenuItem1.DropDownItems["ToolStripMenuItem5"] != null)
                {
                    WMXMenuItem.Visible = MyAppSettings.ViewMode == viewMODES.EXPERT;
                    ToolStripMenuItem1.DropDownItems["ToolStripMenuItem5"].Visible = MyAppSettings.ViewMode == viewMODES.EXPERT;
                    ViewMenuItem.DropDownItems["DisplayParserTSMI"].Visible = MyAppSettings.ViewMode == viewMODES.EXPERT;
                    ViewMenuItem.DropDownItems["BERTToolStripMenuItem"].Visible = MyAppSettings.ViewMode == viewMODES.EXPERT;

                    if (MyCommPipe.Connected())
                    {
                        ToolStripMenuItem1.DropDownItems["ToolStripMenuItem5"].Enabled = true;
                    }
                    else
                    {
                        ToolStripMenuItem1.DropDownItems["ToolStripMenuItem5"].Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void CarrDetectLevel_ValueChanged(object sender, System.EventArgs e)
        {
            Update4.Checked = true;
        }

        private void COMBaudBox_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
        }

        private void SingleHopCB_CheckedChanged(object sender, System.EventArgs e)
        {
            Update9.Checked = true;
        }

        private void RepeaterDelayUD_ValueChanged(object sender, System.EventArgs e)
        {
            Update9.Checked = true;
        }

        private void DisplayParserToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Created once and reused on later clicks.
                if (MyDisplayParser == null)
                    MyDisplayParser = new DisplayParser();
                MyDisplayParser.Show();
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void ViewMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void ViewMenuItem_DropDownOpening(object sender, System.EventArgs e)
        {
            try
            {
                // An unknown key returns null and throws here, so the items after it keep their
                // old visibility.
                if (MyAppSettings.ViewMode == viewMODES.EXPERT)
                {
                    ToolStripMenuItem1.DropDownItems["ToolStripMenuItem5"].Visible = true;
                    ViewMenuItem.DropDownItems["DisplayParserTSMI"].Visible = true;
                    ViewMenuItem.DropDownItems["BERTToolStripMenuItem"].Visible = true;
                }
                else
                {
                    ToolStripMenuItem1.DropDownItems["ToolStripMenuItem5"].Visible = false;
                    ViewMenuItem.DropDownItems["DisplayParserTSMI"].Visible = false;
                    ViewMenuItem.DropDownItems["BERTToolStripMenuItem"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void CB_RTSOn_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                MyCommPipe.SetRTS(CB_RTSOn.Checked);
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private void CB_DTROn_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                MyCommPipe.SetDTR(CB_DTROn.Checked);
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        private FileTransmit FileTransferWindow
        {
            get
            {
                return _FileTransferWindow;
            }

            // The instance lock keeps two assignments from interleaving their unsubscribe and
            // subscribe steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A delegate built from the same target and method compares equal, so this new
                // instance can remove the handler added by an earlier set. This leaves at most one
                // window wired to FileTransferWindow_SendString.
                FileTransmit.SendStringDelegate SendStringDelegateForFileTransmitDialog = new FileTransmit.SendStringDelegate(FileTransferWindow_SendString);
                if (_FileTransferWindow != null)
                    _FileTransferWindow.SendString -= SendStringDelegateForFileTransmitDialog;
                _FileTransferWindow = value;
                if (_FileTransferWindow != null)
                    _FileTransferWindow.SendString += SendStringDelegateForFileTransmitDialog;
            }
        }

        private List<string> GetDragFiles(ref DragEventArgs e)
        {
            var paths = new List<string>();
            // Plain text and a file list can both be present, and both go into the list. Text is
            // treated as a single path.
            if (e.Data.GetDataPresent(DataFormats.Text))
                paths.Add(Conversions.ToString(e.Data.GetData(DataFormats.Text)));
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                paths.AddRange((IEnumerable<string>)e.Data.GetData(DataFormats.FileDrop));
            return paths;
        }

        private void TerminalWindow_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered only if at least one dropped text or file path names an existing
            // file. Otherwise the drop is refused.
            e.Effect = DragDropEffects.None;
            foreach (string path in GetDragFiles(ref e))
            {
                if (RadioManager.My.MyProject.Computer.FileSystem.FileExists(path))
                {
                    e.Effect = DragDropEffects.Copy;
                    break;
                }
            }
        }

        private void TerminalWindow_DragLeave(object sender, System.EventArgs e)
        {
        }
    }

}
