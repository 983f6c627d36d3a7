using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Advantage.Data.Provider;
using System.Data.OleDb;


using Neurotec.Biometrics;
using Neurotec.Images;
using MIS.Types;
using MISLib.Utilities;


using MISLib;

#if FINGERPRINT_48887

using Neurotec.Biometrics.Gui;
using Neurotec.Devices;
using Neurotec.Images;
using Neurotec.Sample;
using DPFPShared;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Timers;

#elif FINGERPRINT_546

using Neurotec.Biometrics;
using Neurotec.Biometrics.Client;
using Neurotec.Licensing;
using Neurotec.Biometrics.Gui;
using Neurotec.Devices;
using Neurotec.Images;
using Neurotec.Sample;

#endif

namespace MIS
{
    public partial class frmMain : Form
    {
        public void FilterView()
        {
            try
            {
                if (bSkipActivate == true && bDontFilter == false)
                {
                    string sSearch = TxtSearch.Text.Trim().Replace("'", "''");
                    if (CmbFilter.Text.Trim().ToUpper() == rm.GetString("IDS_ALL", culture))
                    {
                        if (CmbTag.Text.Trim() == "ALL")
                        {
                            switch (GSearchBy.SelectedIndex)
                            {
                                case 0:
                                    DVMemberView.RowFilter = "CONVERT(MEM_ID_USER,'System.String') LIKE '" + sSearch + "%'";
                                    break;
                                case 1:
                                    DVMemberView.RowFilter = "LastName LIKE '" + sSearch + "%'";
                                    break;
                                case 2:
                                    DVMemberView.RowFilter = "FirstName LIKE '" + sSearch + "%'";
                                    break;
                            }
                        }
                        else
                        {
                            switch (GSearchBy.SelectedIndex)
                            {
                                case 0:
                                    DVMemberView.RowFilter = "CONVERT(MEM_ID_USER,'System.String') LIKE '" + sSearch + "%' And Tag = '" + CmbTag.Text.Trim() + "'";
                                    break;
                                case 1:
                                    DVMemberView.RowFilter = "LastName LIKE '" + sSearch + "%' And Tag = '" + CmbTag.Text.Trim() + "'";
                                    break;
                                case 2:
                                    DVMemberView.RowFilter = "FirstName LIKE '" + sSearch + "%' And Tag = '" + CmbTag.Text.Trim() + "'";
                                    break;
                            }

                        }
                    }
                    else
                    {
                        if (CmbTag.Text.Trim() == "ALL")
                        {
                            switch (GSearchBy.SelectedIndex)
                            {
                                case 0:
                                    DVMemberView.RowFilter = "CONVERT(MEM_ID_USER,'System.String') LIKE '" + sSearch + "%' And Status = '" + CmbFilter.Text.Trim().ToUpper() + "'";
                                    break;
                                case 1:
                                    DVMemberView.RowFilter = "LastName LIKE '" + sSearch + "%' And Status = '" + CmbFilter.Text.Trim().ToUpper() + "'";
                                    break;
                                case 2:
                                    DVMemberView.RowFilter = "FirstName LIKE '" + sSearch + "%' And Status = '" + CmbFilter.Text.Trim().ToUpper() + "'";
                                    break;
                            }
                        }
                        else
                        {
                            switch (GSearchBy.SelectedIndex)
                            {
                                case 0:
                                    DVMemberView.RowFilter = "CONVERT(MEM_ID_USER,'System.String') LIKE '" + sSearch + "%' And Status = '" + CmbFilter.Text.Trim().ToUpper() + "' And Tag = '" + CmbTag.Text.Trim() + "'";
                                    break;
                                case 1:
                                    DVMemberView.RowFilter = "LastName LIKE '" + sSearch + "%' And Status = '" + CmbFilter.Text.Trim().ToUpper() + "' And Tag = '" + CmbTag.Text.Trim() + "'";
                                    break;
                                case 2:
                                    DVMemberView.RowFilter = "FirstName LIKE '" + sSearch + "%' And Status = '" + CmbFilter.Text.Trim().ToUpper() + "' And Tag = '" + CmbTag.Text.Trim() + "'";
                                    break;
                            }

                        }
                    }
                }
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "FilterView");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "FilterView");
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            MessageBox.Show(rm.GetString("IDS_SEARCH_HELP", culture), "Tip");
        }

