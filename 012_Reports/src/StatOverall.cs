/*
 * Lays out a statistics report with three ZedGraph bar charts (hourly, daily, monthly) hosted in
 * WinControlContainers on the detail band, under a title and a date-range line. The constructor
 * stores sGridTitle first, because each Configure method builds its chart title as a fixed word
 * plus that value. Hourly counts are reduced to the hours that have activity and labelled in
 * 12-hour form. Daily and monthly values are plotted as given against fixed weekday and month
 * labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using ZedGraph;

namespace Reports {
    public class StatOverall : DevExpress.XtraReports.UI.XtraReport {

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Suffix shared by all three chart titles. It must be set before the Configure calls in
        /// the constructor.
        /// </summary>
        private string sGridTitle;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        private ZedGraph.ZedGraphControl GHourly;
        private ZedGraph.ZedGraphControl GDaily;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer2;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer3;
        private ZedGraph.ZedGraphControl GMonthly;
        private DevExpress.XtraReports.UI.XRLabel LblDateRange;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private System.ComponentModel.Container components = null;

        public StatOverall(int[] iHourKount, double[] ValuesDaily, double[] ValuesMonthly, string sDateRange, string sTitle, string sgridtitle) {
            InitializeComponent();
            sGridTitle = sgridtitle;
            lblTitle.Text = sTitle;
            LblDateRange.Text = sDateRange;

            ConfigureHourly(ref iHourKount);
            ConfigureDaily(ref ValuesDaily);
            ConfigureMonthly(ref ValuesMonthly);

        }

        /// <summary>
        /// Bars map to labels by position, so dValues[0] is drawn as "Jan" and dValues[11] as
        /// "Dec".
        /// </summary>
        private void ConfigureMonthly(ref double[] dValues) {
            string[] sLabels = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            GMonthly.GraphPane.Title.Text = "Monthly " + sGridTitle;

            //pass array of values for B value
            BarItem myBar = GMonthly.GraphPane.AddBar("",null,dValues, Color.Green);
            GMonthly.GraphPane.XAxis.Scale.TextLabels = sLabels;
            // A Text axis uses TextLabels for the bar positions instead of numeric tick values.
            GMonthly.GraphPane.XAxis.Type = AxisType.Text;
             // AxisChange recomputes the scale from the bars just added, so it must come after
             // AddBar. Invalidate then requests a repaint.
             GMonthly.AxisChange();
            GMonthly.Invalidate();
        }

        private void ConfigureDaily(ref double[] dValues) {
            // Index 0 is Sunday, so ValuesDaily[0] is drawn as "Sunday".
            string[] sLabels = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
            GDaily.GraphPane.Title.Text = "Daily " + sGridTitle;
            
            //pass array of values for B value
            BarItem myBar = GDaily.GraphPane.AddBar("",null,dValues, Color.Blue);
            GDaily.GraphPane.XAxis.Scale.TextLabels = sLabels;
            GDaily.GraphPane.XAxis.Type = AxisType.Text;
            GDaily.AxisChange();
            GDaily.Invalidate();
        
        }


        private void ConfigureHourly(ref int[] iHourKount) {

            string[] sLabels = null;
            double[] dValues = null;
            // Fills sLabels and dValues through ref with equal-length arrays, one entry per hour
            // whose count is above zero.
            HourlyGenerate(ref iHourKount,ref sLabels,ref dValues);

            GHourly.GraphPane.Title.Text = "Hourly " + sGridTitle;
            BarItem myBar = GHourly.GraphPane.AddBar("",null,dValues, Color.Red);
            GHourly.GraphPane.XAxis.Scale.TextLabels = sLabels;
            GHourly.GraphPane.XAxis.Type = AxisType.Text;
            GHourly.AxisChange();
             GHourly.Invalidate();
        }

        /// <summary>
        /// The array index is the hour. For example, {0,0,3,0,5} yields labels "2 A.M." and "4
        /// A.M." with values 3 and 5. Zero or negative counts are dropped, and all-zero input gives
        /// empty arrays.
        /// </summary>
        private void HourlyGenerate(ref int[] iHourKount, ref string[] sLabels, ref double[] dValues) {
            System.Collections.ArrayList AList = new System.Collections.ArrayList();
            System.Collections.ArrayList HList = new System.Collections.ArrayList();

            // AList holds counts and HList holds their hours. The two lists stay parallel because
            // both are appended together.
            for (int i = 0; i < iHourKount.Length; i++) {
                if (iHourKount[i] > 0) {
                    AList.Add(iHourKount[i]);
                    HList.Add(i);
                }
            }

            sLabels = new string[AList.Count];
            dValues = new double[AList.Count];
            for (int i = 0; i < AList.Count; i++) {
                sLabels[i] = sGenerateHourDisplay(Convert.ToInt32(HList[i]));
                dValues[i] = Convert.ToDouble(AList[i]);
            }

        }

        /// <summary>
        /// Maps a 0–23 hour to 12-hour text: 0 becomes "12 A.M.", 9 becomes "9 A.M.", 12 becomes
        /// "12 P.M.", and 15 becomes "3 P.M.".
        /// </summary>
        private string sGenerateHourDisplay(int iHour) {
            string sRet = "";
            if (iHour == 0) sRet = "12 A.M.";
            else if (iHour == 12) sRet = "12 P.M.";
            else if (iHour > 12) sRet = Convert.ToString(iHour - 12) + " P.M.";
            else sRet = iHour.ToString() + " A.M.";


            return sRet;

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
            this.winControlContainer3 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.GMonthly = new ZedGraph.ZedGraphControl();
            this.winControlContainer2 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.GDaily = new ZedGraph.ZedGraphControl();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.GHourly = new ZedGraph.ZedGraphControl();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.LblDateRange = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.winControlContainer3,
            this.winControlContainer2,
            this.winControlContainer1});
            this.Detail.Height = 942;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // winControlContainer3
            // 
            this.winControlContainer3.Location = new System.Drawing.Point(17, 642);
            this.winControlContainer3.Name = "winControlContainer3";
            this.winControlContainer3.Size = new System.Drawing.Size(717, 292);
            this.winControlContainer3.WinControl = this.GMonthly;
            // 
            // GMonthly
            // 
            this.GMonthly.IsAntiAlias = true;
            this.GMonthly.IsEnableHPan = this.GMonthly.IsEnableVPan = true;
            this.GMonthly.IsEnableZoom = true;
            this.GMonthly.IsShowContextMenu = true;
            this.GMonthly.IsShowPointValues = false;
            this.GMonthly.Location = new System.Drawing.Point(0, 0);
            this.GMonthly.Name = "GMonthly";
            this.GMonthly.PointDateFormat = "g";
            this.GMonthly.PointValueFormat = "G";
            this.GMonthly.Size = new System.Drawing.Size(688, 280);
            this.GMonthly.TabIndex = 2;
            // 
            // winControlContainer2
            // 
            this.winControlContainer2.Location = new System.Drawing.Point(17, 325);
            this.winControlContainer2.Name = "winControlContainer2";
            this.winControlContainer2.Size = new System.Drawing.Size(717, 292);
            this.winControlContainer2.WinControl = this.GDaily;
            // 
            // GDaily
            // 
            this.GDaily.IsAntiAlias = true;
            this.GDaily.IsEnableHPan = this.GDaily.IsEnableVPan = true;
            this.GDaily.IsEnableZoom = true;
            this.GDaily.IsShowContextMenu = true;
            this.GDaily.IsShowPointValues = false;
            this.GDaily.Location = new System.Drawing.Point(0, 0);
            this.GDaily.Name = "GDaily";
            this.GDaily.PointDateFormat = "g";
            this.GDaily.PointValueFormat = "G";
            this.GDaily.Size = new System.Drawing.Size(688, 280);
            this.GDaily.TabIndex = 1;
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.Location = new System.Drawing.Point(17, 8);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.Size = new System.Drawing.Size(717, 292);
            this.winControlContainer1.WinControl = this.GHourly;
            // 
            // GHourly
            // 
            this.GHourly.IsAntiAlias = true;
            this.GHourly.IsEnableHPan = this.GHourly.IsEnableVPan = true;
            this.GHourly.IsEnableZoom = true;
            this.GHourly.IsShowContextMenu = true;
            this.GHourly.IsShowPointValues = false;
            this.GHourly.Location = new System.Drawing.Point(0, 0);
            this.GHourly.Name = "GHourly";
            this.GHourly.PointDateFormat = "g";
            this.GHourly.PointValueFormat = "G";
            this.GHourly.Size = new System.Drawing.Size(688, 280);
            this.GHourly.TabIndex = 0;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1,
            this.LblDateRange,
            this.lblTitle});
            this.PageHeader.Height = 54;
            this.PageHeader.Name = "PageHeader";
            // 
            // LblDateRange
            // 
            this.LblDateRange.Location = new System.Drawing.Point(17, 29);
            this.LblDateRange.Name = "LblDateRange";
            this.LblDateRange.Size = new System.Drawing.Size(717, 17);
            this.LblDateRange.Text = "LblDateRange";
            this.LblDateRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(17, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ParentStyleUsing.UseFont = false;
            this.lblTitle.Size = new System.Drawing.Size(717, 17);
            this.lblTitle.Text = "SIGN-IN STATISTICS";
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
            // StatOverall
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
