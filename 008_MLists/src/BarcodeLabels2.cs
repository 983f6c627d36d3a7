/*
 * Builds a DevExpress report that prints one barcode label per row of a data view, laid out in
 * columns down then across, with the company logo above each barcode. The constructor loads the
 * logo, swaps the designer's Code93 symbology for Code39 if asked, and binds the barcode text to
 * the given field; a before-print handler then restyles each label.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraReports.UI;

using DevExpress.XtraPrinting.BarCode;

namespace MLists
{
	/// <summary>
	/// Barcode label sheet with the company logo.
	/// </summary>
	public class BarcodeLabels2 : DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.XRBarCode TxtBarcode;
        private DevExpress.XtraReports.UI.XRPictureBox PicLogo;
		private bool BGuest = false;

		private System.ComponentModel.Container components = null;

		public BarcodeLabels2(DataRow DRCompany, DataView DV, string sFieldName, Boolean bguest, Boolean bUseCode39)
		{
			InitializeComponent();

			// The logo column is read as a byte array; null or DBNull leaves the picture empty.
			object o = DRCompany["Logo"];
			if(o != null && o != System.DBNull.Value)
				PicLogo.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream((Byte[])o));
			
			// Runs after InitializeComponent so Code39 replaces the Code93 set there.
			if (bUseCode39) { 
				TxtBarcode.Symbology = new Code39Generator();
			}

			BGuest = bguest;
			this.DataSource = DV;
			TxtBarcode.DataBindings.Add("Text", DV, sFieldName);
		}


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
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PicLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TxtBarcode = new DevExpress.XtraReports.UI.XRBarCode();
            Code93Generator Code93Generator1 = new Code93Generator();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PicLogo,
            this.TxtBarcode});
            this.Detail.Height = 273;
            this.Detail.MultiColumn.ColumnSpacing = 60F;
            this.Detail.MultiColumn.ColumnWidth = 338F;
            this.Detail.MultiColumn.Direction = DevExpress.XtraReports.UI.ColumnDirection.DownThenAcross;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnWidth;
            this.Detail.Name = "Detail";
            // 
            // PicLogo
            // 
            this.PicLogo.Location = new System.Drawing.Point(61, 14);
            this.PicLogo.Name = "PicLogo";
            this.PicLogo.Size = new System.Drawing.Size(200, 100);
            this.PicLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // TxtBarcode
            // 
            this.TxtBarcode.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TxtBarcode.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.TxtBarcode.ForeColor = System.Drawing.Color.Black;
            this.TxtBarcode.Location = new System.Drawing.Point(33, 131);
            this.TxtBarcode.Name = "TxtBarcode";
            this.TxtBarcode.PaddingInfo = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            this.TxtBarcode.ParentStyleUsing.UseBackColor = false;
            this.TxtBarcode.ParentStyleUsing.UseFont = false;
            this.TxtBarcode.ParentStyleUsing.UseForeColor = false;
            this.TxtBarcode.Size = new System.Drawing.Size(254, 58);
            this.TxtBarcode.Symbology = Code93Generator1;
            this.TxtBarcode.Text = "G9999999";
            this.TxtBarcode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TxtBarcode.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.TxtBarcode_BeforePrint);
            // 
            // BarcodeLabels2
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail});
            this.Margins = new System.Drawing.Printing.Margins(59, 55, 32, 15);
            this.ShowPreviewMarginLines = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

        private void TxtBarcode_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
			// The value "-1" is drawn in white.
			if (TxtBarcode.Text == "-1") {
				TxtBarcode.ForeColor = Color.White;
			} else {
				// Black is reset because one control prints every row, so white from a "-1" row
				// would carry over; guest labels get a prefix, so 1234567 prints as G1234567.
				TxtBarcode.ForeColor = Color.Black;
				if (BGuest)
					TxtBarcode.Text = "G" + TxtBarcode.Text;
			}
        }


	}
}
