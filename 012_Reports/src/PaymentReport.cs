/*
 * Builds a printable payment receipt as a DevExpress report from one company row and a data set.
 * The constructor creates the layout first, then points the report at the first table's default
 * view. It writes the company block as fixed text and binds the detail labels to that view's
 * columns, so the detail band prints once for each row. Dispose releases the component container
 * before the base report.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Reports {
	/// <summary>
	/// A payment's receipt on a full page: the club, and the payment's date, member, amount, who
	/// took it and what the invoice still owes.
	/// </summary>
	public class PaymentReport : DevExpress.XtraReports.UI.XtraReport 
	{
		DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		DevExpress.XtraReports.UI.DetailBand Detail;
		DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		DevExpress.XtraReports.UI.XRLabel lblCompanyName;
		DevExpress.XtraReports.UI.XRLabel lblCompanyAddress;
		DevExpress.XtraReports.UI.XRLabel lblCompanyCSZ;
		DevExpress.XtraReports.UI.XRLabel lblCompanyPhone;
		/// <summary>
		/// xrLabel1 holds the PAYMENT RECEIPT title. xrLabel2 through xrLabel6 are fixed column
		/// captions, each placed at the same x position and width as the detail label it heads.
		/// </summary>
		DevExpress.XtraReports.UI.XRLabel xrLabel1;
		DevExpress.XtraReports.UI.XRLabel xrLabel2;
		DevExpress.XtraReports.UI.XRLabel xrLabel3;
		DevExpress.XtraReports.UI.XRLabel xrLabel4;
		DevExpress.XtraReports.UI.XRLabel xrLabel5;
		DevExpress.XtraReports.UI.XRLabel xrLabel6;
		DevExpress.XtraReports.UI.XRLine xrLine1;
		DevExpress.XtraReports.UI.XRLabel lblDate;
		DevExpress.XtraReports.UI.XRLabel lblMember;
		DevExpress.XtraReports.UI.XRLabel lblUser;
		DevExpress.XtraReports.UI.XRLabel lblAmount;
		DevExpress.XtraReports.UI.XRLabel lblBalance;
		DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// DSData is one row a payment with UserInfo, Amount, PaymentDate, Balance (what the invoice
		/// still owes) and FullName. DRCompany holds Name, Address, City, State, Zip and Phone.
		/// </summary>
		public PaymentReport(DataRow DRCompany, DataSet DSData)
		{
			// This must run first: it creates every label that the following lines assign or bind,
			// and they are null until then.
			InitializeComponent();

			// DSData must hold at least one table, since Tables[0] is read here and by every
			// binding below.
			base.DataSource = DSData.Tables[0].DefaultView;
			lblCompanyName.Text = DRCompany["Name"].ToString();
			lblCompanyAddress.Text = DRCompany["Address"].ToString();
			// City, State and Zip are joined with single spaces, so Austin, TX and 78701 print as
			// "Austin TX 78701". A DBNull column becomes an empty string, which leaves a doubled
			// space.
			lblCompanyCSZ.Text = DRCompany["City"].ToString() + " " + DRCompany["State"].ToString() + " " + DRCompany["Zip"].ToString();
			lblCompanyPhone.Text = DRCompany["Phone"].ToString();
			lblDate.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "PaymentDate");
			// The format applies to the bound date, so March 5 prints as 03/05 followed by the
			// four-digit year. The indexer finds the binding that the line above just added.
			lblDate.DataBindings["Text"].FormatString = "{0:MM/dd/yyyy}";
			lblMember.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "FullName");
			lblUser.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "UserInfo");
			lblAmount.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Amount");
			lblAmount.DataBindings["Text"].FormatString = "{0:0.00}";
			lblBalance.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Balance");
			lblBalance.DataBindings["Text"].FormatString = "{0:0.00}";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not during finalization. The
			// base call always runs, so the report's own resources are released either way.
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
			this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyCSZ = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyPhone = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
			this.lblMember = new DevExpress.XtraReports.UI.XRLabel();
			this.lblUser = new DevExpress.XtraReports.UI.XRLabel();
			this.lblAmount = new DevExpress.XtraReports.UI.XRLabel();
			this.lblBalance = new DevExpress.XtraReports.UI.XRLabel();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.lblCompanyName,
																		this.lblCompanyAddress,
																		this.lblCompanyCSZ,
																		this.lblCompanyPhone,
																		this.xrLabel1});
			this.ReportHeader.Height = 95;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.lblCompanyName.Location = new System.Drawing.Point(8, 8);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.ParentStyleUsing.UseFont = false;
			this.lblCompanyName.Size = new System.Drawing.Size(400, 20);
			this.lblCompanyName.Text = "Sample Company";
			this.lblCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyName.WordWrap = false;
			// 
			// lblCompanyAddress
			// 
			this.lblCompanyAddress.Location = new System.Drawing.Point(8, 28);
			this.lblCompanyAddress.Name = "lblCompanyAddress";
			this.lblCompanyAddress.Size = new System.Drawing.Size(400, 17);
			this.lblCompanyAddress.Text = "309 Sample Address";
			this.lblCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyAddress.WordWrap = false;
			// 
			// lblCompanyCSZ
			// 
			this.lblCompanyCSZ.Location = new System.Drawing.Point(8, 45);
			this.lblCompanyCSZ.Name = "lblCompanyCSZ";
			this.lblCompanyCSZ.Size = new System.Drawing.Size(400, 17);
			this.lblCompanyCSZ.Text = "Sample, TX 78333";
			this.lblCompanyCSZ.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyCSZ.WordWrap = false;
			// 
			// lblCompanyPhone
			// 
			this.lblCompanyPhone.Location = new System.Drawing.Point(8, 62);
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.Size = new System.Drawing.Size(400, 17);
			this.lblCompanyPhone.Text = "(555)555-0100";
			this.lblCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyPhone.WordWrap = false;
			// 
			// xrLabel1
			// 
			this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
			this.xrLabel1.Location = new System.Drawing.Point(450, 8);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.ParentStyleUsing.UseFont = false;
			this.xrLabel1.Size = new System.Drawing.Size(291, 25);
			this.xrLabel1.Text = "PAYMENT RECEIPT";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel1.WordWrap = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.xrLabel2,
																		this.xrLabel3,
																		this.xrLabel4,
																		this.xrLabel5,
																		this.xrLabel6,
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
			this.xrLabel2.Size = new System.Drawing.Size(120, 17);
			this.xrLabel2.Text = "Date";
			this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel2.WordWrap = false;
			// 
			// xrLabel3
			// 
			this.xrLabel3.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel3.Location = new System.Drawing.Point(130, 8);
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.ParentStyleUsing.UseFont = false;
			this.xrLabel3.Size = new System.Drawing.Size(300, 17);
			this.xrLabel3.Text = "Member";
			this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel3.WordWrap = false;
			// 
			// xrLabel4
			// 
			this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel4.Location = new System.Drawing.Point(430, 8);
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.ParentStyleUsing.UseFont = false;
			this.xrLabel4.Size = new System.Drawing.Size(110, 17);
			this.xrLabel4.Text = "Received By";
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel4.WordWrap = false;
			// 
			// xrLabel5
			// 
			this.xrLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel5.Location = new System.Drawing.Point(540, 8);
			this.xrLabel5.Name = "xrLabel5";
			this.xrLabel5.ParentStyleUsing.UseFont = false;
			this.xrLabel5.Size = new System.Drawing.Size(100, 17);
			this.xrLabel5.Text = "Amount";
			this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel5.WordWrap = false;
			// 
			// xrLabel6
			// 
			this.xrLabel6.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel6.Location = new System.Drawing.Point(641, 8);
			this.xrLabel6.Name = "xrLabel6";
			this.xrLabel6.ParentStyleUsing.UseFont = false;
			this.xrLabel6.Size = new System.Drawing.Size(100, 17);
			this.xrLabel6.Text = "Balance";
			this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel6.WordWrap = false;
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
																		this.lblDate,
																		this.lblMember,
																		this.lblUser,
																		this.lblAmount,
																		this.lblBalance});
			this.Detail.Height = 17;
			this.Detail.Name = "Detail";
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(8, 0);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(120, 17);
			this.lblDate.Text = "01/01/2000";
			this.lblDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblDate.WordWrap = false;
			// 
			// lblMember
			// 
			this.lblMember.Location = new System.Drawing.Point(130, 0);
			this.lblMember.Name = "lblMember";
			this.lblMember.Size = new System.Drawing.Size(300, 17);
			this.lblMember.Text = "Sample Member";
			this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(430, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(110, 17);
			this.lblUser.Text = "Sample Attendant";
			this.lblUser.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblUser.WordWrap = false;
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(540, 0);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(100, 17);
			this.lblAmount.Text = "40.00";
			this.lblAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblAmount.WordWrap = false;
			// 
			// lblBalance
			// 
			this.lblBalance.Location = new System.Drawing.Point(641, 0);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(100, 17);
			this.lblBalance.Text = "0.00";
			this.lblBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblBalance.WordWrap = false;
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
			// PaymentReport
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
