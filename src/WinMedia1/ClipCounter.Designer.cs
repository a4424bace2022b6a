using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ComponentModel;
using MicroFocus.COBOL.Program;

namespace WinMedia1
{
        // Object data and resource classes, Program: WinMedia1.ClipCounter

        [MicroFocus.COBOL.Info.Charset("ASCII")]
        [MicroFocus.COBOL.Info.Settings(0, 4, 0)]
        public class ClipCounter : System.Windows.Forms.Form, MicroFocus.COBOL.Program.IObjectControl
        {
          [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
          private MicroFocus.COBOL.Program.ObjectControl _MF_control;
          [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
          public virtual MicroFocus.COBOL.Program.ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }

          [StructLayout(LayoutKind.Auto)]
          private struct _MF_LCTYPE_1
          {
            public Byte[] globalFieldsBytes;
            public Int32 globalFieldsIndex;
          }

          [System.Runtime.CompilerServices.SpecialName]
          private static void _MF_INITSTA(ref _MF_LCTYPE_1 _MF_LCSTA, ClipCounter instance)
          {
            MicroFocus.COBOL.Program.Reference XD;
            XD = MicroFocus.COBOL.Program.ExternalData.GetExternalData("WINMEDIA1-GLOBAL-FIELDS", 107, instance);
            _MF_LCSTA.globalFieldsBytes = XD.Bytes;
            _MF_LCSTA.globalFieldsIndex = XD.Index;
          }

          private System.Windows.Forms.Label label2;
          private System.Windows.Forms.Label label1;
          private System.ComponentModel.IContainer components = null;
          

        public ClipCounter()
        {
            _MF_INITOBJ1();
            _MF_INITOBJ0();
            _MF_LCTYPE_1 _MF_LCSTA = default(_MF_LCTYPE_1);
            _MF_INITSTA(ref _MF_LCSTA, this);
            InitializeComponent();
        }

        private void doPaint(object sender, System.EventArgs e)
        {
          _MF_LCTYPE_1 _MF_LCSTA = default(_MF_LCTYPE_1);
          _MF_INITSTA(ref _MF_LCSTA, this);
          label2.Text = MicroFocus.COBOL.Program.Helper.MoveAlphaToString(_MF_LCSTA.globalFieldsBytes, _MF_LCSTA.globalFieldsIndex + 81, 24, this);
        }

        private void label1_Click(object sender, System.EventArgs e)
        {
          _MF_LCTYPE_1 _MF_LCSTA = default(_MF_LCTYPE_1);
          _MF_INITSTA(ref _MF_LCSTA, this);
        }

        private void label2_Click(object sender, System.EventArgs e)
        {
          _MF_LCTYPE_1 _MF_LCSTA = default(_MF_LCTYPE_1);
          _MF_INITSTA(ref _MF_LCSTA, this);
        }

        private void ClipCounter_Load(object sender, System.EventArgs e)
        {
          _MF_LCTYPE_1 _MF_LCSTA = default(_MF_LCTYPE_1);
          _MF_INITSTA(ref _MF_LCSTA, this);
          Paint += new System.Windows.Forms.PaintEventHandler(doPaint);
          label2.Text = MicroFocus.COBOL.Program.Helper.MoveAlphaToString(_MF_LCSTA.globalFieldsBytes, _MF_LCSTA.globalFieldsIndex + 81, 24, this);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITOBJ0()
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
        internal static void _MF_INITCLS()
        {
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipCounter));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // label2
            //
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Location = new System.Drawing.Point(58, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Downloading";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Status:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            //
            // ClipCounter
            //
            this.ClientSize = new System.Drawing.Size(238, 76);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ClipCounter";
            this.Text = "Clip Counter";
            this.Load += new System.EventHandler(this.ClipCounter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITOBJ1()
        {
        }
}
}
