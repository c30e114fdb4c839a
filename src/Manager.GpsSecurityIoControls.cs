using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace RadioManager
{
    public partial class Manager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing fields for the properties below that wire events. Assign through the property,
        /// not the field, or handlers are neither detached from the old control nor attached to the
        /// new one.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _UpdateFirmwareToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown _NMEArateUD;
        private System.Windows.Forms.TextBox _WPLPrefix;
        private System.Windows.Forms.TextBox _KeyPhrase;
        private System.Windows.Forms.CheckedListBox _NMEAListBox;
        private System.Windows.Forms.ComboBox _CB_SleepModeListBox;
        private System.Windows.Forms.ComboBox _LEDcombo;
        private System.Windows.Forms.MaskedTextBox _TB_ListenAddr;
        private System.Windows.Forms.NumericUpDown _CarrDetectLevel;
        private System.Windows.Forms.CheckBox _SingleHopCB;
        private System.Windows.Forms.ComboBox _CDoperationCombo;
        private System.Windows.Forms.NumericUpDown _RepeaterDelayUD;
        private System.Windows.Forms.MenuStrip _MenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem _WMXMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem _ViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem14;
        private System.Windows.Forms.Button _OFFbutton;
        private System.Windows.Forms.NumericUpDown _StopUD;
        private System.Windows.Forms.ComboBox _ParityCombo;
        private System.Windows.Forms.CheckedListBox _Trig1CLB;
        private System.Windows.Forms.ComboBox _EncryptionDD;
        private System.Windows.Forms.ToolStripMenuItem _DisplayParserTSMI;
        private System.Windows.Forms.CheckBox _CB_DTROn;
        private System.Windows.Forms.CheckBox _CB_RTSOn;

        /// <summary>
        /// Every wrapped control here follows one rule: the setter unhooks its handlers from the
        /// control being replaced, stores the new control, then hooks the same handlers onto it.
        /// Reordering these steps would leave the old control raising events into this form, or
        /// subscribe a control twice when it is assigned again.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem UpdateFirmwareToolStripMenuItem
        {
            get
            {
                return _UpdateFirmwareToolStripMenuItem;
            }

            // Synchronized takes a lock on this form instance for the whole setter, so two
            // assignments cannot interleave their detach and attach steps. The getter takes no
            // lock and returns whichever control is stored at that moment.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Removal works with a freshly created delegate because delegates compare equal by
                // target and method. This one therefore matches the delegate added when the
                // previous control was assigned.
                EventHandler handler = new EventHandler(UpdateFirmwareToolStripMenuItem_Click);
                if (_UpdateFirmwareToolStripMenuItem != null )
                {
                    _UpdateFirmwareToolStripMenuItem.Click -= handler;
                }
                _UpdateFirmwareToolStripMenuItem = value;
                // Assigning null only detaches: nothing is attached afterwards and the getter
                // returns null.
                if (_UpdateFirmwareToolStripMenuItem != null )
                {
                    _UpdateFirmwareToolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Controls exposed as plain auto-properties carry no event wiring here. Replacing one
        /// attaches and detaches nothing, though the setter still locks on the form.
        /// </summary>
        internal virtual System.Windows.Forms.GroupBox GB_GPSfunctionGroup { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label NMEAmessageLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.NumericUpDown NMEArateUD
        {
            get
            {
                return _NMEArateUD;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // ValueChanged is raised both by user edits and by code setting Value. Filling
                // this control from stored settings therefore also runs NMEAinterval_ValueChanged.
                // The same holds for the other NumericUpDown controls wired below.
                EventHandler handler = new EventHandler(NMEAinterval_ValueChanged);
                if (_NMEArateUD != null )
                {
                    _NMEArateUD.ValueChanged -= handler;
                }
                _NMEArateUD = value;
                if (_NMEArateUD != null )
                {
                    _NMEArateUD.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label22 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox WPLPrefix
        {
            get
            {
                return _WPLPrefix;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // KeyPress is raised before a typed character reaches the text and TextChanged
                // after it. Typed input runs both handlers, while pasted or code-assigned text
                // raises only TextChanged.
                EventHandler handler = new EventHandler(WPLPrefix_TextChanged);
                KeyPressEventHandler handler1 = new KeyPressEventHandler(WPLPrefix_KeyPress);
                if (_WPLPrefix != null )
                {
                    _WPLPrefix.TextChanged -= handler;
                    _WPLPrefix.KeyPress -= handler1;
                }
                _WPLPrefix = value;
                if (_WPLPrefix != null )
                {
                    _WPLPrefix.TextChanged += handler;
                    _WPLPrefix.KeyPress += handler1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox Update5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TabPage SecurityTab { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.GroupBox GB_EncryptionGroup { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.CheckBox Update7 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label Label21 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox KeyPhrase
        {
            get
            {
                return _KeyPhrase;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // TextChanged is also raised when code assigns Text, so loading a stored value
                // into this box runs KeyPhrase_TextChanged_1 as well.
                EventHandler handler = new EventHandler(KeyPhrase_TextChanged_1);
                if (_KeyPhrase != null )
                {
                    _KeyPhrase.TextChanged -= handler;
                }
                _KeyPhrase = value;
                if (_KeyPhrase != null )
                {
                    _KeyPhrase.TextChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckedListBox NMEAListBox
        {
            get
            {
                return _NMEAListBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // MouseClick is raised for every click, including one on the item already
                // selected. SelectedIndexChanged is raised only when the selected index actually
                // moves, so a click can run one handler without the other.
                EventHandler handler = new EventHandler(NMEAListBox_SelectedIndexChanged);
                MouseEventHandler handler1 = new MouseEventHandler(NMEAListBox_MouseClick);
                // HandleCreated fires when the window handle is created and again if it is
                // recreated. This subscription misses the first creation if the list box already
                // has a handle when it is assigned here.
                EventHandler handler2 = new EventHandler(NMEAListBox_HandleCreated);
                if (_NMEAListBox != null )
                {
                    _NMEAListBox.SelectedIndexChanged -= handler;
                    _NMEAListBox.MouseClick -= handler1;
                    _NMEAListBox.HandleCreated -= handler2;
                }
                _NMEAListBox = value;
                if (_NMEAListBox != null )
                {
                    _NMEAListBox.SelectedIndexChanged += handler;
                    _NMEAListBox.MouseClick += handler1;
                    _NMEAListBox.HandleCreated += handler2;
                }
            }
        }

        internal virtual System.Windows.Forms.ComboBox CB_SleepModeListBox
        {
            get
            {
                return _CB_SleepModeListBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // SelectedIndexChanged is raised by code setting SelectedIndex as well as by the
                // user, and the index read in the handler can be -1 when nothing is selected. The
                // other ComboBox controls wired below behave the same way.
                EventHandler handler = new EventHandler(SleepModeListBox_SelectedIndexChanged);
                if (_CB_SleepModeListBox != null )
                {
                    _CB_SleepModeListBox.SelectedIndexChanged -= handler;
                }
                _CB_SleepModeListBox = value;
                if (_CB_SleepModeListBox != null )
                {
                    _CB_SleepModeListBox.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ComboBox LEDcombo
        {
            get
            {
                return _LEDcombo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(LEDcombo_SelectedIndexChanged);
                if (_LEDcombo != null )
                {
                    _LEDcombo.SelectedIndexChanged -= handler;
                }
                _LEDcombo = value;
                if (_LEDcombo != null )
                {
                    _LEDcombo.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label ListenIDlabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.MaskedTextBox TB_ListenAddr
        {
            get
            {
                return _TB_ListenAddr;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // MaskInputRejected is raised when a character or paste does not fit the mask.
                MaskInputRejectedEventHandler handler = new MaskInputRejectedEventHandler(TB_ListenAddr_MaskInputRejected);
                KeyPressEventHandler handler1 = new KeyPressEventHandler(MyIDBox_KeyPress);
                // For each key, KeyDown is raised before KeyPress, so MyIDBox_KeyDown sees the key
                // before MyIDBox_KeyPress does. A key suppressed in KeyDown never reaches
                // KeyPress.
                KeyEventHandler handler2 = new KeyEventHandler(MyIDBox_KeyDown);
                if (_TB_ListenAddr != null )
                {
                    _TB_ListenAddr.MaskInputRejected -= handler;
                    _TB_ListenAddr.KeyPress -= handler1;
                    _TB_ListenAddr.KeyDown -= handler2;
                }
                _TB_ListenAddr = value;
                if (_TB_ListenAddr != null )
                {
                    _TB_ListenAddr.MaskInputRejected += handler;
                    _TB_ListenAddr.KeyPress += handler1;
                    _TB_ListenAddr.KeyDown += handler2;
                }
            }
        }

        internal virtual System.Windows.Forms.Label MaxPacketLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label OTAlabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LEDlabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label SleepModeLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.NumericUpDown CarrDetectLevel
        {
            get
            {
                return _CarrDetectLevel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(CarrDetectLevel_ValueChanged);
                if (_CarrDetectLevel != null )
                {
                    _CarrDetectLevel.ValueChanged -= handler;
                }
                _CarrDetectLevel = value;
                if (_CarrDetectLevel != null )
                {
                    _CarrDetectLevel.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label CarrDetLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.CheckBox CharEcho { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.CheckBox SingleHopCB
        {
            get
            {
                return _SingleHopCB;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // CheckedChanged fires for code-driven changes as well as clicks, so restoring a
                // saved state runs SingleHopCB_CheckedChanged.
                EventHandler handler = new EventHandler(SingleHopCB_CheckedChanged);
                if (_SingleHopCB != null )
                {
                    _SingleHopCB.CheckedChanged -= handler;
                }
                _SingleHopCB = value;
                if (_SingleHopCB != null )
                {
                    _SingleHopCB.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ComboBox CDoperationCombo
        {
            get
            {
                return _CDoperationCombo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(CDoperationCombo_SelectedIndexChanged);
                if (_CDoperationCombo != null )
                {
                    _CDoperationCombo.SelectedIndexChanged -= handler;
                }
                _CDoperationCombo = value;
                if (_CDoperationCombo != null )
                {
                    _CDoperationCombo.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label CDoperationLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.NumericUpDown RepeaterDelayUD
        {
            get
            {
                return _RepeaterDelayUD;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(RepeaterDelayUD_ValueChanged);
                if (_RepeaterDelayUD != null )
                {
                    _RepeaterDelayUD.ValueChanged -= handler;
                }
                _RepeaterDelayUD = value;
                if (_RepeaterDelayUD != null )
                {
                    _RepeaterDelayUD.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label RptDelayLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.MenuStrip MenuStrip2
        {
            get
            {
                return _MenuStrip2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Clicking an item placed directly on this strip raises ItemClicked here in
                // addition to that item's own Click. A top-level item that also has a Click
                // handler therefore runs both.
                ToolStripItemClickedEventHandler handler = new ToolStripItemClickedEventHandler(MenuStrip2_ItemClicked);
                if (_MenuStrip2 != null )
                {
                    _MenuStrip2.ItemClicked -= handler;
                }
                _MenuStrip2 = value;
                if (_MenuStrip2 != null )
                {
                    _MenuStrip2.ItemClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1
        {
            get
            {
                return _ToolStripMenuItem1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // DropDownOpened runs once the submenu is already showing. ViewMenuItem below uses
                // DropDownOpening, which runs before the submenu is drawn.
                EventHandler handler = new EventHandler(ToolStripMenuItem1_DropDownOpened);
                // Click and DropDownOpened can both follow from one click on an item that has a
                // submenu.
                EventHandler handler1 = new EventHandler(ToolStripMenuItem1_Click);
                if (_ToolStripMenuItem1 != null )
                {
                    _ToolStripMenuItem1.DropDownOpened -= handler;
                    _ToolStripMenuItem1.Click -= handler1;
                }
                _ToolStripMenuItem1 = value;
                if (_ToolStripMenuItem1 != null )
                {
                    _ToolStripMenuItem1.DropDownOpened += handler;
                    _ToolStripMenuItem1.Click += handler1;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2
        {
            get
            {
                return _ToolStripMenuItem2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem2_Click);
                if (_ToolStripMenuItem2 != null )
                {
                    _ToolStripMenuItem2.Click -= handler;
                }
                _ToolStripMenuItem2 = value;
                if (_ToolStripMenuItem2 != null )
                {
                    _ToolStripMenuItem2.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem3
        {
            get
            {
                return _ToolStripMenuItem3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem3_Click);
                if (_ToolStripMenuItem3 != null )
                {
                    _ToolStripMenuItem3.Click -= handler;
                }
                _ToolStripMenuItem3 = value;
                if (_ToolStripMenuItem3 != null )
                {
                    _ToolStripMenuItem3.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem WMXMenuItem
        {
            get
            {
                return _WMXMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler wired here is ToolStripMenuItem4_Click. The property and handler
                // names differ, so trace this item by the handler name.
                EventHandler handler = new EventHandler(ToolStripMenuItem4_Click);
                if (_WMXMenuItem != null )
                {
                    _WMXMenuItem.Click -= handler;
                }
                _WMXMenuItem = value;
                if (_WMXMenuItem != null )
                {
                    _WMXMenuItem.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem5
        {
            get
            {
                return _ToolStripMenuItem5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem5_Click);
                if (_ToolStripMenuItem5 != null )
                {
                    _ToolStripMenuItem5.Click -= handler;
                }
                _ToolStripMenuItem5 = value;
                if (_ToolStripMenuItem5 != null )
                {
                    _ToolStripMenuItem5.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem6
        {
            get
            {
                return _ToolStripMenuItem6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem6_Click);
                if (_ToolStripMenuItem6 != null )
                {
                    _ToolStripMenuItem6.Click -= handler;
                }
                _ToolStripMenuItem6 = value;
                if (_ToolStripMenuItem6 != null )
                {
                    _ToolStripMenuItem6.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ViewMenuItem
        {
            get
            {
                return _ViewMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // DropDownOpening runs before the submenu appears, so item state changed in the
                // handler is already in place when the user sees it.
                EventHandler handler = new EventHandler(ViewMenuItem_DropDownOpening);
                EventHandler handler1 = new EventHandler(ViewMenuItem_Click);
                if (_ViewMenuItem != null )
                {
                    _ViewMenuItem.DropDownOpening -= handler;
                    _ViewMenuItem.Click -= handler1;
                }
                _ViewMenuItem = value;
                if (_ViewMenuItem != null )
                {
                    _ViewMenuItem.DropDownOpening += handler;
                    _ViewMenuItem.Click += handler1;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem8
        {
            get
            {
                return _ToolStripMenuItem8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem8_Click);
                if (_ToolStripMenuItem8 != null )
                {
                    _ToolStripMenuItem8.Click -= handler;
                }
                _ToolStripMenuItem8 = value;
                if (_ToolStripMenuItem8 != null )
                {
                    _ToolStripMenuItem8.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem9
        {
            get
            {
                return _ToolStripMenuItem9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem9_Click);
                if (_ToolStripMenuItem9 != null )
                {
                    _ToolStripMenuItem9.Click -= handler;
                }
                _ToolStripMenuItem9 = value;
                if (_ToolStripMenuItem9 != null )
                {
                    _ToolStripMenuItem9.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem10
        {
            get
            {
                return _ToolStripMenuItem10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem10_Click);
                if (_ToolStripMenuItem10 != null )
                {
                    _ToolStripMenuItem10.Click -= handler;
                }
                _ToolStripMenuItem10 = value;
                if (_ToolStripMenuItem10 != null )
                {
                    _ToolStripMenuItem10.Click += handler;
                }
            }
        }

        /// <summary>
        /// These menu entries and the separator have no Click handler wired here, so selecting one
        /// does nothing through this file.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem11 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.ToolStripMenuItem HelpContentsMenuItem { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem14
        {
            get
            {
                return _ToolStripMenuItem14;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToolStripMenuItem14_Click);
                if (_ToolStripMenuItem14 != null )
                {
                    _ToolStripMenuItem14.Click -= handler;
                }
                _ToolStripMenuItem14 = value;
                if (_ToolStripMenuItem14 != null )
                {
                    _ToolStripMenuItem14.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Click is raised for mouse clicks and also for keyboard activation, such as Space or
        /// Enter while the button has focus.
        /// </summary>
        internal virtual System.Windows.Forms.Button OFFbutton
        {
            get
            {
                return _OFFbutton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(OFFbutton_Click);
                if (_OFFbutton != null )
                {
                    _OFFbutton.Click -= handler;
                }
                _OFFbutton = value;
                if (_OFFbutton != null )
                {
                    _OFFbutton.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label8 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.NumericUpDown StopUD
        {
            get
            {
                return _StopUD;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(StopUD_ValueChanged);
                if (_StopUD != null )
                {
                    _StopUD.ValueChanged -= handler;
                }
                _StopUD = value;
                if (_StopUD != null )
                {
                    _StopUD.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.ComboBox ParityCombo
        {
            get
            {
                return _ParityCombo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ParityCombo_SelectedIndexChanged);
                if (_ParityCombo != null )
                {
                    _ParityCombo.SelectedIndexChanged -= handler;
                }
                _ParityCombo = value;
                if (_ParityCombo != null )
                {
                    _ParityCombo.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckedListBox Trig1CLB
        {
            get
            {
                return _Trig1CLB;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler wired here is CheckedListBox1_SelectedIndexChanged. Trig2CLB,
                // declared below as an auto-property, gets no handler at all.
                EventHandler handler = new EventHandler(CheckedListBox1_SelectedIndexChanged);
                if (_Trig1CLB != null )
                {
                    _Trig1CLB.SelectedIndexChanged -= handler;
                }
                _Trig1CLB = value;
                if (_Trig1CLB != null )
                {
                    _Trig1CLB.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckedListBox Trig2CLB { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label In2Text { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label In1text { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label EncryptionLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.ComboBox EncryptionDD
        {
            get
            {
                return _EncryptionDD;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Selection changes made by code, as when a stored setting is loaded, run
                // EncryptionDD_SelectedIndexChanged just as a user choice does.
                EventHandler handler = new EventHandler(EncryptionDD_SelectedIndexChanged);
                if (_EncryptionDD != null )
                {
                    _EncryptionDD.SelectedIndexChanged -= handler;
                }
                _EncryptionDD = value;
                if (_EncryptionDD != null )
                {
                    _EncryptionDD.SelectedIndexChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label CTSthrLabel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label Label13 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Unlike the other NumericUpDown controls here, CTSthresholdUD is an auto-property with no
        /// ValueChanged handler, so changing its value runs nothing from this file.
        /// </summary>
        internal virtual System.Windows.Forms.NumericUpDown CTSthresholdUD { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox RepeaterWarningBox { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.ToolStripMenuItem DisplayParserTSMI
        {
            get
            {
                return _DisplayParserTSMI;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler wired here is DisplayParserToolStripMenuItem_Click, a longer form of
                // the property name.
                EventHandler handler = new EventHandler(DisplayParserToolStripMenuItem_Click);
                if (_DisplayParserTSMI != null )
                {
                    _DisplayParserTSMI.Click -= handler;
                }
                _DisplayParserTSMI = value;
                if (_DisplayParserTSMI != null )
                {
                    _DisplayParserTSMI.Click += handler;
                }
            }
        }

        /// <summary>
        /// These labels get no event wiring; only their text is meant to change.
        /// </summary>
        internal virtual System.Windows.Forms.Label TB_IO_CD { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label TB_IO_CTS { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label TB_IO_DSR { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.CheckBox CB_DTROn
        {
            get
            {
                return _CB_DTROn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // As with SingleHopCB, setting Checked from code raises CheckedChanged. Loading a
                // saved state runs CB_DTROn_CheckedChanged even without user input.
                EventHandler handler = new EventHandler(CB_DTROn_CheckedChanged);
                if (_CB_DTROn != null )
                {
                    _CB_DTROn.CheckedChanged -= handler;
                }
                _CB_DTROn = value;
                if (_CB_DTROn != null )
                {
                    _CB_DTROn.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox CB_RTSOn
        {
            get
            {
                return _CB_RTSOn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Setting Checked from code also runs CB_RTSOn_CheckedChanged. Setting it to the
                // value it already holds raises nothing.
                EventHandler handler = new EventHandler(CB_RTSOn_CheckedChanged);
                if (_CB_RTSOn != null )
                {
                    _CB_RTSOn.CheckedChanged -= handler;
                }
                _CB_RTSOn = value;
                if (_CB_RTSOn != null )
                {
                    _CB_RTSOn.CheckedChanged += handler;
                }
            }
        }
    }
}
