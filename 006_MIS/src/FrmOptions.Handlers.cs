/*
 * Event handlers for an options dialog. The dialog takes its captions from a language stored in
 * the registry and enables or shows dependent inputs to match checkboxes and the pay-cycle choice.
 * On OK it saves the bound "Options" row through DAOptions, the language and receipt printer to
 * the registry, and the fingerprint flag to application settings. Walk-in ids live in _walkInIds
 * and are mirrored in lstWalkInIds, and each add or remove writes to the database through
 * DataLayer before updating both. sLanguage is shared: SetLanguageOption reads it,
 * CmbLanguage_SelectedIndexChanged changes it, and CmdOK_Click compares it with the stored value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using Advantage.Data.Provider;
using System.Drawing.Printing;
using DevExpress.XtraEditors;
using Global;
using MIS.Properties;
using Reports;
using MISLib;
using MISLib.Objects;
using Receipt = Reports.Receipt;

namespace MIS
{
	public partial class FrmOptions : Form
	{
        private void CmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void _LoadWalkInIds()
        {
            // Clearing first lets the list be rebuilt from _walkInIds, in its order, without
            // duplicating entries on repeated calls.
            lstWalkInIds.Items.Clear();
            foreach (string s in _walkInIds)
            {
                lstWalkInIds.Items.Add(s);
            }
        }

        private void SetLanguageOption()
        {
            // The language is only read, so the keys are opened read-only.
            RegistryKey osReg = Registry.LocalMachine.OpenSubKey("SOFTWARE");

            // When the MIS subkey or its Language value is missing, sLanguage stays empty and the
            // culture is created from an empty name.
            RegistryKey newReg = osReg.OpenSubKey("MIS");
            object val = newReg != null ? newReg.GetValue("Language") : null;
            sLanguage = "";
            if (val != null) sLanguage = val.ToString();
            culture = System.Globalization.CultureInfo.CreateSpecificCulture(sLanguage);

            this.Text = rm.GetString("IDS_OPTIONS", culture);
            this.tabPage1.Text = rm.GetString("IDS_GENERAL", culture);
            this.lblLanguage.Text = rm.GetString("IDS_LANGUAGE", culture);
            this.lblSalesTax.Text = rm.GetString("IDS_SALES_TAX", culture);
            this.lblFixedExpirationDate.Text = rm.GetString("IDS_FIXED_EXPIRATION", culture);
            this.lblGracePeriod.Text = rm.GetString("IDS_GRACE_PERIOD", culture);
            this.lblClearAutoScan.Text = rm.GetString("IDS_CLEAR_AUTO_SCAN", culture);
            this.ChkDisable2.Text = rm.GetString("IDS_DO_NOT_APPLY", culture);
            this.ChkLogUserOff.Text = rm.GetString("IDS_LOG_USER_OFF", culture);
            this.ChkMembershipsTaxable.Text = rm.GetString("IDS_MEMBERSHIP_RATE_TAXABLE", culture);
            this.CmdOK.Text = this.rm.GetString("IDS_OK", this.culture);
            this.CmdCancel.Text = this.rm.GetString("IDS_CANCEL", this.culture);
            this.CmbLanguage.Properties.Items.Clear();
            this.CmbLanguage.Properties.Items.Add(this.rm.GetString("IDS_ENGLISH", this.culture));
            this.CmbLanguage.Properties.Items.Add(this.rm.GetString("IDS_SPANISH", this.culture));
            // Only the exact stored value "es-mx" selects Spanish in the combo, and any other
            // value, including empty, shows English.
            switch (sLanguage)
            {
                case "es-mx":
                    this.CmbLanguage.Text = this.rm.GetString("IDS_SPANISH", this.culture);
                    break;
                default:
                    this.CmbLanguage.Text = this.rm.GetString("IDS_ENGLISH", this.culture);
                    break;
            }
        }

        private void FrmOptions_Load(object sender, System.EventArgs e)
        {
            // Cancelling the pending edit on the current Options row makes the form open showing
            // the stored values. The idle-minutes box is then enabled to match the loaded
            // checkbox.
            this.BindingContext[DSMain, "Options"].CancelCurrentEdit();
            this.TxtMinutesIdleUser.Enabled = this.ChkLogUserOff.Checked;
        }

        private void CmdOK_Click(object sender, System.EventArgs e)
        {

            bool Guardar = true;

            if (Guardar == true)
            {

                // When the tax or expiry box is blank, each blank box among the three has its
                // column on the current row set to false before the edit is committed.
                if (this.TxtSalesTax.Text.Trim() == "" || this.TxtExpiredDay.Text.Trim() == "")
                {
                    DataRowView row;

                    row = (DataRowView)this.BindingContext[DSMain, "Options"].Current;
                    if (this.TxtSalesTax.Text.Trim() == "")
                        row["SalesTax"] = false;
                    if (this.TxtExpiredDay.Text.Trim() == "")
                        row["DayExpired"] = false;
                    if (this.TxtDaysInactive.Text.Trim() == "")
                        row["DaysInactive"] = false;
                }
                // Committing the edit moves the bound values into DSMain. It must come before
                // HasChanges, or the edits would still be pending and nothing would be saved.
                this.BindingContext[DSMain, "Options"].EndCurrentEdit();

                // The update runs only when some row is in the Modified state.
                if (DSMain.HasChanges(DataRowState.Modified))
                    DAOptions.Update(DSMain, "Options");

                // A user without the right to write the machine key saves the other settings.
                RegistryKey osReg = null;
                // Opening the key for writing can throw SecurityException. osReg then stays null
                // and both registry steps below are skipped.
                try { osReg = Registry.LocalMachine.OpenSubKey("SOFTWARE", true); }
                catch (System.Security.SecurityException) { }

                if (osReg != null)
                {
                // CreateSubKey opens the MIS key if it exists and creates it otherwise.
                RegistryKey newReg = osReg.CreateSubKey("MIS");

                object val = newReg.GetValue("Language");
                string currLanguage = "";
                if (val != null) currLanguage = val.ToString();
                // For example, if the stored value is empty and the user picked Spanish, sLanguage
                // is "es-mx". The values differ, so the new value is written and the main form is
                // told to change language. When they match, nothing is written.
                if (currLanguage != sLanguage)
                {
                    newReg.SetValue("Language", sLanguage);
                    MAINFORM.ChangeLanguage();
                }

                // A blank printer name leaves the stored receipt printer unchanged.
                if (this.CmbPrinters.Text != "")
                    newReg.SetValue("PrinterReceipt", this.CmbPrinters.Text.Trim());
                }

                if (chkFingerprint.Checked)
                    Settings.Default.UseFingerPrint = true;
                else
                    Settings.Default.UseFingerPrint = false;
                
                // Saving persists the flag beyond the current run.
                Settings.Default.Save();

                this.Close();
            }
        }
        private void ChkDisable2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking the box disables the expiration-day field. Focus moves only when the field
            // becomes enabled.
            this.TxtExpiredDay.Enabled = !ChkDisable2.Checked;
            if (this.TxtExpiredDay.Enabled) this.TxtExpiredDay.Focus();
        }

        private void ChkLogUserOff_CheckedChanged(object sender, System.EventArgs e)
        {
            this.TxtMinutesIdleUser.Enabled = ChkLogUserOff.Checked;
            if (this.TxtMinutesIdleUser.Enabled)
            {
                this.TxtMinutesIdleUser.Focus();
            }
        }

        private void CmbLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sLang = this.CmbLanguage.Text;
            switch (sLang)
            {
                // Only combo text exactly equal to "SPANISH" maps to "es-mx". Any other text sets
                // sLanguage to empty, which CmdOK_Click later writes as the language.
                case "SPANISH":
                    sLanguage = "es-mx";
                    break;
                default:
                    sLanguage = "";
                    break;
            }
        }

        private void GPayCycle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Pay-cycle index 2 shows both day fields and every other index hides them.
            lblFirstDay.Visible = GPayCycle.SelectedIndex == 2;
            TxtFirstDay.Visible = GPayCycle.SelectedIndex == 2;
            lblSecondDay.Visible = GPayCycle.SelectedIndex == 2;
            TxtSecondDay.Visible = GPayCycle.SelectedIndex == 2;
        }

        private void CmdTestPrint_Click(object sender, EventArgs e)
        {
            int left, right, top, bottom;
            // All four margins must parse as integers. If any fails, the test print silently does
            // nothing.
            if (Int32.TryParse(txtLeftMargin.Text, out left))
            {
                if (Int32.TryParse(txtRightMargin.Text, out right))
                {
                    if (Int32.TryParse(txtTopMargin.Text, out top))
                    {
                        if (Int32.TryParse(txtBottomMargin.Text, out bottom))
                        {
							var margins = new PrintingMargins
											  {
												  Left = left,
												  Right = right,
												  Top = top,
												  Bottom = bottom
											  };
							// The receipt is built with the printer name and the parsed margins,
							// printed, then disposed.
							var rpt = new Receipt(true, null, null, "", "", "", "", CmbPrinters.Text, margins);
                        	rpt.Print();
                			rpt.Dispose();
                        }
                    }
                }
            }
        }

        private void chkCreditExpires_CheckedChanged(object sender, EventArgs e)
        {
            // The days field is editable only while credit expiry is checked.
            if (chkCreditExpires.Checked)
            {
                txtDaysCreditExpires.Enabled = true;
            }
            else
            {
                txtDaysCreditExpires.Enabled = false;
            }
        }

        private void txtLockerPrefix_EditValueChanged(object sender, EventArgs e)
        {
            _DisplayExample();
        }

        private void _DisplayExample()
        {
            string prefix = txtLockerPrefix.Text;
            int from, to;
            // Text that fails to parse leaves 0. For example, prefix "L", from "5" and to "12"
            // give "L5 to L12", and a blank "to" gives "L5 to L0".
            Int32.TryParse(txtLockerFrom.Text, out from);
            Int32.TryParse(txtLockerTo.Text, out to);
            lblExample.Text = string.Format("{0}{1} to {0}{2}",prefix,from,to);
        }

        private void txtLockerFrom_EditValueChanged(object sender, EventArgs e)
        {
            _DisplayExample();
        }

        private void txtLockerTo_EditValueChanged(object sender, EventArgs e)
        {
            _DisplayExample();
        }

        private void btnNewWalkInId_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmTextInput frmInput = new FrmTextInput(25, "New Walk In Id", string.Empty);
            if (frmInput.ShowDialog() == DialogResult.OK)
            {
                // Duplicates are checked against the in-memory list before any database write.
                if (_walkInIds.Contains(frmInput.TextValue))
                {
                    MessageBox.Show(string.Format("Walk In Id {0} already exists", frmInput.TextValue));
                } 
                else
                {
                    // The insert comes before the local updates, so if it throws, neither
                    // _walkInIds nor the listbox changes.
                    DataLayer dl = new DataLayer(this.MAINFORM.MainConnection.ConnectionString);
                    dl.InsertWalkInId(frmInput.TextValue);
                    _walkInIds.Add(frmInput.TextValue);
                    lstWalkInIds.Items.Add(frmInput.TextValue);
                }
            }
        }

        private void lnkRemoveWalkInId_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // SelectedValue is null when nothing is selected or the value is not a string, and
            // then nothing happens.
            string id = lstWalkInIds.SelectedValue as string;
            if (id != null)
            {
                var val = string.Format("Remove walk in id {0}", id);
                if (System.Windows.Forms.MessageBox.Show(val, "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    DataLayer dl = new DataLayer(this.MAINFORM.MainConnection.ConnectionString);
                    // The row is deleted only after confirmation. The list and listbox are updated
                    // after the database call succeeds.
                    dl.DeleteWalkInId(id);
                    _walkInIds.Remove(id);
                    lstWalkInIds.Items.Remove(id);
                }
            }
        }
	}
}
