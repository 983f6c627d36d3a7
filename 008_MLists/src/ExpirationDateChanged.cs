/*
 * Report that prints one detail line for each row of the first table in the DataSet it is given.
 * Each line shows the member number, full name, description and log date. The report header holds
 * a title. The page header repeats the underlined column captions on each page, and the footer
 * shows page info. The constructor points the report and every detail label at the same
 * DefaultView, so that view's rows and their order decide what prints. The texts set on the labels
 * in InitializeComponent are placeholders that the bindings replace.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;

namespace MLists {
	/// <summary>
	/// The members whose membership expiration date was changed in a range of days, from the
	/// member log, one line a change.
	/// </summary>
	public class ExpirationDateChanged : DevExpress.XtraReports.UI.XtraReport 
	{
		DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		DevExpress.XtraReports.UI.DetailBand Detail;
		DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		DevExpress.XtraReports.UI.XRLabel xrLabel1;
		DevExpress.XtraReports.UI.XRLabel xrLabel2;
		DevExpress.XtraReports.UI.XRLabel xrLabel3;
		DevExpress.XtraReports.UI.XRLabel xrLabel4;
		DevExpress.XtraReports.UI.XRLabel xrLabel5;
		DevExpress.XtraReports.UI.XRLine xrLine1;
		DevExpress.XtraReports.UI.XRLabel lblMemberID;
		DevExpress.XtraReports.UI.XRLabel lblMember;
		DevExpress.XtraReports.UI.XRLabel lblDescription;
		DevExpress.XtraReports.UI.XRLabel lblLogDate;
		DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// DSLog is one row a logged change of a member's expiration date, with MEM_ID_USER,
		/// FullName, the log's Description and LogDate, in the order they are printed.
		/// </summary>
		public ExpirationDateChanged(DataSet DSLog)
		{
			InitializeComponent();

			// DSLog must hold at least one table. Binding the report and the labels to the same
			// view makes each label advance with the current row.
			base.DataSource = DSLog.Tables[0].DefaultView;
			// Each column name must match a column of the table exactly for the binding to find
			// it.
			lblMemberID.DataBindings.Add("Text", DSLog.Tables[0].DefaultView, "MEM_ID_USER");
			lblMember.DataBindings.Add("Text", DSLog.Tables[0].DefaultView, "FullName");
			lblDescription.DataBindings.Add("Text", DSLog.Tables[0].DefaultView, "Description");
			lblLogDate.DataBindings.Add("Text", DSLog.Tables[0].DefaultView, "LogDate");
			// The format prints the date and a 12-hour time, so a log at 14:07 shows its time as
			// 2:07 PM.
			lblLogDate.DataBindings["Text"].FormatString = "{0:MM/dd/yyyy h:mm tt}";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.lblMemberID = new DevExpress.XtraReports.UI.XRLabel();
			this.lblMember = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDescription = new DevExpress.XtraReports.UI.XRLabel();
			this.lblLogDate = new DevExpress.XtraReports.UI.XRLabel();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.xrLabel1});
			this.ReportHeader.Height = 40;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// xrLabel1
			// 
			this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Bold);
			this.xrLabel1.Location = new System.Drawing.Point(8, 8);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.ParentStyleUsing.UseFont = false;
			this.xrLabel1.Size = new System.Drawing.Size(733, 25);
			this.xrLabel1.Text = "Membership Expiration Dates Changed";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xrLabel1.WordWrap = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.xrLabel2,
																		this.xrLabel3,
																		this.xrLabel4,
																		this.xrLabel5,
																		this.xrLine1});
			this.PageHeader.Height = 30;
			this.PageHeader.Name = "PageHeader";
			// 
			// xrLabel2
			// 
			this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel2.Location = new System.Drawing.Point(8, 8);
			this.xrLabel2.Name = "xrLabel2";
			this.xrLabel2.ParentStyleUsing.UseFont = false;
			this.xrLabel2.Size = new System.Drawing.Size(90, 17);
			this.xrLabel2.Text = "Member #";
			this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel2.WordWrap = false;
			// 
			// xrLabel3
			// 
			this.xrLabel3.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel3.Location = new System.Drawing.Point(100, 8);
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.ParentStyleUsing.UseFont = false;
			this.xrLabel3.Size = new System.Drawing.Size(220, 17);
			this.xrLabel3.Text = "Member";
			this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel3.WordWrap = false;
			// 
			// xrLabel4
			// 
			this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel4.Location = new System.Drawing.Point(320, 8);
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.ParentStyleUsing.UseFont = false;
			this.xrLabel4.Size = new System.Drawing.Size(300, 17);
			this.xrLabel4.Text = "Change";
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel4.WordWrap = false;
			// 
			// xrLabel5
			// 
			this.xrLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel5.Location = new System.Drawing.Point(621, 8);
			this.xrLabel5.Name = "xrLabel5";
			this.xrLabel5.ParentStyleUsing.UseFont = false;
			this.xrLabel5.Size = new System.Drawing.Size(120, 17);
			this.xrLabel5.Text = "Date";
			this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel5.WordWrap = false;
			// 
			// xrLine1
			// 
			this.xrLine1.Location = new System.Drawing.Point(8, 25);
			this.xrLine1.Name = "xrLine1";
			this.xrLine1.Size = new System.Drawing.Size(733, 5);
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.lblMemberID,
																		this.lblMember,
																		this.lblDescription,
																		this.lblLogDate});
			this.Detail.Height = 17;
			this.Detail.Name = "Detail";
			// 
			// lblMemberID
			// 
			this.lblMemberID.Location = new System.Drawing.Point(8, 0);
			this.lblMemberID.Name = "lblMemberID";
			this.lblMemberID.Size = new System.Drawing.Size(90, 17);
			this.lblMemberID.Text = "1";
			this.lblMemberID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblMemberID.WordWrap = false;
			// 
			// lblMember
			// 
			this.lblMember.Location = new System.Drawing.Point(100, 0);
			this.lblMember.Name = "lblMember";
			this.lblMember.Size = new System.Drawing.Size(220, 17);
			this.lblMember.Text = "Sample Member";
			this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(320, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(300, 17);
			this.lblDescription.Text = "Expiration Date Changed";
			this.lblDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lblLogDate
			// 
			this.lblLogDate.Location = new System.Drawing.Point(621, 0);
			this.lblLogDate.Name = "lblLogDate";
			this.lblLogDate.Size = new System.Drawing.Size(120, 17);
			this.lblLogDate.Text = "01/01/2000";
			this.lblLogDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblLogDate.WordWrap = false;
			// 
			// PageFooter
			// 
			this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.xrPageInfo1});
			this.PageFooter.Height = 25;
			this.PageFooter.Name = "PageFooter";
			// 
			// xrPageInfo1
			// 
			this.xrPageInfo1.Location = new System.Drawing.Point(541, 4);
			this.xrPageInfo1.Name = "xrPageInfo1";
			this.xrPageInfo1.Size = new System.Drawing.Size(200, 17);
			this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// ExpirationDateChanged
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		this.ReportHeader,
																		this.PageHeader,
																		this.Detail,
																		this.PageFooter});
			this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
