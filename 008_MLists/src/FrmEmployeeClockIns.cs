/*
 * Shows a caller-supplied DataView of one employee's clock entries in a read-only grid with pay
 * rate, time in, time out and total hours columns, and footer summaries counting the pay-rate rows
 * and summing the hours. The constructor keeps the view and employee name, names the two time
 * columns' fields and binds the grid. The print button puts a page header with that name on the
 * grid's printable link, then builds and previews the document.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraReports.UI; 
using DevExpress.XtraEditors; 
using DevExpress.XtraGrid.Columns; 
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace MLists
{
	/// <summary>
	/// Shows the time clock entries of one employee.
	/// </summary>
	public class FrmEmployeeClockIns : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caller's view, set as the grid's data source, so the grid lists whatever rows it
		/// exposes.
		/// </summary>
		System.Data.DataView DV ;
		private DevExpress.XtraGrid.GridControl GridEmployeeClockIn;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewEmployeeClockIn;
        private DevExpress.XtraGrid.Columns.GridColumn GTimeIN;
        private DevExpress.XtraGrid.Columns.GridColumn GTimeOut;
        private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraPrinting.PrintingSystem PrintEmployeeSignIns;
		private DevExpress.XtraPrintingLinks.DataGridLink dataGridLink1;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkEmployeeSignIns;
        private DevExpress.XtraGrid.Columns.GridColumn GTotalHours;
        private DevExpress.XtraGrid.Columns.GridColumn GPayRate;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read only by CmdPrint_Click, for the second line of the printed header.
        /// </summary>
        string sEmployeeName = "";

        public FrmEmployeeClockIns(System.Data.DataView dv, string sName)
		{
			InitializeComponent();
            sEmployeeName = sName;
			DV = dv ;
            // These names must match column names in the view for the time columns to show data.
            GTimeIN.FieldName = "TimeIN";
            GTimeOut.FieldName = "TimeOUT";
			GridEmployeeClockIn.DataSource = DV ;
			GridEmployeeClockIn.DataMember = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEmployeeClockIns));
            this.GridEmployeeClockIn = new DevExpress.XtraGrid.GridControl();
            this.ViewEmployeeClockIn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GPayRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GTimeIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GTimeOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GTotalHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.PrintEmployeeSignIns = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkEmployeeSignIns = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.dataGridLink1 = new DevExpress.XtraPrintingLinks.DataGridLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployeeClockIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewEmployeeClockIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintEmployeeSignIns)).BeginInit();
            this.SuspendLayout();
            // 
            // GridEmployeeClockIn
            // 
            this.GridEmployeeClockIn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // GridEmployeeClockIn.EmbeddedNavigator
            // 
            this.GridEmployeeClockIn.EmbeddedNavigator.Name = "";
            this.GridEmployeeClockIn.Location = new System.Drawing.Point(0, 0);
            this.GridEmployeeClockIn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridEmployeeClockIn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridEmployeeClockIn.LookAndFeel.UseWindowsXPTheme = true;
            this.GridEmployeeClockIn.MainView = this.ViewEmployeeClockIn;
            this.GridEmployeeClockIn.Name = "GridEmployeeClockIn";
            this.GridEmployeeClockIn.Size = new System.Drawing.Size(416, 344);
            this.GridEmployeeClockIn.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridEmployeeClockIn.TabIndex = 1;
            this.GridEmployeeClockIn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewEmployeeClockIn});
            this.GridEmployeeClockIn.Click += new System.EventHandler(this.GridEmployeeClockIn_Click);
            // 
            // ViewEmployeeClockIn
            // 
            this.ViewEmployeeClockIn.Appearance.Empty.BackColor = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.Empty.BackColor2 = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.Empty.Options.UseBackColor = true;
            this.ViewEmployeeClockIn.Appearance.EvenRow.BackColor = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.EvenRow.BackColor2 = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewEmployeeClockIn.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewEmployeeClockIn.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewEmployeeClockIn.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewEmployeeClockIn.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewEmployeeClockIn.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewEmployeeClockIn.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewEmployeeClockIn.Appearance.Row.BackColor = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.Row.BackColor2 = System.Drawing.Color.LightBlue;
            this.ViewEmployeeClockIn.Appearance.Row.Options.UseBackColor = true;
            this.ViewEmployeeClockIn.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GPayRate,
            this.GTimeIN,
            this.GTimeOut,
            this.GTotalHours});
            this.ViewEmployeeClockIn.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewEmployeeClockIn.GridControl = this.GridEmployeeClockIn;
            this.ViewEmployeeClockIn.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "PayRate", this.GPayRate, "Total = {0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalHours", this.GTotalHours, "{0:0.00}")});
            this.ViewEmployeeClockIn.Name = "ViewEmployeeClockIn";
            this.ViewEmployeeClockIn.OptionsBehavior.Editable = false;
            this.ViewEmployeeClockIn.OptionsPrint.UsePrintStyles = true;
            this.ViewEmployeeClockIn.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewEmployeeClockIn.OptionsView.ColumnAutoWidth = false;
            this.ViewEmployeeClockIn.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewEmployeeClockIn.OptionsView.EnableAppearanceOddRow = true;
            this.ViewEmployeeClockIn.OptionsView.ShowDetailButtons = false;
            this.ViewEmployeeClockIn.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewEmployeeClockIn.OptionsView.ShowFooter = true;
            this.ViewEmployeeClockIn.OptionsView.ShowGroupedColumns = true;
            this.ViewEmployeeClockIn.OptionsView.ShowHorzLines = false;
            this.ViewEmployeeClockIn.OptionsView.ShowIndicator = false;
            this.ViewEmployeeClockIn.OptionsView.ShowVertLines = false;
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), 
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewEmployeeClockIn.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
                "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawVertLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            // 
            // GPayRate
            // 
            this.GPayRate.Caption = "Pay Rate";
            this.GPayRate.DisplayFormat.FormatString = "f";
            this.GPayRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GPayRate.FieldName = "PayRate";
            this.GPayRate.Name = "GPayRate";
            this.GPayRate.SummaryItem.DisplayFormat = "Total = {0:0}";
            this.GPayRate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GPayRate.Visible = true;
            this.GPayRate.VisibleIndex = 0;
            // 
            // GTimeIN
            // 
            this.GTimeIN.Caption = "Time In";
            this.GTimeIN.DisplayFormat.FormatString = "g";
            this.GTimeIN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GTimeIN.Name = "GTimeIN";
            this.GTimeIN.Visible = true;
            this.GTimeIN.VisibleIndex = 1;
            this.GTimeIN.Width = 94;
            // 
            // GTimeOut
            // 
            this.GTimeOut.Caption = "Time Out";
            this.GTimeOut.DisplayFormat.FormatString = "g";
            this.GTimeOut.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GTimeOut.Name = "GTimeOut";
            this.GTimeOut.Visible = true;
            this.GTimeOut.VisibleIndex = 2;
            // 
            // GTotalHours
            // 
            this.GTotalHours.Caption = "Total Hours";
            this.GTotalHours.FieldName = "TotalHours";
            this.GTotalHours.Name = "GTotalHours";
            this.GTotalHours.SummaryItem.DisplayFormat = "{0:0.00}";
            this.GTotalHours.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GTotalHours.Visible = true;
            this.GTotalHours.VisibleIndex = 3;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdClose.Location = new System.Drawing.Point(320, 352);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(88, 24);
            this.CmdClose.TabIndex = 4;
            this.CmdClose.Text = "&Close";
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(8, 352);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(88, 24);
            this.CmdPrint.TabIndex = 3;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // PrintEmployeeSignIns
            // 
            this.PrintEmployeeSignIns.ContinuousPageNumbering = true;
            this.PrintEmployeeSignIns.Links.AddRange(new object[] {
            this.LinkEmployeeSignIns});
            // 
            // LinkEmployeeSignIns
            // 
            this.LinkEmployeeSignIns.Component = this.GridEmployeeClockIn;
            this.LinkEmployeeSignIns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkEmployeeSignIns.ImageStream")));
            this.LinkEmployeeSignIns.PrintingSystem = this.PrintEmployeeSignIns;
            // 
            // dataGridLink1
            // 
            this.dataGridLink1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("dataGridLink1.ImageStream")));
            this.dataGridLink1.PrintingSystem = this.PrintEmployeeSignIns;
            this.dataGridLink1.UseDataGridView = true;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmEmployeeClockIns
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(416, 382);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridEmployeeClockIn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEmployeeClockIns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Employee Time Clock";
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployeeClockIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewEmployeeClockIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintEmployeeSignIns)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				// The empty first entry puts the title in the second header slot; CR LF sets the
				// employee name on its own line under the title.
				PageHeaderArea HF = new PageHeaderArea();
				HF.Content.Add("");
                HF.Content.Add("Employee Time Clock" + (char)13 + (char)10 + sEmployeeName);
				HF.LineAlignment = BrickAlignment.Center;
				HF.Font = new Font("Times New Roman", 15);

				PageFooterArea PF = new PageFooterArea();
				PF.Content.Add("[Date Printed]");
				PF.Content.Add("[Page # of Pages #]");
				PageHeaderFooter HD = new PageHeaderFooter(HF, PF);
				LinkEmployeeSignIns.PageHeaderFooter = HD;
				// The document is rebuilt on each click so the preview picks up the header just
				// set and the grid's current rows.
				LinkEmployeeSignIns.CreateDocument();
				LinkEmployeeSignIns.ShowPreview();
			}
			finally
			{
				// In finally so the wait cursor is reset even when building or previewing throws.
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		private void GridEmployeeClockIn_Click(object sender, System.EventArgs e)
		{
		
		}

    }
}
