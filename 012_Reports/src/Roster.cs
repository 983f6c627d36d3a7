/*
 * Builds a printable roster report from the first table of the supplied DataSet, grouping rows by
 * schedule and printing one member per detail row. The constructor binds the report and its labels
 * to that table's default view and sets the grouping field. Each page header shows the subject,
 * the date and a time range. Each group footer shows a member count and ends the page. That count
 * lives in a private field that detail printing increments and the footer prints and then resets,
 * so the totals depend on the order of the band events.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using MISLib;
using System.Drawing.Printing;

namespace Reports
{
	/// <summary>
	/// Summary description for Roster.
	/// </summary>
	public class Roster : DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
		private DevExpress.XtraReports.UI.XRLabel lblMemberID;
		private DevExpress.XtraReports.UI.XRLabel LblMember;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.XRLabel lblTotal;
		private DevExpress.XtraReports.UI.XRLabel lblTotalMembers;
		private DevExpress.XtraReports.UI.XRLabel lblMembership;
		private DevExpress.XtraReports.UI.XRLabel lblDayName;
		private DevExpress.XtraReports.UI.XRLabel lblTimes;
        private DevExpress.XtraReports.UI.XRLine xrLine1;

		/// <summary>
		/// Counts the detail rows printed since the last group footer, and is shared by the three
		/// band event handlers.
		/// </summary>
		private int iKount = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


        public Roster(System.Data.DataSet DSRoster , string sDateRange)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Populate Datasource for entire report.
			base.DataSource = DSRoster.Tables[0].DefaultView;
            // The designer leaves the group field name empty. ScheduleID makes each schedule its
            // own group, and the footer's page break then starts each schedule on a new page.
            GroupHeader1.GroupFields[0].FieldName = "ScheduleID";

			lblMembership.DataBindings.Add("Text",DSRoster.Tables[0].DefaultView,"Subject");
			lblDayName.DataBindings.Add("Text",DSRoster.Tables[0].DefaultView,"TodaysDate");
			// {0:D} renders the date in the current culture's long date pattern.
			lblDayName.DataBindings["Text"].FormatString = "{0:D}";
			lblTimes.DataBindings.Add("Text",DSRoster.Tables[0].DefaultView,"TimeDesc");
			lblMemberID.DataBindings.Add("Text",DSRoster.Tables[0].DefaultView,"MEM_ID_USER");
			LblMember.DataBindings.Add("Text",DSRoster.Tables[0].DefaultView,"FullName");
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region XtraReport Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents1 = new DevExpress.XtraReports.UI.XRSummaryEvents();
			DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents2 = new DevExpress.XtraReports.UI.XRSummaryEvents();
			DevExpress.XtraReports.UI.XRControlStyle TitleStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.LblMember = new DevExpress.XtraReports.UI.XRLabel();
			this.lblMemberID = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
			this.lblTotalMembers = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotal = new DevExpress.XtraReports.UI.XRLabel();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.lblMembership = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDayName = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTimes = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.LblMember,
																						this.lblMemberID});
			this.Detail.Height = 25;
			this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
			this.Detail.Name = "Detail";
			this.Detail.AfterPrint += new System.EventHandler(this.Detail_AfterPrint);
			// 
			// LblMember
			// 
			this.LblMember.BorderColor = System.Drawing.Color.Black;
			this.LblMember.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LblMember.Location = new System.Drawing.Point(142, 0);
			this.LblMember.Name = "LblMember";
			this.LblMember.ParentStyleUsing.UseBorderColor = false;
			this.LblMember.ParentStyleUsing.UseFont = false;
			this.LblMember.Size = new System.Drawing.Size(600, 25);
			this.LblMember.Text = "DOE, JANE";
			// 
			// lblMemberID
			// 
			this.lblMemberID.BorderColor = System.Drawing.Color.Black;
			this.lblMemberID.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMemberID.Location = new System.Drawing.Point(25, 0);
			this.lblMemberID.Name = "lblMemberID";
			this.lblMemberID.ParentStyleUsing.UseBorderColor = false;
			this.lblMemberID.ParentStyleUsing.UseFont = false;
			this.lblMemberID.Size = new System.Drawing.Size(58, 25);
			this.lblMemberID.Text = "69";
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								   new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.GroupHeader1.Height = 0;
			this.GroupHeader1.Name = "GroupHeader1";
			// 
			// GroupFooter1
			// 
			this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.lblTotalMembers,
																							  this.lblTotal});
			this.GroupFooter1.Height = 28;
			this.GroupFooter1.Name = "GroupFooter1";
			this.GroupFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
			this.GroupFooter1.AfterPrint += new System.EventHandler(this.GroupFooter1_AfterPrint);
			this.GroupFooter1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.GroupFooter1_BeforePrint);
			// 
			// lblTotalMembers
			// 
			this.lblTotalMembers.CanGrow = false;
			this.lblTotalMembers.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotalMembers.Location = new System.Drawing.Point(133, 9);
			this.lblTotalMembers.Name = "lblTotalMembers";
			this.lblTotalMembers.ParentStyleUsing.UseFont = false;
			this.lblTotalMembers.Size = new System.Drawing.Size(67, 17);
			xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.Sum;
			xrSummary1.IgnoreNullValues = true;
			xrSummaryEvents1.OnGetResult = "private object OnGetResult(System.Collections.ArrayList accumulatedValues) {\r\n    r" +
				"eturn null;\r\n}\r\n";
			xrSummaryEvents1.OnReset = "private void OnReset() {\r\n}\r\n";
			xrSummaryEvents1.OnRowChanged = "private void OnRowChanged() {\r\n}\r\n";
			this.lblTotalMembers.Summary = xrSummary1;
			this.lblTotalMembers.Text = "0";
			this.lblTotalMembers.WordWrap = false;
			// 
			// lblTotal
			// 
			this.lblTotal.CanGrow = false;
			this.lblTotal.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotal.Location = new System.Drawing.Point(25, 9);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.ParentStyleUsing.UseFont = false;
			this.lblTotal.Size = new System.Drawing.Size(108, 17);
			xrSummary2.Func = DevExpress.XtraReports.UI.SummaryFunc.Sum;
			xrSummary2.IgnoreNullValues = true;
			xrSummaryEvents2.OnGetResult = "private object OnGetResult(System.Collections.ArrayList accumulatedValues) {\r\n    r" +
				"eturn null;\r\n}\r\n";
			xrSummaryEvents2.OnReset = "private void OnReset() {\r\n}\r\n";
			xrSummaryEvents2.OnRowChanged = "private void OnRowChanged() {\r\n}\r\n";
			this.lblTotal.Summary = xrSummary2;
			this.lblTotal.Text = "Total Members:";
			this.lblTotal.WordWrap = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							this.xrLine1,
																							this.lblTimes,
																							this.lblDayName,
																							this.lblMembership});
			this.PageHeader.Height = 125;
			this.PageHeader.Name = "PageHeader";
			// 
			// lblMembership
			// 
			this.lblMembership.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMembership.Location = new System.Drawing.Point(25, 0);
			this.lblMembership.Name = "lblMembership";
			this.lblMembership.ParentStyleUsing.UseFont = false;
			this.lblMembership.Size = new System.Drawing.Size(717, 25);
			this.lblMembership.Text = "MEM ID";
			// 
			// lblDayName
			// 
			this.lblDayName.BorderColor = System.Drawing.Color.Black;
			this.lblDayName.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDayName.Location = new System.Drawing.Point(25, 27);
			this.lblDayName.Name = "lblDayName";
			this.lblDayName.ParentStyleUsing.UseBorderColor = false;
			this.lblDayName.ParentStyleUsing.UseFont = false;
			this.lblDayName.Size = new System.Drawing.Size(717, 25);
			// 
			// lblTimes
			// 
			this.lblTimes.BorderColor = System.Drawing.Color.Black;
			this.lblTimes.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTimes.Location = new System.Drawing.Point(25, 55);
			this.lblTimes.Name = "lblTimes";
			this.lblTimes.ParentStyleUsing.UseBorderColor = false;
			this.lblTimes.ParentStyleUsing.UseFont = false;
			this.lblTimes.Size = new System.Drawing.Size(717, 25);
			this.lblTimes.Text = "lblTimes";
			this.lblTimes.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblTimes_BeforePrint);
			// 
			// xrLine1
			// 
			this.xrLine1.Location = new System.Drawing.Point(25, 95);
			this.xrLine1.Name = "xrLine1";
			this.xrLine1.Size = new System.Drawing.Size(717, 12);
			// 
			// Roster
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail,
																		 this.GroupHeader1,
																		 this.GroupFooter1,
																		 this.PageHeader});
			this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			TitleStyle.BackColor = System.Drawing.Color.Transparent;
			this.StyleSheet.Add(TitleStyle);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
		private void Detail_AfterPrint(object sender, System.EventArgs e)
		{
			iKount++;
		}

		private void GroupFooter1_AfterPrint(object sender, System.EventArgs e)
		{
			iKount = 0;		// Reset count to zero on group footer print.
		}

		private void GroupFooter1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Runs before the footer's AfterPrint resets the count, so it shows the row total of
			// the group just finished.
			lblTotalMembers.Text = iKount.ToString();
		}

		private void lblTimes_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			string sTimes = lblTimes.Text;
			
			// Splits a comma-separated value, so "9:00,10:00" prints as "9:00 - 10:00". Text with
			// no comma prints blank, and any parts after the second are dropped.
			string [] stest = sTimes.Split(',');
			if(stest.Length > 1)
				lblTimes.Text = stest[0] + " - " + stest[1];
			else
				lblTimes.Text = "";
			
		}
	}
}
