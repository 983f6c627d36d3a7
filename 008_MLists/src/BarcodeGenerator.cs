/*
 * Builds a one-column table of integer barcode IDs and previews it as a label report. For options
 * 0 and 2, FrmPrintGuestPasses is shown first and its skip count becomes leading -1 rows, which
 * BarcodeLabels prints in white. Option 0 numbers labels from the start value. Option 2 inserts
 * one GuestPasses row per label and uses each new key, which gets a "G" prefix at print time.
 * Option 1 skips that dialog and prints through BarcodeLabels2 with the company row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraEditors;

namespace MLists
{
	public class FrmBarcodeGenerator : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.SimpleButton CmdPreview;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DevExpress.XtraEditors.SpinEdit TxtStartValue;
		private DevExpress.XtraEditors.SpinEdit TxtQuantity;
		private DevExpress.XtraEditors.RadioGroup rgOptions;
		private AdsCommand InsertGuestPasses;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private AdsConnection MainConnection=null;
		private bool BUseCode39=false;
		private DataRow _companyRow=null;

		public FrmBarcodeGenerator(AdsConnection mainconnection, bool busecode39,DataRow companyRow)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			BUseCode39=busecode39;
			MainConnection=mainconnection;
			// The command runs on the caller's connection, which this form never opens or closes.
			InsertGuestPasses.Connection=MainConnection;
			_companyRow=companyRow;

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarcodeGenerator));
			this.label1 = new System.Windows.Forms.Label();
			this.TxtQuantity = new DevExpress.XtraEditors.SpinEdit();
			this.TxtStartValue = new DevExpress.XtraEditors.SpinEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.CmdPreview = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
			this.InsertGuestPasses = new Advantage.Data.Provider.AdsCommand();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.TxtQuantity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtStartValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(17, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Quantity:";
			// 
			// TxtQuantity
			// 
			this.TxtQuantity.EditValue = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.TxtQuantity.Location = new System.Drawing.Point(83, 15);
			this.TxtQuantity.Name = "TxtQuantity";
			this.TxtQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.TxtQuantity.Properties.IsFloatValue = false;
			this.TxtQuantity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtQuantity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtQuantity.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtQuantity.Size = new System.Drawing.Size(96, 20);
			this.TxtQuantity.TabIndex = 1;
			// 
			// TxtStartValue
			// 
			this.TxtStartValue.EditValue = new decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			this.TxtStartValue.Location = new System.Drawing.Point(82, 154);
			this.TxtStartValue.Name = "TxtStartValue";
			this.TxtStartValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.TxtStartValue.Properties.IsFloatValue = false;
			this.TxtStartValue.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtStartValue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtStartValue.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtStartValue.Size = new System.Drawing.Size(96, 20);
			this.TxtStartValue.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(18, 156);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Start Value";
			// 
			// CmdPreview
			// 
			this.CmdPreview.Location = new System.Drawing.Point(9, 190);
			this.CmdPreview.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdPreview.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdPreview.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdPreview.Name = "CmdPreview";
			this.CmdPreview.Size = new System.Drawing.Size(88, 23);
			this.CmdPreview.TabIndex = 5;
			this.CmdPreview.Text = "&Print Preview";
			this.CmdPreview.Click += new System.EventHandler(this.CmdPreview_Click);
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(102, 190);
			this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(88, 23);
			this.CmdCancel.TabIndex = 6;
			this.CmdCancel.Text = "&Cancel";
			// 
			// rgOptions
			// 
			this.rgOptions.Location = new System.Drawing.Point(16, 50);
			this.rgOptions.Name = "rgOptions";
			this.rgOptions.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.rgOptions.Properties.Appearance.Options.UseBackColor = true;
			this.rgOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Membership Cards"),
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "InkJet Plastic Cards"),
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Guest Passes")});
			this.rgOptions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.rgOptions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.rgOptions.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.rgOptions.Size = new System.Drawing.Size(160, 90);
			this.rgOptions.TabIndex = 2;
			this.rgOptions.SelectedIndexChanged += new System.EventHandler(this.rgOptions_SelectedIndexChanged);
			// 
			// InsertGuestPasses
			// 
			this.InsertGuestPasses.CommandText = "Insert Into GuestPasses (MemberID,DateIssued) Values (:MemberID,:DateIssued)";
			this.InsertGuestPasses.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MemberID", System.Data.DbType.Int32, -1));
			this.InsertGuestPasses.Parameters.Add(new Advantage.Data.Provider.AdsParameter("DateIssued", System.Data.DbType.Date, -1));
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// FrmBarcodeGenerator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(194, 237);
			this.Controls.Add(this.rgOptions);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdPreview);
			this.Controls.Add(this.TxtStartValue);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.TxtQuantity);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmBarcodeGenerator";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Barcode Labels";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBarcodeGenerator_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.TxtQuantity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtStartValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void CmdPreview_Click(object sender, System.EventArgs e)
		{
			// Only the guest-pass option (index 2) asks first, because it writes rows to the
			// database; answering No prints nothing.
			bool bOK=true;

			if(rgOptions.SelectedIndex==2)
				bOK=MessageBox.Show("Printing guest passes will be saved. Continue?","Confirm Delete",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes;

			if(bOK)
			{		
				// Options 0 and 2 go through the skip dialog; option 1 builds its IDs directly in
				// the else branch.
				if(rgOptions.SelectedIndex!=1)
				{
					FrmPrintGuestPasses frm=new FrmPrintGuestPasses();
					if(frm.ShowDialog()==DialogResult.OK)
					{
						DataSet ds=new DataSet();
						ds.Tables.Add("BARCODE");
						ds.Tables["BARCODE"].Columns.Add(new DataColumn("BarcodeID",System.Type.GetType("System.Int32")));
						int iSkips;
						if(rgOptions.SelectedIndex!=1)
							iSkips=frm.GetSkips();
						else
							iSkips=0;
						// Each skipped slot gets -1 as a placeholder, so 4 skips leave the first
						// four label positions blank.
						for(int i=0;i<iSkips;i++)
						{
							DataRow NewRow=ds.Tables["BARCODE"].NewRow();
							NewRow["BarcodeID"]=-1;
							ds.Tables["BARCODE"].Rows.Add(NewRow);
						}
						if(rgOptions.SelectedIndex<=1)
						{
							// IDs run from the start value to start plus quantity minus one; start
							// 100 with quantity 3 gives 100, 101, 102, and quantity 0 adds no
							// rows.
							for(int i=Convert.ToInt32(TxtStartValue.Value);i<Convert.ToInt32(TxtQuantity.Value)+Convert.ToInt32(TxtStartValue.Value);i++)
							{
								DataRow NewRow=ds.Tables["BARCODE"].NewRow();
								NewRow["BarcodeID"]=i;
								ds.Tables["BARCODE"].Rows.Add(NewRow);
							}
						}
						else if(rgOptions.SelectedIndex==2)
						{
							// Each label inserts one GuestPasses row with MemberID -1 and today's
							// date with the time stripped. It then uses that insert's autoinc key
							// as the barcode ID, so the printed number matches the saved pass. The
							// rows stay saved even if the preview is closed unprinted.
							for(int i=0;i<Convert.ToInt32(TxtQuantity.Value);i++)
							{
								InsertGuestPasses.Parameters["MemberID"].Value=-1;
								InsertGuestPasses.Parameters["DateIssued"].Value=Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
								InsertGuestPasses.ExecuteNonQuery();
								DataRow NewRow=ds.Tables["BARCODE"].NewRow();
								NewRow["BarcodeID"]=InsertGuestPasses.LastAutoinc;
								ds.Tables["BARCODE"].Rows.Add(NewRow);
							}
						}
						if(rgOptions.SelectedIndex!=1)
						{
							BarcodeLabels rpt=new BarcodeLabels(ds.Tables["BARCODE"].DefaultView,"BarcodeID",rgOptions.SelectedIndex==2,BUseCode39);
							rpt.ShowPreviewDialog();
							rpt.Dispose();
						}
						else
						{
							BarcodeLabels2 rpt=new BarcodeLabels2(_companyRow,ds.Tables["BARCODE"].DefaultView,"BarcodeID",rgOptions.SelectedIndex==1,BUseCode39);
							rpt.ShowPreviewDialog();
							rpt.Dispose();
						}
					}
					// Disposes the skip dialog whether or not OK was pressed.
					frm.Dispose();
				}
				else
				{
					DataSet ds=new DataSet();
					ds.Tables.Add("BARCODE");
					ds.Tables["BARCODE"].Columns.Add(new DataColumn("BarcodeID",System.Type.GetType("System.Int32")));
					for(int i=Convert.ToInt32(TxtStartValue.Value);i<Convert.ToInt32(TxtQuantity.Value)+Convert.ToInt32(TxtStartValue.Value);i++)
					{
						DataRow NewRow=ds.Tables["BARCODE"].NewRow();
						NewRow["BarcodeID"]=i;
						ds.Tables["BARCODE"].Rows.Add(NewRow);
					}
					BarcodeLabels2 rpt=new BarcodeLabels2(_companyRow,ds.Tables["BARCODE"].DefaultView,"BarcodeID",rgOptions.SelectedIndex==3,BUseCode39);
					rpt.ShowPreviewDialog();
					rpt.Dispose();
				}
			}
		}

		private void rgOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Guest-pass numbers come from the database, so the start value is hidden for that
			// option.
			label2.Visible=!(rgOptions.SelectedIndex==2);
			TxtStartValue.Visible=!(rgOptions.SelectedIndex==2);
		}

		private void FrmBarcodeGenerator_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// InsertGuestPasses is not added to components, so Dispose would not release it; it is
			// released here instead.
			InsertGuestPasses.Dispose();
		}

	}


	/// <summary>
	/// Lays out three labels across, then down, and renders each bound ID as a barcode. It uses
	/// Code 93 by default and Code 39 when requested.
	/// </summary>
	public class BarcodeLabels : DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.XRBarCode TxtBarcode;
		private bool BGuest=false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BarcodeLabels(DataView DV, string sFieldName, bool bguest, bool bUseCode39)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			if(bUseCode39)
				TxtBarcode.Symbology=new Code39Generator();
			BGuest=bguest;
			this.DataSource = DV;
			// Binding the barcode text to the field makes the detail band print one label per
			// DataView row.
			TxtBarcode.DataBindings.Add("Text",DV,sFieldName);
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraPrinting.BarCode.Code93Generator code93Generator1 = new DevExpress.XtraPrinting.BarCode.Code93Generator();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.TxtBarcode = new DevExpress.XtraReports.UI.XRBarCode();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.TxtBarcode});
			this.Detail.MultiColumn.ColumnCount = 3;
			this.Detail.MultiColumn.ColumnSpacing = 13F;
			this.Detail.MultiColumn.ColumnWidth = 263F;
			this.Detail.MultiColumn.Direction = DevExpress.XtraReports.UI.ColumnDirection.AcrossThenDown;
			this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnWidth;
			this.Detail.Name = "Detail";
			// 
			// TxtBarcode
			// 
			this.TxtBarcode.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.TxtBarcode.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TxtBarcode.ForeColor = System.Drawing.Color.Black;
			this.TxtBarcode.Location = new System.Drawing.Point(4, 20);
			this.TxtBarcode.Name = "TxtBarcode";
			this.TxtBarcode.PaddingInfo = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
			this.TxtBarcode.ParentStyleUsing.UseBackColor = false;
			this.TxtBarcode.ParentStyleUsing.UseFont = false;
			this.TxtBarcode.ParentStyleUsing.UseForeColor = false;
			this.TxtBarcode.Size = new System.Drawing.Size(254, 58);
			this.TxtBarcode.Symbology = code93Generator1;
			this.TxtBarcode.Text = "G9999999";
			this.TxtBarcode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.TxtBarcode.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.TxtBarcode_BeforePrint);
			// 
			// BarcodeLabels
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail});
			this.Margins = new System.Drawing.Printing.Margins(19, 15, 50, 50);
			this.ShowPreviewMarginLines = false;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		private void TxtBarcode_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Placeholder -1 rows are drawn white so the slot looks empty. The color is set back
			// to black for real IDs because the same control is reused from row to row. Guest IDs
			// get a "G" prefix, so 57 prints as G57.
			if(TxtBarcode.Text=="-1")
			{
				TxtBarcode.ForeColor=Color.White;
			}
			else
			{
				TxtBarcode.ForeColor=Color.Black;
				if(BGuest)
					TxtBarcode.Text="G" + TxtBarcode.Text;
			}

		}
	}
}