        public void ResetNetworkMembers()
        {
            if (M_AutoScanMode.Checked)
            {
                MemberRefresh d = this.RefreshMember;
                object[] parameters = { true };
                this.BeginInvoke(d, parameters);
            }
        }

        private void TxtSearch_EditValueChanged(object sender, EventArgs e)
        {
            LogUserOff.Enabled = false;

            try
            {
                FilterView();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "TxtSearch_EditValueChanged");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "TxtSearch_EditValueChanged");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }

        #region Methods
        public void StatusChangeFamily(object sStatus, int iMemberID)
        {
            try
            {
                DataView DV = new DataView(DSMain.Tables["Members"]);
                DV.RowFilter = "FAMILY_ID = " + iMemberID.ToString();

                for (int i = 0; i < DV.Count; i++)
                {
                    DV[i].BeginEdit();
                    DV[i]["Status"] = sStatus;
                    DV[i].EndEdit();
                }
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "StatusChangeFamily");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "StatusChangeFamily");
            }
        }

        public bool MemIDExists(string iUserID, int iMEMID, int iParent)
        {
            DataView DV = new DataView(DSMain.Tables["Members"]);
            try
            {
                if (iParent == -1)
                    DV.RowFilter = "MEM_ID_USER = " + iUserID.ToString() + " And MEM_ID <> " + iMEMID.ToString();
                else
                    DV.RowFilter = "MEM_ID_USER = " + iUserID.ToString() + " And MEM_ID <> " + iMEMID.ToString() + " And FAMILY_ID <> " + iParent.ToString();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "MemIDExists");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "MemIDExists");
            }

            return (DV.Count > 0) ? true : false;
        }

        public bool EmpIDExists(string iUserID, int iEmpID)
        {
            DataView DV = new DataView(DSMain.Tables["Employees"]);
            try
            {
                DV.RowFilter = "Emp_ID = " + iUserID.ToString() + " And Emp_ID <> " + iEmpID.ToString();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "EmpIDExists");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "EmpIDExists");
            }

            return (DV.Count > 0) ? true : false;
        }

        public bool EmpIDAdditionalExists(string iUserID)
        {
            bool bReturn = false;
            AdsCommand Cmd = new AdsCommand("select count(*) as kount from empadditionalrates where emp_id = :emp_id", MainConnection);
            Cmd.Parameters.Add(new AdsParameter("emp_id", System.Data.DbType.Int32, -1));

            AdsDataReader dr = null;
            try
            {
                Cmd.Parameters["emp_id"].Value = System.Convert.ToInt32(iUserID);
                dr = Cmd.ExecuteReader();
                if (dr.Read())
                    bReturn = (System.Convert.ToInt32(dr["kount"]) > 0) ? true : false;
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "EmpIDAdditionalExists");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "EmpIDAdditionalExists");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                Cmd.Dispose();
            }
            return bReturn;
        }
        #endregion

        private void M_MemberList_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                string sFields = String.Empty;
                string sSelect = "Select ";

                sFields += "trim(r.LastName) + ', ' + trim(r.FirstName) AS ReferredBy,r.MEM_ID_USER as MemIDReferredReferredBy,iif(m.family_id is null,'PARENT','CHILD') as familystatus,m.MEM_ID_USER,ISNULL(RTRIM(m.LastName), '') + ', ' + ISNULL(RTRIM(m.FirstName), '') + ' ' + ISNULL(RTRIM(m.Middle), '') AS FullName,ISNULL(RTRIM(m.FirstName), '') + ' ' + ISNULL(RTRIM(m.Middle), '') + ' ' + ISNULL(RTRIM(m.LastName), '') AS LabelFullName,m.EmerContact,m.EmerAddress,m.EmerCity,m.EmerZip,m.EmerPhone,m.EmerAltPhone,m.EmerOtherPhone,m.EmerRelationship,m.DriversLicense,m.SocialSecurity,m.AccessControlId,m.Address,m.Email,m.Email2,m.City,m.State,m.Zip,m.Tag,ISNULL(RTRIM(m.City), '') + ' ' + ISNULL(RTRIM(m.State), '') + ' ' + ISNULL(RTRIM(m.Zip), '') AS CityStateZip,m.Phone,m.StartDate,m.Status,m.Balance,m.BirthDay,m.family_id as Age,MONTHNAME(m.BirthDay) As BirthMonth,m.UserInfo,ms.Credits,ms.Expires,ms.CategoryDesc";

                if (PluginArrayFields != null)
                    for (int i = 0; i < PluginArrayFields.Count; i++)
                    {
                        if (PluginArrayFields[i].ToString().ToUpper() != "CITY")
                            sFields += ",mi." + PluginArrayFields[i].ToString();
                        else
                            sFields += ",mi." + PluginArrayFields[i].ToString() + " As CityMemInfo";
                    }

                sFields += " From Members m";

                if (PluginArrayFields != null)
                    sFields += " left outer join memberinfo mi on m.mem_id = mi.mem_id";
                sFields += " left outer join members r on m.ReferalID = r.MEM_ID";
                sFields += " left outer join memberships ms on m.mem_id = ms.mem_id";

                string sFrom = sFields;
                string sWhere = string.Empty;

                var sSQL = sSelect + sFields + sWhere;
                sSQL += " Order By m.LastName";

                AdsDataAdapter DA = new AdsDataAdapter(sSQL, MainConnection);
                DA.SelectCommand.CommandTimeout = 3000;

                DataSet DS = new DataSet();
                DA.Fill(DS);

                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = DS.Tables[0].Rows[i];
                    dr.BeginEdit();
                    if (dr["BirthDay"] != System.DBNull.Value)
                        dr["Age"] = MISLib.Utilities.Shared.GetAge((DateTime)dr["BirthDay"]);
                    else
                        dr["Age"] = System.DBNull.Value;

                    dr.EndEdit();
                }

                MLists.FrmMemberList FRMList = new MLists.FrmMemberList(new DataView(DS.Tables[0]), DA, DS, MainConnection, DSMain.Tables["Options"].Rows[0]["AveryType"].ToString(), PluginArrayFields, DSMain.Tables["Options"].Rows[0]["SmtpEmail"].ToString(), DSMain.Tables["Options"].Rows[0]["SmtpHost"].ToString(), DSMain.Tables["Options"].Rows[0]["SmtpUsername"].ToString(), DSMain.Tables["Options"].Rows[0]["SmtpPassword"].ToString(), DSMain.Tables["Interests"].DefaultView, sFrom, sWhere, sSelect, DSLocal.Tables["Address"].Rows[0]["State"].ToString(), DSLocal.Tables["Address"].Rows[0]["Zip"].ToString());

                FRMList.ShowDialog();
                if (FRMList.bEmailStart == true)
                {
                    Global.SMTPSend oSMTP = new Global.SMTPSend(FRMList.ALEmailSend, FRMList.ALEmailAttach, FRMList.sEmailFrom, FRMList.sEmailBody, FRMList.sEmailSubject, DSMain.Tables["Options"].Rows[0]["SmtpHost"].ToString(), DSMain.Tables["Options"].Rows[0]["SmtpUsername"].ToString(), DSMain.Tables["Options"].Rows[0]["SmtpPassword"].ToString(), Convert.ToInt32(DSMain.Tables["Options"].Rows[0]["EmailPort"]), Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["IsSSL"]));
                    oSMTP.Show();
                    System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(oSMTP.EmailSend));
                    th.SetApartmentState(System.Threading.ApartmentState.STA);
                    th.Start();
                }
                FRMList.Dispose();
                DA.SelectCommand.Dispose();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_MemberList_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_MemberList_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }

        private void M_SignIns_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                FrmMembersSignIns FRMSignIns = new FrmMembersSignIns(this);
                FRMSignIns.ShowDialog();
                FRMSignIns.Dispose();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_SignIns_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_SignIns_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }

        private void M_MemberDueList_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                AdsDataAdapter DA = new AdsDataAdapter("Select M.MEM_ID_USER,ISNULL(RTRIM(M.LastName), '') + ' ' + ISNULL(RTRIM(M.FirstName), '') + ' ' + ISNULL(RTRIM(M.Middle), '') AS FullName, MONTHNAME(MS.Expires) As MONTH, YEAR(MS.Expires) As YEAR, MS.CategoryDesc, MS.Credits,MS.Expires From Members M Inner Join Memberships MS On M.MEM_ID = MS.Mem_ID Order By MS.Expires DESC", MainConnection);
                DataSet DS = new DataSet();
                DS.Clear();
                DA.Fill(DS);
                DA.SelectCommand.Dispose();

                MLists.FrmMemberDueList FRMList = new MLists.FrmMemberDueList(DS.Tables[0].DefaultView, MainConnection);
                FRMList.ShowDialog();
                FRMList.Dispose();

                DS.Clear();
                DS = null;
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_MemberDueList_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_MemberDueList_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }
        private void M_ReportPlugin_ItemClick(object sender, EventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            AvailablePlugin ArrayReport = (AvailablePlugin)ReportPlugin[item.Index - iReportKount];
            ArrayReport.Instance.MainInterface.ShowDialog();
        }
        private void M_MemberComments_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                AdsDataAdapter DA = new AdsDataAdapter("Select MEM_ID_USER,ISNULL(RTRIM(LastName), '') + ' ' + ISNULL(RTRIM(FirstName), '') + ' ' + ISNULL(RTRIM(Middle), '') AS FullName,Comments From Members Order By LastName", MainConnection);
                DataSet DS = new DataSet();

                DA.Fill(DS);
                DA.SelectCommand.Dispose();

                MLists.FrmMemberComments FRMList = new MLists.FrmMemberComments(new DataView(DS.Tables[0]), MainConnection);
                FRMList.ShowDialog();
                FRMList.Dispose();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_MemberComments_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_MemberComments_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }

        private void M_CreateBackup_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                RegistryKey RegSoft = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                RegistryKey RegMIS = RegSoft.OpenSubKey("MIS", true);

                object oDBPath = RegMIS.GetValue("DBPath");
                if (oDBPath != null)
                {
                    if (SaveFile.ShowDialog() == DialogResult.OK)
                    {
                        FrmProcessIndicator FRMPR = new FrmProcessIndicator("Backup DataBase To '" + SaveFile.FileName + "' ...", SaveFile.FileName, Path.GetDirectoryName(oDBPath.ToString()), this, false, System.IO.File.Exists(SaveFile.FileName));
                        FRMPR.ShowDialog();
                        if (!FRMPR.bError)
                            MessageBox.Show("Succesfully Backed Up DataBase", "Backup Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FRMPR.Dispose();
                    }
                }
                else
                    MessageBox.Show(rm.GetString("IDS_CONNECTION_PATH_NOT_FOUND", culture));
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_CreateBackup_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_CreateBackup_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }
        private void M_RestoreBackup_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                RegistryKey RegSoft = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                RegistryKey RegMIS = RegSoft.OpenSubKey("MIS", true);

                object oDBPath = RegMIS.GetValue("DBPath");
                if (oDBPath != null)
                {
                    if (OpenFile.ShowDialog() == DialogResult.OK)
                    {
                        FrmProcessIndicator FRMPR = new FrmProcessIndicator("Restoring DataBase From '" + OpenFile.FileName + "' ...", OpenFile.FileName, Path.GetDirectoryName(oDBPath.ToString()), this, true, false);
                        FRMPR.ShowDialog();
                        if (!FRMPR.bError)
                            MessageBox.Show(rm.GetString("IDS_RESTORE_SUCCES_DATA", culture), rm.GetString("IDS_RESTORE_SUCCESS", culture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FRMPR.Dispose();
                    }
                }
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_RestoreBackup_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_RestoreBackup_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }

        private void _RefreshCurrentlyWalkedIn()
        {
            var dl = new DataLayer(this.MainConnection.ConnectionString);
            _currentlySignedIn = null;
            _currentlySignedIn = dl.GetOpenWalkInTimeClocks();
            if (_currentlySignedIn.Count > 0)
                lblWalkInHourly.Text = String.Format("{0} SIGNED IN", _currentlySignedIn.Count);
            else
                lblWalkInHourly.Text = String.Empty;
        }

        public void ResetData(bool bUpdateStatus)
        {
            try
            {
                var dl = new DataLayer(this.MainConnection.ConnectionString);

                if (_walkInIds != null)
                    _walkInIds = null;
                _RefreshCurrentlyWalkedIn();
                _walkInIds = dl.GetWalkInIds();

                DSMain.Tables.Clear();
                DSMain.Clear();

                DAOptions.Fill(DSMain);
                if (bUpdateStatus)
                {
                    UpdateMemberStatus();
                    if (Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["UseContract"]))
                        UpdateContractStatus();
                }

                DAMembers.Fill(DSMain);
                DAMembershipsHeader.Fill(DSMain);
                DAMembershipsDetail.Fill(DSMain);
                DACategorySchedule.Fill(DSMain);
                DAContracts.Fill(DSMain);
                DAInventory.Fill(DSMain);
                DACompany.Fill(DSMain);
                DAUsers.Fill(DSMain);
                DAPayTypes.Fill(DSMain);
                DAFingerPrints.Fill(DSMain);
                DAInterests.Fill(DSMain);
                DAEmployees.Fill(DSMain);
                DATags.Fill(DSMain);

                FillTags();

                DAEmployeeFingerPrints.Fill(DSMain);

                InactiveScan.Interval = Convert.ToInt32((Convert.ToDouble(DSMain.Tables["Options"].Rows[0]["ClearAutoScan"]) * 1000));

                if (DSMain.Tables["Options"].Rows[0]["UserIdle"] != System.DBNull.Value)
                    LogUserOff.Interval = Convert.ToInt32((Convert.ToDouble(DSMain.Tables["Options"].Rows[0]["UserIdle"]) * 60000));
                else
                    LogUserOff.Interval = 300000;
                RefreshHourlySignIns();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "ResetData");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "ResetData");
            }
        }
        private void FillTags()
        {
            bDontFilter = true;

            string sOldValue = CmbTag.Text.Trim();
            CmbTag.Properties.Items.Clear();
            CmbTag.Properties.Items.Add("ALL");

            for (int i = 0; i < DSMain.Tables["Tags"].Rows.Count; i++)
                CmbTag.Properties.Items.Add(DSMain.Tables["Tags"].Rows[i]["TagDesc"].ToString());

            CmbTag.SelectedIndex = 0;
            if (sOldValue != "")
            {
                int i = CmbTag.Properties.Items.IndexOf(sOldValue);
                if (i > -1)
                    CmbTag.SelectedIndex = i;
            }
            bDontFilter = false;
        }

        private void M_ARReports_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                Reports.FrmARFilter FRM = new Reports.FrmARFilter(MainConnection, DSMain);
                FRM.ShowDialog();
                FRM.Dispose();
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_ARReports_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_ARReports_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }

        private void M_StatSignIns_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                AdsDataAdapter DA = new AdsDataAdapter("Select SignIN_ID,Mem_ID,SignInDate,CAST(SignInTime AS SQL_TIMESTAMP) As SignInTime From SignIns", MainConnection);
                DataSet DS = new DataSet();
                DA.Fill(DS);
                DA.SelectCommand.Dispose();

                DS.Tables[0].TableName = "SignIns";
                Reports.FrmOverallSelection FRMSelection = new Reports.FrmOverallSelection(DS.Tables[0].DefaultView, "Sign-In Statistics");
                FRMSelection.ShowDialog();
                FRMSelection.Dispose();
                DS.Clear();
                DS = null;
            }
            catch (AdsException exAds)
            {
                MessagesDisplay.DisplayError(exAds.Message, "Ads Error", "M_StatSignIns_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_StatSignIns_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }
    }
}
