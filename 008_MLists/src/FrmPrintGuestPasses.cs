using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using MISLib;
using Global;


namespace MLists
{
	/// <summary>
	/// Summary description for FrmPrintGuestPasses.
	/// </summary>
	public class FrmPrintGuestPasses : System.Windows.Forms.Form
	{
		#region Class Variables
		private System.Windows.Forms.Panel panel31;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel p10_3;
		private System.Windows.Forms.Panel p10_2;
		private System.Windows.Forms.Panel p10_1;
		private System.Windows.Forms.Panel p9_3;
		private System.Windows.Forms.Panel p9_2;
		private System.Windows.Forms.Panel p9_1;
		private System.Windows.Forms.Panel p8_3;
		private System.Windows.Forms.Panel p8_2;
		private System.Windows.Forms.Panel p8_1;
		private System.Windows.Forms.Panel p7_3;
		private System.Windows.Forms.Panel p7_2;
		private System.Windows.Forms.Panel p7_1;
		private System.Windows.Forms.Panel p6_3;
		private System.Windows.Forms.Panel p6_2;
		private System.Windows.Forms.Panel p6_1;
		private System.Windows.Forms.Panel p5_3;
		private System.Windows.Forms.Panel p5_2;
		private System.Windows.Forms.Panel p5_1;
		private System.Windows.Forms.Panel p4_3;
		private System.Windows.Forms.Panel p4_2;
		private System.Windows.Forms.Panel p4_1;
		private System.Windows.Forms.Panel p3_3;
		private System.Windows.Forms.Panel p3_2;
		private System.Windows.Forms.Panel p3_1;
		private System.Windows.Forms.Panel p2_3;
		private System.Windows.Forms.Panel p2_2;
		private System.Windows.Forms.Panel p2_1;
		private System.Windows.Forms.Panel p1_3;
		private System.Windows.Forms.Panel p1_2;
		private System.Windows.Forms.Panel p1_1;
		/// <summary>
		/// Filled in Load with the thirty label panels, indexed [row, column]. Every entry stays
		/// null until then.
		/// </summary>
		public object[,] oLabels = new object[10,3];
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor and Destructor
		public FrmPrintGuestPasses()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintGuestPasses));
			this.panel31 = new System.Windows.Forms.Panel();
			this.p10_3 = new System.Windows.Forms.Panel();
			this.p10_2 = new System.Windows.Forms.Panel();
			this.p10_1 = new System.Windows.Forms.Panel();
			this.p9_3 = new System.Windows.Forms.Panel();
			this.p9_2 = new System.Windows.Forms.Panel();
			this.p9_1 = new System.Windows.Forms.Panel();
			this.p8_3 = new System.Windows.Forms.Panel();
			this.p8_2 = new System.Windows.Forms.Panel();
			this.p8_1 = new System.Windows.Forms.Panel();
			this.p7_3 = new System.Windows.Forms.Panel();
			this.p7_2 = new System.Windows.Forms.Panel();
			this.p7_1 = new System.Windows.Forms.Panel();
			this.p6_3 = new System.Windows.Forms.Panel();
			this.p6_2 = new System.Windows.Forms.Panel();
			this.p6_1 = new System.Windows.Forms.Panel();
			this.p5_3 = new System.Windows.Forms.Panel();
			this.p5_2 = new System.Windows.Forms.Panel();
			this.p5_1 = new System.Windows.Forms.Panel();
			this.p4_3 = new System.Windows.Forms.Panel();
			this.p4_2 = new System.Windows.Forms.Panel();
			this.p4_1 = new System.Windows.Forms.Panel();
			this.p3_3 = new System.Windows.Forms.Panel();
			this.p3_2 = new System.Windows.Forms.Panel();
			this.p3_1 = new System.Windows.Forms.Panel();
			this.p2_3 = new System.Windows.Forms.Panel();
			this.p2_2 = new System.Windows.Forms.Panel();
			this.p2_1 = new System.Windows.Forms.Panel();
			this.p1_3 = new System.Windows.Forms.Panel();
			this.p1_2 = new System.Windows.Forms.Panel();
			this.p1_1 = new System.Windows.Forms.Panel();
			this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panel31.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel31
			// 
			this.panel31.BackColor = System.Drawing.Color.White;
			this.panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel31.Controls.Add(this.p10_3);
			this.panel31.Controls.Add(this.p10_2);
			this.panel31.Controls.Add(this.p10_1);
			this.panel31.Controls.Add(this.p9_3);
			this.panel31.Controls.Add(this.p9_2);
			this.panel31.Controls.Add(this.p9_1);
			this.panel31.Controls.Add(this.p8_3);
			this.panel31.Controls.Add(this.p8_2);
			this.panel31.Controls.Add(this.p8_1);
			this.panel31.Controls.Add(this.p7_3);
			this.panel31.Controls.Add(this.p7_2);
			this.panel31.Controls.Add(this.p7_1);
			this.panel31.Controls.Add(this.p6_3);
			this.panel31.Controls.Add(this.p6_2);
			this.panel31.Controls.Add(this.p6_1);
			this.panel31.Controls.Add(this.p5_3);
			this.panel31.Controls.Add(this.p5_2);
			this.panel31.Controls.Add(this.p5_1);
			this.panel31.Controls.Add(this.p4_3);
			this.panel31.Controls.Add(this.p4_2);
			this.panel31.Controls.Add(this.p4_1);
			this.panel31.Controls.Add(this.p3_3);
			this.panel31.Controls.Add(this.p3_2);
			this.panel31.Controls.Add(this.p3_1);
			this.panel31.Controls.Add(this.p2_3);
			this.panel31.Controls.Add(this.p2_2);
			this.panel31.Controls.Add(this.p2_1);
			this.panel31.Controls.Add(this.p1_3);
			this.panel31.Controls.Add(this.p1_2);
			this.panel31.Controls.Add(this.p1_1);
			this.panel31.Location = new System.Drawing.Point(17, 32);
			this.panel31.Name = "panel31";
			this.panel31.Size = new System.Drawing.Size(203, 330);
			this.panel31.TabIndex = 30;
			// 
			// p10_3
			// 
			this.p10_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p10_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p10_3.Location = new System.Drawing.Point(136, 296);
			this.p10_3.Name = "p10_3";
			this.p10_3.Size = new System.Drawing.Size(56, 24);
			this.p10_3.TabIndex = 59;
			this.p10_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p10_2
			// 
			this.p10_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p10_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p10_2.Location = new System.Drawing.Point(72, 296);
			this.p10_2.Name = "p10_2";
			this.p10_2.Size = new System.Drawing.Size(56, 24);
			this.p10_2.TabIndex = 58;
			this.p10_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p10_1
			// 
			this.p10_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p10_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p10_1.Location = new System.Drawing.Point(8, 296);
			this.p10_1.Name = "p10_1";
			this.p10_1.Size = new System.Drawing.Size(56, 24);
			this.p10_1.TabIndex = 57;
			this.p10_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p9_3
			// 
			this.p9_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p9_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p9_3.Location = new System.Drawing.Point(136, 264);
			this.p9_3.Name = "p9_3";
			this.p9_3.Size = new System.Drawing.Size(56, 24);
			this.p9_3.TabIndex = 56;
			this.p9_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p9_2
			// 
			this.p9_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p9_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p9_2.Location = new System.Drawing.Point(72, 264);
			this.p9_2.Name = "p9_2";
			this.p9_2.Size = new System.Drawing.Size(56, 24);
			this.p9_2.TabIndex = 55;
			this.p9_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p9_1
			// 
			this.p9_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p9_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p9_1.Location = new System.Drawing.Point(8, 264);
			this.p9_1.Name = "p9_1";
			this.p9_1.Size = new System.Drawing.Size(56, 24);
			this.p9_1.TabIndex = 54;
			this.p9_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p8_3
			// 
			this.p8_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p8_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p8_3.Location = new System.Drawing.Point(136, 232);
			this.p8_3.Name = "p8_3";
			this.p8_3.Size = new System.Drawing.Size(56, 24);
			this.p8_3.TabIndex = 53;
			this.p8_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p8_2
			// 
			this.p8_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p8_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p8_2.Location = new System.Drawing.Point(72, 232);
			this.p8_2.Name = "p8_2";
			this.p8_2.Size = new System.Drawing.Size(56, 24);
			this.p8_2.TabIndex = 52;
			this.p8_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p8_1
			// 
			this.p8_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p8_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p8_1.Location = new System.Drawing.Point(8, 232);
			this.p8_1.Name = "p8_1";
			this.p8_1.Size = new System.Drawing.Size(56, 24);
			this.p8_1.TabIndex = 51;
			this.p8_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p7_3
			// 
			this.p7_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p7_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p7_3.Location = new System.Drawing.Point(136, 200);
			this.p7_3.Name = "p7_3";
			this.p7_3.Size = new System.Drawing.Size(56, 24);
			this.p7_3.TabIndex = 50;
			this.p7_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p7_2
			// 
			this.p7_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p7_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p7_2.Location = new System.Drawing.Point(72, 200);
			this.p7_2.Name = "p7_2";
			this.p7_2.Size = new System.Drawing.Size(56, 24);
			this.p7_2.TabIndex = 49;
			this.p7_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p7_1
			// 
			this.p7_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p7_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p7_1.Location = new System.Drawing.Point(8, 200);
			this.p7_1.Name = "p7_1";
			this.p7_1.Size = new System.Drawing.Size(56, 24);
			this.p7_1.TabIndex = 48;
			this.p7_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p6_3
			// 
			this.p6_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p6_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p6_3.Location = new System.Drawing.Point(136, 168);
			this.p6_3.Name = "p6_3";
			this.p6_3.Size = new System.Drawing.Size(56, 24);
			this.p6_3.TabIndex = 47;
			this.p6_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p6_2
			// 
			this.p6_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p6_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p6_2.Location = new System.Drawing.Point(72, 168);
			this.p6_2.Name = "p6_2";
			this.p6_2.Size = new System.Drawing.Size(56, 24);
			this.p6_2.TabIndex = 46;
			this.p6_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p6_1
			// 
			this.p6_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p6_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p6_1.Location = new System.Drawing.Point(8, 168);
			this.p6_1.Name = "p6_1";
			this.p6_1.Size = new System.Drawing.Size(56, 24);
			this.p6_1.TabIndex = 45;
			this.p6_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p5_3
			// 
			this.p5_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p5_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p5_3.Location = new System.Drawing.Point(136, 136);
			this.p5_3.Name = "p5_3";
			this.p5_3.Size = new System.Drawing.Size(56, 24);
			this.p5_3.TabIndex = 44;
			this.p5_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p5_2
			// 
			this.p5_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p5_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p5_2.Location = new System.Drawing.Point(72, 136);
			this.p5_2.Name = "p5_2";
			this.p5_2.Size = new System.Drawing.Size(56, 24);
			this.p5_2.TabIndex = 43;
			this.p5_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p5_1
			// 
			this.p5_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p5_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p5_1.Location = new System.Drawing.Point(8, 136);
			this.p5_1.Name = "p5_1";
			this.p5_1.Size = new System.Drawing.Size(56, 24);
			this.p5_1.TabIndex = 42;
			this.p5_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p4_3
			// 
			this.p4_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p4_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p4_3.Location = new System.Drawing.Point(136, 104);
			this.p4_3.Name = "p4_3";
			this.p4_3.Size = new System.Drawing.Size(56, 24);
			this.p4_3.TabIndex = 41;
			this.p4_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p4_2
			// 
			this.p4_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p4_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p4_2.Location = new System.Drawing.Point(72, 104);
			this.p4_2.Name = "p4_2";
			this.p4_2.Size = new System.Drawing.Size(56, 24);
			this.p4_2.TabIndex = 40;
			this.p4_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p4_1
			// 
			this.p4_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p4_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p4_1.Location = new System.Drawing.Point(8, 104);
			this.p4_1.Name = "p4_1";
			this.p4_1.Size = new System.Drawing.Size(56, 24);
			this.p4_1.TabIndex = 39;
			this.p4_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p3_3
			// 
			this.p3_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p3_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p3_3.Location = new System.Drawing.Point(136, 72);
			this.p3_3.Name = "p3_3";
			this.p3_3.Size = new System.Drawing.Size(56, 24);
			this.p3_3.TabIndex = 38;
			this.p3_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p3_2
			// 
			this.p3_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p3_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p3_2.Location = new System.Drawing.Point(72, 72);
			this.p3_2.Name = "p3_2";
			this.p3_2.Size = new System.Drawing.Size(56, 24);
			this.p3_2.TabIndex = 37;
			this.p3_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p3_1
			// 
			this.p3_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p3_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p3_1.Location = new System.Drawing.Point(8, 72);
			this.p3_1.Name = "p3_1";
			this.p3_1.Size = new System.Drawing.Size(56, 24);
			this.p3_1.TabIndex = 36;
			this.p3_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p2_3
			// 
			this.p2_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p2_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p2_3.Location = new System.Drawing.Point(136, 40);
			this.p2_3.Name = "p2_3";
			this.p2_3.Size = new System.Drawing.Size(56, 24);
			this.p2_3.TabIndex = 35;
			this.p2_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p2_2
			// 
			this.p2_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p2_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p2_2.Location = new System.Drawing.Point(72, 40);
			this.p2_2.Name = "p2_2";
			this.p2_2.Size = new System.Drawing.Size(56, 24);
			this.p2_2.TabIndex = 34;
			this.p2_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p2_1
			// 
			this.p2_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p2_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p2_1.Location = new System.Drawing.Point(8, 40);
			this.p2_1.Name = "p2_1";
			this.p2_1.Size = new System.Drawing.Size(56, 24);
			this.p2_1.TabIndex = 33;
			this.p2_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p1_3
			// 
			this.p1_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p1_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p1_3.Location = new System.Drawing.Point(136, 8);
			this.p1_3.Name = "p1_3";
			this.p1_3.Size = new System.Drawing.Size(56, 24);
			this.p1_3.TabIndex = 32;
			this.p1_3.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p1_2
			// 
			this.p1_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p1_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p1_2.Location = new System.Drawing.Point(72, 8);
			this.p1_2.Name = "p1_2";
			this.p1_2.Size = new System.Drawing.Size(56, 24);
			this.p1_2.TabIndex = 31;
			this.p1_2.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// p1_1
			// 
			this.p1_1.BackColor = System.Drawing.Color.RoyalBlue;
			this.p1_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p1_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.p1_1.Location = new System.Drawing.Point(8, 8);
			this.p1_1.Name = "p1_1";
			this.p1_1.Size = new System.Drawing.Size(56, 24);
			this.p1_1.TabIndex = 30;
			this.p1_1.Click += new System.EventHandler(this.p1_1_Click);
			// 
			// CmdPrint
			// 
			this.CmdPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdPrint.Location = new System.Drawing.Point(16, 372);
			this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdPrint.Name = "CmdPrint";
			this.CmdPrint.Size = new System.Drawing.Size(75, 32);
			this.CmdPrint.TabIndex = 31;
			this.CmdPrint.Text = "&OK";
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(145, 372);
			this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(75, 32);
			this.CmdCancel.TabIndex = 32;
			this.CmdCancel.Text = "&Cancel";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(17, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(203, 14);
			this.label1.TabIndex = 33;
			this.label1.Text = "Select Starting Label";
			// 
			// FrmPrintGuestPasses
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(240, 414);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdPrint);
			this.Controls.Add(this.panel31);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrintGuestPasses";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Starting Label";
			this.Load += new System.EventHandler(this.FrmPrintGuestPasses_Load);
			this.panel31.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		private void FrmPrintGuestPasses_Load(object sender, System.EventArgs e)
		{
			// Maps each panel to oLabels[row - 1, column - 1]. GetSkips and ClearBackColor walk
			// this array, so the row-major order here sets the skip count.
			oLabels[0,0] = p1_1;
			oLabels[0,1] = p1_2;
			oLabels[0,2] = p1_3;
			oLabels[1,0] = p2_1;
			oLabels[1,1] = p2_2;
			oLabels[1,2] = p2_3;
			oLabels[2,0] = p3_1;
			oLabels[2,1] = p3_2;
			oLabels[2,2] = p3_3;
			oLabels[3,0] = p4_1;
			oLabels[3,1] = p4_2;
			oLabels[3,2] = p4_3;
			oLabels[4,0] = p5_1;
			oLabels[4,1] = p5_2;
			oLabels[4,2] = p5_3;
			oLabels[5,0] = p6_1;
			oLabels[5,1] = p6_2;
			oLabels[5,2] = p6_3;
			oLabels[6,0] = p7_1;
			oLabels[6,1] = p7_2;
			oLabels[6,2] = p7_3;
			oLabels[7,0] = p8_1;
			oLabels[7,1] = p8_2;
			oLabels[7,2] = p8_3;
			oLabels[8,0] = p9_1;
			oLabels[8,1] = p9_2;
			oLabels[8,2] = p9_3;
			oLabels[9,0] = p10_1;
			oLabels[9,1] = p10_2;
			oLabels[9,2] = p10_3;
		}

		/// <summary>
		/// Counts the labels before the one marked RoyalBlue, reading row by row, left to right.
		/// Example: row 2, column 3 gives 3 + 2 = 5 skips. With no label marked it returns 30. Call
		/// it only after Load has filled oLabels, or the first cast fails on a null entry.
		/// </summary>
		public int GetSkips()
		{
			int iSkips = 0;
			bool bBreak = false;
			for (int iYCtr = 0;iYCtr<10;iYCtr++)
			{
				for (int iXCtr = 0;iXCtr<3;iXCtr++)
				{
					Panel oPanel = (Panel)oLabels[iYCtr,iXCtr];
					// The back colour is the only record of the chosen position, so the highlight
					// colour here must match the one set on click and in the designer.
					if (oPanel.BackColor == Color.RoyalBlue)
					{
						bBreak = true; 
						break;
					}
					else
					{
						iSkips++;
					}
				}
				// The inner break only leaves the column loop, so this flag stops the row loop as
				// well.
				if (bBreak)
				{
					break;
				}
			}
			return iSkips;
		}

		private void ClearBackColor()
		{
			for (int iYCtr = 0;iYCtr<10;iYCtr++)
			{
				for (int iXCtr = 0;iXCtr<3;iXCtr++)
				{
					Panel oPanel = (Panel)oLabels[iYCtr,iXCtr];
					oPanel.BackColor = Color.White;
				}
			}

		}
		#endregion

		/// <summary>
		/// All thirty label panels share this handler. Clearing first keeps exactly one panel
		/// highlighted, which is what GetSkips depends on.
		/// </summary>
		private void p1_1_Click(object sender, System.EventArgs e)
		{
			ClearBackColor();
			Panel oPanel = (Panel)sender;
			oPanel.BackColor = Color.RoyalBlue;
		}
	}
}
