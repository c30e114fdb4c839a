using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RadioManager
{
	public partial class Manager : System.Windows.Forms.Form
	{
        private NumericUpDown _SlotTimeBox;
        internal virtual NumericUpDown SlotTimeBox
        {
            get { return _SlotTimeBox; }
            // Synchronized on an instance member locks on this form for the whole setter. Two
            // threads swapping the control therefore cannot interleave the detach and attach
            // steps. The getter takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Each handler-wiring property keeps the same order: detach from the old control,
                // store the new one, then attach to it. Removal works even though a new delegate
                // is built on every call, because delegates compare equal when their target and
                // method match. Without the detach, the old control would keep raising into this
                // form. Assigning the same control twice would then run the handler twice per
                // event.
                EventHandler valueChanged = SlotTimeBox_ValueChanged;
                // A null old value means nothing was attached yet, so only the attach step below
                // applies.
                if (_SlotTimeBox != null) _SlotTimeBox.ValueChanged -= valueChanged;
                _SlotTimeBox = value;
                // Assigning null leaves the field null with no handler attached, and later reads
                // return null.
                if (_SlotTimeBox != null) _SlotTimeBox.ValueChanged += valueChanged;
            }
        }
      
		/// <summary>
		/// Plain auto-properties like this one wire no handler, so swapping the control needs no
		/// detach step.
		/// </summary>
		internal virtual Label TDMAtimeLabel { get; set; }

        private NumericUpDown _FrameTime;
        internal virtual NumericUpDown FrameTime
        {
            get { return _FrameTime; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = FrameTime_ValueChanged;
                if (_FrameTime != null) _FrameTime.ValueChanged -= valueChanged;
                _FrameTime = value;
                if (_FrameTime != null) _FrameTime.ValueChanged += valueChanged;
            }
        }
       
		internal virtual Label Label19 { get; set; }

        private NumericUpDown _TXrateUD;
        internal virtual NumericUpDown TXrateUD
        {
            get { return _TXrateUD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = TXrate_ValueChanged;
                if (_TXrateUD != null) _TXrateUD.ValueChanged -= valueChanged;
                _TXrateUD = value;
                if (_TXrateUD != null) _TXrateUD.ValueChanged += valueChanged;
            }
        }
       
		internal virtual Label AddrMaskLabel { get; set; }

        private MaskedTextBox _AddrMask;
        internal virtual MaskedTextBox AddrMask
        {
            get { return _AddrMask; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // AddrMask carries seven handlers, two of them on KeyPress: AddrMask_KeyPress and
                // MyIDBox_KeyPress. A multicast event calls its handlers in the order they were
                // added, so AddrMask_KeyPress always runs first. MyIDBox_KeyPress still runs even
                // if the first one sets Handled, and it sees that flag on the same event
                // arguments.
                MaskInputRejectedEventHandler inputRejected = AddrMask_MaskInputRejected;
                KeyEventHandler keyUp = AddrMask_KeyUp;
                KeyPressEventHandler keyPress = AddrMask_KeyPress;
                KeyEventHandler keyDown = AddrMask_KeyDown;
                KeyPressEventHandler idKeyPress = MyIDBox_KeyPress;
                // Validated on the mask box is raised only after Validating finished without being
                // cancelled.
                EventHandler validated = AddrMask_Validated;
                EventHandler textChanged = AddrMask_TextChanged;
                if (_AddrMask != null)
                {
                    _AddrMask.MaskInputRejected -= inputRejected;
                    _AddrMask.KeyUp -= keyUp;
                    _AddrMask.KeyPress -= keyPress;
                    _AddrMask.KeyDown -= keyDown;
                    // Both KeyPress handlers are removed here and both are added below. If the two
                    // blocks ever fall out of step, a replaced mask box keeps calling into this
                    // form, or the new box is missing one of its key handlers.
                    _AddrMask.KeyPress -= idKeyPress;
                    _AddrMask.Validated -= validated;
                    _AddrMask.TextChanged -= textChanged;
                }
                _AddrMask = value;
                if (_AddrMask != null)
                {
                    _AddrMask.MaskInputRejected += inputRejected;
                    _AddrMask.KeyUp += keyUp;
                    _AddrMask.KeyPress += keyPress;
                    _AddrMask.KeyDown += keyDown;
                    _AddrMask.KeyPress += idKeyPress;
                    _AddrMask.Validated += validated;
                    _AddrMask.TextChanged += textChanged;
                }
            }
        }

        /// <summary>
        /// Unlike Update6 and Update9, this check box gets no handler through its property, so its
        /// check changes reach nothing wired here.
        /// </summary>
        internal virtual CheckBox Update4 { get; set; }

        private CheckBox _Update6;
        internal virtual CheckBox Update6
        {
            get { return _Update6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler checkedChanged = Update6_CheckedChanged;
                if (_Update6 != null) _Update6.CheckedChanged -= checkedChanged;
                _Update6 = value;
                if (_Update6 != null) _Update6.CheckedChanged += checkedChanged;
            }
        }

        private Button _StoreAllBut;
        internal virtual Button StoreAllBut
        {
            get { return _StoreAllBut; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = StoreAllBut_Click;
                if (_StoreAllBut != null) _StoreAllBut.Click -= click;
                _StoreAllBut = value;
                if (_StoreAllBut != null) _StoreAllBut.Click += click;
            }
        }

        private GroupBox _GB_PositionGroup;
        internal virtual GroupBox GB_PositionGroup
        {
            get { return _GB_PositionGroup; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Enter is raised when focus moves into any control inside the group, not when the
                // box itself is clicked.
                EventHandler enter = PositionGroup_Enter;
                if (_GB_PositionGroup != null) _GB_PositionGroup.Enter -= enter;
                _GB_PositionGroup = value;
                if (_GB_PositionGroup != null) _GB_PositionGroup.Enter += enter;
            }
        }

        internal virtual Label Label23 { get; set; }

        private NumericUpDown _IdleRate;
        internal virtual NumericUpDown IdleRate
        {
            get { return _IdleRate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = IdleRate_ValueChanged;
                if (_IdleRate != null) _IdleRate.ValueChanged -= valueChanged;
                _IdleRate = value;
                if (_IdleRate != null) _IdleRate.ValueChanged += valueChanged;
            }
        }

        /// <summary>
        /// Update8 is a plain property like Update4, so no handler is wired through it.
        /// </summary>
        internal virtual CheckBox Update8 { get; set; }
        internal virtual Label Label25 { get; set; }

        private NumericUpDown _TrigSpeedUD;
        internal virtual NumericUpDown TrigSpeedUD
        {
            get { return _TrigSpeedUD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = TrigSpeed_ValueChanged;
                if (_TrigSpeedUD != null) _TrigSpeedUD.ValueChanged -= valueChanged;
                _TrigSpeedUD = value;
                if (_TrigSpeedUD != null) _TrigSpeedUD.ValueChanged += valueChanged;
            }
        }

        internal virtual Label Label24 { get; set; }

        private NumericUpDown _TrigDXbox;
        internal virtual NumericUpDown TrigDXbox
        {
            get { return _TrigDXbox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = TrigDXbox_ValueChanged;
                if (_TrigDXbox != null) _TrigDXbox.ValueChanged -= valueChanged;
                _TrigDXbox = value;
                if (_TrigDXbox != null) _TrigDXbox.ValueChanged += valueChanged;
            }
        }

        internal virtual Label Label26 { get; set; }

        private NumericUpDown _ProxTrigger;
        internal virtual NumericUpDown ProxTrigger
        {
            get { return _ProxTrigger; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = ProxTrigger_ValueChanged;
                if (_ProxTrigger != null) _ProxTrigger.ValueChanged -= valueChanged;
                _ProxTrigger = value;
                if (_ProxTrigger != null) _ProxTrigger.ValueChanged += valueChanged;
            }
        }

        internal virtual GroupBox DigInBox { get; set; }

        private CheckedListBox _In0List;
        internal virtual CheckedListBox In0List
        {
            get { return _In0List; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Validating takes a CancelEventArgs. Setting Cancel there keeps focus on the list
                // and stops the later validation events for this change.
                CancelEventHandler validating = In0List_Validating;
                EventHandler selectedIndexChanged = In0List_SelectedIndexChanged;
                // ItemCheck is raised before the item's check state changes. While
                // TrigCheckBox_ItemChecked runs, CheckedItems still shows the old state, and the
                // new one is only in the event arguments.
                ItemCheckEventHandler itemCheck = TrigCheckBox_ItemChecked;
                if (_In0List != null)
                {
                    _In0List.Validating -= validating;
                    _In0List.SelectedIndexChanged -= selectedIndexChanged;
                    _In0List.ItemCheck -= itemCheck;
                }
                _In0List = value;
                if (_In0List != null)
                {
                    _In0List.Validating += validating;
                    _In0List.SelectedIndexChanged += selectedIndexChanged;
                    _In0List.ItemCheck += itemCheck;
                }
            }
        }

        internal virtual Label TrigBitLbl { get; set; }

        private NumericUpDown _NumDataBits;
        internal virtual NumericUpDown NumDataBits
        {
            get { return _NumDataBits; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = NumDataBits_ValueChanged;
                if (_NumDataBits != null) _NumDataBits.ValueChanged -= valueChanged;
                _NumDataBits = value;
                if (_NumDataBits != null) _NumDataBits.ValueChanged += valueChanged;
            }
        }

        private NumericUpDown _COMbits;
        internal virtual NumericUpDown COMbits
        {
            get { return _COMbits; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = COMbits_ValueChanged;
                if (_COMbits != null) _COMbits.ValueChanged -= valueChanged;
                _COMbits = value;
                if (_COMbits != null) _COMbits.ValueChanged += valueChanged;
            }
        }

        internal virtual Label Label30 { get; set; }

        private ToolStripMenuItem _SaveRadioSetupToolStripMenuItem;
        internal virtual ToolStripMenuItem SaveRadioSetupToolStripMenuItem
        {
            get { return _SaveRadioSetupToolStripMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The menu item's Click is wired here; LoadRadioSetupToolStripMenuItem below has
                // no handler wired through its property.
                EventHandler click = SaveRadioSetupToolStripMenuItem_Click;
                if (_SaveRadioSetupToolStripMenuItem != null) _SaveRadioSetupToolStripMenuItem.Click -= click;
                _SaveRadioSetupToolStripMenuItem = value;
                if (_SaveRadioSetupToolStripMenuItem != null) _SaveRadioSetupToolStripMenuItem.Click += click;
            }
        }

        internal virtual OpenFileDialog OpenFileDialog1 { get; set; }
        internal virtual SaveFileDialog SaveDialog1 { get; set; }
        internal virtual ToolStripMenuItem LoadRadioSetupToolStripMenuItem { get; set; }

        private ComboBox _OB_OTABaudList;
        internal virtual ComboBox OB_OTABaudList
        {
            get { return _OB_OTABaudList; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is attached under its name as it stands, with the _1 suffix.
                // Renaming it means changing this line along with the method.
                EventHandler selectedIndexChanged = OTABaudList_SelectedIndexChanged_1;
                if (_OB_OTABaudList != null) _OB_OTABaudList.SelectedIndexChanged -= selectedIndexChanged;
                _OB_OTABaudList = value;
                if (_OB_OTABaudList != null) _OB_OTABaudList.SelectedIndexChanged += selectedIndexChanged;
            }
        }

        internal virtual Label SlotQtyCaption { get; set; }

        private NumericUpDown _SlotQty;
        internal virtual NumericUpDown SlotQty
        {
            get { return _SlotQty; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // SlotQty raises ValueChanged for programmatic changes as well as user edits.
                // Setting Value from code therefore also runs SlotQty_ValueChanged.
                EventHandler valueChanged = SlotQty_ValueChanged;
                if (_SlotQty != null) _SlotQty.ValueChanged -= valueChanged;
                _SlotQty = value;
                if (_SlotQty != null) _SlotQty.ValueChanged += valueChanged;
            }
        }

        internal virtual Label GroupLabel { get; set; }

        private NumericUpDown _GroupNum;
        internal virtual NumericUpDown GroupNum
        {
            get { return _GroupNum; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = GroupNum_ValueChanged;
                if (_GroupNum != null) _GroupNum.ValueChanged -= valueChanged;
                _GroupNum = value;
                if (_GroupNum != null) _GroupNum.ValueChanged += valueChanged;
            }
        }

        private GroupBox _GB_RepeaterGroup;
        internal virtual GroupBox GB_RepeaterGroup
        {
            get { return _GB_RepeaterGroup; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Enter on the repeater group is raised as focus moves into one of its child
                // controls, including the grid.
                EventHandler enter = RepeaterGroup_Enter;
                if (_GB_RepeaterGroup != null) _GB_RepeaterGroup.Enter -= enter;
                _GB_RepeaterGroup = value;
                if (_GB_RepeaterGroup != null) _GB_RepeaterGroup.Enter += enter;
            }
        }

        private CheckBox _RepeatEnable;
        internal virtual CheckBox RepeatEnable
        {
            get { return _RepeatEnable; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // CheckedChanged is raised whenever Checked changes, including when code sets it,
                // so RepeatEnable_CheckedChanged also runs during programmatic updates.
                EventHandler checkedChanged = RepeatEnable_CheckedChanged;
                if (_RepeatEnable != null) _RepeatEnable.CheckedChanged -= checkedChanged;
                _RepeatEnable = value;
                if (_RepeatEnable != null) _RepeatEnable.CheckedChanged += checkedChanged;
            }
        }

        private CheckBox _DataMuteCheck;
        internal virtual CheckBox DataMuteCheck
        {
            get { return _DataMuteCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // DataMute_CheckedChanged runs on any change of Checked, whether from the user or
                // from code.
                EventHandler checkedChanged = DataMute_CheckedChanged;
                if (_DataMuteCheck != null) _DataMuteCheck.CheckedChanged -= checkedChanged;
                _DataMuteCheck = value;
                if (_DataMuteCheck != null) _DataMuteCheck.CheckedChanged += checkedChanged;
            }
        }

        private DataGridView _RepeaterGrid;
        internal virtual DataGridView RepeaterGrid
        {
            get { return _RepeaterGrid; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler leave = RepeaterGrid_Leave;
                // The four grid handlers are removed and added as a set. Any further grid event
                // has to go into both blocks, or a replaced grid keeps its old handler or the new
                // one lacks it.
                DataGridViewCellEventHandler cellValueChanged = RepeaterGrid_CellValueChanged;
                DataGridViewCellEventHandler cellLeave = RepeaterGrid_CellLeave;
                DataGridViewCellEventHandler cellContentClick = RepeaterGrid_CellContentClick;
                if (_RepeaterGrid != null)
                {
                    _RepeaterGrid.Leave -= leave;
                    _RepeaterGrid.CellValueChanged -= cellValueChanged;
                    _RepeaterGrid.CellLeave -= cellLeave;
                    _RepeaterGrid.CellContentClick -= cellContentClick;
                }
                _RepeaterGrid = value;
                if (_RepeaterGrid != null)
                {
                    _RepeaterGrid.Leave += leave;
                    _RepeaterGrid.CellValueChanged += cellValueChanged;
                    _RepeaterGrid.CellLeave += cellLeave;
                    _RepeaterGrid.CellContentClick += cellContentClick;
                }
            }
        }

        private TabPage _InteractionTab;
        internal virtual TabPage InteractionTab
        {
            get { return _InteractionTab; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler doubleClick = InteractionTab_DoubleClick;
                // Click and DoubleClick are wired as a pair. A double click also raises Click on
                // the tab first, so InteractionTab_Click runs before InteractionTab_DoubleClick.
                EventHandler click = InteractionTab_Click;
                if (_InteractionTab != null)
                {
                    _InteractionTab.DoubleClick -= doubleClick;
                    _InteractionTab.Click -= click;
                }
                _InteractionTab = value;
                if (_InteractionTab != null)
                {
                    _InteractionTab.DoubleClick += doubleClick;
                    _InteractionTab.Click += click;
                }
            }
        }

        internal virtual GroupBox RetrieveGroup { get; set; }

        private Button _Button4;
        internal virtual Button Button4
        {
            get { return _Button4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = Button4_Click;
                if (_Button4 != null) _Button4.Click -= click;
                _Button4 = value;
                if (_Button4 != null) _Button4.Click += click;
            }
        }

        private Button _Button2;
        internal virtual Button Button2
        {
            get { return _Button2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = Button2_Click;
                if (_Button2 != null) _Button2.Click -= click;
                _Button2 = value;
                if (_Button2 != null) _Button2.Click += click;
            }
        }

        private Button _Button1;
        internal virtual Button Button1
        {
            get { return _Button1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = Button1_Click;
                if (_Button1 != null) _Button1.Click -= click;
                _Button1 = value;
                if (_Button1 != null) _Button1.Click += click;
            }
        }

        internal virtual Label SerTimeoutUnits { get; set; }

        private Button _Button5;
        internal virtual Button Button5
        {
            get { return _Button5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is wired under its name as it stands; a rename of Button5_Click_1
                // must be mirrored here.
                EventHandler click = Button5_Click_1;
                if (_Button5 != null) _Button5.Click -= click;
                _Button5 = value;
                if (_Button5 != null) _Button5.Click += click;
            }
        }

        private CheckBox _Update9;
        internal virtual CheckBox Update9
        {
            get { return _Update9; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler checkedChanged = Update9_CheckedChanged;
                if (_Update9 != null) _Update9.CheckedChanged -= checkedChanged;
                _Update9 = value;
                if (_Update9 != null) _Update9.CheckedChanged += checkedChanged;
            }
        }

        private NumericUpDown _StopBitsUD;
        internal virtual NumericUpDown StopBitsUD
        {
            get { return _StopBitsUD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler valueChanged = StopBitsBox_ValueChanged;
                if (_StopBitsUD != null) _StopBitsUD.ValueChanged -= valueChanged;
                // StopBitsUD raises ValueChanged on any change of Value, including ones set from
                // code while loading values.
                _StopBitsUD = value;
                if (_StopBitsUD != null) _StopBitsUD.ValueChanged += valueChanged;
            }
        }

        /// <summary>
        /// AutoDetect has no handler wired through its property; its state is only read or set from
        /// elsewhere.
        /// </summary>
        internal virtual CheckBox AutoDetect { get; set; }
        internal virtual Label RadioStatus { get; set; }

        private Label _AdvancedLabel;
        internal virtual Label AdvancedLabel
        {
            get { return _AdvancedLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = AdvancedLabel_Click;
                if (_AdvancedLabel != null) _AdvancedLabel.Click -= click;
                _AdvancedLabel = value;
                if (_AdvancedLabel != null) _AdvancedLabel.Click += click;
            }
        }

        private Button _ClearUpdates;
        internal virtual Button ClearUpdates
        {
            get { return _ClearUpdates; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = ClearUpdates_Click;
                if (_ClearUpdates != null) _ClearUpdates.Click -= click;
                _ClearUpdates = value;
                if (_ClearUpdates != null) _ClearUpdates.Click += click;
            }
        }

        internal virtual Label RepeatCaption { get; set; }
        internal virtual DataGridViewTextBoxColumn SourceID { get; set; }
        internal virtual DataGridViewTextBoxColumn DestinationID { get; set; }
        internal virtual HelpProvider HelpProvider1 { get; set; }
        internal virtual Label BandLabel { get; set; }
        internal virtual TextBox BandBox { get; set; }

        private GroupBox _FactoryBox;
        internal virtual GroupBox FactoryBox
        {
            get { return _FactoryBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // GotFocus and Enter are both tied to the same group box and are detached and
                // attached together, like every other pair here.
                EventHandler gotFocus = FactoryBox_GotFocus;
                EventHandler enter = FactoryBox_Enter;
                if (_FactoryBox != null)
                {
                    _FactoryBox.GotFocus -= gotFocus;
                    _FactoryBox.Enter -= enter;
                }
                _FactoryBox = value;
                if (_FactoryBox != null)
                {
                    _FactoryBox.GotFocus += gotFocus;
                    _FactoryBox.Enter += enter;
                }
            }
        }

        private Button _TXsquarebutton;
        internal virtual Button TXsquarebutton
        {
            get { return _TXsquarebutton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = TXsquarebutton_Click;
                if (_TXsquarebutton != null) _TXsquarebutton.Click -= click;
                _TXsquarebutton = value;
                if (_TXsquarebutton != null) _TXsquarebutton.Click += click;
            }
        }

        private Button _CWbutton;
        internal virtual Button CWbutton
        {
            get { return _CWbutton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = CWbutton_Click;
                if (_CWbutton != null) _CWbutton.Click -= click;
                _CWbutton = value;
                if (_CWbutton != null) _CWbutton.Click += click;
            }
        }

        private Button _Button3;
        internal virtual Button Button3
        {
            get { return _Button3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is wired under its name as it stands; a rename of Button3_Click_1
                // must be mirrored here.
                EventHandler click = Button3_Click_1;
                if (_Button3 != null) _Button3.Click -= click;
                _Button3 = value;
                if (_Button3 != null) _Button3.Click += click;
            }
        }

        private Button _UnkeyButton;
        internal virtual Button UnkeyButton
        {
            get { return _UnkeyButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = UnkeyButton_Click;
                if (_UnkeyButton != null) _UnkeyButton.Click -= click;
                _UnkeyButton = value;
                if (_UnkeyButton != null) _UnkeyButton.Click += click;
            }
        }

        private GroupBox _GroupBox1;
        internal virtual GroupBox GroupBox1
        {
            get { return _GroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Enter on GroupBox1 follows focus entering any of its child controls.
                EventHandler enter = GroupBox1_Enter;
                if (_GroupBox1 != null) _GroupBox1.Enter -= enter;
                _GroupBox1 = value;
                if (_GroupBox1 != null) _GroupBox1.Enter += enter;
            }
        }
    }

}
