using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
	[DesignerGenerated()]
	public partial class Manager : System.Windows.Forms.Form
	{
		internal virtual System.Windows.Forms.Timer Timer1 {
			get { return _Timer1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = Timer1_Tick;
				if (_Timer1 != null) {
					_Timer1.Tick -= eventHandler;
				}
				_Timer1 = value;
				if (_Timer1 != null) {
					_Timer1.Tick += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox Communications {
			get { return _Communications; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Communications = value; }
		}
		internal virtual System.Windows.Forms.GroupBox ButtonBox {
			get { return _ButtonBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ButtonBox = value; }
		}
		internal virtual System.Windows.Forms.Button ReadButton {
			get { return _ReadButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ReadButton_Click;
				if (_ReadButton != null) {
					_ReadButton.Click -= eventHandler;
				}
				_ReadButton = value;
				if (_ReadButton != null) {
					_ReadButton.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox InfoBox {
			get { return _InfoBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _InfoBox = value; }
		}
		internal virtual System.Windows.Forms.Label Label3 {
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		internal virtual System.Windows.Forms.TextBox VersionBox {
			get { return _VersionBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = VersionBox_TextChanged;
				if (_VersionBox != null) {
					_VersionBox.TextChanged -= eventHandler;
				}
				_VersionBox = value;
				if (_VersionBox != null) {
					_VersionBox.TextChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label2 {
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		internal virtual System.Windows.Forms.Button WriteButton {
			get { return _WriteButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = WriteButton_Click;
				if (_WriteButton != null) {
					_WriteButton.Click -= eventHandler;
				}
				_WriteButton = value;
				if (_WriteButton != null) {
					_WriteButton.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem {
			get { return _HelpToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _HelpToolStripMenuItem = value; }
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem ContentsToolStripMenuItem {
			get { return _ContentsToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ContentsToolStripMenuItem_Click;
				if (_ContentsToolStripMenuItem != null) {
					_ContentsToolStripMenuItem.Click -= eventHandler;
				}
				_ContentsToolStripMenuItem = value;
				if (_ContentsToolStripMenuItem != null) {
					_ContentsToolStripMenuItem.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem IndexToolStripMenuItem {
			get { return _IndexToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = IndexToolStripMenuItem_Click;
				if (_IndexToolStripMenuItem != null) {
					_IndexToolStripMenuItem.Click -= eventHandler;
				}
				_IndexToolStripMenuItem = value;
				if (_IndexToolStripMenuItem != null) {
					_IndexToolStripMenuItem.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSeparator toolStripSeparator5 {
			get { return _toolStripSeparator5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _toolStripSeparator5 = value; }
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem {
			get { return _AboutToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = AboutToolStripMenuItem_Click;
				if (_AboutToolStripMenuItem != null) {
					_AboutToolStripMenuItem.Click -= eventHandler;
				}
				_AboutToolStripMenuItem = value;
				if (_AboutToolStripMenuItem != null) {
					_AboutToolStripMenuItem.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem {
			get { return _FileToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = FileToolStripMenuItem_Click;
				if (_FileToolStripMenuItem != null) {
					_FileToolStripMenuItem.Click -= eventHandler;
				}
				_FileToolStripMenuItem = value;
				if (_FileToolStripMenuItem != null) {
					_FileToolStripMenuItem.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem {
			get { return _ExitToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ExitToolStripMenuItem_Click;
				if (_ExitToolStripMenuItem != null) {
					_ExitToolStripMenuItem.Click -= eventHandler;
				}
				_ExitToolStripMenuItem = value;
				if (_ExitToolStripMenuItem != null) {
					_ExitToolStripMenuItem.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label5 {
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		internal virtual System.Windows.Forms.Label Label4 {
			get { return _Label4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
		internal virtual System.Windows.Forms.Label Label6 {
			get { return _Label6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = Label6_Click;
				if (_Label6 != null) {
					_Label6.Click -= eventHandler;
				}
				_Label6 = value;
				if (_Label6 != null) {
					_Label6.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.TextBox SerialBox {
			get { return _SerialBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _SerialBox = value; }
		}
		internal virtual System.Windows.Forms.TabControl Interaction {
			get { return _Interaction; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = Interaction_GotFocus;
				if (_Interaction != null) {
					_Interaction.GotFocus -= eventHandler;
				}
				_Interaction = value;
				if (_Interaction != null) {
					_Interaction.GotFocus += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage1 {
			get { return _TabPage1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = TabPage1_Click;
				if (_TabPage1 != null) {
					_TabPage1.Click -= eventHandler;
				}
				_TabPage1 = value;
				if (_TabPage1 != null) {
					_TabPage1.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage2 {
			get { return _TabPage2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TabPage2 = value; }
		}
		internal virtual System.Windows.Forms.TabPage GXtab {
			get { return _GXtab; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GXtab = value; }
		}
		internal virtual System.Windows.Forms.GroupBox GB_SerialPortGroup {
			get { return _GB_SerialPortGroup; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GB_SerialPortGroup = value; }
		}
		internal virtual System.Windows.Forms.Label SerialBaudLabel {
			get { return _SerialBaudLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = Label8_Click;
				if (_SerialBaudLabel != null) {
					_SerialBaudLabel.Click -= eventHandler;
				}
				_SerialBaudLabel = value;
				if (_SerialBaudLabel != null) {
					_SerialBaudLabel.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox GB_OTAgroup {
			get { return _GB_OTAgroup; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GB_OTAgroup = value; }
		}
		internal virtual System.Windows.Forms.ComboBox ComPortList {
			get { return _ComPortList; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ComPortList_SelectedIndexChanged;
				if (_ComPortList != null) {
					_ComPortList.SelectedIndexChanged -= eventHandler;
				}
				_ComPortList = value;
				if (_ComPortList != null) {
					_ComPortList.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.ComboBox COMBaudBox {
			get { return _COMBaudBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = COMBaudBox_SelectedIndexChanged_1;
				System.Windows.Forms.MouseEventHandler eventHandler1 = COMBaudBox_MouseDown;
				System.Windows.Forms.MouseEventHandler eventHandler2 = COMBaudBox_MouseClick;
				System.EventHandler eventHandler3 = COMBaudBox_Click;
				if (_COMBaudBox != null) {
					_COMBaudBox.SelectedIndexChanged -= eventHandler;
					_COMBaudBox.MouseDown -= eventHandler1;
					_COMBaudBox.MouseClick -= eventHandler2;
					_COMBaudBox.Click -= eventHandler3;
				}
				_COMBaudBox = value;
				if (_COMBaudBox != null) {
					_COMBaudBox.SelectedIndexChanged += eventHandler;
					_COMBaudBox.MouseDown += eventHandler1;
					_COMBaudBox.MouseClick += eventHandler2;
					_COMBaudBox.Click += eventHandler3;
				}
			}
		}
		internal virtual System.Windows.Forms.ComboBox Serial1BaudList {
			get { return _Serial1BaudList; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = Serial1BaudList_SelectedIndexChanged;
				if (_Serial1BaudList != null) {
					_Serial1BaudList.SelectedIndexChanged -= eventHandler;
				}
				_Serial1BaudList = value;
				if (_Serial1BaudList != null) {
					_Serial1BaudList.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label ParityLabel {
			get { return _ParityLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ParityLabel = value; }
		}
		internal virtual System.Windows.Forms.Label DataBitsLabel {
			get { return _DataBitsLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _DataBitsLabel = value; }
		}
		internal virtual System.Windows.Forms.Label StopBitsLabel {
			get { return _StopBitsLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _StopBitsLabel = value; }
		}
		internal virtual System.Windows.Forms.ComboBox ComParity {
			get { return _ComParity; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ComParity_SelectedIndexChanged;
				if (_ComParity != null) {
					_ComParity.SelectedIndexChanged -= eventHandler;
				}
				_ComParity = value;
				if (_ComParity != null) {
					_ComParity.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox Update3 {
			get { return _Update3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Update3 = value; }
		}
		internal virtual System.Windows.Forms.Label MYIDlabel {
			get { return _MYIDlabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MYIDlabel = value; }
		}
		internal virtual System.Windows.Forms.MaskedTextBox MyIDBox {
			get { return _MyIDBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.Windows.Forms.MaskInputRejectedEventHandler eventHandler = MyIDBox_MaskInputRejected;
				System.EventHandler eventHandler1 = MyIDBox_Leave;
				System.Windows.Forms.KeyPressEventHandler eventHandler2 = MyIDBox_KeyPress;
				System.Windows.Forms.KeyEventHandler eventHandler3 = MyIDBox_KeyDown;
				System.EventHandler eventHandler4 = MyIDBox_Validated;
				System.EventHandler eventHandler5 = MyIDBox_TextChanged;
				if (_MyIDBox != null) {
					_MyIDBox.MaskInputRejected -= eventHandler;
					_MyIDBox.Leave -= eventHandler1;
					_MyIDBox.KeyPress -= eventHandler2;
					_MyIDBox.KeyDown -= eventHandler3;
					_MyIDBox.Validated -= eventHandler4;
					_MyIDBox.TextChanged -= eventHandler5;
				}
				_MyIDBox = value;

				if (_MyIDBox != null) {
					_MyIDBox.MaskInputRejected += eventHandler;
					_MyIDBox.Leave += eventHandler1;
					_MyIDBox.KeyPress += eventHandler2;
					_MyIDBox.KeyDown += eventHandler3;
					_MyIDBox.Validated += eventHandler4;
					_MyIDBox.TextChanged += eventHandler5;
				}
			}
		}
		internal virtual System.Windows.Forms.ComboBox ModelNumBox {
			get { return _ModelNumBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ModelNumBox_SelectedIndexChanged;
				if (_ModelNumBox != null) {
					_ModelNumBox.SelectedIndexChanged -= eventHandler;
				}
				_ModelNumBox = value;
				if (_ModelNumBox != null) {
					_ModelNumBox.SelectedIndexChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Button DiscoverButton {
			get { return _DiscoverButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = Button3_Click;
				if (_DiscoverButton != null) {
					_DiscoverButton.Click -= eventHandler;
				}
				_DiscoverButton = value;
				if (_DiscoverButton != null) {
					_DiscoverButton.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Button OnLineButton {
			get { return _OnLineButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ConnectionButton;
				if (_OnLineButton != null) {
					_OnLineButton.Click -= eventHandler;
				}
				_OnLineButton = value;
				if (_OnLineButton != null) {
					_OnLineButton.Click += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.TreeView FreqTree {
			get { return _FreqTree; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.Windows.Forms.NodeLabelEditEventHandler eventHandler = FreqTree_AfterLabelEdit;
				System.Windows.Forms.PreviewKeyDownEventHandler eventHandler1 = FreqTree_PreviewKeyDown;
				System.Windows.Forms.TreeNodeMouseClickEventHandler eventHandler2 = FreqTree_NodeMouseClick;
				System.EventHandler eventHandler3 = FreqTree_MouseHover;
				System.EventHandler eventHandler4 = FreqTree_Leave;
				System.Windows.Forms.TreeViewEventHandler eventHandler5 = FreqTree_AfterSelect_1;
				if (_FreqTree != null) {
					_FreqTree.AfterLabelEdit -= eventHandler;
					_FreqTree.PreviewKeyDown -= eventHandler1;
					_FreqTree.NodeMouseClick -= eventHandler2;
					_FreqTree.MouseHover -= eventHandler3;
					_FreqTree.Leave -= eventHandler4;
					_FreqTree.AfterSelect -= eventHandler5;
				}
				_FreqTree = value;
				if (_FreqTree != null) {
					_FreqTree.AfterLabelEdit += eventHandler;
					_FreqTree.PreviewKeyDown += eventHandler1;
					_FreqTree.NodeMouseClick += eventHandler2;
					_FreqTree.MouseHover += eventHandler3;
					_FreqTree.Leave += eventHandler4;
					_FreqTree.AfterSelect += eventHandler5;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox Update2 {
			get { return _Update2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Update2 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox Update1 {
			get { return _Update1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.Windows.Forms.MouseEventHandler eventHandler = Update1_MouseDown;
				System.EventHandler eventHandler1 = Update1_CheckedChanged;
				if (_Update1 != null) {
					_Update1.MouseDown -= eventHandler;
					_Update1.CheckedChanged -= eventHandler1;
				}
				_Update1 = value;
				if (_Update1 != null) {
					_Update1.MouseDown += eventHandler;
					_Update1.CheckedChanged += eventHandler1;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		internal virtual System.Windows.Forms.NumericUpDown ChannelNumber {
			get { return _ChannelNumber; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = ChannelNumber_ValueChanged;
				if (_ChannelNumber != null) {
					_ChannelNumber.ValueChanged -= eventHandler;
				}
				_ChannelNumber = value;
				if (_ChannelNumber != null) {
					_ChannelNumber.ValueChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox HW_Flow_Control {
			get { return _HW_Flow_Control; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = HW_Flow_Control_CheckedChanged;
				if (_HW_Flow_Control != null) {
					_HW_Flow_Control.CheckedChanged -= eventHandler;
				}
				_HW_Flow_Control = value;
				if (_HW_Flow_Control != null) {
					_HW_Flow_Control.CheckedChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox BCLcheck {
			get { return _BCLcheck; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = BCLcheck_CheckedChanged;
				if (_BCLcheck != null) {
					_BCLcheck.CheckedChanged -= eventHandler;
				}
				_BCLcheck = value;
				if (_BCLcheck != null) {
					_BCLcheck.CheckedChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label TOIDlabel {
			get { return _TOIDlabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TOIDlabel = value; }
		}
		internal virtual System.Windows.Forms.MaskedTextBox TOIDbox {
			get { return _TOIDbox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.Windows.Forms.MaskInputRejectedEventHandler eventHandler = TOIDbox_MaskInputRejected;
				System.Windows.Forms.KeyPressEventHandler eventHandler1 = MyIDBox_KeyPress;
				System.EventHandler eventHandler2 = TOIDbox_Validated;
				if (_TOIDbox != null) {
					_TOIDbox.MaskInputRejected -= eventHandler;
					_TOIDbox.KeyPress -= eventHandler1;
					_TOIDbox.Validated -= eventHandler2;
				}
				_TOIDbox = value;
				if (_TOIDbox != null) {
					_TOIDbox.MaskInputRejected += eventHandler;
					_TOIDbox.KeyPress += eventHandler1;
					_TOIDbox.Validated += eventHandler2;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox4 {
			get { return _GroupBox4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = GroupBox4_Enter;
				if (_GroupBox4 != null) {
					_GroupBox4.Enter -= eventHandler;
				}
				_GroupBox4 = value;
				if (_GroupBox4 != null) {
					_GroupBox4.Enter += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label StatusTextTop {
			get { return _StatusTextTop; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = SatusTextTop_MouseHover;
				System.EventHandler eventHandler1 = SatusTextTop_Click;
				if (_StatusTextTop != null) {
					_StatusTextTop.MouseHover -= eventHandler;
					_StatusTextTop.Click -= eventHandler1;
				}
				_StatusTextTop = value;
				if (_StatusTextTop != null) {
					_StatusTextTop.MouseHover += eventHandler;
					_StatusTextTop.Click += eventHandler1;
				}
			}
		}
		internal virtual System.Windows.Forms.Label POlabel {
			get { return _POlabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _POlabel = value; }
		}
		internal virtual System.Windows.Forms.NumericUpDown PowerOutputSetting {
			get { return _PowerOutputSetting; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = PowerOutputSetting_ValueChanged;
				if (_PowerOutputSetting != null) {
					_PowerOutputSetting.ValueChanged -= eventHandler;
				}
				_PowerOutputSetting = value;
				if (_PowerOutputSetting != null) {
					_PowerOutputSetting.ValueChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.NumericUpDown SerTimeout {
			get { return _SerTimeout; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = SerTimeout_ValueChanged;
				if (_SerTimeout != null) {
					_SerTimeout.ValueChanged -= eventHandler;
				}
				_SerTimeout = value;
				if (_SerTimeout != null) {
					_SerTimeout.ValueChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox RemoteAccessLabel {
			get { return _RemoteAccessLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = RemoteAccessCheck_CheckedChanged;
				if (_RemoteAccessLabel != null) {
					_RemoteAccessLabel.CheckedChanged -= eventHandler;
				}
				_RemoteAccessLabel = value;
				if (_RemoteAccessLabel != null) {
					_RemoteAccessLabel.CheckedChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.NumericUpDown MaxPacket {
			get { return _MaxPacket; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = MaxPacket_ValueChanged;
				if (_MaxPacket != null) {
					_MaxPacket.ValueChanged -= eventHandler;
				}
				_MaxPacket = value;
				if (_MaxPacket != null) {
					_MaxPacket.ValueChanged += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label SerTimeoutLabel {
			get { return _SerTimeoutLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _SerTimeoutLabel = value; }
		}
		internal virtual System.Windows.Forms.ProgressBar ProgressBar2 {
			get { return _ProgressBar2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ProgressBar2 = value; }
		}
		internal virtual System.Windows.Forms.Label CompileDate {
			get { return _CompileDate; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _CompileDate = value; }
		}
		internal virtual System.Windows.Forms.GroupBox GB_TDMAsettings {
			get { return _GB_TDMAsettings; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = TDMAsettings_Enter;
				if (_GB_TDMAsettings != null) {
					_GB_TDMAsettings.Enter -= eventHandler;
				}
				_GB_TDMAsettings = value;
				if (_GB_TDMAsettings != null) {
					_GB_TDMAsettings.Enter += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label17 {
			get { return _Label17; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label17 = value; }
		}
	}
} //end of root namespace
