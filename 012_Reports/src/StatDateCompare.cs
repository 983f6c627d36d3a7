/*
 * Prints a single bar chart report. The constructor puts the title and the grouping text in the
 * page header, then adds one blue bar series of dYValues to the chart pane, with sXLabels as the
 * x-axis text. InitializeComponent must run first, because it creates the chart and labels the
 * constructor fills in. The chart is hosted in the detail band through a WinControlContainer, so
 * the report prints whatever the chart draws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using ZedGraph;

namespace Reports {
    /// <summary>
    /// Prints one bar chart of counts over a range of days, months or years, a ZedGraph control
    /// hosted in a report container, as StatOverall does for its three charts.
    /// </summary>
    public class StatDateCompare : DevExpress.XtraReports.UI.XtraReport {

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        private ZedGraph.ZedGraphControl GCompare;
        private DevExpress.XtraReports.UI.XRLabel lblRangeType;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// sXLabels and dYValues pair by position: dYValues[0] is the bar of the period named
        /// sXLabels[0]. sType names the grouping (date, month or year range).
        /// </summary>
        public StatDateCompare(string[] sXLabels, double[] dYValues, string sType, string sTitle) {
            InitializeComponent();
            lblTitle.Text = sTitle;
            lblRangeType.Text = sType;

            // With sTitle "Visits" and sType "Month", the pane title reads "Visits by Month".
            GCompare.GraphPane.Title.Text = sTitle + " by " + sType;
            // The x values are null, so bars sit at ordinal positions 1..n, which the text axis
            // set below labels from sXLabels.
            BarItem myBar = GCompare.GraphPane.AddBar("", null, dYValues, Color.Blue);
            GCompare.GraphPane.XAxis.Scale.TextLabels = sXLabels;
            GCompare.GraphPane.XAxis.Type = AxisType.Text;
            // Recomputes the axis ranges after the data is added; without it the axes keep their
            // empty-pane scale.
            GCompare.AxisChange();
            GCompare.Invalidate();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.GCompare = new ZedGraph.ZedGraphControl();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lblRangeType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.winControlContainer1});
            this.Detail.Height = 500;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.Location = new System.Drawing.Point(17, 8);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.Size = new System.Drawing.Size(717, 480);
            this.winControlContainer1.WinControl = this.GCompare;
            // 
            // GCompare
            // 
            this.GCompare.IsAntiAlias = true;
            this.GCompare.IsShowPointValues = false;
            this.GCompare.Location = new System.Drawing.Point(0, 0);
            this.GCompare.Name = "GCompare";
            this.GCompare.Size = new System.Drawing.Size(688, 460);
            this.GCompare.TabIndex = 0;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1,
            this.lblRangeType,
            this.lblTitle});
            this.PageHeader.Height = 54;
            this.PageHeader.Name = "PageHeader";
            // 
            // lblRangeType
            // 
            this.lblRangeType.Location = new System.Drawing.Point(17, 28);
            this.lblRangeType.Name = "lblRangeType";
            this.lblRangeType.Size = new System.Drawing.Size(717, 17);
            this.lblRangeType.Text = "lblRangeType";
            this.lblRangeType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(17, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ParentStyleUsing.UseFont = false;
            this.lblTitle.Size = new System.Drawing.Size(717, 17);
            this.lblTitle.Text = "STATISTICS";
            this.lblTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Format = "{0:MM/dd/yyyy}";
            this.xrPageInfo1.Location = new System.Drawing.Point(550, 8);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.Size = new System.Drawing.Size(192, 17);
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // StatDateCompare
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
