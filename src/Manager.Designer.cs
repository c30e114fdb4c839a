namespace RadioManager {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Runtime.CompilerServices;
    using global::Microsoft.VisualBasic.CompilerServices;
    using global::System.Windows.Forms;
    using O = global::System.Object;

    public partial class Manager : Form {
        private StaticLocalInitFlag cj, cl, co;

        public Manager() : base() {
            this.MouseDoubleClick += this.Manager_MouseDoubleClick;
            this.FormClosed += this.ManagerClosed;
            this.KeyPress += this.Manager_KeyPress;
            this.Load += this.Manager_Load;
            this.cj = new StaticLocalInitFlag();
            this.cl = new StaticLocalInitFlag();
            this.co = new StaticLocalInitFlag();
            this.InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (this.components != null)) {
                    this.components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }
    }
}
