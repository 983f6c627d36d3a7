/*
 * Builds the AR report as a mail attachment, in PDF or CSV, for a date range and a report type.
 * Both public methods first trim the range to whole minutes. For Summary and Detail they rebuild
 * an SQL query on the shared DAARReport adapter, fill the shared DSARReport dataset, replace null
 * Paid and Balance values with 0, and render an ARSummary or ARDetail report. SummaryDetail
 * instead loads a list through DataLayer and renders ARDetailSummary. The report's printing system
 * goes to a private helper that writes it into a new MemoryStream. Sort order, membership filters
 * and file-name dates are read from the form's controls at call time.
 */
namespace Reports
{
    using System;
    using System.IO;
    using DevExpress.XtraPrinting;
    using MISLib;
    using MISLib.Objects;

    public partial class FrmARFilter
    {
        /// <summary>
        /// Selects the query and report layout that GetPDFReport and GetCSVReport use. Any value
        /// outside these three gives a null attachment.
        /// </summary>
        public enum ReportType { Summary, Detail, SummaryDetail }

        /// <summary>
        /// Returns a PDF attachment, or null when there are no rows. For Summary and Detail, null
        /// is also returned when the query, fill or export throws. In the SummaryDetail branch,
        /// exceptions reach the caller.
        /// </summary>
        public MailAttachment GetPDFReport(ReportType typeOfReport, DateTime startDate, DateTime endDate)
        {
            // DSARReport is shared with GetCSVReport and the preview button. Fill adds rows to an
            // existing table, so without this clear the rows of an earlier run would appear again.
            this.DSARReport.Clear();

            MailAttachment attachment;

            var startSeconds = startDate.Second;
            var endSeconds = endDate.Second;
            var startMillisecond = startDate.Millisecond;
            var endMillisecond = endDate.Millisecond;
            // Drops seconds and milliseconds, so a start of 10:15:42.500 becomes 10:15:00.000.
            var sDate = startDate.AddSeconds(-startSeconds).AddMilliseconds(-startMillisecond);
            // The end is truncated the same way and then moved one minute later, so the whole end
            // minute falls inside the inclusive Between. For example, 17:30:59.999 becomes
            // 17:31:00.000. With the form's default end of 23:59, the range reaches midnight of
            // the next day.
            var eDate = endDate.AddSeconds(-endSeconds).AddMilliseconds(-endMillisecond).AddMinutes(1);

            if (typeOfReport == ReportType.Summary)
            {
                try
                {
                    #region Create Report Dataset
                    // FullName joins the member's user ID, last, first and middle names. For a
                    // purchase with no matching member every part is empty, the trimmed text is
                    // just "-", and the row is labelled WALK-IN. Purchases whose primary payment
                    // is CREDIT TAB are left out. The date test shifts PurchaseTime by the
                    // whole-day difference to PurchaseDate, so the compared value has
                    // PurchaseDate's day and PurchaseTime's clock time. The chosen sort column
                    // comes first, and Purchase_ID breaks ties.
                    var sqlSelect = "Select M.MEM_ID_USER, IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, PH.Purchase_ID,PH.Member_ID,PH.PurchaseDate, PH.Discount,PH.Gross,PH.Tax,PH.Net, PH.Paid, (PH.Net - PH.Paid) as Balance From PurchaseHeader PH Left Outer Join Members M On  PH.Member_ID = M.MEM_ID Where PH.PrimaryPayment <> 'CREDIT TAB' and TIMESTAMPADD(SQL_TSI_DAY,-TIMESTAMPDIFF(SQL_TSI_DAY,convert(PH.PurchaseDate,sql_timestamp), convert(PurchaseTime,sql_timestamp)),convert(PurchaseTime,sql_timestamp)) Between :FromDate And :ToDate Order By " + this.sSortFields[this.CmbSortKey.SelectedIndex] + ",PH.Purchase_ID";
                    this.DAARReport.SelectCommand.CommandText = sqlSelect;
                    // The command object is reused across runs, so both parameter values are set
                    // again before every Fill.
                    this.DAARReport.SelectCommand.Parameters["FromDate"].Value = sDate;
                    this.DAARReport.SelectCommand.Parameters["ToDate"].Value = eDate;
                    // Allows the query up to 300 seconds before it times out.
                    this.DAARReport.SelectCommand.CommandTimeout = 300;
                    this.DAARReport.Fill(DSARReport);
                    // In SQL, Net - Paid is null when Paid is null, so both columns can arrive as
                    // DBNull. Each is set to 0 on its own, and Balance is not recomputed after
                    // Paid is filled: Net 50 with a null Paid ends as Paid 0 and Balance 0.
                    for (int rowCount = 0; rowCount < this.DSARReport.Tables[0].Rows.Count; rowCount++)
                    {
                        if ((this.DSARReport.Tables[0].Rows[rowCount]["Paid"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Paid"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                        if ((this.DSARReport.Tables[0].DefaultView[rowCount]["Balance"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Balance"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                    }
                    #endregion Create Report Dataset
                    // An empty result returns null instead of an attachment with a blank report.
                    if ((this.DSARReport.Tables[0].Rows.Count > 0))
                    {
                        // The title joins the two argument dates with a single space; the Detail
                        // title uses " - " instead.
                        ARSummary ReportFrm = new ARSummary(this.DSARReport, startDate.ToShortDateString() + " " + endDate.ToShortDateString());
                        // CreateDocument runs before export so the printing system holds the
                        // generated pages that _GetPDFReport writes out.
                        ReportFrm.CreateDocument();
                        attachment = _GetPDFReport(ReportFrm.PrintingSystem);
                        // The two MMddyyyy stamps in the file name come from the form's DFrom and
                        // DTo editors, not from startDate and endDate. The name can therefore
                        // differ from the range of the data when the caller passes other dates.
                        attachment.Name = string.Format("Summary{0}_{1}.pdf",
                                                        this.DFrom.DateTime.ToString("MMddyyyy"), this.DTo.DateTime.ToString("MMddyyyy"));
                        attachment.ContentType = String.Empty;
                        // Disposed only after the export, when the PDF bytes already sit in the
                        // attachment's stream.
                        ReportFrm.Dispose();
                    }
                    else
                    // No Rows
                        attachment = null;
                }
                catch
                {
                    // Any exception during the query, the fill or the export gives null, the same
                    // result as an empty range.
                    attachment = null;
                }
            }
            else if (typeOfReport == ReportType.Detail)
            {
                #region Detail Report
                try
                {
                    #region Create Report Dataset
                    // Detail rows come from a union of PurchaseDetail lines and Payments rows,
                    // each joined back to its header and member. A payment becomes a line whose
                    // Description is its PaymentType, with quantity 0 and an empty membership. Its
                    // Amount is negated unless the type is REFUND, so a 20 payment shows as -20
                    // and a 20 refund as 20. The text ends in a space so the optional And clauses
                    // and the Order By can be appended directly.
                    var sqlSelect = "Select M.MEM_ID_USER, IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, PH.Purchase_ID, PH.Member_ID,PH.PurchaseDate, PH.Gross,PH.Tax,PH.Discount,PH.Net,PH.Paid, (PH.Net - PH.Paid) as Balance, PD.Description, PD.Price, PD.Quantity, PD.PurchaseDate, PD.UserInfo, PD.Membership From (select Purchase_ID,UserInfo,PurchaseDate,Description,Price,Quantity,Membership from PurchaseDetail UNION ALL Select PurchaseID as Purchase_ID,UserInfo,CONVERT(PaymentDate,SQL_DATE) as PurchaseDate,PaymentType as Description,IIF(PaymentType <> 'REFUND',Amount * -1,Amount) as Price, IIF(PaymentID = 1,0,0) as quantity, IIF(PaymentType = '','','') as Membership from Payments) PD Left Outer Join PurchaseHeader PH On PD.Purchase_ID = PH.Purchase_ID Left Outer Join Members M On PH.Member_ID = M.MEM_ID Where PH.PrimaryPayment <> 'CREDIT TAB' and TIMESTAMPADD(SQL_TSI_DAY,-TIMESTAMPDIFF(SQL_TSI_DAY,convert(PH.PurchaseDate,sql_timestamp), convert(PurchaseTime,sql_timestamp)),convert(PurchaseTime,sql_timestamp)) Between :FromDate And :ToDate ";
                    // The popup text is "ALL" when nothing is checked, so only a real selection
                    // adds a membership filter. The empty-string check keeps an empty In list out
                    // of the query.
                    if (this.popupContainerEdit1.Text != "ALL")
                    {
                        var strML = sGetQString(this.ChkMemberships);
                        if (strML != "")
                            sqlSelect += "And PD.Membership In (" + strML + ") ";
                    }
                    // Same rule for membership rates. They are matched against Description, which
                    // for payment rows holds the payment type.
                    if (this.popupContainerEdit2.Text != "ALL")
                    {
                        var strML1 = sGetQString(this.ChkMembershipRates);
                        if (strML1 != "")
                            sqlSelect += "And PD.Description In (" + strML1 + ") ";
                    }
                    // Order By has to be appended after the filters, because the And clauses
                    // belong to the Where.
                    sqlSelect += "Order By " + this.sSortFields[this.CmbSortKey.SelectedIndex] + ",PH.Purchase_ID";
                    this.DAARReport.SelectCommand.CommandText = sqlSelect;
                    this.DAARReport.SelectCommand.Parameters["FromDate"].Value = sDate;
                    this.DAARReport.SelectCommand.Parameters["ToDate"].Value = eDate;
                    this.DAARReport.SelectCommand.CommandTimeout = 300;
                    this.DAARReport.Fill(DSARReport);
                    for (int rowCount = 0; rowCount < this.DSARReport.Tables[0].Rows.Count; rowCount++)
                    {
                        if ((this.DSARReport.Tables[0].Rows[rowCount]["Paid"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Paid"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                        if ((this.DSARReport.Tables[0].Rows[rowCount]["Balance"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Balance"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                    }
                    #endregion Create Report Dataset
                    if ((this.DSARReport.Tables[0].Rows.Count > 0))
                    {
                        // Passes the two filter texts, either "ALL" or the ";"-joined selection,
                        // along with the " - " date title.
                        ARDetail ReportFrm = new ARDetail(this.DSARReport, startDate.ToShortDateString() + " - " + endDate.ToShortDateString(), this.popupContainerEdit1.Text, this.popupContainerEdit2.Text);
                        ReportFrm.CreateDocument();
                        attachment = _GetPDFReport(ReportFrm.PrintingSystem);
                        attachment.Name = string.Format("Detail{0}_{1}.pdf",
                                                        this.DFrom.DateTime.ToString("MMddyyyy"), this.DTo.DateTime.ToString("MMddyyyy"));
                        attachment.ContentType = String.Empty;
                        ReportFrm.Dispose();
                    }
                    else
                        // No Rows
                        attachment = null;
                }
                catch
                {
                    attachment = null;
                }
                #endregion Detail Report
            }
            else if (typeOfReport == ReportType.SummaryDetail)
            {
                // Formatted from the argument dates as given, not from the truncated range.
                var dateRange = string.Format("{0} - {1}", startDate.ToShortDateString(), endDate.ToShortDateString());
                // Works from the stored connection string rather than the shared adapter. This
                // branch has no try/catch, so failures propagate.
                var dal = new DataLayer(_connectString);

                // Receives the same minute-truncated range as the SQL branches. The membership
                // filters and the sort key play no part here.
                var data = dal.GetARSummaryDetails(sDate, eDate);

                // Only a non-empty list produces an attachment; otherwise null is returned.
                if (data.Count > 0)
                {
                    var report = new ARDetailSummary(data, dateRange);
                    report.CreateDocument();
                    attachment = _GetPDFReport(report.PrintingSystem);
                    attachment.Name = string.Format("SummaryDetail{0}_{1}.pdf",
                                                    this.DFrom.DateTime.ToString("MMddyyyy"), this.DTo.DateTime.ToString("MMddyyyy"));
                    attachment.ContentType = String.Empty;
                    report.Dispose();
                }
                else
                    attachment = null;
            }
            else
                attachment = null;

            return attachment;
        }

        /// <summary>
        /// CSV counterpart of GetPDFReport. Range handling, queries, null rules and naming are the
        /// same. The difference is that the printing system goes through _GetCSVReport and the
        /// names end in .csv.
        /// </summary>
        public MailAttachment GetCSVReport(ReportType typeOfReport, DateTime startDate, DateTime endDate)
        {
            // The dataset is shared with the PDF method and the preview, so it is cleared here as
            // well.
            this.DSARReport.Clear();

            MailAttachment attachment;

            var startSeconds = startDate.Second;
            var endSeconds = endDate.Second;
            var startMillisecond = startDate.Millisecond;
            var endMillisecond = endDate.Millisecond;
            var sDate = startDate.AddSeconds(-startSeconds).AddMilliseconds(-startMillisecond);
            // The widening is identical, so PDF and CSV files built from the same arguments cover
            // the same rows.
            var eDate = endDate.AddSeconds(-endSeconds).AddMilliseconds(-endMillisecond).AddMinutes(1);

            if (typeOfReport == ReportType.Summary)
            {
                try
                {
                    #region Create Report Dataset
                    // A separate copy of the Summary SQL used by GetPDFReport and CmdPrint_Click.
                    // A change to one copy has to be repeated in the others for the outputs to
                    // agree.
                    var sqlSelect = "Select M.MEM_ID_USER, IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, PH.Purchase_ID,PH.Member_ID,PH.PurchaseDate, PH.Discount,PH.Gross,PH.Tax,PH.Net, PH.Paid, (PH.Net - PH.Paid) as Balance From PurchaseHeader PH Left Outer Join Members M On  PH.Member_ID = M.MEM_ID Where PH.PrimaryPayment <> 'CREDIT TAB' and TIMESTAMPADD(SQL_TSI_DAY,-TIMESTAMPDIFF(SQL_TSI_DAY,convert(PH.PurchaseDate,sql_timestamp), convert(PurchaseTime,sql_timestamp)),convert(PurchaseTime,sql_timestamp)) Between :FromDate And :ToDate Order By " + this.sSortFields[this.CmbSortKey.SelectedIndex] + ",PH.Purchase_ID";
                    this.DAARReport.SelectCommand.CommandText = sqlSelect;
                    this.DAARReport.SelectCommand.Parameters["FromDate"].Value = sDate;
                    this.DAARReport.SelectCommand.Parameters["ToDate"].Value = eDate;
                    this.DAARReport.SelectCommand.CommandTimeout = 300;
                    // Fills Tables[0] of DSARReport, the table the loop and the report read.
                    this.DAARReport.Fill(DSARReport);
                    for (int rowCount = 0; rowCount < this.DSARReport.Tables[0].Rows.Count; rowCount++)
                    {
                        if ((this.DSARReport.Tables[0].Rows[rowCount]["Paid"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Paid"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                        if ((this.DSARReport.Tables[0].DefaultView[rowCount]["Balance"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Balance"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                    }
                    #endregion Create Report Dataset
                    // No rows gives null, so callers need to check for null before sending.
                    if ((this.DSARReport.Tables[0].Rows.Count > 0))
                    {
                        ARSummary ReportFrm = new ARSummary(this.DSARReport, startDate.ToShortDateString() + " " + endDate.ToShortDateString());
                        ReportFrm.CreateDocument();
                        // The CSV is exported from the rendered ARSummary document, not directly
                        // from the DSARReport columns.
                        attachment = _GetCSVReport(ReportFrm.PrintingSystem);
                        attachment.Name = string.Format("Summary{0}_{1}.csv",
                                                        this.DFrom.DateTime.ToString("MMddyyyy"), this.DTo.DateTime.ToString("MMddyyyy"));
                        attachment.ContentType = String.Empty;
                        ReportFrm.Dispose();
                    }
                    else
                        // No Rows
                        attachment = null;
                }
                catch
                {
                    // Failures become null, as in the PDF path.
                    attachment = null;
                }
            }
            else if (typeOfReport == ReportType.Detail)
            {
                #region Detail Report
                try
                {
                    #region Create Report Dataset
                    var sqlSelect = "Select M.MEM_ID_USER, IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, PH.Purchase_ID, PH.Member_ID,PH.PurchaseDate, PH.Gross,PH.Tax,PH.Discount,PH.Net,PH.Paid, (PH.Net - PH.Paid) as Balance, PD.Description, PD.Price, PD.Quantity, PD.PurchaseDate, PD.UserInfo, PD.Membership From (select Purchase_ID,UserInfo,PurchaseDate,Description,Price,Quantity,Membership from PurchaseDetail UNION ALL Select PurchaseID as Purchase_ID,UserInfo,CONVERT(PaymentDate,SQL_DATE) as PurchaseDate,PaymentType as Description,IIF(PaymentType <> 'REFUND',Amount * -1,Amount) as Price, IIF(PaymentID = 1,0,0) as quantity, IIF(PaymentType = '','','') as Membership from Payments) PD Left Outer Join PurchaseHeader PH On PD.Purchase_ID = PH.Purchase_ID Left Outer Join Members M On PH.Member_ID = M.MEM_ID Where PH.PrimaryPayment <> 'CREDIT TAB' and TIMESTAMPADD(SQL_TSI_DAY,-TIMESTAMPDIFF(SQL_TSI_DAY,convert(PH.PurchaseDate,sql_timestamp), convert(PurchaseTime,sql_timestamp)),convert(PurchaseTime,sql_timestamp)) Between :FromDate And :ToDate ";
                    // The membership and rate filters follow the same "ALL" rule as the PDF Detail
                    // path.
                    if (this.popupContainerEdit1.Text != "ALL")
                    {
                        var strML = sGetQString(this.ChkMemberships);
                        if (strML != "")
                            sqlSelect += "And PD.Membership In (" + strML + ") ";
                    }
                    if (this.popupContainerEdit2.Text != "ALL")
                    {
                        var strML1 = sGetQString(this.ChkMembershipRates);
                        if (strML1 != "")
                            sqlSelect += "And PD.Description In (" + strML1 + ") ";
                    }
                    // Appended after any filters, as in the PDF version.
                    sqlSelect += "Order By " + this.sSortFields[this.CmbSortKey.SelectedIndex] + ",PH.Purchase_ID";
                    this.DAARReport.SelectCommand.CommandText = sqlSelect;
                    this.DAARReport.SelectCommand.Parameters["FromDate"].Value = sDate;
                    this.DAARReport.SelectCommand.Parameters["ToDate"].Value = eDate;
                    this.DAARReport.SelectCommand.CommandTimeout = 300;
                    this.DAARReport.Fill(DSARReport);
                    for (int rowCount = 0; rowCount < this.DSARReport.Tables[0].Rows.Count; rowCount++)
                    {
                        if ((this.DSARReport.Tables[0].Rows[rowCount]["Paid"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Paid"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                        if ((this.DSARReport.Tables[0].Rows[rowCount]["Balance"] == System.DBNull.Value))
                        {
                            this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                            this.DSARReport.Tables[0].Rows[rowCount]["Balance"] = 0;
                            this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                        }
                    }
                    #endregion Create Report Dataset
                    if ((this.DSARReport.Tables[0].Rows.Count > 0))
                    {
                        ARDetail ReportFrm = new ARDetail(this.DSARReport, startDate.ToShortDateString() + " - " + endDate.ToShortDateString(), this.popupContainerEdit1.Text, this.popupContainerEdit2.Text);
                        ReportFrm.CreateDocument();
                        // Exports the rendered ARDetail document as CSV.
                        attachment = _GetCSVReport(ReportFrm.PrintingSystem);
                        attachment.Name = string.Format("Detail{0}_{1}.csv",
                                                        this.DFrom.DateTime.ToString("MMddyyyy"), this.DTo.DateTime.ToString("MMddyyyy"));
                        attachment.ContentType = String.Empty;
                        ReportFrm.Dispose();
                    }
                    else
                        // No Rows
                        attachment = null;
                }
                catch
                {
                    // Failures become null, as in the PDF path.
                    attachment = null;
                }
                #endregion Detail Report
            }
            else if (typeOfReport == ReportType.SummaryDetail)
            {
                var dateRange = string.Format("{0} - {1}", startDate.ToShortDateString(), endDate.ToShortDateString());
                var dal = new DataLayer(_connectString);

                // As in the PDF path, this call has no surrounding try/catch.
                var data = dal.GetARSummaryDetails(sDate, eDate);

                // An empty list returns null.
                if (data.Count > 0)
                {
                    var report = new ARDetailSummary(data, dateRange);
                    report.CreateDocument();
                    attachment = _GetCSVReport(report.PrintingSystem);
                    attachment.Name = string.Format("SummaryDetail{0}_{1}.csv",
                                                   this.DFrom.DateTime.ToString("MMddyyyy"), this.DTo.DateTime.ToString("MMddyyyy"));
                    attachment.ContentType = String.Empty;
                    report.Dispose();
                }
                else
                    attachment = null;
            }
            else
                attachment = null;

            return attachment;
        }

        #region Private Methods

        /// <summary>
        /// Creates a new attachment with a fresh MemoryStream and writes the compressed PDF into
        /// it. The caller sets the name and content type and owns the stream.
        /// </summary>
        private MailAttachment _GetPDFReport(PrintingSystem printing)
        {
            MailAttachment attachment = new MailAttachment();
            attachment.Data = new MemoryStream();
            // The compression option is set on the passed printing system itself, so it stays set
            // for that report.
            printing.ExportOptions.Pdf.Compressed = true;
            printing.ExportToPdf(attachment.Data);
            return attachment;
        }

        /// <summary>
        /// Same shape as _GetPDFReport, but writes CSV using the printing system's current CSV
        /// export options.
        /// </summary>
        private MailAttachment _GetCSVReport(PrintingSystem printing)
        {
            MailAttachment attachment = new MailAttachment();
            attachment.Data = new MemoryStream();
            printing.ExportToCsv(attachment.Data);
            return attachment;
        }

        #endregion Private Methods
    }
}
