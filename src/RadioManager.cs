/*
 * Holds radio setting data classes and a window that compares two sets of settings: one loaded
 * from a setup file and one from the last Read of the radio. The data classes cover digital
 * trigger bits, GPS, paging receive, TDMA and mode descriptors. Their Copy methods pour another
 * instance's values into this object's existing members rather than replacing them. Most methods
 * catch every exception, record it with ProjectData and clear it at once, so failures end the
 * method silently. In the window, RadioRead and the load button each fill one side,
 * recheckSettings clears the grid, and ScanForSettings walks both models by reflection, adding one
 * row per setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    /// <summary>
    /// One input line in a trigger list: its function, a bit number and an inversion flag.
    /// </summary>
    public class DigitalBit
    {
        public BITFUNCTION value;
        /// <summary>
        /// BuildTrigMasks does not read this field; it uses the bit's position in the list instead.
        /// </summary>
        public int bitnumber;
        public bool inverted;
        /// <summary>
        /// A new bit is NOTUSED, not inverted, and has bitnumber 0 from the int default.
        /// </summary>
        public DigitalBit()
        {
            inverted = false;
            inverted = false;
            value = BITFUNCTION.NOTUSED;
        }
        /// <summary>
        /// The ref parameters are only read, never written back to the caller.
        /// </summary>
        public DigitalBit(ref int bnum, ref BITFUNCTION vl, ref bool inv)
        {
            inverted = false;
            try
            {
                inverted = inv;
                value = vl;
                bitnumber = bnum;
            }
            catch (Exception ex)
            {
                // Recording and then clearing the project error discards the exception, so a
                // failure just ends the method; the same pattern recurs below.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Takes all three fields from db; a null db leaves this bit unchanged.
        /// </summary>
        public void Copy(ref DigitalBit db)
        {
            try
            {
                if (db != null)
                {
                    value = db.value;
                    bitnumber = db.bitnumber;
                    inverted = db.inverted;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }

    /// <summary>
    /// GPS settings plus a list of trigger bits, from which BuildTrigMasks derives the three
    /// integer masks.
    /// </summary>
    public class GPSparamters
    {
        internal FeatureSetting GPSmodes;
        public Feature WPTprefix;
        public Feature NMEAout;
        public Feature NMEArate;
        public BinMaskedSetting NMEAmask;
        public Feature TXrate;
        public Feature IDLErate;
        public Feature ProxTrigger;
        public Feature TrigDx;
        public List<DigitalBit> TrigBits;
        public Feature TrigSpeed;
        /// <summary>
        /// Bit i is set when list entry i takes part in triggering at all.
        /// </summary>
        internal int TrigMask;
        /// <summary>
        /// Bit i is set for ACTIVELOW entries.
        /// </summary>
        internal int TrigPol;
        /// <summary>
        /// Bit i is set for EXCEPTION entries.
        /// </summary>
        internal int TrigEx;
        public GPSparamters()
        {
            TrigMask = 0;
            TrigPol = 0;
            TrigEx = 0;
            TrigBits = new List<DigitalBit>();
        }
        /// <summary>
        /// Each feature is copied into this object's own instance only when that instance is
        /// non-null here. Trigger bits are matched by list position and the list is never resized.
        /// </summary>
        public void Copy(ref GPSparamters inf)
        {
            int bitNumber = 0;
            try
            {
                // A null inf returns with nothing changed.
                if (inf == null)
                {
                    return;
                }
                if (WPTprefix != null)
                {
                    WPTprefix.Copy(ref inf.WPTprefix);
                }
                if (NMEAout != null)
                {
                    NMEAout.Copy(ref inf.NMEAout);
                }
                if (GPSmodes != null)
                {
                    GPSmodes.Copy(ref inf.GPSmodes);
                }
                if (NMEArate != null)
                {
                    NMEArate.Copy(ref inf.NMEArate);
                }
                if (TXrate != null)
                {
                    TXrate.Copy(ref inf.TXrate);
                }
                if (IDLErate != null)
                {
                    IDLErate.Copy(ref inf.IDLErate);
                }
                if (ProxTrigger != null)
                {
                    ProxTrigger.Copy(ref inf.ProxTrigger);
                }
                if (TrigDx != null)
                {
                    TrigDx.Copy(ref inf.TrigDx);
                }
                if (ProxTrigger != null)
                {
                    ProxTrigger.Copy(ref inf.ProxTrigger);
                }
                if (TrigSpeed != null)
                {
                    TrigSpeed.Copy(ref inf.TrigSpeed);
                }
                // The masks are taken as stored in inf, not recomputed from the bits.
                TrigMask = inf.TrigMask;
                TrigPol = inf.TrigPol;
                TrigEx = inf.TrigEx;
                // Runs only when inf has at least one bit. With 4 bits here and 2 in inf, bits 0
                // and 1 are overwritten and bits 2 and 3 keep their old values. Extra bits in inf
                // are ignored.
                if ((TrigBits != null) & (inf.TrigBits.Count > 0))
                {
                    foreach (DigitalBit current in TrigBits)
                    {
                        DigitalBit db = current;
                        DigitalBit copythis = null;
                        if (bitNumber < inf.TrigBits.Count)
                        {
                            copythis = inf.TrigBits[bitNumber];
                        }
                        if (copythis != null)
                        {
                            db.Copy(ref copythis);
                        }
                        bitNumber = checked(bitNumber + 1);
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
        /// Appends a bit, so the order of calls fixes its list position; that position, not b, is
        /// the bit's place in the masks.
        /// </summary>
        public void AddInputBit(int b, BITFUNCTION t)
        {
            try
            {
                if (TrigBits == null)
                {
                    TrigBits = new List<DigitalBit>();
                }
                DigitalBit newbit = new DigitalBit();
                newbit.value = t;
                newbit.bitnumber = b;
                TrigBits.Add(newbit);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Looks the bit up by list index and gives NOTUSED for any index at or past the end. If
        /// the lookup throws, the catch returns the enum's default value.
        /// </summary>
        public BITFUNCTION GetTrigbit(int bt)
        {
            BITFUNCTION result = default(BITFUNCTION);
            try
            {
                if (bt >= TrigBits.Count)
                {
                    result = BITFUNCTION.NOTUSED;
                    return result;
                }
                result = TrigBits[bt].value;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }
        /// <summary>
        /// Clears the three masks and then rebuilds them from the list, with entry i adding 2^i.
        /// For example, [ACTIVEHIGH, ACTIVELOW, NOTUSED, EXCEPTION] gives TrigMask = 1+2+8 = 11,
        /// TrigPol = 2 and TrigEx = 8.
        /// </summary>
        public void BuildTrigMasks()
        {
            // Counts list positions; DigitalBit.bitnumber plays no part here.
            int bitnumber = 0;
            TrigMask = 0;
            TrigPol = 0;
            TrigEx = 0;
            try
            {
                foreach (DigitalBit current in TrigBits)
                {
                    switch (current.value)
                    {
                        case BITFUNCTION.NOTUSED:
                            break;
                        case BITFUNCTION.ACTIVEHIGH:
                            // Each position is added at most once, so the addition just sets bit
                            // i. At position 31 the sum no longer fits an int, the checked cast
                            // throws, and the masks stay as built so far.
                            TrigMask = checked((int)Math.Round(TrigMask + Math.Pow(2.0, bitnumber)));
                            break;
                        case BITFUNCTION.ACTIVELOW:
                            TrigMask = checked((int)Math.Round(TrigMask + Math.Pow(2.0, bitnumber)));
                            // An active-low bit is both in the mask and marked in the polarity
                            // mask.
                            TrigPol = checked((int)Math.Round(TrigPol + Math.Pow(2.0, bitnumber)));
                            break;
                        case BITFUNCTION.EXCEPTION:
                            TrigMask = checked((int)Math.Round(TrigMask + Math.Pow(2.0, bitnumber)));
                            // An exception bit is in the mask and in TrigEx but not in the
                            // polarity mask.
                            TrigEx = checked((int)Math.Round(TrigEx + Math.Pow(2.0, bitnumber)));
                            break;
                    }
                    // Advances for every entry, NOTUSED included, so mask bits stay aligned with
                    // list indexes.
                    bitnumber = checked(bitnumber + 1);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }

    /// <summary>
    /// Paging receiver settings; each member is a feature that the compare window can show.
    /// </summary>
    public class PagingRxParmameters
    {
        public string PagingProtocol;
        public FeatureSetting OTAbaud;
        public FeatureSetting DataFormat;
        public BinaryFeature Promiscuous;
        public IntegerFeature CapCode1;
        public IntegerFeature CapCode2;
        public PagingRxParmameters()
        {
            // PagingProtocol starts as "3", and Copy never changes it.
            PagingProtocol = "3";
        }
        /// <summary>
        /// Like GPSparamters.Copy, this copies the values into this object's own features, which
        /// keep their lists of choices (a setup file does not hold them). Only fields that are
        /// non-null here are copied, and a null tdp throws and is swallowed.
        /// </summary>
        public void Copy(ref PagingRxParmameters tdp)
        {
            try
            {
                if (OTAbaud != null)
                {
                    OTAbaud.Copy(ref tdp.OTAbaud);
                }
                if (DataFormat != null)
                {
                    DataFormat.Copy(ref tdp.DataFormat);
                }
                if (Promiscuous != null)
                {
                    Promiscuous.Copy(ref tdp.Promiscuous);
                }
                if (CapCode1 != null)
                {
                    CapCode1.Copy(ref tdp.CapCode1);
                }
                if (CapCode2 != null)
                {
                    CapCode2.Copy(ref tdp.CapCode2);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }

    /// <summary>
    /// TDMA slot timing settings held as features.
    /// </summary>
    public class TDMAparameters
    {
        public Feature SlotTime;
        public Feature EpochTime;
        public Feature SlotQuantity;
        public Feature SlotNumber;
        /// <summary>
        /// This method assigns tdp's Feature references instead of copying values, so afterwards
        /// both objects share the same instances. Only fields that are non-null here are replaced,
        /// and SlotTime is left as it is.
        /// </summary>
        public void Copy(ref TDMAparameters tdp)
        {
            try
            {
                if (EpochTime != null)
                {
                    EpochTime = tdp.EpochTime;
                }
                if (SlotQuantity != null)
                {
                    SlotQuantity = tdp.SlotQuantity;
                }
                if (SlotNumber != null)
                {
                    SlotNumber = tdp.SlotNumber;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }

    /// <summary>
    /// One selectable GPS mode: its display text, numeric value and command string.
    /// </summary>
    internal class GPSmodeType
    {
        public int modevalue;
        public string text;
        public string command;
        public string parm;
        public GPSmodeType()
        {
            modevalue = 0;
            text = "";
            command = "";
            parm = "";
        }
        internal GPSmodeType(string ModeText, string Val, string cmd)
        {
            modevalue = 0;
            text = "";
            command = "";
            parm = "";
            text = ModeText;
            command = cmd;
            // Val must parse as an integer; with no catch here, a failed conversion throws to the
            // caller. parm stays empty.
            modevalue = Conversions.ToInteger(Val);
        }
    }

    /// <summary>
    /// One selectable I/O mode, with the same shape as GPSmodeType.
    /// </summary>
    public class IOmodeType
    {
        public int modevalue;
        public string text;
        public string command;
        public string parm;
        internal IOmodeType()
        {
            modevalue = 0;
            text = "";
            command = "";
            parm = "";
        }
        internal IOmodeType(string ModeText, string Val, string cmd)
        {
            modevalue = 0;
            text = "";
            command = "";
            parm = "";
            text = ModeText;
            command = cmd;
            modevalue = Conversions.ToInteger(Val);
        }
    }

    /// <summary>
    /// Window listing each setting by name, with the file's value and the radio's value side by
    /// side.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class SettingCompare : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The component list is disposed only on an explicit Dispose, not from a
                // finalizer.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.settingCompareGridView = new System.Windows.Forms.DataGridView();
            this.settingName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.match = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fileSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radioSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loadFileSettingsButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.settingCompareGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // settingCompareGridView
            // 
            this.settingCompareGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.settingCompareGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.settingCompareGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.settingName,
                this.match,
                this.fileSetting,
                this.radioSetting});
            this.settingCompareGridView.Location = new System.Drawing.Point(12, 104);
            this.settingCompareGridView.Name = "settingCompareGridView";
            this.settingCompareGridView.Size = new System.Drawing.Size(452, 295);
            this.settingCompareGridView.TabIndex = 0;
            // 
            // settingName
            // 
            this.settingName.HeaderText = "Setting";
            this.settingName.Name = "settingName";
            this.settingName.ReadOnly = true;
            // 
            // match
            // 
            this.match.HeaderText = "Match";
            this.match.Name = "match";
            this.match.ReadOnly = true;
            this.match.Visible = false;
            // 
            // fileSetting
            // 
            this.fileSetting.HeaderText = "File Setting";
            this.fileSetting.Name = "fileSetting";
            this.fileSetting.ReadOnly = true;
            // 
            // radioSetting
            // 
            this.radioSetting.HeaderText = "Radio Setting";
            this.radioSetting.Name = "radioSetting";
            this.radioSetting.ReadOnly = true;
            // 
            // loadFileSettingsButton
            // 
            this.loadFileSettingsButton.Location = new System.Drawing.Point(13, 13);
            this.loadFileSettingsButton.Name = "loadFileSettingsButton";
            this.loadFileSettingsButton.Size = new System.Drawing.Size(133, 23);
            this.loadFileSettingsButton.TabIndex = 1;
            this.loadFileSettingsButton.Text = "Load File Settings...";
            this.loadFileSettingsButton.UseVisualStyleBackColor = true;
            // 
            // SettingCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 411);
            this.Controls.Add(this.loadFileSettingsButton);
            this.Controls.Add(this.settingCompareGridView);
            this.Name = "SettingCompare";
            this.Text = "Settings Comparison";
            ((System.ComponentModel.ISupportInitialize)(this.settingCompareGridView)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer-style wrapper around a private field; the synchronized setter locks on the form
        /// instance.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridView settingCompareGridView
        {
            get
            {
                return _settingCompareGridView;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _settingCompareGridView = value;
            }
        }
        private System.Windows.Forms.DataGridView _settingCompareGridView;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn settingName
        {
            get
            {
                return _settingName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _settingName = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _settingName;

        internal virtual System.Windows.Forms.DataGridViewCheckBoxColumn match
        {
            get
            {
                return _match;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _match = value;
            }
        }
        private System.Windows.Forms.DataGridViewCheckBoxColumn _match;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn fileSetting
        {
            get
            {
                return _fileSetting;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _fileSetting = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _fileSetting;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn radioSetting
        {
            get
            {
                return _radioSetting;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _radioSetting = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _radioSetting;

        internal virtual System.Windows.Forms.Button loadFileSettingsButton
        {
            get
            {
                return _loadFileSettingsButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Moves the Click handler from the old button to the new one, so the assignment in
                // InitializeComponent is what wires up loadFileSettingsButton_Click.
                EventHandler obj = loadFileSettingsButton_Click;
                if (_loadFileSettingsButton != null)
                {
                    this._loadFileSettingsButton.Click -= obj;
                }
                _loadFileSettingsButton = value;
                if (_loadFileSettingsButton != null)
                {
                    this._loadFileSettingsButton.Click += obj;
                }
            }
        }
        private System.Windows.Forms.Button _loadFileSettingsButton;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Model from the last file loaded; it stays null until a file is chosen.
        /// </summary>
        private TornetoModel fileSettings;
        // What the last Read got from the radio (see RadioRead); kept while the window is closed.
        internal static TornetoModel radioSettings;
        /// <summary>
        /// Field types treated as single settings; ScanForSettings compares against them for exact
        /// type equality.
        /// </summary>
        private List<Type> settingsClasses;
        /// <summary>
        /// settingsClasses must be set before recheckSettings, and InitializeComponent must run
        /// before it so the grid exists. A window opened after a Read at once shows the radio
        /// column.
        /// </summary>
        public SettingCompare()
        {
            SettingCompare form = this;
            List<Type> list = new List<Type>();
            list.Add(typeof(Feature));
            list.Add(typeof(FeatureSetting));
            form.settingsClasses = list;
            InitializeComponent();
            recheckSettings();
        }
        /// <summary>
        /// Called when a Read of the radio ends: keeps a copy of what was read (as a setup file
        /// would hold it) for the radio column, and refreshes the window if it is open.
        /// </summary>
        internal static void RadioRead(TornetoModel rd)
        {
            try
            {
                // Serializing and then deserializing makes an independent copy, so later changes
                // to rd do not appear in the window. Only what XmlSerializer writes survives the
                // copy.
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(TornetoModel));
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                xs.Serialize(ms, rd);
                ms.Position = 0;
                radioSettings = (TornetoModel)xs.Deserialize(ms);
                // Refreshes only a window that exists and has not been disposed.
                SettingCompare w = RadioManager.My.MyProject.Forms.m_SettingCompare;
                if (w != null && !w.IsDisposed)
                {
                    w.recheckSettings();
                }
            }
            catch (Exception ex)
            {
                // If serialization fails, radioSettings keeps its previous value.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        private void loadFileSettingsButton_Click(object sender, EventArgs e)
        {
            // The dialog is created on first use and then reused.
            if (openFileDialog == null)
            {
                openFileDialog = new OpenFileDialog();
            }
            // The options are reset on every click, and the file name is blanked so no earlier
            // choice is prefilled.
            openFileDialog.AddExtension = true;
            openFileDialog.DefaultExt = "rdax";
            openFileDialog.Title = "Load Radio Setup Information";
            openFileDialog.FileName = "";
            openFileDialog.Filter = "Radio Congif (RDAT,RDAX)|*.RDAT;*.RDAX| All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                XMLsaver frxml = new XMLsaver();
                fileSettings = new TornetoModel();
                XMLsaver saver = frxml;
                string fileName = openFileDialog.FileName;
                object obj = fileSettings;
                // The restore fills the object passed by ref, and the result is cast back to
                // TornetoModel.
                saver.RestoreXMLobject(fileName, ref obj);
                fileSettings = (TornetoModel)obj;
            }
            // Runs even when the dialog is cancelled, and then shows the previously loaded file again.
            recheckSettings();
        }
        /// <summary>
        /// Refills the grid from the loaded file and from what the last Read got from the radio.
        /// </summary>
        private void recheckSettings()
        {
            // Clearing first stops rows from piling up across refreshes.
            settingCompareGridView.Rows.Clear();
            // With neither side available the grid is left empty.
            if (fileSettings == null && radioSettings == null)
            {
                return;
            }
            ScanForSettings(fileSettings, radioSettings, 0);
        }
        /// <summary>
        /// Walks the public fields of Val (the file side) and RadioVal (the radio side) together;
        /// either may be null. A field whose declared type is exactly Feature or FeatureSetting
        /// becomes a grid row, and any other non-null field is searched in turn. Subclasses do not
        /// match, because the check is on exact type. The depth limit of 5 stops cycles from
        /// recursing forever.
        /// </summary>
        private void ScanForSettings(object Val, object RadioVal, int Level)
        {
            checked
            {
                if (Level > 5)
                {
                    return;
                }
                // The field list comes from whichever side is non-null, and the same FieldInfo is
                // read from both, so the two sides are expected to share a type.
                FieldInfo[] fields = (Val ?? RadioVal).GetType().GetFields();
                PropertyInfo[] customattrs = (Val ?? RadioVal).GetType().GetProperties();
                List<object[]> subsettings = new List<object[]>();
                FieldInfo[] array = fields;
                for (int i = 0; i < array.Length; i++)
                {
                    FieldInfo field = array[i];
                    object Val2 = Val == null ? null : field.GetValue(Val);
                    object Radio2 = RadioVal == null ? null : field.GetValue(RadioVal);
                    // List.Contains uses Type equality, so only the exact declared types qualify.
                    if (settingsClasses.Contains(field.FieldType))
                    {
                        // Inserting at row 0 puts each new row on top, so rows appear in reverse
                        // of the order found; fields A then B show B above A.
                        settingCompareGridView.Rows.Insert(0, new object[0]);
                        DataGridViewRow r = settingCompareGridView.Rows[0];
                        r.Cells["settingName"].Value = field.Name;
                        // A grey cell marks the side where the setting is absent.
                        if (Val2 == null)
                        {
                            r.Cells["fileSetting"].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            r.Cells["fileSetting"].Value = SettingValue(Val2);
                        }
                        if (Radio2 == null)
                        {
                            r.Cells["radioSetting"].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            r.Cells["radioSetting"].Value = SettingValue(Radio2);
                        }
                    }
                    else
                    {
                        // Any other non-null field, including plain values, is queued to be
                        // searched for settings of its own.
                        if (Val2 != null || Radio2 != null)
                        {
                            subsettings.Add(new object[] { Val2, Radio2 });
                        }
                    }
                }
                // Nested objects are scanned only after this level's rows are in, so, with top
                // insertion, their rows end up above this level's.
                foreach (object[] subsetting in subsettings)
                {
                    ScanForSettings(subsetting[0], subsetting[1], Level + 1);
                }
            }
        }
        // Feature and FeatureSetting both keep their text in a public Value field.
        private static string SettingValue(object setting)
        {
            // Convert.ToString turns a null Value into an empty string; a type with no public
            // Value field makes GetValue throw.
            return Convert.ToString(setting.GetType().GetField("Value").GetValue(setting));
        }
    }
}
