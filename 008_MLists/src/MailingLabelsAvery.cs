/*
 * Prints one mailing label per row of a DataView, with the name, address and city/state/zip lines
 * bound to the columns LabelFullName, Address and CityStateZip. The detail band runs in three
 * columns, each 263 units wide with 13 units between them. Labels fill down each column before
 * moving across, and margins are fixed in InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Data;

namespace MLists
{
    public class MailingLabelsAvery : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRLabel lblClientName;
        private DevExpress.XtraReports.UI.XRLabel lblClientAddress;
        private DevExpress.XtraReports.UI.XRLabel lblCityStateZip;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public MailingLabelsAvery(DataView DV)
        {
            InitializeComponent();

            // Each row of the view produces one detail band, and the bindings use that same view,
            // so every label shows the current row's values.
            DataSource = DV;
            lblClientName.DataBindings.Add("Text", DV, "LabelFullName");
            lblClientAddress.DataBindings.Add("Text", DV, "Address");
            lblCityStateZip.DataBindings.Add("Text", DV, "CityStateZip");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Report Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblCityStateZip = new DevExpress.XtraReports.UI.XRLabel();
            this.lblClientAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.lblClientName = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
				this.lblCityStateZip,
				this.lblClientAddress,
				this.lblClientName});
            this.Detail.MultiColumn.ColumnCount = 3;
            this.Detail.MultiColumn.ColumnSpacing = 13F;
            this.Detail.MultiColumn.ColumnWidth = 263F;
            this.Detail.MultiColumn.Direction = DevExpress.XtraReports.UI.ColumnDirection.DownThenAcross;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            // 
            // lblCityStateZip
            // 
            this.lblCityStateZip.Location = new System.Drawing.Point(0, 72);
            this.lblCityStateZip.Name = "lblCityStateZip";
            this.lblCityStateZip.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCityStateZip.Size = new System.Drawing.Size(263, 17);
            this.lblCityStateZip.Text = "lblClientName";
            this.lblCityStateZip.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblClientAddress
            // 
            this.lblClientAddress.Location = new System.Drawing.Point(0, 47);
            this.lblClientAddress.Name = "lblClientAddress";
            this.lblClientAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblClientAddress.Size = new System.Drawing.Size(263, 17);
            this.lblClientAddress.Text = "lblClientName";
            this.lblClientAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new System.Drawing.Point(0, 22);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblClientName.Size = new System.Drawing.Size(263, 17);
            this.lblClientName.Text = "lblClientName";
            this.lblClientName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // MailingLabelsAvery
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
				this.Detail});
            this.Margins = new System.Drawing.Printing.Margins(19, 15, 50, 15);
            this.ShowPreviewMarginLines = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
