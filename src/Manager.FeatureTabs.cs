/*
 * Copies a TornetoModel's settings into the Manager form's controls, builds the radio list, and
 * starts a firmware update from the menu. BuildFeatureTabs copies each control into a local and
 * passes it by ref, with its model field, to a Subs helper. It then writes the control back and
 * uses the helper's bool to show or hide the nearby caption. Most null model sections disable or
 * hide their groups and tabs. It reads Declarations.CurrentRadio for firmware and band display and
 * writes Declarations.TotalRepeaterEntries and CommandModeTimeout, and later steps such as the
 * view-mode block override visibility set earlier.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public partial class Manager : Form
    {
        /// <summary>
        /// Pushes every feature of Rad into the form's controls section by section, then redraws
        /// the tabs and returns the user to the tab they were on.
        /// </summary>
        public void BuildFeatureTabs(TornetoModel Rad)
        {
            // Saved because the redraw block at the end changes SelectedIndex several times; the
            // last steps put this value back.
            int idx = Interaction.SelectedIndex;
            // The version box turns green only when the trimmed firmware version is non-blank and
            // Subs.VersionIsAtLeast accepts it against MinBootRev; otherwise it is reset to white,
            // so an earlier green is cleared when the check fails.
            if (Subs.VersionIsAtLeast(ref Declarations.CurrentRadio.FirmwareVersion.Value, ref Declarations.CurrentRadio.MinBootRev) & Declarations.CurrentRadio.FirmwareVersion.Value.Trim().Count() > 0)
            {
                VersionBox.BackColor = Color.LightGreen;
            }
            else
            {
                VersionBox.BackColor = Color.White;
            }

            // Each hex box follows the same copy, initialize, write-back pattern, and its caption
            // then copies the box's Visible, so the label matches whatever visibility the helper
            // gave the box.
            MaskedTextBox tmp = MyIDBox;
            Subs.InitializeHexTextBox(ref tmp, ref Rad.MyID);
            MyIDBox = tmp;
            MYIDlabel.Visible = MyIDBox.Visible;
            tmp = TOIDbox;
            Subs.InitializeHexTextBox(ref tmp, ref Rad.TOID);
            TOIDbox = tmp;
            TOIDlabel.Visible = TOIDbox.Visible;
            tmp = AddrMask;
            Subs.InitializeHexTextBox(ref tmp, ref Rad.IDMask);
            AddrMask = tmp;
            AddrMaskLabel.Visible = AddrMask.Visible;
            tmp = TB_ListenAddr;
            Subs.InitializeHexTextBox(ref tmp, ref Rad.ListenID);
            TB_ListenAddr = tmp;
            ListenIDlabel.Visible = TB_ListenAddr.Visible;

            // The braces only scope the temporaries; each block looks up a Feature by its command
            // name through GetFeature and feeds it to the checkbox helper with argOn false.
            CheckBox tmpCB = BCLcheck;
            {
                TornetoModel withBlock = Rad;
                var argName = "ATBC";
                Feature argFeat = withBlock.GetFeature(ref argName);
                bool argOn = false;
                Subs.InitializeCheckboxFeature(ref tmpCB, ref argFeat, ref argOn);
            }

            BCLcheck = tmpCB;
            tmpCB = HW_Flow_Control;
            {
                TornetoModel withBlock1 = Rad;
                var argName1 = "ATCH";
                Feature argFeat1 = withBlock1.GetFeature(ref argName1);
                bool argOn1 = false;
                Subs.InitializeCheckboxFeature(ref tmpCB, ref argFeat1, ref argOn1);
            }

            HW_Flow_Control = tmpCB;
            // tmpLabel and tmpCB start as the same CheckBox, so the bool returned for the "ATRV"
            // feature sets the visibility of that checkbox itself; tmpLabel keeps the control as
            // it was before the call.
            CheckBox tmpLabel = RemoteAccessLabel;
            tmpCB = RemoteAccessLabel;
            {
                TornetoModel withBlock2 = Rad;
                var argName2 = "ATRV";
                Feature argFeat2 = withBlock2.GetFeature(ref argName2);
                bool argVis2on = true;

                if (Subs.InitializeCheckboxFeature(ref tmpCB, ref argFeat2, ref argVis2on))
                    tmpLabel.Visible = true;
                else
                    tmpLabel.Visible = false;
            }

            RemoteAccessLabel = tmpCB;
            tmpCB = DataMuteCheck;
            {
                TornetoModel withBlock3 = Rad;
                var argName3 = "DATAMUTE";
                Feature argFeat3 = withBlock3.GetFeature(ref argName3);
                bool argOn3 = false;
                Subs.InitializeCheckboxFeature(ref tmpCB, ref argFeat3, ref argOn3);
            }

            DataMuteCheck = tmpCB;
            // Same pattern for numeric up/downs: the helper's result decides whether CarrDetLabel
            // is shown.
            Label tmpLabel26 = CarrDetLabel;
            NumericUpDown tmpUpd = CarrDetectLevel;

            if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.CDthreshold))
                tmpLabel26.Visible = true;
            else
                tmpLabel26.Visible = false;

            CarrDetectLevel = tmpUpd;
            Label tmpLabel1 = MaxPacketLabel;
            tmpUpd = MaxPacket;

            if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.MaxPacketSize))
                tmpLabel1.Visible = true;
            else
                tmpLabel1.Visible = false;

            MaxPacket = tmpUpd;
            // BCLcheck is initialized a second time, now from Rad.BusyChanLock, after the "ATBC"
            // lookup above; being the later call, its settings are the ones left on the checkbox.
            tmpCB = BCLcheck;
            bool argOn4 = false;
            Subs.InitializeCheckboxFeature(ref tmpCB, ref Rad.BusyChanLock, ref argOn4);
            BCLcheck = tmpCB;
            // RemoteAccessLabel is likewise set again, from Rad.RemoteAccess and with argOn true.
            tmpCB = RemoteAccessLabel;
            bool argOn5 = true;
            Subs.InitializeCheckboxFeature(ref tmpCB, ref Rad.RemoteAccess, ref argOn5);
            RemoteAccessLabel = tmpCB;

            // A null ComPorts list skips this block and leaves the serial group as it was, while
            // an empty list disables it; the serial group is re-enabled near the end for null or
            // non-empty lists, so only an empty list ends disabled.
            if (Rad.ComPorts != null)
            {
                if (Rad.ComPorts.Count > 0)
                {
                    GB_SerialPortGroup.Enabled = true;
                    GB_SerialPortGroup.Tag = true;
                    {
                        // Only the first port is shown; further entries in ComPorts are not read
                        // here.
                        SerialComPort withBlock3 = Rad.ComPorts[0];
                        Label argLabel = SerialBaudLabel;
                        ComboBox tmpBox = Serial1BaudList;

                        // A false result from InitializeDropCombo hides SerialBaudLabel; parity
                        // below works the same way.
                        if (Subs.InitializeDropCombo(ref tmpBox, ref withBlock3.BaudRate))
                            argLabel.Visible = true;
                        else
                            argLabel.Visible = false;

                        Serial1BaudList = tmpBox;
                        Label argLabel1 = ParityLabel;
                        tmpBox = ComParity;

                        if (Subs.InitializeDropCombo(ref tmpBox, ref withBlock3.Parity))
                            argLabel1.Visible = true;
                        else
                            argLabel1.Visible = false;

                        ComParity = tmpBox;
                        // Hardware flow control is set again here from the port's
                        // HardwareFlowControl after the "ATCH" lookup earlier; this later call is
                        // the one whose settings remain.
                        tmpCB = HW_Flow_Control;
                        bool argOn6 = false;
                        Subs.InitializeCheckboxFeature(ref tmpCB, ref withBlock3.HardwareFlowControl, ref argOn6);
                        HW_Flow_Control = tmpCB;
                        tmpCB = CharEcho;
                        bool argOn7 = false;
                        Subs.InitializeCheckboxFeature(ref tmpCB, ref withBlock3.Echo, ref argOn7);
                        CharEcho = tmpCB;
                        Label argLabel2 = SerTimeoutLabel;
                        tmpUpd = SerTimeout;

                        if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref withBlock3.Timeout))
                            argLabel2.Visible = true;
                        else
                            argLabel2.Visible = false;

                        SerTimeout = tmpUpd;
                        // The units caption has no helper of its own and simply follows the
                        // timeout label's visibility.
                        SerTimeoutUnits.Visible = SerTimeoutLabel.Visible;
                        Label argLabel3 = DataBitsLabel;
                        tmpUpd = NumDataBits;

                        if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref withBlock3.NumDataBits))
                            argLabel3.Visible = true;
                        else
                            argLabel3.Visible = false;

                        NumDataBits = tmpUpd;
                        Label argLabel4 = StopBitsLabel;
                        tmpUpd = StopBitsUD;

                        if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref withBlock3.StopBits))
                            argLabel4.Visible = true;
                        else
                            argLabel4.Visible = false;

                        StopBitsUD = tmpUpd;
                        Label argLabel5 = CDoperationLabel;
                        ComboBox argbox2 = CDoperationCombo;

                        // These three read Rad.ComPorts[0] directly rather than withBlock3, which
                        // is the same element.
                        if (Subs.InitializeDropCombo(ref argbox2, ref Rad.ComPorts[0].CDOperation))
                            argLabel5.Visible = true;
                        else
                            argLabel5.Visible = false;

                        CDoperationCombo = argbox2;
                        Label argLabel6 = Label13;
                        tmpUpd = CTSthresholdUD;

                        if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.ComPorts[0].CTSthreshold))
                            argLabel6.Visible = true;
                        else
                            argLabel6.Visible = false;

                        CTSthresholdUD = tmpUpd;
                        // CTSthrLabel mirrors Label13, the caption whose visibility the CTS
                        // threshold helper just decided.
                        CTSthrLabel.Visible = Label13.Visible;
                        Label argLabel7 = IOModeLabel;
                        ComboBox argbox3 = IOModeCombo;

                        if (Subs.InitializeDropCombo(ref argbox3, ref Rad.ComPorts[0].IOmode))
                            argLabel7.Visible = true;
                        else
                            argLabel7.Visible = false;

                        IOModeCombo = argbox3;
                    }
                }
                else
                {
                    GB_SerialPortGroup.Tag = false;
                    GB_SerialPortGroup.Enabled = false;
                }
            }

            // The return value is ignored because the channel has no caption to toggle;
            // ChannelNumber.Value later picks which FreqTree node to expand.
            tmpUpd = ChannelNumber;
            Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.Channel);
            ChannelNumber = tmpUpd;
            var argFeat8 = Rad.ModelNumber;
            // Selects the entry in ModelNumBox that matches the model number's value.
            Subs.PositionCombo(ModelNumBox, argFeat8.Value);
            Label argLabel8 = OTAlabel;
            ComboBox argbox = OB_OTABaudList;

            if (Subs.InitializeDropCombo(ref argbox, ref Rad.OTAbaud))
                argLabel8.Visible = true;
            else
                argLabel8.Visible = false;

            OB_OTABaudList = argbox;
            // This overrides the if/else just above: OTAlabel ends up following the combo's own
            // visibility.
            OTAlabel.Visible = OB_OTABaudList.Visible;

            // Paging controls are initialized only when the model has a PagingRx section; whether
            // the paging group is shown is decided further down.
            if (Rad.PagingRx != null)
            {
                Label argLabel9 = Label20;
                ComboBox argbox4 = CB_PgRate;

                if (Subs.InitializeDropCombo(ref argbox4, ref Rad.PagingRx.OTAbaud))
                    argLabel9.Visible = true;
                else
                    argLabel9.Visible = false;

                CB_PgRate = argbox4;
                Label argLabel10 = Label18;
                ComboBox argbox5 = CB_PgDataFormat;

                if (Subs.InitializeDropCombo(ref argbox5, ref Rad.PagingRx.DataFormat))
                    argLabel10.Visible = true;
                else
                    argLabel10.Visible = false;

                CB_PgDataFormat = argbox5;
                MaskedTextBox argbox1 = MTB_PgCC1;
                Subs.InitializeMaskedTextBox(ref argbox1, ref Rad.PagingRx.CapCode1);
                MTB_PgCC1 = argbox1;
                MaskedTextBox argbox6 = MTB_PgCC2;
                Subs.InitializeMaskedTextBox(ref argbox6, ref Rad.PagingRx.CapCode2);
                MTB_PgCC2 = argbox6;
                CheckBox argRB = RB_PgPMoff;
                bool argOn8 = false;
                // SetCheckboxBinFeature is used here instead of InitializeCheckboxFeature, for the
                // promiscuous paging setting, with argOn false.
                Subs.SetCheckboxBinFeature(ref argRB, ref Rad.PagingRx.Promiscuous, ref argOn8);
                RB_PgPMoff = argRB;
            }

            Label argLabel11 = EncryptionLabel;
            ComboBox argbox7 = EncryptionDD;

            // Encryption, LED, sleep mode and both protocol combos each hide their caption when
            // InitializeDropCombo returns false.
            if (Subs.InitializeDropCombo(ref argbox7, ref Rad.Crypto))
                argLabel11.Visible = true;
            else
                argLabel11.Visible = false;

            EncryptionDD = argbox7;
            Label argLabel12 = LEDlabel;
            ComboBox argbox8 = LEDcombo;

            if (Subs.InitializeDropCombo(ref argbox8, ref Rad.LEDmodes))
                argLabel12.Visible = true;
            else
                argLabel12.Visible = false;

            LEDcombo = argbox8;
            Label argLabel13 = SleepModeLabel;
            ComboBox argbox9 = CB_SleepModeListBox;

            if (Subs.InitializeDropCombo(ref argbox9, ref Rad.SleepModes))
                argLabel13.Visible = true;
            else
                argLabel13.Visible = false;

            CB_SleepModeListBox = argbox9;
            Label argLabel14 = LBL_PriProtocol;
            ComboBox argbox10 = CB_PrimaryProtocol;

            if (Subs.InitializeDropCombo(ref argbox10, ref Rad.Protocol_Primary))
                argLabel14.Visible = true;
            else
                argLabel14.Visible = false;

            CB_PrimaryProtocol = argbox10;
            Label argLabel15 = LBL_AltProtocol;
            ComboBox argbox11 = CB_AlternateProtocol;

            if (Subs.InitializeDropCombo(ref argbox11, ref Rad.Protocol_Alternate))
                argLabel15.Visible = true;
            else
                argLabel15.Visible = false;

            CB_AlternateProtocol = argbox11;
            Label tmpLabel22 = POlabel;
            tmpUpd = PowerOutputSetting;

            if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.RFpowerSetting))
                tmpLabel22.Visible = true;
            else
                tmpLabel22.Visible = false;

            PowerOutputSetting = tmpUpd;
            Label tmpLabel24 = GroupLabel;
            tmpUpd = GroupNum;

            if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.GroupNumber))
                tmpLabel24.Visible = true;
            else
                tmpLabel24.Visible = false;

            GroupNum = tmpUpd;
            // Shared count of repeater table rows; 0 when either the repeater section or its table
            // is absent.
            if (Rad.Repeater != null && Rad.Repeater.TableEntries != null)
            {
                Declarations.TotalRepeaterEntries = Rad.Repeater.TableEntries.Count;
            }
            else
            {
                Declarations.TotalRepeaterEntries = 0;
            }

            tmpCB = RepeatEnable;
            bool argOn9 = false;
            // RepeatEnable is set again from Rad.Repeater.Enabled below when a repeater table
            // exists, replacing the checked state given here.
            Subs.SetCheckboxBinFeature(ref tmpCB, ref Rad.RepeterEnabled, ref argOn9);
            RepeatEnable = tmpCB;
            tmpCB = SingleHopCB;
            bool argOn10 = false;
            Subs.SetCheckboxBinFeature(ref tmpCB, ref Rad.SingleHop, ref argOn10);
            SingleHopCB = tmpCB;
            Label argLabel18 = RptDelayLabel;
            tmpUpd = RepeaterDelayUD;

            if (Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.RepeaterDelay))
                argLabel18.Visible = true;
            else
                argLabel18.Visible = false;

            RepeaterDelayUD = tmpUpd;
            // The warning appears only when the repeater is enabled and the view is BASIC, where
            // the view-mode step at the end hides the repeater grid.
            if (Rad.RepeterEnabled.Value & MyAppSettings.ViewMode == viewMODES.BASIC)
            {
                RepeaterWarningBox.Visible = true;
            }
            else
            {
                RepeaterWarningBox.Visible = false;
            }

            // The frequency and OTA groups are enabled for every model; they are set the same way
            // again near the end.
            GB_FreqGroup.Enabled = true;
            GB_OTAgroup.Enabled = true;

            // Tag is set to the same value as Enabled on these group boxes.
            if (Rad.Crypto != null)
            {
                GB_EncryptionGroup.Enabled = true;
                GB_EncryptionGroup.Tag = true;
            }
            else
            {
                GB_EncryptionGroup.Enabled = false;
                GB_EncryptionGroup.Tag = false;
            }

            // Three cases: no PagingRx hides the group, a PagingRx with a non-zero-length
            // PagingProtocol shows it, and a zero-length PagingProtocol hides it.
            if (Rad.PagingRx == null)
            {
                GB_Paging.Visible = false;
                GB_Paging.Enabled = false;
            }
            else if (Rad.PagingRx.PagingProtocol.Length > 0)
            {
                GB_Paging.Visible = true;
                GB_Paging.Enabled = true;
            }
            else
            {
                GB_Paging.Visible = false;
                GB_Paging.Enabled = false;
            }

            // The personal-locator tab, its group and the OFF button all follow whether
            // PersonalLocFeatures exists; ManDownTimer is initialized only when it does.
            if (Rad.PersonalLocFeatures != null)
            {
                Interaction.TabPages["PLtab"].Show();
                GB_PLGroupBox.Enabled = true;
                GB_PLGroupBox.Tag = true;
                tmpUpd = ManDownTimer;
                Subs.InitializeUpDnIntFeature(ref tmpUpd, ref Rad.PersonalLocFeatures.ManDownTime);
                ManDownTimer = tmpUpd;
                Interaction.TabPages["PLtab"].Show();
                OFFbutton.Visible = true;
            }
            else
            {
                Interaction.TabPages["PLtab"].Hide();
                Interaction.TabPages["PLtab"].Hide();
                GB_PLGroupBox.Enabled = false;
                GB_PLGroupBox.Tag = false;
                OFFbutton.Visible = false;
            }

            // A repeater whose TableEntries is null changes nothing here, so the grid and checkbox
            // keep their previous state; with a table, the rows are rebuilt from scratch so
            // entries from a previous model don't remain.
            if (Rad.Repeater != null)
            {
                if (Rad.Repeater.TableEntries != null)
                {
                    RepeatEnable.Checked = Rad.Repeater.Enabled;
                    RepeatEnable.Visible = true;
                    RepeatEnable.Enabled = true;
                    RepeaterGrid.Enabled = true;
                    // Shown only with at least one entry, though the view-mode step near the end
                    // resets the grid's visibility by view mode.
                    RepeaterGrid.Visible = Rad.Repeater.TableEntries.Count > 0;
                    RepeaterGrid.Rows.Clear();
                    try
                    {
                        if (Rad.Repeater.TableEntries.Count > 0)
                        {
                            int index = 0;
                            int endIndex = Rad.Repeater.TableEntries.Count - 1;
                            for (index = 0; index <= endIndex; index++)
                            {
                                // Each row is From then To, each text built by
                                // Subs.MakeRepeaterEntry from an ID and its mask; a table of two
                                // entries gives two rows.
                                string ToAddress = Subs.MakeRepeaterEntry(Rad.Repeater.TableEntries[index].ToID, Rad.Repeater.TableEntries[index].ToMask);
                                string FromAddress = Subs.MakeRepeaterEntry(Rad.Repeater.TableEntries[index].FromID, Rad.Repeater.TableEntries[index].FromMask);
                                string[] row = { FromAddress, ToAddress };
                                RepeaterGrid.Rows.Add(row);
                            }
                            // The selection is cleared after filling so no cell starts out
                            // highlighted.
                            RepeaterGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                            RepeaterGrid.ClearSelection();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while building rows is recorded in and then cleared from
                        // the Visual Basic project error state, so it is swallowed: rows added
                        // before the failure stay and the method carries on.
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
            }
            else
            {
                // Without a repeater section the grid and its enable checkbox are both hidden and
                // disabled.
                RepeaterGrid.Visible = false;
                RepeaterGrid.Enabled = false;
                RepeatEnable.Visible = false;
                RepeatEnable.Enabled = false;
            }

            // Runs before the channel node expansion near the end, which indexes FreqTree.Nodes.
            BuildFreqTree(ref Rad);

            // First pass: the position, mode and function groups are disabled both when
            // GPSfeatures is missing and when it has no GPSmodes.
            if (Rad.GPSfeatures != null)
            {
                if (Rad.GPSfeatures.GPSmodes != null)
                {
                    GB_PositionGroup.Enabled = true;
                    GB_GPSfunctionGroup.Enabled = GB_PositionGroup.Enabled;
                    GB_GPSmodeGroup.Enabled = GB_PositionGroup.Enabled;
                    GB_GPSfunctionGroup.Enabled = GB_PositionGroup.Enabled;
                    GB_GPSfunctionGroup.Tag = true;
                    GB_PositionGroup.Tag = true;
                    GB_GPSmodeGroup.Visible = true;
                    GB_GPSfunctionGroup.Visible = true;
                    GB_GPSmodeGroup.Tag = true;
                    DigInBox.Visible = true;
                }
                else
                {
                    GB_PositionGroup.Enabled = false;
                    GB_GPSfunctionGroup.Enabled = false;
                    GB_GPSmodeGroup.Enabled = false;
                    GB_GPSfunctionGroup.Enabled = false;
                    GB_GPSfunctionGroup.Tag = false;
                    GB_PositionGroup.Tag = false;
                    GB_GPSmodeGroup.Tag = false;
                    DigInBox.Visible = false;
                }
            }
            else
            {
                GB_PositionGroup.Enabled = false;
                GB_GPSfunctionGroup.Enabled = false;
                GB_GPSmodeGroup.Enabled = false;
                GB_GPSfunctionGroup.Enabled = false;
                DigInBox.Visible = false;
            }

            // Second pass: whenever GPSfeatures exists, the groups and DigInBox are enabled again
            // regardless of GPSmodes, overriding the first pass for that case, and the GX tab is
            // shown or hidden to match.
            if (Rad.GPSfeatures != null)
            {

                {
                    GB_PositionGroup.Enabled = true;
                    GB_GPSmodeGroup.Enabled = true;
                    GB_GPSfunctionGroup.Enabled = true;
                    DigInBox.Visible = true;
                    Interaction.TabPages["GXtab"].Show();
                    ComboBox tmpBox = GPSmode;
                    Subs.InitializeDropCombo(ref tmpBox, ref Rad.GPSfeatures.GPSmodes);
                    GPSmode = tmpBox;
                    TextBox tmpText = WPLPrefix;
                    Subs.InitializeTextBox(ref tmpText, ref Rad.GPSfeatures.WPTprefix);
                    WPLPrefix = tmpText;
                    tmpUpd = NMEArateUD;
                    // GPS values use InitializeUpDown, whose result is not used for captions here;
                    // the captions below follow each control's Visible instead.
                    Subs.InitializeUpDown(ref tmpUpd, ref Rad.GPSfeatures.NMEArate);
                    NMEArateUD = tmpUpd;
                    tmpUpd = TXrateUD;
                    Subs.InitializeUpDown(ref tmpUpd, ref Rad.GPSfeatures.TXrate);
                    TXrateUD = tmpUpd;
                    tmpUpd = IdleRate;
                    Subs.InitializeUpDown(ref tmpUpd, ref Rad.GPSfeatures.IDLErate);
                    IdleRate = tmpUpd;
                    tmpUpd = ProxTrigger;
                    Subs.InitializeUpDown(ref tmpUpd, ref Rad.GPSfeatures.ProxTrigger);
                    ProxTrigger = tmpUpd;
                    // Label26, Label24 and Label25 follow the visibility of the up/down each one
                    // sits beside.
                    Label26.Visible = ProxTrigger.Visible;
                    tmpUpd = TrigDXbox;
                    Subs.InitializeUpDown(ref tmpUpd, ref Rad.GPSfeatures.TrigDx);
                    TrigDXbox = tmpUpd;
                    Label24.Visible = TrigDXbox.Visible;
                    tmpUpd = TrigSpeedUD;
                    Subs.InitializeUpDown(ref tmpUpd, ref Rad.GPSfeatures.TrigSpeed);
                    TrigSpeedUD = tmpUpd;
                    Label25.Visible = TrigSpeedUD.Visible;
                    // In0List is emptied and refilled with the same four fixed choices on every
                    // call, so repeated builds don't duplicate them.
                    In0List.Items.Clear();
                    In0List.Items.Add("Unused");
                    In0List.Items.Add("Active +");
                    In0List.Items.Add("Active -");
                    In0List.Items.Add("Exception");

                    // TrigCLBs is rebuilt in order: In0List first, then Trig1CLB with at least two
                    // trigger bits, then Trig2CLB with three or more; for example, a count of 2
                    // gives a list of two and hides Trig2CLB. A count of 0 leaves TrigCLBs and the
                    // extra lists untouched.
                    if (Rad.GPSfeatures.TrigBits.Count > 0)
                    {
                        TrigCLBs = new List<CheckedListBox>();
                        TrigCLBs.Clear();
                        CheckedListBox clb = new CheckedListBox();
                        clb = In0List;
                        // Removing the handler before adding it keeps a single subscription per
                        // list, so repeated builds don't make TrigCheckBox_ItemChecked run several
                        // times per check.
                        clb.ItemCheck -= TrigCheckBox_ItemChecked;
                        clb.ItemCheck += TrigCheckBox_ItemChecked;
                        TrigCLBs.Add(clb);

                        if (Rad.GPSfeatures.TrigBits.Count >= 2)
                        {
                            clb = new CheckedListBox();
                            clb = Trig1CLB;
                            clb.Visible = true;
                            clb.ItemCheck -= TrigCheckBox_ItemChecked;
                            clb.ItemCheck += TrigCheckBox_ItemChecked;
                            TrigCLBs.Add(clb);
                            In1text.Visible = true;
                        }
                        else
                        {
                            Trig1CLB.Visible = false;
                            In1text.Visible = false;
                        }

                        if (Rad.GPSfeatures.TrigBits.Count >= 3)
                        {
                            clb = new CheckedListBox();
                            clb = Trig2CLB;
                            clb.Visible = true;
                            clb.ItemCheck -= TrigCheckBox_ItemChecked;
                            clb.ItemCheck += TrigCheckBox_ItemChecked;
                            TrigCLBs.Add(clb);
                        }
                        else
                        {
                            Trig2CLB.Visible = false;
                            In2Text.Visible = false;
                        }

                        // Called only once TrigCLBs holds every list for this model's trigger
                        // bits.
                        ShowTrigBitInfo(ref Rad);
                    }

                    CheckedListBox tmpClb = NMEAListBox;
                    // The NMEA checked list is filled from NMEAmask through the checked-list
                    // helper.
                    Subs.InitializeCheckedListFeatures(ref tmpClb, ref Rad.GPSfeatures.NMEAmask);
                    NMEAListBox = tmpClb;
                }
            }
            else
            {

                GB_PositionGroup.Enabled = false;
                GB_GPSmodeGroup.Enabled = false;
                GB_GPSfunctionGroup.Enabled = false;
                DigInBox.Visible = false;
                Interaction.TabPages["GXtab"].Hide();
            }

            // TDMA up/downs use InitializeUpDown, and its bool result drives each caption's
            // visibility.
            if (Rad.TDMAsettings != null)
            {
                GB_TDMAsettings.Enabled = true;
                GB_TDMAsettings.Tag = true;
                Label tmpLabel39 = Label17;
                tmpUpd = SlotTimeBox;

                if (Subs.InitializeUpDown(ref tmpUpd, ref Rad.TDMAsettings.SlotTime))
                    tmpLabel39.Visible = true;
                else
                    tmpLabel39.Visible = false;

                SlotTimeBox = tmpUpd;
                Label tmpLabel40 = TDMAtimeLabel;
                tmpUpd = FrameTime;

                if (Subs.InitializeUpDown(ref tmpUpd, ref Rad.TDMAsettings.EpochTime))
                    tmpLabel40.Visible = true;
                else
                    tmpLabel40.Visible = false;

                FrameTime = tmpUpd;
                Label tmpLabel41 = SlotQtyCaption;
                tmpUpd = SlotQty;

                if (Subs.InitializeUpDown(ref tmpUpd, ref Rad.TDMAsettings.SlotQuantity))
                    tmpLabel41.Visible = true;
                else
                    tmpLabel41.Visible = false;

                SlotQty = tmpUpd;
                Label tmpLabel42 = SlotNumLabel;
                tmpUpd = SlotNumber;

                if (Subs.InitializeUpDown(ref tmpUpd, ref Rad.TDMAsettings.SlotNumber))
                    tmpLabel42.Visible = true;
                else
                    tmpLabel42.Visible = false;

                SlotNumber = tmpUpd;
            }
            else
            {
                GB_TDMAsettings.Enabled = false;
                GB_TDMAsettings.Tag = false;
            }

            GB_FreqGroup.Enabled = true;
            GB_OTAgroup.Enabled = true;
            // A null ComPorts counts as enabled here; only an empty list keeps the group disabled.
            if (Rad.ComPorts == null || Rad.ComPorts.Count > 0)
                GB_SerialPortGroup.Enabled = true;
            // Band text is built only when both band edges are above zero; for example, edges 400
            // and 470 give "Band: 400MHz - 470MHz" and the label "400-470". Otherwise
            // BandFreqLabel is blanked and hidden while FreqRangeText is left unchanged.
            if (Declarations.CurrentRadio.LowerBandFreq.IntValue > 0 && Declarations.CurrentRadio.UpperBandFreq.IntValue > 0)
            {
                FreqRangeText.Text = "Band: " + Declarations.CurrentRadio.LowerBandFreq.Value + "MHz - " + Declarations.CurrentRadio.UpperBandFreq.Value + "MHz";
                FreqRangeText.ForeColor = Color.Black;
                BandFreqLabel.Text = Declarations.CurrentRadio.LowerBandFreq.Value + "-" + Declarations.CurrentRadio.UpperBandFreq.Value;
                BandFreqLabel.Enabled = true;
                BandFreqLabel.Visible = true;
            }
            else
            {
                BandFreqLabel.Enabled = false;
                BandFreqLabel.Text = "";
                BandFreqLabel.Visible = false;
            }
            // Outside EXPERT view the receive choice is taken from the address mask: "0000"
            // selects RXallButton and any other value selects RXmeButton.
            if (MyAppSettings.ViewMode != viewMODES.EXPERT)
            {
                if (Rad.IDMask.Value == "0000")
                {
                    RXallButton.Checked = true;
                }
                else
                {
                    RXmeButton.Checked = true;
                }
            }

            // View mode is applied last so it overrides earlier visibility: the menu item,
            // repeater caption and grid appear only in EXPERT, the RX buttons only in BASIC, and
            // the address mask and its label in every mode but BASIC.
            WMXToolStripMenuItem.Visible = MyAppSettings.ViewMode == viewMODES.EXPERT;
            RepeatCaption.Visible = MyAppSettings.ViewMode == viewMODES.EXPERT;
            RepeaterGrid.Visible = MyAppSettings.ViewMode == viewMODES.EXPERT;
            PingResult.Visible = false;
            RXallButton.Visible = MyAppSettings.ViewMode == viewMODES.BASIC;
            RXmeButton.Visible = MyAppSettings.ViewMode == viewMODES.BASIC;
            AddrMask.Visible = !(MyAppSettings.ViewMode == viewMODES.BASIC);
            AddrMaskLabel.Visible = !(MyAppSettings.ViewMode == viewMODES.BASIC);
            // Channels count from 1 while node indexes count from 0, so channel 3 expands
            // Nodes[2]; the tree is collapsed first so only that node is open, and expansion is
            // skipped when the channel exceeds the node count.
            if (ChannelNumber.Value <= FreqTree.Nodes.Count)
            {
                FreqTree.CollapseAll();
                int nodenum = Convert.ToInt32(ChannelNumber.Value - 1);
                FreqTree.Nodes[nodenum].Expand();
            }

            // The model value in ms becomes whole seconds: 2500 gives Math.Round(2.5) = 2, because
            // Math.Round rounds halves to even by default, while 3500 gives 4. A missing setting
            // falls back to 60.
            if (Rad.CommandModeTimeout != null)
            {
                // convert ms to s
                Declarations.CommandModeTimeout = (int)Math.Round(Rad.CommandModeTimeout.Value / 1000d);
            }
            else
            {
                Declarations.CommandModeTimeout = 60;
            }
            // Tabs 0 to 3 are each selected and redrawn in turn, then tab 0 again, before the
            // selection goes back to the index saved on entry.
            Interaction.SelectedIndex = 0;
            // tabs need to be kicked for some reason or they don't appear to update
            Refresh();
            Update();
            Show();
            Interaction.SelectedIndex = 1;
            Refresh();
            Update();
            Show();
            Interaction.SelectedIndex = 2;
            Refresh();
            Update();
            Show();
            Interaction.SelectedIndex = 3;
            Refresh();
            Update();
            Show();
            Interaction.SelectedIndex = 0;
            Interaction.Refresh();
            Refresh();

            // Restores the tab the user had selected when the method began.
            Interaction.SelectedIndex = idx;
            Refresh();
            Show();
        }

        #region MISC CODE
        /// <summary>
        /// Clears Declarations.MyRadios and adds nine models in a fixed order. A fresh TornetoModel
        /// is created before each configuration call; reusing one instance would make every list
        /// entry the same object.
        /// </summary>
        internal void InitializeRadioList()
        {
            Declarations.MyRadios.Clear();
            TornetoModel Rad = new TornetoModel();
            RadioConfigurations.ModelRVM7(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelRVM7GX(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelRVM8S(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelRVM8T(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelRVM8R(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelSM(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelM8(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelPL(ref Rad);
            Declarations.MyRadios.Add(Rad);
            Rad = new TornetoModel();
            RadioConfigurations.ModelPT(ref Rad);
            Declarations.MyRadios.Add(Rad);
        }
        #endregion

        /// <summary>
        /// Runs the firmware steps in order: set up the forms, choose a file, read the binary. If
        /// any step throws, the exception is recorded and cleared in the Visual Basic project error
        /// state, so the later steps are skipped without a message.
        /// </summary>
        private void UpdateFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MyFirmwareUpdate.InitializeForms();
                MyFirmwareUpdate.GetFileName();
                MyFirmwareUpdate.ReadBinFromFile();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
