#pragma warning disable 1591

namespace RadioManager
{
    public partial class Manager : global::System.Windows.Forms.Form
    {

        internal virtual global::System.Windows.Forms.Label TXfreq
        {
            get
            {
                return this._TXfreq;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TXfreq = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown TestChannel
        {
            get
            {
                return this._TestChannel;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.TestChannel_ValueChanged);
                if (this._TestChannel != null)
                {
                    this._TestChannel.ValueChanged -= value2;
                }
                this._TestChannel = value;
                if (this._TestChannel != null)
                {
                    this._TestChannel.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label RXfreq
        {
            get
            {
                return this._RXfreq;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RXfreq = value;
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox2
        {
            get
            {
                return this._GroupBox2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox2 = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown LowBalance
        {
            get
            {
                return this._LowBalance;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.LowBalance_ValueChanged);
                if (this._LowBalance != null)
                {
                    this._LowBalance.ValueChanged -= value2;
                }
                this._LowBalance = value;
                if (this._LowBalance != null)
                {
                    this._LowBalance.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label36
        {
            get
            {
                return this._Label36;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label36 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label35
        {
            get
            {
                return this._Label35;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label35 = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown HighBalance
        {
            get
            {
                return this._HighBalance;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.HighBalance_ValueChanged);
                if (this._HighBalance != null)
                {
                    this._HighBalance.ValueChanged -= value2;
                }
                this._HighBalance = value;
                if (this._HighBalance != null)
                {
                    this._HighBalance.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label34
        {
            get
            {
                return this._Label34;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label34 = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown Balance
        {
            get
            {
                return this._Balance;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Balance_ValueChanged);
                if (this._Balance != null)
                {
                    this._Balance.ValueChanged -= value2;
                }
                this._Balance = value;
                if (this._Balance != null)
                {
                    this._Balance.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button Button6
        {
            get
            {
                return this._Button6;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button6_Click_1);
                if (this._Button6 != null)
                {
                    this._Button6.Click -= value2;
                }
                this._Button6 = value;
                if (this._Button6 != null)
                {
                    this._Button6.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label38
        {
            get
            {
                return this._Label38;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Label38_Click);
                if (this._Label38 != null)
                {
                    this._Label38.Click -= value2;
                }
                this._Label38 = value;
                if (this._Label38 != null)
                {
                    this._Label38.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown modulation
        {
            get
            {
                return this._modulation;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.modulation_ValueChanged);
                if (this._modulation != null)
                {
                    this._modulation.ValueChanged -= value2;
                }
                this._modulation = value;
                if (this._modulation != null)
                {
                    this._modulation.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label37
        {
            get
            {
                return this._Label37;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label37 = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown FreqOffset
        {
            get
            {
                return this._FreqOffset;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.FreqOffset_ValueChanged);
                if (this._FreqOffset != null)
                {
                    this._FreqOffset.ValueChanged -= value2;
                }
                this._FreqOffset = value;
                if (this._FreqOffset != null)
                {
                    this._FreqOffset.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button Button7
        {
            get
            {
                return this._Button7;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button7_Click);
                if (this._Button7 != null)
                {
                    this._Button7.Click -= value2;
                }
                this._Button7 = value;
                if (this._Button7 != null)
                {
                    this._Button7.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label39
        {
            get
            {
                return this._Label39;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Label39_Click);
                if (this._Label39 != null)
                {
                    this._Label39.Click -= value2;
                }
                this._Label39 = value;
                if (this._Label39 != null)
                {
                    this._Label39.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown CarrierDetectThreshold
        {
            get
            {
                return this._CarrierDetectThreshold;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.CarrierDetectThreshold_ValueChanged);
                if (this._CarrierDetectThreshold != null)
                {
                    this._CarrierDetectThreshold.ValueChanged -= value2;
                }
                this._CarrierDetectThreshold = value;
                if (this._CarrierDetectThreshold != null)
                {
                    this._CarrierDetectThreshold.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button Button8
        {
            get
            {
                return this._Button8;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button8_Click);
                if (this._Button8 != null)
                {
                    this._Button8.Click -= value2;
                }
                this._Button8 = value;
                if (this._Button8 != null)
                {
                    this._Button8.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button Button9
        {
            get
            {
                return this._Button9;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button9_Click);
                if (this._Button9 != null)
                {
                    this._Button9.Click -= value2;
                }
                this._Button9 = value;
                if (this._Button9 != null)
                {
                    this._Button9.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label40
        {
            get
            {
                return this._Label40;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label40 = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox RSSIval
        {
            get
            {
                return this._RSSIval;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.RSSIval_TextChanged);
                global::System.Windows.Forms.MouseEventHandler value3 = new global::System.Windows.Forms.MouseEventHandler(this.RSSIval_MouseClick);
                if (this._RSSIval != null)
                {
                    this._RSSIval.TextChanged -= value2;
                    this._RSSIval.MouseClick -= value3;
                }
                this._RSSIval = value;
                if (this._RSSIval != null)
                {
                    this._RSSIval.TextChanged += value2;
                    this._RSSIval.MouseClick += value3;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button BandScopeButton
        {
            get
            {
                return this._BandScopeButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.BandScopeButton_Click);
                if (this._BandScopeButton != null)
                {
                    this._BandScopeButton.Click -= value2;
                }
                this._BandScopeButton = value;
                if (this._BandScopeButton != null)
                {
                    this._BandScopeButton.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox GB_GPSmodeGroup
        {
            get
            {
                return this._GB_GPSmodeGroup;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._GB_GPSmodeGroup = value;
            }
        }

        internal virtual global::System.Windows.Forms.ComboBox GPSmode
        {
            get
            {
                return this._GPSmode;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.GPSmode_SelectedIndexChanged_1);
                if (this._GPSmode != null)
                {
                    this._GPSmode.SelectedIndexChanged -= value2;
                }
                this._GPSmode = value;
                if (this._GPSmode != null)
                {
                    this._GPSmode.SelectedIndexChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.CheckBox Update10
        {
            get
            {
                return this._Update10;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Update10 = value;
            }
        }

        internal virtual global::System.Windows.Forms.ToolStripMenuItem WMXToolStripMenuItem
        {
            get
            {
                return this._WMXToolStripMenuItem;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.WMXToolStripMenuItem_Click);
                if (this._WMXToolStripMenuItem != null)
                {
                    this._WMXToolStripMenuItem.Click -= value2;
                }
                this._WMXToolStripMenuItem = value;
                if (this._WMXToolStripMenuItem != null)
                {
                    this._WMXToolStripMenuItem.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.TabPage PLtab
        {
            get
            {
                return this._PLtab;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._PLtab = value;
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox ManDownGroup
        {
            get
            {
                return this._ManDownGroup;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ManDownGroup = value;
            }
        }

        internal virtual global::System.Windows.Forms.CheckBox UpdatePL1
        {
            get
            {
                return this._UpdatePL1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._UpdatePL1 = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown ManDownTimer
        {
            get
            {
                return this._ManDownTimer;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.ManDownTimer_ValueChanged);
                if (this._ManDownTimer != null)
                {
                    this._ManDownTimer.ValueChanged -= value2;
                }
                this._ManDownTimer = value;
                if (this._ManDownTimer != null)
                {
                    this._ManDownTimer.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox GB_PLGroupBox
        {
            get
            {
                return this._GB_PLGroupBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._GB_PLGroupBox = value;
            }
        }

        internal virtual global::System.Windows.Forms.CheckBox ManDownEnabled
        {
            get
            {
                return this._ManDownEnabled;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.ManDownEnabled_CheckedChanged);
                if (this._ManDownEnabled != null)
                {
                    this._ManDownEnabled.CheckedChanged -= value2;
                }
                this._ManDownEnabled = value;
                if (this._ManDownEnabled != null)
                {
                    this._ManDownEnabled.CheckedChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label16
        {
            get
            {
                return this._Label16;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label16 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label41
        {
            get
            {
                return this._Label41;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label41 = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown PowerCalibration
        {
            get
            {
                return this._PowerCalibration;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.PowerCalibration_ValueChanged);
                if (this._PowerCalibration != null)
                {
                    this._PowerCalibration.ValueChanged -= value2;
                }
                this._PowerCalibration = value;
                if (this._PowerCalibration != null)
                {
                    this._PowerCalibration.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label SlotNumLabel
        {
            get
            {
                return this._SlotNumLabel;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._SlotNumLabel = value;
            }
        }

        internal virtual global::System.Windows.Forms.NumericUpDown SlotNumber
        {
            get
            {
                return this._SlotNumber;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.SlotNumber_ValueChanged);
                if (this._SlotNumber != null)
                {
                    this._SlotNumber.ValueChanged -= value2;
                }
                this._SlotNumber = value;
                if (this._SlotNumber != null)
                {
                    this._SlotNumber.ValueChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label UnitIdText
        {
            get
            {
                return this._UnitIdText;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._UnitIdText = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label43
        {
            get
            {
                return this._Label43;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label43 = value;
            }
        }

        internal virtual global::System.Windows.Forms.ToolStripMenuItem ViewToolStripMenuItem
        {
            get
            {
                return this._ViewToolStripMenuItem;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ViewToolStripMenuItem = value;
            }
        }

        internal virtual global::System.Windows.Forms.ToolStripMenuItem BasicToolStripMenuItem
        {
            get
            {
                return this._BasicToolStripMenuItem;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.BasicToolStripMenuItem_Click);
                if (this._BasicToolStripMenuItem != null)
                {
                    this._BasicToolStripMenuItem.Click -= value2;
                }
                this._BasicToolStripMenuItem = value;
                if (this._BasicToolStripMenuItem != null)
                {
                    this._BasicToolStripMenuItem.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.ToolStripMenuItem ExpertToolStripMenuItem
        {
            get
            {
                return this._ExpertToolStripMenuItem;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.ExpertToolStripMenuItem_Click);
                if (this._ExpertToolStripMenuItem != null)
                {
                    this._ExpertToolStripMenuItem.Click -= value2;
                }
                this._ExpertToolStripMenuItem = value;
                if (this._ExpertToolStripMenuItem != null)
                {
                    this._ExpertToolStripMenuItem.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.RadioButton RXallButton
        {
            get
            {
                return this._RXallButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.RXallButton_CheckedChanged);
                if (this._RXallButton != null)
                {
                    this._RXallButton.CheckedChanged -= value2;
                }
                this._RXallButton = value;
                if (this._RXallButton != null)
                {
                    this._RXallButton.CheckedChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.RadioButton RXmeButton
        {
            get
            {
                return this._RXmeButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.RXmeButton_CheckedChanged);
                if (this._RXmeButton != null)
                {
                    this._RXmeButton.CheckedChanged -= value2;
                }
                this._RXmeButton = value;
                if (this._RXmeButton != null)
                {
                    this._RXmeButton.CheckedChanged += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button Button11
        {
            get
            {
                return this._Button11;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button11_DoubleClick);
                global::System.EventHandler value3 = new global::System.EventHandler(this.Button11_Click);
                if (this._Button11 != null)
                {
                    this._Button11.DoubleClick -= value2;
                    this._Button11.Click -= value3;
                }
                this._Button11 = value;
                if (this._Button11 != null)
                {
                    this._Button11.DoubleClick += value2;
                    this._Button11.Click += value3;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button Button10
        {
            get
            {
                return this._Button10;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button10_DoubleClick);
                global::System.EventHandler value3 = new global::System.EventHandler(this.Button10_Click_1);
                if (this._Button10 != null)
                {
                    this._Button10.DoubleClick -= value2;
                    this._Button10.Click -= value3;
                }
                this._Button10 = value;
                if (this._Button10 != null)
                {
                    this._Button10.DoubleClick += value2;
                    this._Button10.Click += value3;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label7
        {
            get
            {
                return this._Label7;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label7 = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox RadioTypeBox
        {
            get
            {
                return this._RadioTypeBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RadioTypeBox = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button LowButton
        {
            get
            {
                return this._LowButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.LowButton_Click);
                if (this._LowButton != null)
                {
                    this._LowButton.Click -= value2;
                }
                this._LowButton = value;
                if (this._LowButton != null)
                {
                    this._LowButton.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button UpperButton
        {
            get
            {
                return this._UpperButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.UpperButton_Click);
                if (this._UpperButton != null)
                {
                    this._UpperButton.Click -= value2;
                }
                this._UpperButton = value;
                if (this._UpperButton != null)
                {
                    this._UpperButton.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button MidButton
        {
            get
            {
                return this._MidButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.MidButton_Click);
                if (this._MidButton != null)
                {
                    this._MidButton.Click -= value2;
                }
                this._MidButton = value;
                if (this._MidButton != null)
                {
                    this._MidButton.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label FreqRangeText
        {
            get
            {
                return this._FreqRangeText;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._FreqRangeText = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button Button12
        {
            get
            {
                return this._Button12;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button12_Click);
                if (this._Button12 != null)
                {
                    this._Button12.Click -= value2;
                }
                this._Button12 = value;
                if (this._Button12 != null)
                {
                    this._Button12.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label ConfigFileText
        {
            get
            {
                return this._ConfigFileText;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ConfigFileText = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button Button13
        {
            get
            {
                return this._Button13;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button13_Click);
                if (this._Button13 != null)
                {
                    this._Button13.Click -= value2;
                }
                this._Button13 = value;
                if (this._Button13 != null)
                {
                    this._Button13.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox PingGroupBox
        {
            get
            {
                return this._PingGroupBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._PingGroupBox = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button PingButton
        {
            get
            {
                return this._PingButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.PingButton_Click);
                if (this._PingButton != null)
                {
                    this._PingButton.Click -= value2;
                }
                this._PingButton = value;
                if (this._PingButton != null)
                {
                    this._PingButton.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label9
        {
            get
            {
                return this._Label9;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label9 = value;
            }
        }

        internal virtual global::System.Windows.Forms.MaskedTextBox PingIDbox
        {
            get
            {
                return this._PingIDbox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._PingIDbox = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox PingResult
        {
            get
            {
                return this._PingResult;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._PingResult = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button Button14
        {
            get
            {
                return this._Button14;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button14_Click);
                if (this._Button14 != null)
                {
                    this._Button14.Click -= value2;
                }
                this._Button14 = value;
                if (this._Button14 != null)
                {
                    this._Button14.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label10
        {
            get
            {
                return this._Label10;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label10 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button Ch5button
        {
            get
            {
                return this._Ch5button;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button16_Click);
                if (this._Ch5button != null)
                {
                    this._Ch5button.Click -= value2;
                }
                this._Ch5button = value;
                if (this._Ch5button != null)
                {
                    this._Ch5button.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button CH4button
        {
            get
            {
                return this._CH4button;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Button15_Click);
                if (this._CH4button != null)
                {
                    this._CH4button.Click -= value2;
                }
                this._CH4button = value;
                if (this._CH4button != null)
                {
                    this._CH4button.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label12
        {
            get
            {
                return this._Label12;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Label12_Click);
                if (this._Label12 != null)
                {
                    this._Label12.Click -= value2;
                }
                this._Label12 = value;
                if (this._Label12 != null)
                {
                    this._Label12.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label11
        {
            get
            {
                return this._Label11;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.Label11_Click);
                if (this._Label11 != null)
                {
                    this._Label11.Click -= value2;
                }
                this._Label11 = value;
                if (this._Label11 != null)
                {
                    this._Label11.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label15
        {
            get
            {
                return this._Label15;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label15 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label14
        {
            get
            {
                return this._Label14;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label14 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Timer BERTtimer
        {
            get
            {
                return this._BERTtimer;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._BERTtimer = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label NoReportWarning
        {
            get
            {
                return this._NoReportWarning;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._NoReportWarning = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label BandFreqLabel
        {
            get
            {
                return this._BandFreqLabel;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._BandFreqLabel = value;
            }
        }

        internal virtual global::System.Windows.Forms.ToolStripMenuItem MyIPAddressToolStripMenuItem
        {
            get
            {
                return this._MyIPAddressToolStripMenuItem;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value2 = new global::System.EventHandler(this.MyIPAddressToolStripMenuItem_Click);
                if (this._MyIPAddressToolStripMenuItem != null)
                {
                    this._MyIPAddressToolStripMenuItem.Click -= value2;
                }
                this._MyIPAddressToolStripMenuItem = value;
                if (this._MyIPAddressToolStripMenuItem != null)
                {
                    this._MyIPAddressToolStripMenuItem.Click += value2;
                }
            }
        }
    }
}

#pragma warning restore 1591
