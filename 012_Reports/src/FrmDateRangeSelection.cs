/*
 * Lets the user pick a range by date, by month or by year, counts the rows of a supplied DataView
 * whose date falls in each day, month or year of that range, and shows the counts in a
 * StatDateCompare preview. The radio group enables one pair of start and end editors. CmdOK_Click
 * checks that start is not after end, then calls the matching Generate method. That method narrows
 * the shared DataView with a RowFilter, builds one label per period, and tallies each visible row
 * against those labels into parallel arrays.
 */
namespace Reports
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Data;

	/// <summary>
	/// Summary description for FrmDateRangeSelection.
	/// </summary>
	public class FrmDateRangeSelection : System.Windows.Forms.Form
	{
		private string STitle;
        /// <summary>
        /// Supplied and owned by the caller; each Generate method overwrites its RowFilter, and
        /// nothing here clears it afterwards.
        /// </summary>
        private DataView DVOverall;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        private DevExpress.XtraEditors.SimpleButton CmdOK;
        private DevExpress.XtraEditors.RadioGroup RNewMembershipStatistics;
        private DevExpress.XtraEditors.DateEdit DByDateStart;
        private DevExpress.XtraEditors.DateEdit DByDateEnd;
        private DevExpress.XtraEditors.DateEdit DByMonthEnd;
        private DevExpress.XtraEditors.DateEdit DByMonthStart;
        private DevExpress.XtraEditors.DateEdit DByYearEnd;
        private DevExpress.XtraEditors.DateEdit DByYearStart;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// The stitle argument becomes the window caption and is also passed to the preview as its
		/// title.
		/// </summary>
		public FrmDateRangeSelection(DataView dvoverall, string stitle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			DVOverall = dvoverall;
			STitle = stitle;
			this.Text = stitle;
            // These override the fixed dates set in InitializeComponent, so every editor opens on
            // the current date and time.
            DByDateStart.EditValue = DateTime.Now;
            DByDateEnd.EditValue = DateTime.Now;
            DByMonthStart.EditValue = DateTime.Now;
            DByMonthEnd.EditValue = DateTime.Now;
            DByYearStart.EditValue = DateTime.Now;
            DByYearEnd.EditValue = DateTime.Now;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDateRangeSelection));
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.DByDateStart = new DevExpress.XtraEditors.DateEdit();
            this.DByDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.RNewMembershipStatistics = new DevExpress.XtraEditors.RadioGroup();
            this.DByMonthEnd = new DevExpress.XtraEditors.DateEdit();
            this.DByMonthStart = new DevExpress.XtraEditors.DateEdit();
            this.DByYearEnd = new DevExpress.XtraEditors.DateEdit();
            this.DByYearStart = new DevExpress.XtraEditors.DateEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DByDateStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByDateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RNewMembershipStatistics.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearStart.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(152, 236);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(64, 24);
            this.CmdCancel.TabIndex = 3;
            this.CmdCancel.Text = "&Cancel";
            // 
            // CmdOK
            // 
            this.CmdOK.Location = new System.Drawing.Point(16, 236);
            this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(64, 24);
            this.CmdOK.TabIndex = 2;
            this.CmdOK.Text = "&OK";
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // DByDateStart
            // 
            this.DByDateStart.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
            this.DByDateStart.Location = new System.Drawing.Point(104, 37);
            this.DByDateStart.Name = "DByDateStart";
            this.DByDateStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DByDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DByDateStart.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DByDateStart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DByDateStart.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DByDateStart.Properties.Mask.EditMask = "99/99/0000";
            this.DByDateStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.DByDateStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DByDateStart.Size = new System.Drawing.Size(96, 20);
            this.DByDateStart.TabIndex = 4;
            // 
            // DByDateEnd
            // 
            this.DByDateEnd.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
            this.DByDateEnd.Location = new System.Drawing.Point(104, 61);
            this.DByDateEnd.Name = "DByDateEnd";
            this.DByDateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DByDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DByDateEnd.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DByDateEnd.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DByDateEnd.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DByDateEnd.Properties.Mask.EditMask = "99/99/0000";
            this.DByDateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.DByDateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DByDateEnd.Size = new System.Drawing.Size(96, 20);
            this.DByDateEnd.TabIndex = 5;
            // 
            // RNewMembershipStatistics
            // 
            this.RNewMembershipStatistics.Location = new System.Drawing.Point(16, 9);
            this.RNewMembershipStatistics.Name = "RNewMembershipStatistics";
            this.RNewMembershipStatistics.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.RNewMembershipStatistics.Properties.Appearance.Options.UseBackColor = true;
            this.RNewMembershipStatistics.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.RNewMembershipStatistics.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Date"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Month"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Year")});
            this.RNewMembershipStatistics.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.RNewMembershipStatistics.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.RNewMembershipStatistics.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.RNewMembershipStatistics.Size = new System.Drawing.Size(200, 215);
            this.RNewMembershipStatistics.TabIndex = 0;
            this.RNewMembershipStatistics.SelectedIndexChanged += new System.EventHandler(this.RNewMembershipStatistics_SelectedIndexChanged);
            // 
            // DByMonthEnd
            // 
            this.DByMonthEnd.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
            this.DByMonthEnd.Location = new System.Drawing.Point(104, 128);
            this.DByMonthEnd.Name = "DByMonthEnd";
            this.DByMonthEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DByMonthEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DByMonthEnd.Properties.DisplayFormat.FormatString = "MMM-yyyy";
            this.DByMonthEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByMonthEnd.Properties.EditFormat.FormatString = "MMM-yyyy";
            this.DByMonthEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByMonthEnd.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DByMonthEnd.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DByMonthEnd.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DByMonthEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DByMonthEnd.Size = new System.Drawing.Size(96, 20);
            this.DByMonthEnd.TabIndex = 7;
            // 
            // DByMonthStart
            // 
            this.DByMonthStart.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
            this.DByMonthStart.Location = new System.Drawing.Point(104, 104);
            this.DByMonthStart.Name = "DByMonthStart";
            this.DByMonthStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DByMonthStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DByMonthStart.Properties.DisplayFormat.FormatString = "MMM-yyyy";
            this.DByMonthStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByMonthStart.Properties.EditFormat.FormatString = "MMM-yyyy";
            this.DByMonthStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByMonthStart.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DByMonthStart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DByMonthStart.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DByMonthStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DByMonthStart.Size = new System.Drawing.Size(96, 20);
            this.DByMonthStart.TabIndex = 6;
            // 
            // DByYearEnd
            // 
            this.DByYearEnd.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
            this.DByYearEnd.Location = new System.Drawing.Point(104, 195);
            this.DByYearEnd.Name = "DByYearEnd";
            this.DByYearEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DByYearEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DByYearEnd.Properties.DisplayFormat.FormatString = "yyyy";
            this.DByYearEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByYearEnd.Properties.EditFormat.FormatString = "yyyy";
            this.DByYearEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByYearEnd.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DByYearEnd.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DByYearEnd.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DByYearEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DByYearEnd.Size = new System.Drawing.Size(96, 20);
            this.DByYearEnd.TabIndex = 9;
            // 
            // DByYearStart
            // 
            this.DByYearStart.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
            this.DByYearStart.Location = new System.Drawing.Point(104, 171);
            this.DByYearStart.Name = "DByYearStart";
            this.DByYearStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DByYearStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DByYearStart.Properties.DisplayFormat.FormatString = "yyyy";
            this.DByYearStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByYearStart.Properties.EditFormat.FormatString = "yyyy";
            this.DByYearStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DByYearStart.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DByYearStart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DByYearStart.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DByYearStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DByYearStart.Size = new System.Drawing.Size(96, 20);
            this.DByYearStart.TabIndex = 8;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmDateRangeSelection
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(232, 270);
            this.Controls.Add(this.DByYearEnd);
            this.Controls.Add(this.DByYearStart);
            this.Controls.Add(this.DByMonthEnd);
            this.Controls.Add(this.DByMonthStart);
            this.Controls.Add(this.DByDateEnd);
            this.Controls.Add(this.DByDateStart);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.RNewMembershipStatistics);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDateRangeSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Members Filter";
            ((System.ComponentModel.ISupportInitialize)(this.DByDateStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByDateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RNewMembershipStatistics.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByMonthStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DByYearStart.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Enables only the editor pair for the chosen index: 0 for days, 1 for months, 2 for
		/// years.
		/// </summary>
		private void RNewMembershipStatistics_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DByDateStart.Enabled = (RNewMembershipStatistics.SelectedIndex == 0);
			DByDateEnd.Enabled = (RNewMembershipStatistics.SelectedIndex == 0);
			DByMonthStart.Enabled = (RNewMembershipStatistics.SelectedIndex == 1);
			DByMonthEnd.Enabled = (RNewMembershipStatistics.SelectedIndex == 1);
			DByYearStart.Enabled = (RNewMembershipStatistics.SelectedIndex == 2);
			DByYearEnd.Enabled = (RNewMembershipStatistics.SelectedIndex == 2);
		}

		/// <summary>
		/// CmdOK has no DialogResult, so the form stays open after the preview closes and another
		/// range can be tried.
		/// </summary>
		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			string[] sXLabels = null;
			double[] dYValues = null;
			string sErr = "";

			string stype = "";

			switch (RNewMembershipStatistics.SelectedIndex) 
			{
				case 0:
					// By Date
					stype = "Date Range";
					// This compares full DateTime values, time of day included; the Generate
					// methods then widen the range to whole days, months or years.
					if (DByDateStart.DateTime <= DByDateEnd.DateTime) 
						GenerateDays(DByDateStart.DateTime, DByDateEnd.DateTime, ref sXLabels, ref dYValues);
					else
						sErr = "End Date Cannot Be Less Then Start Date";
					break;
				case 1:
					// By Month
					stype = "Month Range";
					if (DByMonthStart.DateTime <= DByMonthEnd.DateTime) 
                        GenerateMonths(DByMonthStart.DateTime, DByMonthEnd.DateTime, ref sXLabels, ref dYValues);
					else
						sErr = "End Date Cannot Be Less Then Start Date";
					break;
				case 2:
					// By Year
					stype = "Yearly Range";
					if (DByYearStart.DateTime <= DByYearEnd.DateTime) 
                        GenerateYears(DByYearStart.DateTime, DByYearEnd.DateTime, ref sXLabels, ref dYValues);
					else
						sErr = "End Date Cannot Be Less Then Start Date";
					break;
			}
			// An empty sErr means a Generate method filled sXLabels and dYValues.
			if (sErr == "") 
			{
				StatDateCompare S = new StatDateCompare(sXLabels, dYValues, stype, STitle);
				S.ShowPreviewDialog();
				S.Dispose();
			}
			else
				MessageBox.Show(sErr);
		}

		/// <summary>
		/// Produces one label per calendar day from StartDate to EndDate inclusive, with a matching
		/// zero-initialised count for each. For example, 23 Apr to 25 Apr yields three labels, and
		/// the filter keeps rows dated on or after 23 Apr and before 26 Apr.
		/// </summary>
		private void GenerateDays(DateTime StartDate, DateTime EndDate, ref string[] sLabels, ref double[] dValues)
		{
			string sDateColumn="";
			ArrayList A;
			ArrayList B;
			DateTime dDate;
			int i;
			int iIndex;

			// Rows of a table named SignIns are counted by SignInDate; any other table is counted
			// by StartDate.
			if (DVOverall.Table.TableName == "SignIns")
				sDateColumn = "SignInDate";
			else
				sDateColumn = "StartDate";

			// Build List Based On Days
			A = new ArrayList();
			B = new ArrayList();
			// Adding a day and formatting as a short date drops the time of day, so rows from
			// anywhere in the final day still pass the filter.
			DVOverall.RowFilter = sDateColumn + " < '" + EndDate.AddDays(1).ToShortDateString()
				+ "' And " + sDateColumn + " >= '" + StartDate.ToShortDateString()
				+ "'";

			dDate = StartDate.Date;
			while (dDate <= EndDate.Date)
			{
				A.Add(dDate.ToShortDateString());
				dDate = dDate.AddDays(1);
			}
			// Create Arrays Now
			sLabels = new string[A.Count];
			dValues = new double[A.Count];
			for (i = 0; i <= A.Count - 1; i++) 
			{
				sLabels[i] = A[i].ToString();
			}
			// convert
			for (i = 0; i <= DVOverall.Count - 1; i++) 
			{
				// A row is counted by matching its short date string to a label; a row that
				// matches no label is skipped.
				iIndex = A.IndexOf(Convert.ToDateTime(DVOverall[i][sDateColumn]).ToShortDateString());
				if (iIndex > -1)
					dValues[iIndex]++;
			}
		}

		/// <summary>
		/// Widens the range to whole months and counts rows per month. For example, 15 Mar 2005 to
		/// 2 May 2005 becomes 1 Mar to 31 May. The loop then visits 1 Mar, 1 Apr and 1 May, giving
		/// the labels "Mar, 2005", "Apr, 2005" and "May, 2005".
		/// </summary>
		private void GenerateMonths(DateTime StartDate, DateTime EndDate, ref string[] sLabels, ref double[] dValues)
		{
			string sDateColumn="";
			ArrayList A;
			ArrayList B;
			DateTime dDate;
			int i;
			int iIndex;

			if (DVOverall.Table.TableName == "SignIns")
				sDateColumn = "SignInDate";
			else
				sDateColumn = "StartDate";

			// Build List Based On Months
			A = new ArrayList();
			B = new ArrayList();

			StartDate = new DateTime(StartDate.Year, StartDate.Month, 1);
			EndDate = new DateTime(EndDate.Year, EndDate.Month, 1);
			// Moving to the first of the next month and stepping back one day gives the month's
			// last day, whatever its length.
			EndDate = EndDate.AddMonths(1);
			EndDate = EndDate.AddDays(-1);

			DVOverall.RowFilter = sDateColumn + " < '" + EndDate.AddDays(1).ToShortDateString()
				+ "' And " + sDateColumn + " >= '" + StartDate.ToShortDateString()
				+ "'";

			// Set Initial Arrays
			dDate = StartDate;
			while (dDate <= EndDate)
			{
				A.Add(sGenerateMonth(dDate.Month) + ", " + dDate.Year.ToString());
				dDate = dDate.AddMonths(1);
			}
			// Create Arrays Now
			sLabels = new string[A.Count];
			dValues = new double[A.Count];
			for (i = 0; i <= A.Count - 1; i++) 
			{
				sLabels[i] = A[i].ToString();
			}
			// convert
			for (i = 0; i <= DVOverall.Count - 1; i++) 
			{
				dDate = Convert.ToDateTime(DVOverall[i][sDateColumn]);
				// The key must be built exactly as the labels are built, or the IndexOf lookup
				// misses and the row is not counted.
				iIndex = A.IndexOf(sGenerateMonth(dDate.Month) + ", " + dDate.Year.ToString());
				if (iIndex > -1)
					dValues[iIndex]++;
			}
		}

		/// <summary>
		/// Widens the range to 1 Jan of the start year through 31 Dec of the end year, so 2004 to
		/// 2005 yields the labels "2004" and "2005". Each row is counted under its year.
		/// </summary>
		private void GenerateYears(DateTime StartDate, DateTime EndDate, ref string[] sLabels, ref double[] dValues)
		{
			string sDateColumn="";
			ArrayList A;
			ArrayList B;
			DateTime dDate;
			int i;
			int iIndex;

			if (DVOverall.Table.TableName == "SignIns")
				sDateColumn = "SignInDate";
			else
				sDateColumn = "StartDate";

			// Build List Based On Years
			A = new ArrayList();
			B = new ArrayList();

			StartDate = new DateTime(StartDate.Year, 1, 1);
			EndDate = new DateTime(EndDate.Year, 12, 31);

			DVOverall.RowFilter = sDateColumn + " < '" + EndDate.AddDays(1).ToShortDateString()
				+ "' And " + sDateColumn + " >= '" + StartDate.ToShortDateString()
				+ "'";

			dDate = StartDate;
			// Set Initial Arrays
			while (dDate <= EndDate)
			{
				A.Add(dDate.Year.ToString());
				dDate = dDate.AddYears(1);
			}
			// Create Arrays Now
			sLabels = new string[A.Count];
			dValues = new double[A.Count];
			for (i = 0; i <= A.Count - 1; i++) 
			{
				sLabels[i] = A[i].ToString();
			}
			// convert
			for (i = 0; i <= DVOverall.Count - 1; i++) 
			{
				dDate = Convert.ToDateTime(DVOverall[i][sDateColumn]);
				iIndex = A.IndexOf(dDate.Year.ToString());
				if (iIndex > -1)
					dValues[iIndex]++;
			}
		}


		/// <summary>
		/// Maps a month number from 1 to 12 to its three-letter label. Any other value returns an
		/// empty string.
		/// </summary>
		private string sGenerateMonth(int iMonth)
		{
			string sIn = "";
			switch (iMonth)
			{
				case 1:
					sIn = "Jan";
					break;
				case 2:
					sIn = "Feb";
					break;
				case 3:
					sIn = "Mar";
					break;
				case 4:
					sIn = "Apr";
					break;
				case 5:
					sIn = "May";
					break;
				case 6:
					sIn = "Jun";
					break;
				case 7:
					sIn = "Jul";
					break;
				case 8:
					sIn = "Aug";
					break;
				case 9:
					sIn = "Sep";
					break;
				case 10:
					sIn = "Oct";
					break;
				case 11:
					sIn = "Nov";
					break;
				case 12:
					sIn = "Dec";
					break;
			}
			return sIn;
		}
	}
}
