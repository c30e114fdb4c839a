/*
 * Runs a band scope that sweeps the radio across a set of frequencies, takes a signal-strength
 * reading at each one, and draws the readings as vertical bars with a peak-hold trace on top. A
 * Windows Forms timer drives the sweep one slot of SAdisplay at a time. For each slot it queues
 * tune and request commands through Subs.PutInCommandQueue. It then waits for the Manager form's
 * RSSIval label to be flagged through its Tag, stores the value, and moves to the next slot, or
 * gives up on the slot after a timeout. Display_Paint turns the stored readings into pixels and
 * records each bar's x position, which Display_MouseClick uses to choose the marker slot.
 * Start/Stop toggles Running, and closing the form or pressing Exit restores the Manager's
 * frequency and hides the form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RadioManager
{
	/// <summary>
	/// Holds the sweep state that the timer, paint and mouse handlers share: the slot array, the
	/// current index, the wait counter and the marker. All of these handlers run on the UI thread.
	/// </summary>
	[DesignerGenerated()]
	public class Spectrum : Form
	{
		private const int MAX_RQ_WAIT = 100;

		/// <summary>
		/// This is the highest slot index, so the slot array has 51 entries (0 to 50), and the Load
		/// and ResetSA loops clear all of them. NumberOfFreq tops out at 50, so a sweep uses at
		/// most slots 0 to 49.
		/// </summary>
		private const int MAX_SA_READINGS = 50;

		/// <summary>
		/// One sweep slot: the frequency tuned for it, the latest and peak-held readings in dBm,
		/// whether a request is outstanding, and where its bar was last drawn.
		/// </summary>
		public struct SAdata
		{
			/// <summary>
			/// Holds MHz in a normal sweep. In channel mode it first holds the 1-based channel
			/// number, which is replaced by the radio's reported frequency once a reading arrives.
			/// </summary>
			public double Frequency;

			public float MinRead;

			/// <summary>
			/// Peak hold: the timer raises it only when LastRead exceeds it, and only Load or
			/// ResetSA lowers it.
			/// </summary>
			public float MaxRead;

			public float LastRead;

			/// <summary>
			/// Set once tune and request commands are queued for this slot, so later ticks wait
			/// instead of queuing again. Cleared when a reading arrives, when the wait times out,
			/// or for slot 0 at wrap-around.
			/// </summary>
			public bool Requesed;

			/// <summary>
			/// Pixel x of the bar as last painted; it stays 0 until the first paint.
			/// </summary>
			public int Xposition;
		}

		private Spectrum.SAdata[] SAdisplay;

		/// <summary>
		/// True while sweeping. Load leaves it false and Button1_Click toggles it.
		/// </summary>
		private bool Running;

		/// <summary>
		/// Slot currently being measured; it wraps to 0 at the end of any tick where it has reached
		/// NumberOfFreq.
		/// </summary>
		private int CurrentReadingIndex;

		/// <summary>
		/// Nominal milliseconds spent waiting on the current slot. Each tick adds the timer
		/// Interval (3), so it passes 100 after 34 ticks, however late those ticks actually fire.
		/// </summary>
		private float SpecAnTimer;

		/// <summary>
		/// Top of the vertical scale in dBm (-50 after Load). Together with MinAmplitude (-130),
		/// its difference spans the full panel height.
		/// </summary>
		private float MaxAmplitued;

		private float MinAmplitude;

		/// <summary>
		/// Slot whose bar gets the black marker and whose frequency and reading are shown in
		/// MarkerLabel.
		/// </summary>
		private int Marker;
		
		[AccessedThroughProperty("GroupBox1")]
		private GroupBox _GroupBox1;

		[AccessedThroughProperty("Display")]
		private Panel _Display;

		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		[AccessedThroughProperty("NumberOfFreq")]
		private NumericUpDown _NumberOfFreq;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("MinLabel")]
		private Label _MinLabel;

		[AccessedThroughProperty("MaxLabel")]
		private Label _MaxLabel;

		[AccessedThroughProperty("CenterFreq")]
		private MaskedTextBox _CenterFreq;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("Span")]
		private NumericUpDown _Span;

		[AccessedThroughProperty("SpanLabel")]
		private Label _SpanLabel;

		[AccessedThroughProperty("VertScale")]
		private Label _VertScale;

		[AccessedThroughProperty("ResetMax")]
		private Button _ResetMax;

		[AccessedThroughProperty("SAtimer")]
		private Timer _SAtimer;

		[AccessedThroughProperty("SAstatus")]
		private Label _SAstatus;

		[AccessedThroughProperty("KHZperDiv")]
		private Label _KHZperDiv;

		[AccessedThroughProperty("KHZperFreq")]
		private Label _KHZperFreq;

		[AccessedThroughProperty("MarkerLabel")]
		private Label _MarkerLabel;

		[AccessedThroughProperty("ExitButton")]
		private Button _ExitButton;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("DiskLogCheck")]
		private CheckBox _DiskLogCheck;

		[AccessedThroughProperty("Channelized")]
		private CheckBox _Channelized;

		[AccessedThroughProperty("FileLabel")]
		private Label _FileLabel;

		private IContainer components;

		internal virtual GroupBox GroupBox1
		{
			get
			{
				return this._GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox1 = value;
			}
		}

		internal virtual Panel Display
		{
			get
			{
				return this._Display;
			}
			// Moves the Paint and MouseClick handlers from any previous panel to the new one, so a
			// replaced panel stops painting through this form. The other setters that wire
			// handlers follow the same pattern.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				PaintEventHandler value2 = new PaintEventHandler(this.Display_Paint);
				MouseEventHandler value3 = new MouseEventHandler(this.Display_MouseClick);
				Panel display = this._Display;
				if (display != null)
				{
					display.Paint -= value2;
					display.MouseClick -= value3;
				}
				this._Display = value;
				display = this._Display;
				if (display != null)
				{
					display.Paint += value2;
					display.MouseClick += value3;
				}
			}
		}

		internal virtual Button Button1
		{
			get
			{
				return this._Button1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.Button1_Click);
				Button _Button = this._Button1;
				if (_Button != null)
				{
					_Button.Click -= value2;
				}
				this._Button1 = value;
				_Button = this._Button1;
				if (_Button != null)
				{
					_Button.Click += value2;
				}
			}
		}

		internal virtual NumericUpDown NumberOfFreq
		{
			get
			{
				return this._NumberOfFreq;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._NumberOfFreq = value;
			}
		}

		internal virtual Label Label1
		{
			get
			{
				return this._Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}

		internal virtual Label MinLabel
		{
			get
			{
				return this._MinLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MinLabel = value;
			}
		}

		internal virtual Label MaxLabel
		{
			get
			{
				return this._MaxLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MaxLabel = value;
			}
		}

		internal virtual MaskedTextBox CenterFreq
		{
			get
			{
				return this._CenterFreq;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._CenterFreq = value;
			}
		}

		internal virtual Label Label2
		{
			get
			{
				return this._Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}

		internal virtual NumericUpDown Span
		{
			get
			{
				return this._Span;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Span = value;
			}
		}

		internal virtual Label SpanLabel
		{
			get
			{
				return this._SpanLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._SpanLabel = value;
			}
		}

		internal virtual Label VertScale
		{
			get
			{
				return this._VertScale;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._VertScale = value;
			}
		}

		internal virtual Button ResetMax
		{
			get
			{
				return this._ResetMax;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.ResetMax_Click);
				Button _ResetMax = this._ResetMax;
				if (_ResetMax != null)
				{
					_ResetMax.Click -= value2;
				}
				this._ResetMax = value;
				_ResetMax = this._ResetMax;
				if (_ResetMax != null)
				{
					_ResetMax.Click += value2;
				}
			}
		}

		internal virtual Timer SAtimer
		{
			get
			{
				return this._SAtimer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(SAtimer_Tick);
				Timer sAtimer = _SAtimer;
				if (sAtimer != null)
				{
					sAtimer.Tick -= value2;
				}
				_SAtimer = value;
				sAtimer = this._SAtimer;
				if (sAtimer != null)
				{
					sAtimer.Tick += value2;
				}
			}
		}

		internal virtual Label SAstatus
		{
			get
			{
				return this._SAstatus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._SAstatus = value;
			}
		}

		internal virtual Label KHZperDiv
		{
			get
			{
				return this._KHZperDiv;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._KHZperDiv = value;
			}
		}

		internal virtual Label KHZperFreq
		{
			get
			{
				return this._KHZperFreq;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._KHZperFreq = value;
			}
		}

		internal virtual Label MarkerLabel
		{
			get
			{
				return this._MarkerLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MarkerLabel = value;
			}
		}

		internal virtual Button ExitButton
		{
			get
			{
				return this._ExitButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.ExitButton_Click);
				Button _ExitButton = this._ExitButton;
				if (_ExitButton != null)
				{
					_ExitButton.Click -= value2;
				}
				this._ExitButton = value;
				_ExitButton = this._ExitButton;
				if (_ExitButton != null)
				{
					_ExitButton.Click += value2;
				}
			}
		}

		internal virtual Label Label3
		{
			get
			{
				return this._Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}

		internal virtual CheckBox DiskLogCheck
		{
			get
			{
				return this._DiskLogCheck;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(DiskLogCheck_CheckedChanged);
				CheckBox diskLogCheck = _DiskLogCheck;
				if (diskLogCheck != null)
				{
					diskLogCheck.CheckedChanged -= value2;
				}
				_DiskLogCheck = value;
				diskLogCheck = this._DiskLogCheck;
				if (diskLogCheck != null)
				{
					diskLogCheck.CheckedChanged += value2;
				}
			}
		}

		internal virtual CheckBox Channelized
		{
			get
			{
				return this._Channelized;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Channelized = value;
			}
		}

		internal virtual Label FileLabel
		{
			get
			{
				return this._FileLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._FileLabel = value;
			}
		}

		/// <summary>
		/// Hooks the form events and allocates all 51 slots before InitializeComponent builds the
		/// controls, so the array exists before Load enables the timer.
		/// </summary>
		public Spectrum()
		{
			base.FormClosed += new FormClosedEventHandler(this.Spectrum_FormClosed);
			base.GotFocus += new EventHandler(this.Spectrum_GotFocus);
			base.Load += new EventHandler(this.Spectrum_Load);
			base.Shown += new EventHandler(this.Spectrum_Shown);
			this.SAdisplay = new Spectrum.SAdata[MAX_SA_READINGS + 1];
			this.InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container, which owns SAtimer, and calls the base Dispose even if
		/// that throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Builds the controls. The timer interval is 3 ms. NumberOfFreq runs from 1 to 50 with a
		/// default of 7, Span runs from 5 to 5000 kHz in steps of 5 with a default of 100, and
		/// CenterFreq uses the mask "000.0##". The -50dBm and -130dBm label texts set here are what
		/// Display_Paint parses to space its grid rows.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.MarkerLabel = new System.Windows.Forms.Label();
			this.KHZperFreq = new System.Windows.Forms.Label();
			this.KHZperDiv = new System.Windows.Forms.Label();
			this.VertScale = new System.Windows.Forms.Label();
			this.MinLabel = new System.Windows.Forms.Label();
			this.MaxLabel = new System.Windows.Forms.Label();
			this.Display = new System.Windows.Forms.Panel();
			this.Button1 = new System.Windows.Forms.Button();
			this.NumberOfFreq = new System.Windows.Forms.NumericUpDown();
			this.Label1 = new System.Windows.Forms.Label();
			this.CenterFreq = new System.Windows.Forms.MaskedTextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Span = new System.Windows.Forms.NumericUpDown();
			this.SpanLabel = new System.Windows.Forms.Label();
			this.ResetMax = new System.Windows.Forms.Button();
			this.SAtimer = new System.Windows.Forms.Timer(this.components);
			this.SAstatus = new System.Windows.Forms.Label();
			this.ExitButton = new System.Windows.Forms.Button();
			this.DiskLogCheck = new System.Windows.Forms.CheckBox();
			this.Channelized = new System.Windows.Forms.CheckBox();
			this.FileLabel = new System.Windows.Forms.Label();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.NumberOfFreq).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Span).BeginInit();
			this.SuspendLayout();
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.MarkerLabel);
			this.GroupBox1.Controls.Add(this.KHZperFreq);
			this.GroupBox1.Controls.Add(this.KHZperDiv);
			this.GroupBox1.Controls.Add(this.VertScale);
			this.GroupBox1.Controls.Add(this.MinLabel);
			this.GroupBox1.Controls.Add(this.MaxLabel);
			this.GroupBox1.Controls.Add(this.Display);
			this.GroupBox1.Location = new System.Drawing.Point(12, 12);
			this.GroupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 20, 20);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(343, 210);
			this.GroupBox1.TabIndex = 1;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Band Scope";
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label3.Location = new System.Drawing.Point(127, 10);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(38, 12);
			this.Label3.TabIndex = 7;
			this.Label3.Text = "Marker:";
			this.MarkerLabel.AutoSize = true;
			this.MarkerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.MarkerLabel.Location = new System.Drawing.Point(165, 10);
			this.MarkerLabel.Name = "MarkerLabel";
			this.MarkerLabel.Size = new System.Drawing.Size(32, 12);
			this.MarkerLabel.TabIndex = 6;
			this.MarkerLabel.Text = "Label3";
			this.KHZperFreq.AutoSize = true;
			this.KHZperFreq.Location = new System.Drawing.Point(12, 194);
			this.KHZperFreq.Name = "KHZperFreq";
			this.KHZperFreq.Size = new System.Drawing.Size(39, 13);
			this.KHZperFreq.TabIndex = 5;
			this.KHZperFreq.Text = "Label3";
			this.KHZperDiv.AutoSize = true;
			this.KHZperDiv.Location = new System.Drawing.Point(208, 194);
			this.KHZperDiv.Name = "KHZperDiv";
			this.KHZperDiv.Size = new System.Drawing.Size(39, 13);
			this.KHZperDiv.TabIndex = 4;
			this.KHZperDiv.Text = "Label3";
			this.VertScale.AutoSize = true;
			this.VertScale.Location = new System.Drawing.Point(297, 101);
			this.VertScale.Name = "VertScale";
			this.VertScale.Size = new System.Drawing.Size(37, 13);
			this.VertScale.TabIndex = 3;
			this.VertScale.Text = "10dB/";
			this.MinLabel.AutoSize = true;
			this.MinLabel.Font = new System.Drawing.Font("Century", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.MinLabel.Location = new System.Drawing.Point(274, 180);
			this.MinLabel.Name = "MinLabel";
			this.MinLabel.Size = new System.Drawing.Size(60, 16);
			this.MinLabel.TabIndex = 2;
			this.MinLabel.Text = "-130dBm";
			this.MaxLabel.AutoSize = true;
			this.MaxLabel.Font = new System.Drawing.Font("Century", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.MaxLabel.Location = new System.Drawing.Point(274, 16);
			this.MaxLabel.Name = "MaxLabel";
			this.MaxLabel.Size = new System.Drawing.Size(53, 16);
			this.MaxLabel.TabIndex = 1;
			this.MaxLabel.Text = "-50dBm";
			this.Display.BackColor = System.Drawing.Color.GreenYellow;
			this.Display.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Display.Location = new System.Drawing.Point(15, 24);
			this.Display.Margin = new System.Windows.Forms.Padding(20);
			this.Display.Name = "Display";
			this.Display.Size = new System.Drawing.Size(259, 163);
			this.Display.TabIndex = 0;
			this.Button1.Location = new System.Drawing.Point(247, 245);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(100, 45);
			this.Button1.TabIndex = 2;
			this.Button1.Text = "Start";
			this.Button1.UseVisualStyleBackColor = true;
			this.NumberOfFreq.Location = new System.Drawing.Point(15, 302);
			this.NumberOfFreq.Maximum = new decimal(new int[] {
				50,
				0,
				0,
				0
			});
			this.NumberOfFreq.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.NumberOfFreq.Name = "NumberOfFreq";
			this.NumberOfFreq.Size = new System.Drawing.Size(37, 20);
			this.NumberOfFreq.TabIndex = 4;
			this.NumberOfFreq.Value = new decimal(new int[] {
				7,
				0,
				0,
				0
			});
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(58, 304);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(117, 13);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Number of Frequencies";
			this.CenterFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.CenterFreq.Location = new System.Drawing.Point(15, 243);
			this.CenterFreq.Mask = "000.0##";
			this.CenterFreq.Name = "CenterFreq";
			this.CenterFreq.Size = new System.Drawing.Size(109, 22);
			this.CenterFreq.TabIndex = 6;
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(127, 250);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(62, 13);
			this.Label2.TabIndex = 7;
			this.Label2.Text = "Center Freq";
			this.Span.Increment = new decimal(new int[] {
				5,
				0,
				0,
				0
			});
			this.Span.Location = new System.Drawing.Point(15, 273);
			this.Span.Maximum = new decimal(new int[] {
				5000,
				0,
				0,
				0
			});
			this.Span.Minimum = new decimal(new int[] {
				5,
				0,
				0,
				0
			});
			this.Span.Name = "Span";
			this.Span.Size = new System.Drawing.Size(62, 20);
			this.Span.TabIndex = 8;
			this.Span.Value = new decimal(new int[] {
				100,
				0,
				0,
				0
			});
			this.SpanLabel.AutoSize = true;
			this.SpanLabel.Location = new System.Drawing.Point(83, 277);
			this.SpanLabel.Name = "SpanLabel";
			this.SpanLabel.Size = new System.Drawing.Size(60, 13);
			this.SpanLabel.TabIndex = 9;
			this.SpanLabel.Text = "Span (kHz)";
			this.ResetMax.Location = new System.Drawing.Point(247, 297);
			this.ResetMax.Name = "ResetMax";
			this.ResetMax.Size = new System.Drawing.Size(101, 20);
			this.ResetMax.TabIndex = 11;
			this.ResetMax.Text = "Reset Max Hold";
			this.ResetMax.UseVisualStyleBackColor = true;
			this.SAtimer.Interval = 3;
			this.SAstatus.AutoSize = true;
			this.SAstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.SAstatus.Location = new System.Drawing.Point(316, 230);
			this.SAstatus.Name = "SAstatus";
			this.SAstatus.Size = new System.Drawing.Size(32, 12);
			this.SAstatus.TabIndex = 12;
			this.SAstatus.Text = "Label3";
			this.ExitButton.Location = new System.Drawing.Point(247, 330);
			this.ExitButton.Name = "ExitButton";
			this.ExitButton.Size = new System.Drawing.Size(100, 29);
			this.ExitButton.TabIndex = 13;
			this.ExitButton.Text = "Exit";
			this.ExitButton.UseVisualStyleBackColor = true;
			this.DiskLogCheck.AutoSize = true;
			this.DiskLogCheck.Location = new System.Drawing.Point(14, 330);
			this.DiskLogCheck.Name = "DiskLogCheck";
			this.DiskLogCheck.Size = new System.Drawing.Size(80, 17);
			this.DiskLogCheck.TabIndex = 14;
			this.DiskLogCheck.Text = "Log to Disk";
			this.DiskLogCheck.UseVisualStyleBackColor = true;
			this.Channelized.AutoSize = true;
			this.Channelized.Location = new System.Drawing.Point(102, 330);
			this.Channelized.Name = "Channelized";
			this.Channelized.Size = new System.Drawing.Size(130, 17);
			this.Channelized.TabIndex = 15;
			this.Channelized.Text = "Use Radio's Channels";
			this.Channelized.UseVisualStyleBackColor = true;
			this.FileLabel.AutoSize = true;
			this.FileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.FileLabel.Location = new System.Drawing.Point(19, 354);
			this.FileLabel.Name = "FileLabel";
			this.FileLabel.Size = new System.Drawing.Size(0, 9);
			this.FileLabel.TabIndex = 16;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 368);
			this.Controls.Add(this.FileLabel);
			this.Controls.Add(this.Channelized);
			this.Controls.Add(this.DiskLogCheck);
			this.Controls.Add(this.ExitButton);
			this.Controls.Add(this.SAstatus);
			this.Controls.Add(this.ResetMax);
			this.Controls.Add(this.SpanLabel);
			this.Controls.Add(this.Span);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.CenterFreq);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.NumberOfFreq);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.GroupBox1);
			this.Name = "Spectrum";
			this.Text = "Band Scope";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.NumberOfFreq).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Span).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Closing the window runs the same shutdown as the Exit button.
		/// </summary>
		private void Spectrum_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.ExitSA();
		}

		private void Spectrum_GotFocus(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Running ends false whichever branch runs, because the last assignment overrides the
		/// connection check; only the Start button begins a sweep. The timer is enabled here but
		/// only idles until Running is set.
		/// </summary>
		private void Spectrum_Load(object sender, EventArgs e)
		{
			checked
			{
				if (Declarations.ConnectedInCommandMode)
				{
					this.Running = true;
				}
				else
				{
					this.Running = false;
				}
				this.Running = false;
				// Any center below 100 is replaced by 460.000, including an empty box, which Val
				// reads as 0.
				if (Conversion.Val(this.CenterFreq.Text) < 100)
				{
					this.CenterFreq.Text = "460.000";
				}
				this.MaxAmplitued = -50f;
				this.MinAmplitude = -130f;
				this.SAtimer.Enabled = true;
				this.Marker = 0;
				// Sets slots 0 through 50 to the scale floor so every bar starts at the bottom of
				// the panel.
				short num = 0;
				do
				{

					this.SAdisplay[(int)num].LastRead = this.MinAmplitude;
					this.SAdisplay[(int)num].MaxRead = this.MinAmplitude;
					this.SAdisplay[(int)num].MinRead = this.MinAmplitude;
					num = (short)Math.Round(unchecked((double)num + 1.0));
				}
				while (num <= 50);
			}
		}

		/// <summary>
		/// Sets the peak hold and the last reading of all 51 slots back to MinAmplitude, so bars
		/// and red lines start again from the floor.
		/// </summary>
		public void ResetSA()
		{
			short num = 0;
			checked
			{
				do
				{

					this.SAdisplay[(int)num].LastRead = this.MinAmplitude;
					this.SAdisplay[(int)num].MaxRead = this.MinAmplitude;
					this.SAdisplay[(int)num].MinRead = this.MinAmplitude;
					num = (short)Math.Round(unchecked((double)num + 1.0));
				}
				while (num <= 50);
			}
		}

		/// <summary>
		/// Picks the slot whose last painted x is nearest the click, checking only slots 0 to
		/// NumberOfFreq-1. The strict comparison keeps the lower index on a tie. The marker moves
		/// without an immediate repaint and shows on the next paint.
		/// </summary>
		private void Display_MouseClick(object sender, MouseEventArgs e)
		{
			int x = e.Location.X;
			int nearestSlot = -1;
			int nearestDistance = 9999;
			decimal firstSlot = decimal.Zero;
			decimal lastSlot = NumberOfFreq.Value - decimal.One;
			decimal slot = firstSlot;
			checked
			{
				while (decimal.Compare(slot, lastSlot) <= 0)
				{
					int xposition = this.SAdisplay[Convert.ToInt32(slot)].Xposition;
					Point location = e.Location;
					if (Math.Abs(xposition - location.X) < nearestDistance)
					{
						nearestSlot = Convert.ToInt32(slot);
						int xposition2 = this.SAdisplay[Convert.ToInt32(slot)].Xposition;
						location = e.Location;
						nearestDistance = Math.Abs(xposition2 - location.X);
					}
					slot = decimal.Add(slot, decimal.One);
				}
				if (nearestSlot >= 0)
				{
					this.Marker = nearestSlot;
				}
			}
		}

		private void Display_Paint(object sender, PaintEventArgs e)
		{
			Pen pen = new Pen(Color.Blue, 5f);
			Pen pen2 = new Pen(Color.Yellow, 1f);
			Pen pen3 = new Pen(Color.Red, 2f);
			Pen penm = new Pen(Color.Black, 3f);
			Graphics graphics = e.Graphics;
			Point point = new Point(10, 10);
			Point point2 = new Point(100, 10);
			Rectangle rectangle = new Rectangle(-3, 0, 6, 6);
			decimal value = NumberOfFreq.Value;
			// Thicker bars when there are few of them: fewer than 4 slots gives width 10, fewer
			// than 20 gives 6, and otherwise 4.
			if (decimal.Compare(value, new decimal(4)) < 0)
			{
				pen.Width = 10f;
			}
			else if (decimal.Compare(value, new decimal(20)) < 0)
			{
				pen.Width = 6f;
			}
			else
			{
				pen.Width = 4f;
			}
			// Full scale in dB: -50 minus -130 gives 80.
			float amplitudeRange = MaxAmplitued - MinAmplitude;
			checked
			{
				// Row height comes from the label texts. Val reads "-50dBm" and "-130dBm" as -50
				// and -130, giving 80/10 = 8 rows, so a 163 px panel gets 20 px rows (Math.Round
				// of 20.375).
				int rowHeight = (int)Math.Round(Display.Height / ((Conversion.Val(MaxLabel.Text) - Conversion.Val(MinLabel.Text)) / 10.0));
				VertScale.Text = Conversion.Str(10) + "dB/";
				int barSpacing = Convert.ToInt32(decimal.Divide(new decimal(Display.Width), NumberOfFreq.Value));
				// Horizontal scale in kHz per pixel, leaving 8 px of margin: 100 kHz over 259 - 8
				// = 251 px is about 0.398.
				float khzPerPixel = Convert.ToSingle(decimal.Divide(Span.Value, new decimal(Display.Width - 8)));
				int columnWidth = (int)Math.Round(Display.Width / 10.0);
				point.X = 0;
				point2.X = Display.Width;
				point2.Y = 0;
				// Draws yellow horizontal grid lines every rowHeight down the panel, then vertical
				// lines every tenth of the width.
				while (point2.Y < Display.Height)
				{
					point2.Y += rowHeight;
					point.Y = point2.Y;
					graphics.DrawLine(pen2, point, point2);
				}
				point.Y = 0;
				point2.Y = Display.Height;
				point2.X = 0;
				while (point2.X < Display.Width)
				{
					point2.X += columnWidth;
					point.X = point2.X;
					graphics.DrawLine(pen2, point, point2);
				}
				int firstBar = 0;
				int lastBar = Convert.ToInt32(decimal.Subtract(NumberOfFreq.Value, decimal.One));
				// Blue bars run from the bottom edge up to each slot's LastRead.
				for (int i = firstBar; i <= lastBar; i++)
				{
					point.Y = Display.Height - 1;
					try
					{
						// Channel mode spaces bars evenly over the left half of the panel: slot i
						// of 6 on a 259 px panel sits at i/6 × 129.5.
						if (Channelized.Checked)
						{
							point.X = (int)Math.Round(Convert.ToDouble(decimal.Divide(new decimal(i), NumberOfFreq.Value)) * ((double)Display.Width / 2.0));
						}
						else
						{
							// Converts the offset from the center from MHz to kHz, divides by kHz
							// per pixel, and adds the panel midpoint. For example, 459.95 MHz
							// against a 460 center at 0.398 kHz/px gives Int(-125.5) = -126, plus
							// 129.5 = 3.5, which rounds to 4.
							point.X = (int)Math.Round(Conversion.Int((SAdisplay[i].Frequency - Conversion.Val(this.CenterFreq.Text)) * 1000.0 / (double)khzPerPixel) + (double)Display.Width / 2.0);
						}
					}
					catch
					{
					}
					point2.X = point.X;
					// Maps dBm to y with the floor at the bottom. -50 gives 0, -130 gives the full
					// height, and -90 on 163 px gives 81.5, which rounds to 82.
					point2.Y = (int)Math.Round((double)Display.Height + (double)Display.Height * (double)(MinAmplitude - SAdisplay[i].LastRead) / (double)amplitudeRange);
					graphics.DrawLine(pen, point, point2);
					// Stored for Display_MouseClick's nearest-bar search.
					this.SAdisplay[i].Xposition = point2.X;
					if (i == this.Marker)
					{
						rectangle.X = point2.X;
						rectangle.Y = point2.Y;
						try
						{
							MarkerLabel.Text = Strings.Format(SAdisplay[i].Frequency, "##0.000MHz") + " (" + Strings.Format(SAdisplay[i].LastRead, "##0.0") + "dBm)";
							// Draws a 10-pixel black tick centered on the top of the marked bar.
							point = point2;
							point.X -= 5;
							point2.X += 5;
							graphics.DrawLine(penm, point, point2);
						}
						catch
						{
							// If formatting or drawing the marker fails, the label shows "?" and
							// the paint carries on.
							ProjectData.SetProjectError(null);
							MarkerLabel.Text = "?";
							ProjectData.ClearProjectError();
						}
					}
				}
				int firstMaxBar = 0;
				int lastMaxBar = Convert.ToInt32(decimal.Subtract(NumberOfFreq.Value, decimal.One));
				// A second pass draws the red peak-hold lines at the same x positions. Because
				// they are drawn after the blue bars and are narrower, they show as a red line up
				// each bar that sticks out above it wherever the peak exceeds the current reading.
				for (int i = firstMaxBar; i <= lastMaxBar; i++)
				{
					point.Y = Display.Height - 1;
					try
					{
						if (Channelized.Checked)
						{
							point.X = (int)Math.Round(Convert.ToDouble(decimal.Divide(new decimal(i), NumberOfFreq.Value)) * ((double)Display.Width / 2.0));
						}
						else
						{
							point.X = (int)Math.Round(Conversion.Int((SAdisplay[i].Frequency - Conversion.Val(this.CenterFreq.Text)) * 1000.0 / (double)khzPerPixel) + (double)Display.Width / 2.0);
						}
					}
					catch
					{
						ProjectData.SetProjectError(null);
						ProjectData.ClearProjectError();
					}
					point2.X = point.X;
					point2.Y = (int)Math.Round((double)Display.Height + (double)Display.Height * (double)(MinAmplitude - SAdisplay[i].MaxRead) / (double)amplitudeRange);
					try
					{
						graphics.DrawLine(pen3, point, point2);
					}
					catch
					{
						ProjectData.SetProjectError(null);
						ProjectData.ClearProjectError();
					}
				}
				// In normal mode the captions come from Span: 100 kHz gives 10 kHz/div and, with 7
				// frequencies, 14.3 kHz per freq.
				if (Channelized.Checked)
				{
					KHZperDiv.Text = "Channels";
					KHZperFreq.Text = "Channels";
				}
				else
				{
					KHZperDiv.Text = Strings.Format(decimal.Divide(Span.Value, new decimal(10)), "##0.#") + "kHz/div";
					KHZperFreq.Text = Strings.Format(decimal.Divide(Span.Value, NumberOfFreq.Value), "##0.#") + "kHz per freq.";
				}
			}
		}

		/// <summary>
		/// Repaints the scope at once.
		/// </summary>
		private void NumericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			this.Display.Refresh();
		}

		/// <summary>
		/// Toggles the sweep. Either way it restarts from slot 0 and clears the reading-arrived
		/// flag and the wait counter.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			this.CurrentReadingIndex = 0;
			My.MyProject.Forms.Manager.RSSIval.Tag = false;
			this.SpecAnTimer = 0f;
			if (!this.Running)
			{
				this.Button1.Text = "Stop";
				this.Running = true;
				this.SAtimer.Enabled = true;
			}
			else
			{
				this.Button1.Text = "Start";
				this.Running = false;
				this.SAtimer.Enabled = false;
			}
		}

		/// <summary>
		/// Each tick runs one step of the sweep. It queues a request for the current slot if none
		/// is pending, takes the reading once the Manager flags one, or abandons the slot after the
		/// timeout, and then wraps the index at the end of the sweep.
		/// </summary>
		private void SAtimer_Tick(object sender, EventArgs e)
		{
			this.SpecAnTimer += SAtimer.Interval;
			SAstatus.Text = Conversion.Str(this.CurrentReadingIndex);
			float num;
			try
			{
				// Step between adjacent frequencies in MHz: span in kHz divided by 1000 × (N - 1).
				// Span 100 with N 7 gives 100 / 6000 ≈ 0.01667. With N = 1 the division by zero is
				// caught, the step becomes 0, and the single slot sits on the center.
				num = Convert.ToSingle(decimal.Divide(Span.Value, decimal.Multiply(new decimal(1000), decimal.Subtract(NumberOfFreq.Value, decimal.One))));
			}
			catch
			{
				ProjectData.SetProjectError(null);
				num = 0f;
				ProjectData.ClearProjectError();
			}
			if (this.Running)
			{
				this.Button1.Text = "Stop";
				checked
				{
					if (!this.SAdisplay[this.CurrentReadingIndex].Requesed)
					{
						if (Channelized.Checked)
						{
							// Channel mode fixes the count at 6, selects channel index+1 with ATHP
							// before ATFR, and keeps the channel number in Frequency until a
							// reading arrives.
							NumberOfFreq.Value = new decimal(6);
							Subs.PutInCommandQueue("ATHP", Conversions.ToString(Conversions.ToDouble(this.CurrentReadingIndex.ToString()) + 1.0));
							Subs.PutInCommandQueue("ATFR", "");
							this.SAdisplay[this.CurrentReadingIndex].Frequency = this.CurrentReadingIndex + 1;
						}
						else
						{
							// Spreads slots evenly around the center: center + step × (index -
							// (N-1)/2). With center 460.000, step 0.01667 and N 7, slot 0 is
							// 459.950 and slot 6 is 460.050, so the sweep covers exactly the span.
							this.SAdisplay[this.CurrentReadingIndex].Frequency = (double)(Conversion.Val(this.CenterFreq.Text) + num * (float)Convert.ToSingle(decimal.Subtract(new decimal(this.CurrentReadingIndex), decimal.Divide(NumberOfFreq.Value - decimal.One, new decimal(2)))));
							string text = Strings.Format(this.SAdisplay[this.CurrentReadingIndex].Frequency, "##0.000");
							Subs.PutInCommandQueue("ATFR", text);
						}
						// ATRQ is queued after the tune command. Tag is reset to false so that
						// only a reply that comes after this request counts.
						Subs.PutInCommandQueue("ATRQ", "");
						this.SAdisplay[this.CurrentReadingIndex].Requesed = true;
						My.MyProject.Forms.Manager.RSSIval.Tag = false;
						this.SpecAnTimer = 0f;
					}
					// A Tag equal to true is taken to mean a reading has arrived in RSSIval.Text.
					// If reading it throws, the slot gets -127.
					if (Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.Manager.RSSIval.Tag, true, false))
					{
						try
						{
							this.SAdisplay[this.CurrentReadingIndex].LastRead = (float)Conversion.Val(My.MyProject.Forms.Manager.RSSIval.Text);
						}
						catch
						{
							ProjectData.SetProjectError(null);
							this.SAdisplay[this.CurrentReadingIndex].LastRead = -127f;
							ProjectData.ClearProjectError();
						}
						if ((double)this.SAdisplay[this.CurrentReadingIndex].MaxRead < (double)this.SAdisplay[this.CurrentReadingIndex].LastRead)
						{
							this.SAdisplay[this.CurrentReadingIndex].MaxRead = this.SAdisplay[this.CurrentReadingIndex].LastRead;
						}
						if (Channelized.Checked)
						{
							// Channel mode replaces the channel number with the frequency the
							// radio last reported, divided by a million.
							this.SAdisplay[this.CurrentReadingIndex].Frequency = Declarations.LastRXfreq / 1000000.0;
						}
						if (DiskLogCheck.Checked)
						{
							FileLabel.Text = Declarations.LogFilePath + Declarations.LogFileName;
							this.SaveSpectrumData(Declarations.LogFileName, ref this.SAdisplay[this.CurrentReadingIndex], this.CurrentReadingIndex);
						}
						else
						{
							FileLabel.Text = "";
						}
						this.SAdisplay[this.CurrentReadingIndex].Requesed = false;
						// Moves to the next slot and repaints; the counter reset stops the timeout
						// check below from also firing on this tick.
						this.CurrentReadingIndex++;
						this.SpecAnTimer = 0f;
						this.Display.Refresh();
					}
					// Timeout: after more than 100 nominal ms (34 ticks) without a reading, the
					// slot keeps its old values and the sweep moves on.
					if (this.SpecAnTimer > 100.0)
					{
						this.SAdisplay[this.CurrentReadingIndex].Requesed = false;
						this.CurrentReadingIndex++;
						this.SpecAnTimer = 0f;
						this.Display.Refresh();
					}
				}
			}
			else
			{
				this.SpecAnTimer = 0f;
				this.Button1.Text = "Start";
			}
			// Wraps after the last slot; this also runs when stopped or when NumberOfFreq has been
			// lowered. Slot 0's flag is cleared so the next pass queues it again.
			if (decimal.Compare(new decimal(this.CurrentReadingIndex), NumberOfFreq.Value) >= 0)
			{
				this.CurrentReadingIndex = 0;
				this.SAdisplay[this.CurrentReadingIndex].Requesed = false;
			}
		}

		/// <summary>
		/// Appends one comma-separated line per reading to LogFilePath + LogFileName: local time,
		/// 1-based slot number, frequency and dBm. It creates the folder if needed and closes file
		/// number 16 both before opening and afterwards. Any failure is caught and that reading
		/// goes unlogged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void SaveSpectrumData(string Fname, ref Spectrum.SAdata Reading, int I)
		{
			checked
			{
				try
				{
					if (!My.MyProject.Computer.FileSystem.DirectoryExists(Declarations.LogFilePath))
					{
						My.MyProject.Computer.FileSystem.CreateDirectory(Declarations.LogFilePath);
					}
					FileSystem.FileClose(new int[] { 16 });
					FileSystem.FileOpen(16, Declarations.LogFilePath + Declarations.LogFileName, OpenMode.Append, OpenAccess.Default, OpenShare.Default, -1);
					DateTime now = DateAndTime.Now;
					string str = now.ToString() + ", " + Conversions.ToString(I + 1) + ", " + Conversions.ToString(Reading.Frequency) + ", " + Conversions.ToString(Reading.LastRead);
					FileSystem.PrintLine(16, str);
				}
				catch
				{
					ProjectData.SetProjectError(null);
					ProjectData.ClearProjectError();
				}
				FileSystem.FileClose(new int[] { 16 });
			}
		}

		private void ResetMax_Click(object sender, EventArgs e)
		{
			this.ResetSA();
		}

		private void ExitButton_Click(object sender, EventArgs e)
		{
			this.ExitSA();
		}

		/// <summary>
		/// Hands the radio back to the Manager's frequency, stops the timer so no further commands
		/// are queued, and hides the form rather than disposing it.
		/// </summary>
		public void ExitSA()
		{
			My.MyProject.Forms.Manager.RestoreFrequency();
			this.SAtimer.Enabled = false;
			base.Hide();
		}

		private void Spectrum_Shown(object sender, EventArgs e)
		{
		}

		private void DiskLogCheck_CheckedChanged(object sender, EventArgs e)
		{
		}
	}
}
