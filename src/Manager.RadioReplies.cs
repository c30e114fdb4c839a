/*
 * Turns replies read back from the radio into form and model state, and starts connecting,
 * disconnecting and writing settings. ProcessACommand takes a command name and its parameter
 * string. It parses the parameter once into a number, a flag and a first digit, then picks one
 * branch by name to fill a control or a field of Declarations.CurrentRadio; names it does not list
 * go to the model's own command list. ShowTrigBitInfo copies the trigger-bit functions into the
 * checked list boxes after the TRIGBITS, TRIGEX and TRIGPOL branches change them. ConnectComms and
 * WriteButton_Click never send bytes themselves: they set Declarations.ComState or
 * CurrentOperation, call the Store methods, or queue commands such as EXIT and ATSV for the queue
 * handling to send.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;

namespace RadioManager
{
    public partial class Manager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles one reply: the command name picks the branch and the parameter string carries
        /// the value. It returns false only when Cmd is empty after trimming. Every other command,
        /// known or not, returns true unless an exception escapes a branch, for example when a
        /// NumericUpDown is given a Value outside its range in a branch with no range check.
        /// </summary>
        public bool ProcessACommand(int TheModelNumber, string Cmd, string ParmS)
        {
            // Filled only by the IF bandwidth branch through GetFrequency, which may leave it
            // null.
            Frequency Channel = default(Frequency);
            // Used only by the fallback branch that walks the model's own command list.
            List<object>.Enumerator getCommands = default(List<object>.Enumerator);
            List<object> CitemList = default(List<object>);
            bool Success = true;
            int P;
            // Names are compared case-sensitively below, so the name is upper-cased here; " atvr "
            // becomes "ATVR".
            Cmd = Strings.UCase(Strings.Trim(Cmd));
            // An empty name returns before CommandCount is raised, so a blank name never counts as
            // a command.
            if (Cmd.Count() == 0)
            {
                return false;
            }
            ParmS = Strings.Trim(ParmS);
            // This is the value returned for every non-empty command; no branch changes it.
            bool threadsafe = true;
            int ipv;

            bool B;
            // B is the on/off flag used by the checkbox-style branches. It is true only when Val
            // reads exactly 1: "1" gives true, while "0", "2" and "10" give false.
            if (Conversion.Val(ParmS) == 1.0)
            {
                B = true;
            }
            else
            {
                B = false;
            }

            //enter with ParmS a string containing up to 4 words

            int ParmLen = 0;
            // ipv, P and ParmLen are derived once here and shared by all branches; an empty
            // parameter gives 0 for all three.
            if (Strings.Len(ParmS) > 0)
            {
                // Only a fully numeric parameter gives ipv. "3.6" rounds to 4, "B20" gives 0, and
                // a value too large for an int throws from the checked cast.
                if (Versioned.IsNumeric(ParmS))
                {
                    ipv = checked((int)Math.Round(Conversion.Val(ParmS)));
                }
                else
                {
                    ipv = 0;
                }

                ParmLen = Strings.Len(ParmS);
                // P is the value of the first character only. "2 450.0 470.0" gives P = 2 while
                // ipv stays 0, because the whole string is not numeric. "W" gives P = 0.
                P = checked((int)Math.Round(Conversion.Val(Strings.Mid(ParmS, 1, 1))));
            }
            else
            {
                ipv = 0;
                P = 0;
                ParmLen = 0;
            }


            // Counted for every non-empty command, including unknown ones and "+++".
            Declarations.CommandCount = checked(Declarations.CommandCount + 1);
            // The receive frequency read back (MHz with a point, else Hz) is kept in Hz for the band scope.
            if (Cmd == "ATFR" && ParmLen > 0) Declarations.LastRXfreq = ParmS.Contains(".") ? Conversion.Val(ParmS) * 1000000.0 : Conversion.Val(ParmS);
            // MODEL must be handled before any other reply. Every other name reaches the next
            // comparison, which reads CurrentRadio.BANDRange.
            if (Operators.CompareString(Cmd, "MODEL", false) == 0)
            {


                try
                {
                    // ParmS is passed by ref, so GetRadioModel may change the parameter string.
                    Declarations.CurrentRadio = MainSubs.GetRadioModel(ref ParmS);
                    if (!(Declarations.CurrentRadio == null))
                        BuildFeatureTabs(Declarations.CurrentRadio);
                }
                catch (Exception ex2)
                {
                    // If GetRadioModel throws, the assignment never happens and CurrentRadio keeps
                    // its previous value. The error is recorded and cleared so it does not
                    // propagate.
                    ProjectData.SetProjectError(ex2);
                    ProjectData.ClearProjectError();
                }
                if (!(Declarations.CurrentRadio == null))
                    BuildFeatureTabs(Declarations.CurrentRadio);
            }
            else if (Operators.CompareString(Cmd, Declarations.CurrentRadio.BANDRange.Command.ToUpper(), false) == 0)
            {
                if (ParmLen > 0)
                {
                    BandBox.Enabled = true;
                    BandBox.Visible = true;
                    BandLabel.Enabled = true;
                    BandLabel.Visible = true;
                    // The reply is read as words 1, 2 and 3: band name, lower frequency and upper
                    // frequency. For example, "2 450.0 470.0" shows "2" in BandBox and "Band:
                    // 450MHz - 470MHz", because the Single values are turned back into text
                    // without a trailing ".0".
                    BandBox.Text = Conversions.ToString(INIsubs.GetWordInString(ParmS, 1));
                    Declarations.CurrentRadio.LowerBandFreq.Value = System.Convert.ToSingle(RuntimeHelpers.GetObjectValue(INIsubs.GetWordInString(ParmS, 2))).ToString();
                    Declarations.CurrentRadio.UpperBandFreq.Value = System.Convert.ToSingle(RuntimeHelpers.GetObjectValue(INIsubs.GetWordInString(ParmS, 3))).ToString();
                    FreqRangeText.Text = "Band: " + "" + Declarations.CurrentRadio.LowerBandFreq.Value + "MHz - " + Declarations.CurrentRadio.UpperBandFreq.Value + "MHz";
                    FreqRangeText.ForeColor = Color.Black;
                    BandFreqLabel.Enabled = true;
                    BandFreqLabel.Visible = true;
                    BandFreqLabel.Text = Declarations.CurrentRadio.LowerBandFreq.Value + "-" + Declarations.CurrentRadio.UpperBandFreq.Value;
                }
                else
                {
                    // An empty band reply disables the band controls and hides the band frequency
                    // label.
                    BandBox.Enabled = false;
                    BandLabel.Enabled = false;
                    BandFreqLabel.Visible = false;
                }
            }
            else if (Operators.CompareString(Cmd, "PING", false) == 0)
            {
                int M = 0;
                string X = "";
                // M and X are filled by ParseRPRresponse from the last reply. They are shown as
                // the responding unit and its level in dBm.
                Subs.ParseRPRresponse(ref M, ref X);
                PingResult.Visible = true;
                // The result label is made visible either way. Its text changes only when the ping
                // did not time out, so a timeout leaves the earlier text in place.
                if (!Declarations.PingTimeOut)
                    PingResult.Text = "OK. From " + M + " (" + X + "dBm)";
            }
            else if (Operators.CompareString(Cmd, "ATSL", false) == 0)
            {
                if (ParmLen > 0)
                {
                    SerialBox.Text = ParmS;
                    Declarations.CurrentRadio.SerialNumber.Value = ParmS;
                }
                else
                {
                    // An empty serial reply shows "??" and stores "-1" as the model's serial
                    // number.
                    SerialBox.Text = "??";
                    Declarations.CurrentRadio.SerialNumber.Value = Conversions.ToString(-1);
                }
            }
            else if (Operators.CompareString(Cmd, Declarations.CurrentRadio.CommandIFBW.ToUpper(), false) == 0)
            {
                if (ParmLen > 0)
                {
                    // The bandwidth is written onto the frequency object returned by GetFrequency.
                    // Parameters other than "W" and "N" leave it unchanged.
                    Declarations.CurrentRadio.GetFrequency(ref Channel);
                    if (!(Channel == null))
                    {
                        if (Operators.CompareString(ParmS, "W", false) == 0)
                            Channel.Bandwidth = Frequency.BANDWIDTHTYPES.WIDE;
                        if (Operators.CompareString(ParmS, "N", false) == 0)
                            Channel.Bandwidth = Frequency.BANDWIDTHTYPES.NARROW;
                    }
                }
            }
            else if (Operators.CompareString(Cmd, "ATSM", false) == 0)
            {
                // This branch does not check ParmLen, so an empty reply passes "0" to
                // SleepModes.ChangeValue.
                string val = ipv.ToString();
                Declarations.CurrentRadio.SleepModes.ChangeValue(ref val);
            }
            else if (Operators.CompareString(Cmd, "ATVR", false) == 0)
            {
                if (ParmLen > 0)
                {
                    VersionBox.Text = ParmS;
                    // The text box shows the raw parameter, while the model stores it trimmed.
                    Declarations.CurrentRadio.FirmwareVersion.Value = ParmS.Trim();
                }
                else
                {
                    VersionBox.Text = "";
                    Declarations.CurrentRadio.FirmwareVersion.Value = "";
                }
            }
            else if (Operators.CompareString(Cmd, "ATHP", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // The same channel number goes to the up-down control and to the model's
                    // Channel field.
                    ChannelNumber.Value = Convert.ToDecimal(ipv);
                    Declarations.CurrentRadio.Channel.Value = ipv;
                }
            }
            else if (Operators.CompareString(Cmd, "ATBD", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // ipv is used directly as the list index, so a reply of "3" selects the fourth
                    // baud entry. An empty reply selects the first entry.
                    Serial1BaudList.SelectedIndex = ipv;
                }
                else
                {
                    Serial1BaudList.SelectedIndex = 0;
                }
            }
            else if (Operators.CompareString(Cmd, "ATR2", false) == 0)
            {
                if (ipv <= OB_OTABaudList.Items.Count & ParmLen > 0)
                {
                    if (!(Declarations.CurrentRadio.OTAbaud == null))
                    {
                        string val = ipv.ToString();
                        // ChangeValue gets the value by ref and may rewrite it. The rewritten text
                        // is parsed back into ipv, and the combo is then positioned by the
                        // option's Descr rather than by index.
                        Declarations.CurrentRadio.OTAbaud.ChangeValue(ref val);
                        ipv = Conversions.ToInteger(val);
                    }
                    if (!(Declarations.CurrentRadio.OTAbaud == null))
                        Subs.PositionCombo(OB_OTABaudList, Declarations.CurrentRadio.OTAbaud.Descr);
                }
            }
            else if (Operators.CompareString(Cmd, "ATBC", false) == 0)
            {
                // Only a parameter of exactly 1 checks the box, as described for B.
                if (ParmLen > 0)
                    BCLcheck.Checked = B;
            }
            else if (Operators.CompareString(Cmd, "ATCH", false) == 0)
            {
                if (ParmLen > 0)
                    HW_Flow_Control.Checked = B;
            }
            else if (Operators.CompareString(Cmd, "ATNS", false) == 0)
            {
                if (ParmLen > 0)
                    StopBitsUD.Value = Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "ATND", false) == 0)
            {
                // The value is compared with the control's own Minimum and Maximum first. Setting
                // a NumericUpDown.Value outside that range throws, so an out-of-range reply is
                // ignored instead. The same check is used for GroupNum, PowerOutputSetting,
                // SlotTimeBox and NMEArateUD.
                if (ParmLen > 0 & 
                    Convert.ToDecimal(ipv) >= NumDataBits.Minimum & 
                    Convert.ToDecimal(ipv) <= NumDataBits.Maximum)
                    NumDataBits.Value = Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "ATGP", false) == 0)
            {
                if (ParmLen > 0 & 
                    Convert.ToDecimal(ipv) >= GroupNum.Minimum & 
                    Convert.ToDecimal(ipv) <= GroupNum.Maximum)
                    GroupNum.Value = Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "ATNB", false) == 0)
            {
                if (ParmLen > 0)
                {
                    if (ipv <= ComParity.Items.Count)
                        ComParity.SelectedIndex = ipv;
                }
            }
            else if (Operators.CompareString(Cmd, "ATF", false) == 0)
            {
                // The frequency list is parsed from data outside ParmS; ParmS only has to be
                // non-empty to trigger it.
                if (ParmLen > 0)
                    Subs.ParseFrequencies();
                int FreqCount = Declarations.CurrentRadio.Channels.Count;
            }
            else if (Operators.CompareString(Cmd, "ATMY", false) == 0)
            {
                if (ParmLen > 0)
                {
                    MyIDBox.Text = ParmS;
                    // The unit ID is copied to a second display field as well as stored on the
                    // model.
                    UnitIdText.Text = MyIDBox.Text;
                    Declarations.CurrentRadio.MyID.Value = ParmS;
                }
            }
            else if (Operators.CompareString(Cmd, "SLOTNUM", false) == 0)
            {
                // The slot number is applied only from 1 to 9999; 0, non-numeric text and larger
                // values are ignored.
                if (ParmLen > 0 & ipv > 0 & ipv <= 9999)
                    SlotNumber.Value =Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "SLOTQTY", false) == 0)
            {
                // The slot quantity is applied only from 1 to 99.
                if (ParmLen > 0 & ipv > 0 & ipv <= 99)
                    SlotQty.Value =Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "ATDT", false) == 0)
            {
                // ATDT and TOID both write TOIDbox, but only TOID also stores the value on the
                // model.
                if (ParmLen > 0)
                    TOIDbox.Text = ParmS;
            }

            else if (Operators.CompareString(Cmd, "ATMK", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // The control shows MakeMask's formatted version, while the model keeps the
                    // raw reply.
                    AddrMask.Text = MakeMask(ParmS);
                    Declarations.CurrentRadio.IDMask.Value = ParmS;
                }
            }
            else if (Operators.CompareString(Cmd, "TOID", false) == 0)
            {
                if (ParmLen > 0)
                {
                    Declarations.CurrentRadio.TOID.Value = ParmS;
                    TOIDbox.Text = ParmS;
                }
            }
            else if (Operators.CompareString(Cmd, "ATX", false) == 0)
            {
                //{Entry, Line #, Receive-Freq, Transmit-Frequency, PL, tx power, operational flag}
                //For ATX multi-line responses
                if (ParmLen > 0 & Declarations.NewComms.TotalLines < 2)
                {
                    // For a single-line reply, the entry number is the first character, already
                    // read into P. That character is cut off and the rest trimmed, so "2 450.0
                    // 460.0" is parsed as entry 2 with "450.0 460.0". Entry numbers above 9 cannot
                    // be carried this way.
                    ParmS = Strings.Trim(Strings.Right(ParmS, Strings.Len(ParmS) - 1));
                    // If there is no parameter, or the reply spans two or more lines, the whole
                    // repeater table is parsed instead.
                    Subs.ParseRepeaterEntry(P, ParmS);
                }
                else
                    Subs.ParseRepeaterTable();

                // some radios only provide a subset of the parameters found on the
                // expert page. if any of these commands is present we open the expert page
                // in hopes we can retrieve all the correct info
                if (MyAppSettings.ViewMode == Manager.viewMODES.BASIC & Subs.IsExpertRepeater())
                {
                    // Reading repeater data can switch a basic view to the expert view when
                    // IsExpertRepeater reports expert-only settings; it never switches back.
                    MyAppSettings.ViewMode = Manager.viewMODES.EXPERT;
                }
            }
            else if (Operators.CompareString(Cmd, "ATX1", false) == 0)
            {
                // ATX1 and ATX2 name their entry in the command, so the whole parameter is passed
                // unchanged.
                if (ParmLen > 0)
                    Subs.ParseRepeaterEntry(1, ParmS);
            }
            else if (Operators.CompareString(Cmd, "ATX2", false) == 0)
            {
                if (ParmLen > 0)
                    Subs.ParseRepeaterEntry(2, ParmS);
            }
            else if (Operators.CompareString(Cmd, "ATIO", false) == 0)
            {
                // The index is applied only if it is a valid item position, up to Count - 1.
                if (ipv <= IOModeCombo.Items.Count - 1 & ParmLen > 0)
                    IOModeCombo.SelectedIndex = ipv;
            }
            else if (Operators.CompareString(Cmd, "ATXR", false) == 0)
            {
                if (ParmLen > 0)
                {
                    if (!(Declarations.CurrentRadio.Repeater == null))
                        Declarations.CurrentRadio.Repeater.Enabled = B;
                }
            }
            else if (Operators.CompareString(Cmd, "ATL", false) == 0)
            {
                // The raw parameter text, not ipv, is passed to the LED mode option by ref.
                if (ParmLen > 0)
                    Declarations.CurrentRadio.LEDmodes.ChangeValue(ref ParmS);
            }
            else if (Operators.CompareString(Cmd, "ATPO", false) == 0)
            {
                if (ParmLen > 0 & 
                    Convert.ToDecimal(ipv) >= PowerOutputSetting.Minimum & 
                    Convert.ToDecimal(ipv) <= PowerOutputSetting.Maximum)
                    PowerOutputSetting.Value =Convert.ToDecimal(ipv);

            }
            else if (Operators.CompareString(Cmd, "ATR3", false) == 0)
            {
                if (ParmLen > 0)
                    SerTimeout.Value =Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "ATRV", false) == 0)
            {
                if (ParmLen > 0)
                {
                    if (!(Declarations.CurrentRadio.RemoteAccess == null))
                        Declarations.CurrentRadio.RemoteAccess.Value = ipv.ToString();
                }

            }
            else if (Operators.CompareString(Cmd, "NMEAOUT", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // NMEA output follows the same exactly-1 rule as B and is handed over by ref.
                    Declarations.CurrentRadio.GPSfeatures.NMEAout.SetBinaryOneValue(ref B);
                }
            }
            else if (Operators.CompareString(Cmd, "ATTT", false) == 0)
            {
                if (ParmLen > 0)
                {
                    if (!(Declarations.CurrentRadio.MaxPacketSize == null))
                        Declarations.CurrentRadio.MaxPacketSize.Value = ipv;
                }
            }
            else if (Operators.CompareString(Cmd, "STAT3", false) == 0)
            {
                if (ParmLen > 0)
                    CompileDate.Text = ParmS;
            }

            else if (Operators.CompareString(Cmd, "GPS", false) == 0)
            {
                // Like ATSM, this runs even on an empty reply and then passes "0". The value may
                // be rewritten by ChangeValue, and the combo is positioned by the option's Descr.
                string val = Conversions.ToString(ipv);
                Declarations.CurrentRadio.GPSfeatures.GPSmodes.ChangeValue(ref val);
                ipv = Conversions.ToInteger(val);
                Subs.PositionCombo(GPSmode, Declarations.CurrentRadio.GPSfeatures.GPSmodes.Descr);
            }
            else if (Operators.CompareString(Cmd, "MANDOWN", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // An empty reply resets the timer control to 0.
                    ManDownTimer.Value = Convert.ToDecimal(ipv);
                }
                else ManDownTimer.Value = 0;
            }
            else if (Operators.CompareString(Cmd, "SLOTTIME", false) == 0)
            {       
                if (ParmLen > 0 & 
                    Convert.ToDecimal(ipv) >= SlotTimeBox.Minimum & 
                    Convert.ToDecimal(ipv) <= SlotTimeBox.Maximum)               
                    SlotTimeBox.Value = Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "NMEARATE", false) == 0)
            {
                if (ParmLen > 0 & 
                    Convert.ToDecimal(ipv) >= NMEArateUD.Minimum & 
                    Convert.ToDecimal(ipv) <= NMEArateUD.Maximum)
                    NMEArateUD.Value = Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "DATAMUTE", false) == 0)
            {
                if (ParmLen > 0)
                    DataMuteCheck.Checked = B;
            }
            else if (Operators.CompareString(Cmd, "TDMATIME", false) == 0)
            {
                if (ParmLen > 0)
                    FrameTime.Value =Convert.ToDecimal(ipv);
            }
            else if (Operators.CompareString(Cmd, "TXRATE", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // The control is copied into a local so it can be passed by ref, and assigned
                    // back afterwards. The same pattern is used for the StoreNumericValue calls
                    // below.
                    NumericUpDown upDown = TXrateUD;
                    Subs.PositionUpDown(ref upDown, ipv);
                    TXrateUD = upDown;
                }
            }
            else if (Operators.CompareString(Cmd, "ATSV", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // A non-empty ATSV reply marks the link as no longer in command mode;
                    // WriteButton_Click queues ATSV for firmware older than B16.
                    Declarations.ConnectedInCommandMode = false;
                }
            }
            else if (Operators.CompareString(Cmd, "PREFIX", false) == 0)
            {
                if (ParmLen > 0)
                {
                    WPLPrefix.Text = ParmS;
                }
            }

            else if (Operators.CompareString(Cmd, "IDLERATE", false) == 0)
            {
                if (ParmLen > 0)
                {
                    // StoreNumericValue receives both the control and ipv by ref, so it may adjust
                    // either.
                    NumericUpDown upDown = IdleRate;
                    Subs.StoreNumericValue(ref upDown, ref ipv);
                    IdleRate = upDown;
                }
            }
            else if (Operators.CompareString(Cmd, "TRIGDX", false) == 0)
            {
                if (ParmLen > 0)
                {
                    NumericUpDown upDown = TrigDXbox;
                    Subs.StoreNumericValue(ref upDown, ref ipv);
                    TrigDXbox = upDown;
                }
            }
            else if (Operators.CompareString(Cmd, "TRIGSPEED", false) == 0)
            {
                if (ParmLen > 0)
                {
                    NumericUpDown upDown = TrigSpeedUD;
                    Subs.StoreNumericValue(ref upDown, ref ipv);
                    TrigSpeedUD = upDown;
                }
            }
            else if (Operators.CompareString(Cmd, "PROX", false) == 0)
            {
                if (ParmLen > 0)
                {
                    NumericUpDown upDown = ProxTrigger;
                    Subs.StoreNumericValue(ref upDown, ref ipv);
                    ProxTrigger = upDown;
                }
            }
            else if (Operators.CompareString(Cmd, "TRIGBITS", false) == 0)
            {
                // TRIGBITS sets every trigger bit, so it must be handled before TRIGEX and
                // TRIGPOL. If it comes after them, it overwrites their marks.
                if (ParmLen > 0 & Declarations.CurrentRadio.GPSfeatures != null)
                {
                    int lTerm;
                    lTerm = Declarations.CurrentRadio.GPSfeatures.TrigBits.Count - 1;
                    for (int iTerm = 0; iTerm <= lTerm; iTerm++)
                    {
                        // Bit i of ipv chooses entry i. With ipv = 5 and three bits, bits 0 and 2
                        // become ACTIVEHIGH and bit 1 becomes NOTUSED.
                        if (((long)Math.Round(Math.Pow(2, iTerm)) & ipv) == 0L)
                            Declarations.CurrentRadio.GPSfeatures.TrigBits[iTerm].value = BITFUNCTION.NOTUSED;
                        else
                            Declarations.CurrentRadio.GPSfeatures.TrigBits[iTerm].value = BITFUNCTION.ACTIVEHIGH;
                    }
                    ShowTrigBitInfo(ref Declarations.CurrentRadio);
                }
            }
            else if (Operators.CompareString(Cmd, "TRIGEX", false) == 0)
            {
                if (ParmLen > 0)
                {
                    int lTerm;
                    lTerm = Declarations.CurrentRadio.GPSfeatures.TrigBits.Count - 1;
                    for (int iTerm = 0; iTerm <= lTerm; iTerm++)
                    {
                        // Only bits set in ipv are changed, to EXCEPTION; clear bits keep what
                        // TRIGBITS gave them. With ipv = 2, only entry 1 changes.
                        if (((long)Math.Round(Math.Pow(2, iTerm)) & ipv) > 0L)
                            Declarations.CurrentRadio.GPSfeatures.TrigBits[iTerm].value = BITFUNCTION.EXCEPTION;
                    }
                    ShowTrigBitInfo(ref Declarations.CurrentRadio);
                }
            }
            else if (Operators.CompareString(Cmd, "KEYPHRASE", false) == 0)
            {
                // A phrase must be longer than one character to count. A read phrase also ticks
                // Update7, so the next WriteButton_Click writes it back through StoreKeyphrase.
                if (ParmLen > 1)
                {
                    KeyPhrase.Text = ParmS;
                    Update7.Checked = true;
                }
                else
                    KeyPhrase.Text = "";
            }
            else if (Operators.CompareString(Cmd, "TRIGPOL", false) == 0)
            {
                if (ParmLen > 0)
                {
                    int lTerm;
                    lTerm = Declarations.CurrentRadio.GPSfeatures.TrigBits.Count - 1;
                    for (int iTerm = 0; iTerm <= lTerm; iTerm++)
                    {
                        // Set bits in ipv mark their entries ACTIVELOW; the other entries stay as
                        // they were.
                        if (((long)Math.Round(Math.Pow(2, iTerm)) & ipv) > 0L)
                            Declarations.CurrentRadio.GPSfeatures.TrigBits[iTerm].value = BITFUNCTION.ACTIVELOW;
                    }
                    ShowTrigBitInfo(ref Declarations.CurrentRadio);
                }
            }
            else if (Operators.CompareString(Cmd, "ATR9", false) == 0)
            {
                if (ParmLen > 0)
                    Balance.Value = Convert.ToDecimal(ipv);
                // For this group of calibration replies, the control is enabled even when the
                // reply is empty; only its value depends on the parameter.
                Balance.Enabled = true;
            }
            else if (Operators.CompareString(Cmd, "ATRL", false) == 0)
            {
                if (ParmLen > 0)
                    LowBalance.Value =Convert.ToDecimal(ipv);
                LowBalance.Enabled = true;
            }
            else if (Operators.CompareString(Cmd, "ATRH", false) == 0)
            {
                if (ParmLen > 0)
                    HighBalance.Value = Convert.ToDecimal(ipv);
                HighBalance.Enabled = true;
            }
            else if (Operators.CompareString(Cmd, "AT$P", false) == 0)
            {
                if (ParmLen > 0)
                    PowerCalibration.Value = Convert.ToDecimal(ipv);
                PowerCalibration.Enabled = true;
            }
            else if (Operators.CompareString(Cmd, "ATR0", false) == 0)
            {
                if (ParmLen > 0)
                    modulation.Value = Convert.ToDecimal(ipv);
                modulation.Enabled = true;
            }
            else if (Operators.CompareString(Cmd, "ATRA", false) == 0)
            {
                if (ParmLen > 0)
                    CarrierDetectThreshold.Value =Convert.ToDecimal(ipv);
                CarrierDetectThreshold.Enabled = true;
            }
            else if (Operators.CompareString(Cmd, "ATR8", false) == 0)
            {
                if (ParmLen > 0)
                    FreqOffset.Value = Convert.ToDecimal(ipv);
                FreqOffset.Enabled = true;
            }
            else if (Operators.CompareString(Cmd, "ATRQ", false) == 0)
            {
                if (ParmLen > 0)
                {
                    RSSIval.Text = ParmS;
                    // Tag is set to true when a reading is shown, marking that a value has
                    // arrived.
                    RSSIval.Tag = true;
                    RSSIval.Enabled = true;
                }
            }
            else if (Operators.CompareString(Cmd, "+++", false) == 0)
            {
                //Exiting command mode
            }
            else if (Operators.CompareString(Cmd, "CALVALUE", false) == 0)
            {
                // Each CALVALUE reply adds one row to the TechTable form, passing the raw
                // parameter text.
                My.MyProject.Forms.TechTable.AddDefaultValueRow(ParmS);
            }
            else
            {
                // Names not listed above are offered to every item in the model's command list.
                // saveobjectvalue receives the name, the item and the parameter by ref to store
                // the value where they match.
                Declarations.CurrentRadio.GetListOfCommands(ref CitemList);
                if (!(CitemList == null))
                {
                    try
                    {
                        getCommands = CitemList.GetEnumerator();
                        while (getCommands.MoveNext())
                        {
                            object Citem = RuntimeHelpers.GetObjectValue(getCommands.Current);
                            Declarations.CurrentRadio.saveobjectvalue(ref Cmd, ref Citem, ref ParmS);
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed even if saveobjectvalue throws; that
                        // exception still leaves ProcessACommand.
                        getCommands.Dispose();
                    }
                }
            }

            // Reached by every non-empty command, including the fallback.
            return threadsafe;
        }

        /// <summary>
        /// Copies each trigger bit's function from the model into the checked list box with the
        /// same index. Items 0 to 3 of each box stand for NOTUSED, ACTIVEHIGH, ACTIVELOW and
        /// EXCEPTION. It is called after each trigger-bit reply changes the model.
        /// </summary>
        public void ShowTrigBitInfo(ref TornetoModel rad)
        {
            try
            {
                int iTerm = 0;
                int lTerm = rad.GPSfeatures.TrigBits.Count - 1;
                int index = iTerm;
                while (index <= lTerm)
                {
                    if (index <= TrigCLBs.Count)
                    {
                        // Only a check is set here; a value that matches none of the four cases
                        // leaves its box untouched.
                        switch (rad.GPSfeatures.GetTrigbit(index))
                        {
                            case BITFUNCTION.NOTUSED:
                                {
                                    TrigCLBs[index].SetItemChecked(0, true);
                                    break;
                                }

                            case BITFUNCTION.ACTIVEHIGH:
                                {
                                    TrigCLBs[index].SetItemChecked(1, true);
                                    break;
                                }

                            case BITFUNCTION.ACTIVELOW:
                                {
                                    TrigCLBs[index].SetItemChecked(2, true);
                                    break;
                                }

                            case BITFUNCTION.EXCEPTION:
                                {
                                    TrigCLBs[index].SetItemChecked(3, true);
                                    break;
                                }
                        }
                    }

                    index = checked(index + 1);
                }
            }
            catch (Exception ex2)
            {
                // Any error while updating the boxes stops the loop there; it is recorded and
                // cleared, so the caller continues.
                ProjectData.SetProjectError(ex2);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The connect button's handler always asks for a toggle without a forced reconnect.
        /// </summary>
        private void ConnectionButton(object sender, EventArgs e)
        {

            ConnectComms(false);
        }
        /// <summary>
        /// Toggles the link. If it is connected, it starts disconnecting; otherwise it asks to open
        /// a connection by setting ComState. ForceReconnect closes the pipe first, so Connected()
        /// is false and the code reopens.
        /// </summary>
        public void ConnectComms(bool ForceReconnect)
        {
            // The terminal and the pending command queue are cleared before any state change, so
            // old commands are not sent on the new or closing link.
            TerminalWindow.Clear();
            Subs.FlushQueue();

            if (ForceReconnect)
            {
                MyCommPipe.Close();
            }

            if (MyCommPipe.Connected())
            {
                // Outside command mode there is nothing to leave, so the link is closed at once.
                if (!Declarations.ConnectedInCommandMode)
                    Declarations.ComState = Declarations.csSTATE.IDLE;
                else
                    Subs.PutInCommandQueue("EXIT", "");
                Declarations.ConnectedInCommandMode = false;
                Declarations.CurrentOperation = 5; // go to cmd mode
                // stop link test if running
                if (MyBERT != null)
                    MyBERT.StopRunning();
            }
            else
            {
                try
                {
                    // COM ports and TCP clients both only request OPEN_CONNECTION here. Comm
                    // methods that are not listed change nothing.
                    switch (MyCommPipe.MyCommMethod)
                    {
                        case CommunicationPipe.CommunicationMethod.COMport:
                            Declarations.ComState = Declarations.csSTATE.OPEN_CONNECTION;
                            break;
                        case CommunicationPipe.CommunicationMethod.TCPclient:
                            Declarations.ComState = Declarations.csSTATE.OPEN_CONNECTION;
                            break;
                        case CommunicationPipe.CommunicationMethod.TCPserver:
                            // For a TCP server, the button text decides the action: "Stop Server"
                            // closes the listening pipe and goes idle; any other text requests
                            // that the server open.
                            if (Operators.CompareString(OnLineButton.Text, "Stop Server", false) == 0)
                            {
                                Declarations.ComState = Declarations.csSTATE.IDLE;
                                MyCommPipe.Close();
                            } 
                            else
                            {
                                Declarations.ComState = Declarations.csSTATE.OPEN_CONNECTION;
                            }
                            break;
                    }
                }
                catch (Exception ex2)
                {
                    // An error while choosing the connection state is recorded and cleared, so the
                    // click does not fail.
                    ProjectData.SetProjectError(ex2);
                    ProjectData.ClearProjectError();
                }

            }

        }
    
        private void TabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each ticked, and for most boxes enabled, Update box runs its Store method, is unticked,
        /// and sets CurrentOperation to 1. Several groups can be written in one click, in the fixed
        /// order below. Update2, Update3, Update9 and UpdatePaging are checked without looking at
        /// Enabled.
        /// </summary>
        private void WriteButton_Click(object sender, EventArgs e)
        {
            // Click on the Update button - write selected config info to the radio
            bool Updated = false;
            Declarations.ErrorLog = "";
            bool ver16error = false;
            TerminalWindow.Clear();
            Declarations.Successful = true;
            if (Update1.Checked)
            {
                // Frequencies inside the model's band are written at once. Otherwise the user is
                // asked, and only Yes writes them; No or Cancel leaves Update1 ticked.
                if (ValidateReadFreqTree())
                {
                    Declarations.CurrentOperation = 1; // write
                    // The frequency tree is read into the model before StoreFrequencies uses it.
                    ReadFreqTree();
                    StoreFrequencies(false);
                    Update1.Checked = false;
                    Updated = true;
                }
                else
                {
                    if (Microsoft.VisualBasic.Interaction.MsgBox("Warning: Configured frequencies are outside this model's band range. Continue to update? ",
                        MsgBoxStyle.YesNoCancel, null) == MsgBoxResult.Yes)
                    {
                        Declarations.CurrentOperation = 1; // write
                        ReadFreqTree();
                        StoreFrequencies(false);
                        Update1.Checked = false;
                        Updated = true;
                    }
                }
            }


            if (Update2.Checked == true)
            {
                Update2.Checked = false;
                StoreRadioSettings();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
                // Radio, serial and advanced settings set ver16error when the connected firmware
                // is older than B16.
                if (!Subs.VersionIsAtLeast("B16"))
                    ver16error = true;
            }

            if (Update3.Checked == true)
            {
                Update3.Checked = false;
                ReadFreqTree();  // current frequency may have changed bandwidth - update cache
                StoreSerialSettings();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
                if (!Subs.VersionIsAtLeast("B16"))
                    ver16error = true;
            }
            if ((UpdateOTA.Checked && UpdateOTA.Enabled))
            {
                UpdateOTA.Checked = false;
                StoreAdvancedSettingsOTA();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }
            if ((Update4.Checked && Update4.Enabled))
            {
                Update4.Checked = false;
                StoreAdvancedSettings();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
                if (!Subs.VersionIsAtLeast("B16"))
                    ver16error = true;
            }
            if ((Update10.Checked && Update10.Enabled))
            {
                Update10.Checked = false;
                StoreGPSmodeSetting();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }
            if ((Update5.Checked && Update5.Enabled))
            {
                Update5.Checked = false;
                StoreGPSsettings();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }

            if ((Update6.Checked && Update6.Enabled))
            {
                Update6.Checked = false;
                StoreTDMAsettings();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }
            if ((Update7.Checked && Update7.Enabled))
            {
                Update7.Checked = false;
                StoreKeyphrase();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }
            if ((Update8.Checked && Update8.Enabled))
            {
                Update8.Checked = false;
                StoreTrigSettings(ref Declarations.CurrentRadio);
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }
            if (Update9.Checked == true)
            {
                Update9.Checked = false;
                StoreRepeaterSettings();
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }
            if (UpdatePaging.Checked)
            {
                StorePaging();
                UpdatePaging.Checked = false;
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }
            if ((UpdatePL1.Checked && UpdatePL1.Enabled))
            {
                StoreManDown();
                UpdatePL1.Checked = false;
                Updated = true;
                Declarations.CurrentOperation = 1; // write
            }



            // With nothing selected, CurrentOperation goes back to 0. Otherwise, for firmware
            // older than B16, ATSV is queued after all the Store calls, so it follows the settings
            // that were queued.
            if (Updated == false)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Nothing was selected for update. Click the UPDATE box or edit a parameter.");
                Declarations.CurrentOperation = 0;
            }
            else if (ver16error == true)
                Subs.PutInCommandQueue("ATSV", "");
        }
    }
}
