/*
 * Holds part of the main form's control properties, plus its startup and shutdown code. Each
 * control property that has events follows one pattern: the setter detaches the named handlers
 * from the control being replaced, stores the new control, then attaches the same handlers to it.
 * Swapping a control therefore never leaves handlers on the old one or doubles them on the new
 * one. Manager_Load builds state in a set order: it restores the XML app settings, creates the
 * communication pipe and helper forms, sets up the controls and the radio model list, works out
 * per-user file paths, loads or creates the ini config, then settles the COM port and baud
 * selection and starts the timer. ManagerClosed saves the same settings and ini file and shuts the
 * pipe down. Exceptions are dropped through the Visual Basic ProjectData calls, and only two steps
 * show a message box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadioManager.My;

namespace RadioManager
{
    public partial class Manager : Form
    {
        /// <summary>
        /// Terminal shell control. The setter moves seven handlers (load, drag-drop, drag-leave,
        /// drag-enter, key press, key down and mouse double click) together, so the new control
        /// gets the full set and the old one keeps none.
        /// </summary>
        internal virtual UILibrary.ShellControl TerminalWindow
        {
            get
            {
                return _TerminalWindow;
            }

            // Synchronized locks on this form instance for the whole setter, so two threads cannot
            // interleave the detach and attach steps around the shared backing field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Fresh delegates are built on each call. Removing them below still works, because
                // delegates for the same method and target compare equal.
                EventHandler LOAD_EventHandler = TerminalWindow_Load;
                DragEventHandler DRAGDROP_EventHandler = TerminalWindow_DragDrop;
                EventHandler DRAGLEAVE_EventHandler = TerminalWindow_DragLeave;
                DragEventHandler DRAGENTER_EventHandler = TerminalWindow_DragEnter;
                KeyPressEventHandler KEYPRESS_EventHandler = TerminalWindow_KeyPress;
                KeyEventHandler KEYDOWN_EventHandler = TerminalWindow_KeyDown;
                MouseEventHandler MOUSEDOUBLECLICK_EventHandler = TerminalWindow_MouseDoubleClick;
                // The null check covers the first assignment, when there is no earlier control to
                // detach from.
                if (_TerminalWindow != null)
                {
                    _TerminalWindow.Load -= LOAD_EventHandler;
                    _TerminalWindow.DragDrop -= DRAGDROP_EventHandler;
                    _TerminalWindow.DragLeave -= DRAGLEAVE_EventHandler;
                    _TerminalWindow.DragEnter -= DRAGENTER_EventHandler;
                    _TerminalWindow.KeyPress -= KEYPRESS_EventHandler;
                    _TerminalWindow.KeyDown -= KEYDOWN_EventHandler;
                    _TerminalWindow.MouseDoubleClick -= MOUSEDOUBLECLICK_EventHandler;
                }

                // The field is replaced only after the old control is detached. Doing it the other
                // way round would leave the handlers on the old control and lose the reference to
                // it.
                _TerminalWindow = value;
                // Assigning null only detaches, leaving no terminal control wired to the form.
                if (_TerminalWindow != null)
                {
                    _TerminalWindow.Load += LOAD_EventHandler;
                    _TerminalWindow.DragDrop += DRAGDROP_EventHandler;
                    _TerminalWindow.DragLeave += DRAGLEAVE_EventHandler;
                    _TerminalWindow.DragEnter += DRAGENTER_EventHandler;
                    _TerminalWindow.KeyPress += KEYPRESS_EventHandler;
                    _TerminalWindow.KeyDown += KEYDOWN_EventHandler;
                    _TerminalWindow.MouseDoubleClick += MOUSEDOUBLECLICK_EventHandler;
                }
            }
        }

        /// <summary>
        /// Menu item whose Click runs BERTToolStripMenuItem_Click, using the same detach, store,
        /// attach order as TerminalWindow.
        /// </summary>
        internal virtual ToolStripMenuItem BERTToolStripMenuItem
        {
            get
            {
                return _BERTToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CLICK_EventHandler = BERTToolStripMenuItem_Click;
                if (_BERTToolStripMenuItem != null)
                {
                    _BERTToolStripMenuItem.Click -= CLICK_EventHandler;
                }

                _BERTToolStripMenuItem = value;
                if (_BERTToolStripMenuItem != null)
                {
                    _BERTToolStripMenuItem.Click += CLICK_EventHandler;
                }
            }
        }

        /// <summary>
        /// Plain stored control with no handlers, so the setter only assigns the field. The same
        /// holds for every property here whose setter has a single assignment.
        /// </summary>
        internal virtual ToolStripTextBox TimeLabel
        {
            get
            {
                return _TimeLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TimeLabel = value;
            }
        }

        internal virtual ToolStripTextBox QueueSize
        {
            get
            {
                return _QueueSize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _QueueSize = value;
            }
        }

        internal virtual ToolStripMenuItem LogFileManagerToolStripMenuItem
        {
            get
            {
                return _LogFileManagerToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CLICK_EventHandler = LogFileManagerToolStripMenuItem_Click;
                if (_LogFileManagerToolStripMenuItem != null)
                {
                    _LogFileManagerToolStripMenuItem.Click -= CLICK_EventHandler;
                }

                _LogFileManagerToolStripMenuItem = value;
                if (_LogFileManagerToolStripMenuItem != null)
                {
                    _LogFileManagerToolStripMenuItem.Click += CLICK_EventHandler;
                }
            }
        }

        internal virtual Label LBL_PriProtocol
        {
            get
            {
                return _LBL_PriProtocol;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LBL_PriProtocol = value;
            }
        }

        /// <summary>
        /// Its SelectedIndexChanged handler follows the control on replacement, so protocol
        /// selection keeps reaching CB_PrimaryProtocol_SelectedIndexChanged after a swap.
        /// </summary>
        internal virtual ComboBox CB_PrimaryProtocol
        {
            get
            {
                return _CB_PrimaryProtocol;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler SelectedIndexChanged_EventHandler = CB_PrimaryProtocol_SelectedIndexChanged;
                if (_CB_PrimaryProtocol != null)
                {
                    _CB_PrimaryProtocol.SelectedIndexChanged -= SelectedIndexChanged_EventHandler;
                }

                _CB_PrimaryProtocol = value;
                if (_CB_PrimaryProtocol != null)
                {
                    _CB_PrimaryProtocol.SelectedIndexChanged += SelectedIndexChanged_EventHandler;
                }
            }
        }

        internal virtual GroupBox GB_FreqGroup
        {
            get
            {
                return _GB_FreqGroup;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GB_FreqGroup = value;
            }
        }

        internal virtual GroupBox GB_Paging
        {
            get
            {
                return _GB_Paging;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GB_Paging = value;
            }
        }

        internal virtual Label Label28
        {
            get
            {
                return _Label28;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label28 = value;
            }
        }

        /// <summary>
        /// Two handlers, text change and rejected mask input, are moved together, so the new box
        /// never carries just one of them.
        /// </summary>
        internal virtual MaskedTextBox MTB_PgCC2
        {
            get
            {
                return _MTB_PgCC2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler TextChanged_EventHandler = MTB_PgCC2_TextChanged;
                // The mask-rejection handler bound here is MaskedTextBox3_MaskInputRejected, so
                // searching for this box's own name will not find that binding.
                MaskInputRejectedEventHandler MASKINPUTREJECTED_EventHandler = MaskedTextBox3_MaskInputRejected;
                if (_MTB_PgCC2 != null)
                {
                    _MTB_PgCC2.TextChanged -= TextChanged_EventHandler;
                    _MTB_PgCC2.MaskInputRejected -= MASKINPUTREJECTED_EventHandler;
                }

                _MTB_PgCC2 = value;
                if (_MTB_PgCC2 != null)
                {
                    _MTB_PgCC2.TextChanged += TextChanged_EventHandler;
                    _MTB_PgCC2.MaskInputRejected += MASKINPUTREJECTED_EventHandler;
                }
            }
        }

        /// <summary>
        /// Ticking or clearing this box raises UpdatePaging_CheckedChanged through the handler
        /// attached below.
        /// </summary>
        internal virtual CheckBox UpdatePaging
        {
            get
            {
                return _UpdatePaging;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CheckedChanged_EventHandler = UpdatePaging_CheckedChanged;
                if (_UpdatePaging != null)
                {
                    _UpdatePaging.CheckedChanged -= CheckedChanged_EventHandler;
                }

                _UpdatePaging = value;
                if (_UpdatePaging != null)
                {
                    _UpdatePaging.CheckedChanged += CheckedChanged_EventHandler;
                }
            }
        }

        internal virtual Label Label29
        {
            get
            {
                return _Label29;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label29 = value;
            }
        }

        internal virtual MaskedTextBox MTB_PgCC1
        {
            get
            {
                return _MTB_PgCC1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler TextChanged_EventHandler = MTB_PgCC1_TextChanged;
                MaskInputRejectedEventHandler MASKINPUTREJECTED_EventHandler = MTB_PgCC1_MaskInputRejected;
                if (_MTB_PgCC1 != null)
                {
                    _MTB_PgCC1.TextChanged -= TextChanged_EventHandler;
                    _MTB_PgCC1.MaskInputRejected -= MASKINPUTREJECTED_EventHandler;
                }

                _MTB_PgCC1 = value;
                if (_MTB_PgCC1 != null)
                {
                    _MTB_PgCC1.TextChanged += TextChanged_EventHandler;
                    _MTB_PgCC1.MaskInputRejected += MASKINPUTREJECTED_EventHandler;
                }
            }
        }

        internal virtual Label Label20
        {
            get
            {
                return _Label20;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label20 = value;
            }
        }

        internal virtual ComboBox CB_PgRate
        {
            get
            {
                return _CB_PgRate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler SelectedIndexChanged_EventHandler = CB_PgRate_SelectedIndexChanged;
                if (_CB_PgRate != null)
                {
                    _CB_PgRate.SelectedIndexChanged -= SelectedIndexChanged_EventHandler;
                }

                _CB_PgRate = value;
                if (_CB_PgRate != null)
                {
                    _CB_PgRate.SelectedIndexChanged += SelectedIndexChanged_EventHandler;
                }
            }
        }

        internal virtual Label Label18
        {
            get
            {
                return _Label18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label18 = value;
            }
        }

        internal virtual ComboBox CB_PgDataFormat
        {
            get
            {
                return _CB_PgDataFormat;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler SelectedIndexChanged_EventHandler = CB_PgDataFormat_SelectedIndexChanged;
                if (_CB_PgDataFormat != null)
                {
                    _CB_PgDataFormat.SelectedIndexChanged -= SelectedIndexChanged_EventHandler;
                }

                _CB_PgDataFormat = value;
                if (_CB_PgDataFormat != null)
                {
                    _CB_PgDataFormat.SelectedIndexChanged += SelectedIndexChanged_EventHandler;
                }
            }
        }

        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual CheckBox RB_PgPMoff
        {
            get
            {
                return _RB_PgPMoff;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CheckedChanged_EventHandler = RB_PgPMoff_CheckedChanged;
                if (_RB_PgPMoff != null)
                {
                    _RB_PgPMoff.CheckedChanged -= CheckedChanged_EventHandler;
                }

                _RB_PgPMoff = value;
                if (_RB_PgPMoff != null)
                {
                    _RB_PgPMoff.CheckedChanged += CheckedChanged_EventHandler;
                }
            }
        }

        internal virtual Panel PNL_OTAbaud
        {
            get
            {
                return _PNL_OTAbaud;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PNL_OTAbaud = value;
            }
        }

        /// <summary>
        /// Unlike UpdatePaging, this check box gets no handler here, so toggling it raises nothing
        /// through this property.
        /// </summary>
        internal virtual CheckBox UpdateOTA
        {
            get
            {
                return _UpdateOTA;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UpdateOTA = value;
            }
        }

        internal virtual Label LBL_AltProtocol
        {
            get
            {
                return _LBL_AltProtocol;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LBL_AltProtocol = value;
            }
        }

        /// <summary>
        /// The primary and alternate protocol combos each have their own SelectedIndexChanged
        /// handler, and replacing one leaves the other's wiring alone.
        /// </summary>
        internal virtual ComboBox CB_AlternateProtocol
        {
            get
            {
                return _CB_AlternateProtocol;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler SelectedIndexChanged_EventHandler = CB_AlternateProtocol_SelectedIndexChanged;
                if (_CB_AlternateProtocol != null)
                {
                    _CB_AlternateProtocol.SelectedIndexChanged -= SelectedIndexChanged_EventHandler;
                }

                _CB_AlternateProtocol = value;
                if (_CB_AlternateProtocol != null)
                {
                    _CB_AlternateProtocol.SelectedIndexChanged += SelectedIndexChanged_EventHandler;
                }
            }
        }

        internal virtual Panel PNL_RFpower
        {
            get
            {
                return _PNL_RFpower;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PNL_RFpower = value;
            }
        }

        internal virtual Label IOModeLabel
        {
            get
            {
                return _IOModeLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _IOModeLabel = value;
            }
        }

        /// <summary>
        /// The handler bound is IOModeCombo_SelectedIndexChanged_1, and the suffix is part of the
        /// method name.
        /// </summary>
        internal virtual ComboBox IOModeCombo
        {
            get
            {
                return _IOModeCombo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler SelectedIndexChanged_EventHandler = IOModeCombo_SelectedIndexChanged_1;
                if (_IOModeCombo != null)
                {
                    _IOModeCombo.SelectedIndexChanged -= SelectedIndexChanged_EventHandler;
                }

                _IOModeCombo = value;
                if (_IOModeCombo != null)
                {
                    _IOModeCombo.SelectedIndexChanged += SelectedIndexChanged_EventHandler;
                }
            }
        }

        internal virtual Label Label27
        {
            get
            {
                return _Label27;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label27 = value;
            }
        }

        internal virtual ToolStripMenuItem TechTableToolStripMenuItem
        {
            get
            {
                return _TechTableToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CLICK_EventHandler = TechTableToolStripMenuItem_Click;
                if (_TechTableToolStripMenuItem != null)
                {
                    _TechTableToolStripMenuItem.Click -= CLICK_EventHandler;
                }

                _TechTableToolStripMenuItem = value;
                if (_TechTableToolStripMenuItem != null)
                {
                    _TechTableToolStripMenuItem.Click += CLICK_EventHandler;
                }
            }
        }

        /// <summary>
        /// Click goes to resetATCTButton_Click. The atctFixTime box below has no handler of its
        /// own.
        /// </summary>
        internal virtual Button resetATCTButton
        {
            get
            {
                return _resetATCTButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CLICK_EventHandler = resetATCTButton_Click;
                if (_resetATCTButton != null)
                {
                    _resetATCTButton.Click -= CLICK_EventHandler;
                }

                _resetATCTButton = value;
                if (_resetATCTButton != null)
                {
                    _resetATCTButton.Click += CLICK_EventHandler;
                }
            }
        }

        internal virtual TextBox atctFixTime
        {
            get
            {
                return _atctFixTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _atctFixTime = value;
            }
        }

        internal virtual TabPage TerminalTab
        {
            get
            {
                return _TerminalTab;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TerminalTab = value;
            }
        }

        internal virtual SplitContainer SplitContainer1
        {
            get
            {
                return _SplitContainer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        internal virtual Label Label31
        {
            get
            {
                return _Label31;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label31 = value;
            }
        }

        /// <summary>
        /// TextChanged and KeyDown both go to TextBoxCommchars handlers. WinForms raises KeyDown
        /// before KeyPress for the same key.
        /// </summary>
        internal virtual TextBox TextBoxCommchars
        {
            get
            {
                return _TextBoxCommchars;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler TextChanged_EventHandler = TextBoxCommchars_TextChanged;
                KeyEventHandler KEYDOWN_EventHandler = TextBoxCommchars_KeyDown;
                if (_TextBoxCommchars != null)
                {
                    _TextBoxCommchars.TextChanged -= TextChanged_EventHandler;
                    _TextBoxCommchars.KeyDown -= KEYDOWN_EventHandler;
                }

                _TextBoxCommchars = value;
                if (_TextBoxCommchars != null)
                {
                    _TextBoxCommchars.TextChanged += TextChanged_EventHandler;
                    _TextBoxCommchars.KeyDown += KEYDOWN_EventHandler;
                }
            }
        }

        internal virtual TabPage TP_DART
        {
            get
            {
                return _TP_DART;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TP_DART = value;
            }
        }

        internal virtual SplitContainer SplitContainer2
        {
            get
            {
                return _SplitContainer2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer2 = value;
            }
        }

        internal virtual Label Label32
        {
            get
            {
                return _Label32;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label32 = value;
            }
        }

        /// <summary>
        /// Static, so one value is shared by every Manager instance and outlives any single form.
        /// It starts as an empty string.
        /// </summary>
        public static string LastDirUsed = "";

        /// <summary>
        /// Declared without an access modifier, so it is private to Manager. ItemClicked on this
        /// menu is routed to FreqCMS_ItemClicked.
        /// </summary>
        ContextMenuStrip FreqCMS
        {
            get
            {
                return _FreqCMS;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ToolStripItemClickedEventHandler ItemClicked_EventHandler = FreqCMS_ItemClicked;
                if (_FreqCMS != null)
                {
                    _FreqCMS.ItemClicked -= ItemClicked_EventHandler;
                }

                _FreqCMS = value;
                if (_FreqCMS != null)
                {
                    _FreqCMS.ItemClicked += ItemClicked_EventHandler;
                }
            }
        }

        /// <summary>
        /// The private TCP settings controls here have no handlers, so their setters only store the
        /// field.
        /// </summary>
        NumericUpDown TCPportNumBox
        {
            get
            {
                return _TCPportNumBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TCPportNumBox = value;
            }
        }

        TextBox TCPhostIP
        {
            get
            {
                return _TCPhostIP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TCPhostIP = value;
            }
        }

        ComboBox TCPServerIP
        {
            get
            {
                return _TCPServerIP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TCPServerIP = value;
            }
        }

        /// <summary>
        /// Runs after the form has closed and saves in order: XML app settings (skipped when
        /// MyAppSettings is null), then the ini config, then pipe shutdown. All three share one try
        /// block, so an exception in an earlier step skips the later ones, Shutdown included.
        /// </summary>
        private void ManagerClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (MyAppSettings != null)
                {
                    SaveAppSettings(AppSetFileName, ref MyAppSettings);
                }

                INIsubs.SaveConfig(Declarations.ManagerConfigFile);
                MyCommPipe.Shutdown();
            }
            catch (Exception ex)
            {
                // SetProjectError records the exception in the Visual Basic Err object and
                // ClearProjectError resets it at once, so the failure is dropped without any
                // message.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// rd is a ref object so the XML restore can hand back a different instance. The caller
        /// must box its typed settings first and cast the result back, as Manager_Load does.
        /// </summary>
        public void LoadAppSettings(string Fname, ref object rd)
        {
            XMLsaver saver = new XMLsaver();
            try
            {
                // If the restore throws, rd keeps whatever it held at that moment. Manager_Load
                // then keeps its own defaults, or makes new ones when rd comes back null.
                saver.RestoreXMLobject(Fname, ref rd);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            saver = null;
        }

        /// <summary>
        /// Takes the typed settings by ref, but SaveObjectToXML wants a ref object. The value is
        /// boxed into argrd2, saved, then cast back into rd, and a failed cast is caught the same
        /// way as a failed save.
        /// </summary>
        public void SaveAppSettings(string Fname, ref Manager.AppSettings rd)
        {
            var saver = new XMLsaver();
            try
            {
                {
                    // withBlock is a ref alias of saver, so the call through it acts on the same
                    // XMLsaver.
                    ref var withBlock = ref saver;
                    var argrd2 = (object)rd;
                    withBlock.SaveObjectToXML(Fname, ref argrd2);
                    // rd ends up as whatever object SaveObjectToXML left in argrd2. If the cast
                    // throws, rd keeps its earlier value.
                    rd = (AppSettings)argrd2;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            saver = null;
        }

        /// <summary>
        /// Escape clears both the embedded terminal control and the shared TerminalForm, but only
        /// while the pipe is connected and the factory box is visible. Other keys pass through
        /// untouched.
        /// </summary>
        private void Manager_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The non-short-circuit & means Connected() is called on every key press, even when
            // FactoryBox is hidden.
            if (MyCommPipe.Connected() & FactoryBox.Visible)
            {
                switch (e.KeyChar)
                {
                    // ESCAPE
                    case (char)(27):
                        {
                            TerminalWindow.Clear();
                            Declarations.MyTerminal.Clear();
                            // Setting Handled stops the Escape character from reaching the focused
                            // control.
                            e.Handled = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Startup runs in five try blocks. A failure skips only the rest of its own block, so
        /// later blocks still run with whatever state was reached.
        /// </summary>
        private void Manager_Load(object sender, EventArgs e)
        {
            this.Text = "Radio Manager" + this.ProductVersion;
            try
            {
                // Defaults are set before loading, so a missing or unreadable settings file still
                // leaves BASIC view mode in place.
                MyAppSettings = new Manager.AppSettings();
                MyAppSettings.ViewMode = viewMODES.BASIC;
                // Boxed so it can be passed by ref to LoadAppSettings, then cast back, because the
                // restore may replace the instance.
                object argrd = MyAppSettings;
                LoadAppSettings(AppSetFileName, ref argrd);
                MyAppSettings = (AppSettings)argrd;
                // A null result from the restore is replaced by fresh defaults. If the cast above
                // throws instead, the assignment never happens and the defaults made above stay,
                // so MyAppSettings is non-null after this block.
                if (MyAppSettings != null)
                {
                    MyAppSettings.ViewMode = MyAppSettings.ViewMode;
                }
                else
                {
                    MyAppSettings = new Manager.AppSettings();
                    MyAppSettings.ViewMode = viewMODES.BASIC;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            try
            {
                // The pipe and firmware updater are created on every load. The terminal form and
                // WMX form are created only when missing, so an existing instance is kept.
                MyCommPipe = new CommunicationPipe();
                MyFirmwareUpdate = new FirmwareUpdate();
                if (Declarations.MyTerminal is null)
                {
                    Declarations.MyTerminal = new TerminalForm();
                }

                Declarations.MyTerminal.Hide();
                if (myWMXform is null)
                {
                    myWMXform = new WMXform();
                    myWMXform.Hide();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            try
            {
                UpdateFirmwareToolStripMenuItem.Visible = true;
                // The factory controls start hidden. Manager_KeyPress checks FactoryBox.Visible,
                // so Escape does nothing until they are shown.
                FactoryBox.Visible = false;
                ConfigFileText.Text = "None";
                Subs.LoadToolTips();
                HorizontalScroll.Enabled = true;
                AutoScroll = true;
                HorizontalScroll.Visible = true;
                // FreqTree nodes pick these icons by the Declarations.IMG_* keys, so a new node
                // icon needs both a resource and a key added here.
                var FI = new ImageList();
                FI.Images.Add(Declarations.IMG_CH, RadioManager.My.Resources.Resources.ch);
                FI.Images.Add(Declarations.IMG_RX, RadioManager.My.Resources.Resources.rx);
                FI.Images.Add(Declarations.IMG_TX, RadioManager.My.Resources.Resources.tx);
                FI.Images.Add(Declarations.IMG_WIDE, RadioManager.My.Resources.Resources.wide);
                FI.Images.Add(Declarations.IMG_NARROW, RadioManager.My.Resources.Resources.narrow);
                FI.Images.Add(Declarations.IMG_BANDWIDTH, RadioManager.My.Resources.Resources.bandwidth);
                FreqTree.ImageList = FI;
                AutoDetect.Checked = false;
                // These port and baud defaults may be replaced by INIsubs.LoadConfig below, and
                // they are checked against the combo boxes in the fourth try block.
                Declarations.ManagerIOport = "COM1";
                MyCommPipe.COMbaud = 9600;
                AutoDetect.Checked = false;
                Interaction.SelectTab(0);
                // Minimum and Maximum are set before Value, because the NumericUpDown Value setter
                // throws when the value lies outside the current range.
                COMbits.Minimum = 7;
                COMbits.Maximum = 8;
                COMbits.Value = 8;
                InitializeRadioList();
                ModelNumBox.Items.Clear();
                // Only models whose ModelNumber is not null are listed, so a combo box index need
                // not match the model's position in Declarations.MyRadios.
                foreach (TornetoModel R in Declarations.MyRadios)
                {
                    {
                        var withBlock3 = R;
                        if (withBlock3.ModelNumber is not null)
                        {
                            ModelNumBox.Items.Add(withBlock3.ModelNumber.Value);
                        }
                    }
                }

                // Setting index 0 throws ArgumentOutOfRangeException when no model was added. The
                // outer catch then skips the rest of this block, including the path and config
                // setup.
                ModelNumBox.SelectedIndex = 0;
                BuildFeatureTabs(Declarations.CurrentRadio);
                UpdateTestSettings();
                TestChannel.Value = 1;
                SetupFactoryObjects();
                NoFactorySettings();
                RadioManager.Communications.LoadComPortBox(ComPortList, 32);

                try
                {
                    Declarations.LogFilePath = Microsoft.VisualBasic.Interaction.Environ("USERPROFILE") + @"\My Documents\" + CompanyName + @"\";
                    // DayOfYear is not zero-padded, so day 5 gives RMlog_<year>_5.txt, and these
                    // names do not sort by date as plain text.
                    Declarations.LogFileName = $"RMlog_{DateAndTime.Now.Year}_{DateAndTime.Now.DayOfYear}.txt";
                    // Converting the backslash char adds one separator, giving <profile>\My
                    // Documents\<CompanyName>\<ProductName>\manager.ini.
                    Declarations.ManagerConfigFile = Microsoft.VisualBasic.Interaction.Environ("USERPROFILE") + @"\My Documents\" + CompanyName + Conversions.ToString('\\') + Application.ProductName + @"\manager.ini";
                    // The data directory uses the shell's MyDocuments folder rather than the
                    // USERPROFILE path above. The ini file sits inside it only when both resolve
                    // to the same folder.
                    Declarations.ManagerDataDir = $@"{MyProject.Computer.FileSystem.SpecialDirectories.MyDocuments}\{CompanyName}\{Application.ProductName}\";
                    Declarations.LastStoreDirectory = "";
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                try
                {
                    // The Visual Basic FileSystem CreateDirectory also creates any missing parent
                    // folders, so one call builds the whole path.
                    if (!MyProject.Computer.FileSystem.DirectoryExists(Declarations.ManagerDataDir))
                    {
                        MyProject.Computer.FileSystem.CreateDirectory(Declarations.ManagerDataDir);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Microsoft.VisualBasic.Interaction.MsgBox("Error.  Cannot create RadioManger data directory: " + Declarations.ManagerDataDir);
                    ProjectData.ClearProjectError();
                }

                string DefaultModel;
                try
                {
                    // An existing ini file is loaded. Otherwise a fixed default model is looked up
                    // and the config is saved at once, so the next start finds a file.
                    if (MyProject.Computer.FileSystem.FileExists(Declarations.ManagerConfigFile))
                    {
                        INIsubs.LoadConfig(Declarations.ManagerConfigFile);
                    }

                    else
                    {
                        DefaultModel = "RV-M7";
                        Declarations.CurrentRadio = MainSubs.GetRadioModel(ref DefaultModel);
                        INIsubs.SaveConfig(Declarations.ManagerConfigFile);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Microsoft.VisualBasic.Interaction.MsgBox("Error.  Cannot create RadioManger . ini settings file in: " + Declarations.ManagerConfigFile);
                    ProjectData.ClearProjectError();
                }

                // This catches both a config that left no current model and a config step that
                // failed, so the BuildFeatureTabs call below has the default model lookup rather
                // than whatever was set before.
                if (Declarations.CurrentRadio is null)
                {
                    // force this....
                    DefaultModel = "RV-M7";
                    Declarations.CurrentRadio = MainSubs.GetRadioModel(ref DefaultModel);
                }

                Text = Declarations.MyCompanyName + " Radio Manager " + Strings.Left(ProductVersion.ToString(), 3);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            try
            {
                // Built again here because the config load may have changed CurrentRadio since the
                // call in the previous block.
                BuildFeatureTabs(Declarations.CurrentRadio);
                ClearUpdateChecks();
                if (Declarations.ManagerIOport == null)
                {
                    Declarations.ManagerIOport = "COM1";
                }

                // A negative PositionCombo result counts as not found. The first listed port is
                // then selected and written back, so the stored port names a listed entry whenever
                // the list has any. With an empty list, the stored name is kept.
                if (Subs.PositionCombo(ComPortList, Declarations.ManagerIOport) < 0 & ComPortList.Items.Count > 0)
                {
                    ComPortList.SelectedIndex = 0;
                    Declarations.ManagerIOport = Conversions.ToString(ComPortList.SelectedItem);
                }

                // A zero baud falls back to 9600 before the combo lookup, so the box is never
                // searched for "0".
                if (MyCommPipe.COMbaud == 0)
                {
                    MyCommPipe.COMbaud = 9600;
                }

                // If the baud is not listed, the box is positioned on 9600. MyCommPipe.COMbaud
                // keeps its value, and only the box selection changes.
                if (Subs.PositionCombo(COMBaudBox, MyCommPipe.COMbaud.ToString()) < 0)
                {
                    Subs.PositionCombo(COMBaudBox, "9600");
                }

                // ComTimer is set to zero just before Timer1 starts, so the timer begins with a
                // zero count.
                Declarations.ComTimer = 0f;
                Timer1.Start();
                DiscoverButton.Focus();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            try
            {
                // Runs even if earlier blocks failed: ShowSettingsGroupBoxs is called with false,
                // and the text viewer is created and kept hidden for later use.
                SubsModels.ShowSettingsGroupBoxs(false);
                MyTextViewer = new TextViewer();
                MyTextViewer.Hide();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns the current application domain's base directory, the folder the program was
        /// loaded from.
        /// </summary>
        public string App_Path()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
