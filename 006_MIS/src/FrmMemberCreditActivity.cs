/*
 * Shows a list of member credit activity records in a grid, summing Calculated Amount in the
 * footer and in group rows. Saving, opening and configuring grid layouts are handed to a
 * LayoutActions helper that Load builds from the form's name, its caption, the connection and the
 * grid view. Each layout command returns a caption, which becomes the form's new title. Print
 * preview takes its title and font size from the same helper.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using MLists;
using Advantage.Data.Provider;

using MISLib.Objects;

namespace MIS
{
    public partial class FrmMemberCreditActivity : Form
    {
        private List<MemberCreditActivity> _memberCreditActivities;
        private LayoutActions _actionLayouts;
        private AdsConnection _mainConnection;

        public FrmMemberCreditActivity(List<MemberCreditActivity> memberCreditActivities, 
                                       AdsConnection mainConnection)
        {
            InitializeComponent();
            _memberCreditActivities = memberCreditActivities;
            _mainConnection = mainConnection;
            this.gcMemberCreditActivity.DataSource = memberCreditActivities;
        }

        private void FrmMemberCreditActivity_Load(object sender, EventArgs e)
        {
            // Every button handler dereferences this field, so they all depend on Load having run
            // first.
            _actionLayouts = new LayoutActions(this.Name, this.Text, _mainConnection, ViewMemberCreditActivity);
        }

        private void CmdOpen_Click(object sender, EventArgs e)
        {
            // The current caption goes in and the result replaces it; Save and Save As follow the
            // same pattern.
            this.Text = _actionLayouts.LayoutOpen(this.Text); 
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CmdPrint_Click(object sender, EventArgs e)
        {
            // cursor
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // page header and footer
                DevExpress.XtraPrinting.PageHeaderArea areaHeader = new DevExpress.XtraPrinting.PageHeaderArea();
                // The header's first two slots are filled with an empty entry and the title. The
                // title font is the layout's font size plus 7, so 8 becomes 15.
                areaHeader.Content.Add("");
                areaHeader.Content.Add(_actionLayouts.sReportTitle.ToString());
                areaHeader.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
                areaHeader.Font = new System.Drawing.Font("Times New Roman", (_actionLayouts.iFontSize + 7));

                DevExpress.XtraPrinting.PageFooterArea areaFooter = new DevExpress.XtraPrinting.PageFooterArea();
                areaFooter.Content.Add("[Date Printed]");
                areaFooter.Content.Add("[Page # of Pages #]");
                DevExpress.XtraPrinting.PageHeaderFooter phf = new DevExpress.XtraPrinting.PageHeaderFooter(areaHeader, areaFooter);
                this.printableComponentLink1.PageHeaderFooter = phf;
                // The document is rebuilt on each click, so the header and footer set above apply
                // before the preview opens.
                this.printableComponentLink1.CreateDocument();
                this.printableComponentLink1.ShowPreviewDialog();
            }
            finally
            {
                // restore cursor
                Cursor.Current = Cursors.Default;
            }
        }

        private void CmdSettings_Click(object sender, EventArgs e)
        {
           _actionLayouts.LayoutSettings(); 
        }

        private void CmdSaveAs_Click(object sender, EventArgs e)
        {
            this.Text = _actionLayouts.LayoutSaveAs(this.Text);
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            this.Text = _actionLayouts.LayoutSave(this.Text);
        }

        private void ViewMemberCreditActivity_Layout(object sender, EventArgs e)
        {
            // The null check covers Layout events raised before Load creates the helper, and Save
            // stays disabled until then.
            this.CmdSave.Enabled = (_actionLayouts != null) && (!this._actionLayouts.bSkipToggle);
        }
    }
}
