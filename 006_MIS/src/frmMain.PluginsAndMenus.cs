/*
 * Loads plug-ins from a CUSTOM folder next to the executable and sorts them by type. Report
 * plug-ins become extra items at the end of the report menu, and when a member-info plug-in
 * exists, the MemberInfo column names it can use are read. The other methods are main-form
 * handlers that open modal dialogs for lists, scheduling, time clock, billing, settlements,
 * lockers and access control; each is built from the shared MainConnection or DSMain and disposed
 * after ShowDialog returns. Adapter RowUpdated handlers pass identity column names to
 * UpdateIdentity, and deleting a schedule also deletes its roster rows. Walk-ins are signed in
 * directly or through a schedule dialog, and hourly walk-ins alternate between starting and ending
 * an open time clock.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;

using MISLib;
using Schedule;
using MLists;
using Global;
using Reports;

using Advantage.Data.Provider;
using Neurotec.Images;
using MISLib.Objects;
using MISLib.Utilities;
using PlugInInterface;


namespace MIS
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Private member variables
		/// <summary>
		/// Ends of a colour range from green (0,230,0) to white, built once and shared by every
		/// instance of the form.
		/// </summary>
		private static readonly Neurotec.Images.NRgb resultImageMinColor = new Neurotec.Images.NRgb(0, 230, 0);
		private static readonly Neurotec.Images.NRgb resultImageMaxColor = new Neurotec.Images.NRgb(255, 255, 255);
		#endregion
		#region Public global data and functions

		//Delegate will be used to update the controls from other threads
		private delegate void UpdateEnrollMent(Enroll en);
		#endregion

		//Load All Plug-ins
		public void PluginsLoad()
		{
			// Counts the report menu items that exist before any plug-in item is added; with 5
			// built-in items, the first report plug-in lands at position 5 while this count stays
			// 5.
			iReportKount = M_Report.MenuItems.Count;
			string pPlugInDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			// Plug-ins live in a CUSTOM subfolder of the executable's folder; creating it when
			// absent means FindPlugins always scans an existing folder.
			pPlugInDirectory += "\\CUSTOM\\";

			if (Directory.Exists(pPlugInDirectory) == false)
				Directory.CreateDirectory(pPlugInDirectory);
			
			// PluginServices is given the main connection, and FindPlugins fills AvailablePlugins
			// from the folder before the loop below reads it.
			Plugins = new PluginServices(MainConnection);
			Plugins.FindPlugins(pPlugInDirectory);

			foreach (MIS.Types.AvailablePlugin pl in Plugins.AvailablePlugins)
			{
				// TypePlugin decides the role: a later MEMBERINFO or COMPANYINFO plug-in replaces
				// an earlier one, every REPORT plug-in gets its own menu item, and any other type
				// string is ignored.
				if (pl.Instance.TypePlugin == "MEMBERINFO")
					MemberPlugin = pl;
				else if (pl.Instance.TypePlugin == "COMPANYINFO")
					CompanyPlugin = pl;
				else if (pl.Instance.TypePlugin == "REPORT")
				{
					MenuItem mi = new MenuItem();
					mi.Text = pl.Instance.MainInterface.Text;
					mi.Click += new System.EventHandler(this.M_ReportPlugin_ItemClick);
					// Inserting at the current count appends the item, so report items follow the
					// order of AvailablePlugins after the built-in items, and ReportPlugin is
					// filled in that same order.
					M_Report.MenuItems.Add(M_Report.MenuItems.Count, mi);
					ReportPlugin.Add(pl);
				}
				else if (pl.Instance.TypePlugin == "ADDITIONAL_AMOUNT")
				{
					// Only a flag is kept for this type; it is later handed to the settlement
					// download dialog, so this method must run before that menu is used.
					IsAdditionalAmount = true;
				}
			}
									

			if (MemberPlugin != null)
			{
				// get array of database fields
				this.DAMembershipsHeader = new AdsDataAdapter();
				AdsCommand SelectCommand = new AdsCommand();
				SelectCommand.Connection = this.MainConnection;
				// The filter on ID -1 is used to read the table's columns; Fill still builds the
				// column list when no row matches.
				SelectCommand.CommandText = @"Select * From MemberInfo Where MEMINFOID = -1";
				DAMembershipsHeader.SelectCommand = SelectCommand;

				DataSet pDataSet = new DataSet();
				DAMembershipsHeader.Fill(pDataSet);
				// Only the command is disposed here; the adapter itself stays in the field.
				SelectCommand.Dispose();
				
				PluginArrayFields = new ArrayList();
				// Collects every column name except the two key columns, compared by upper-casing;
				// columns MEMINFOID, Mem_Id and Notes yield just Notes.
				for(int i=0;i<pDataSet.Tables[0].Columns.Count;i++)
				{
					if (pDataSet.Tables[0].Columns[i].ColumnName.ToUpper() != "MEMINFOID" && 
						pDataSet.Tables[0].Columns[i].ColumnName.ToUpper() != "MEM_ID")
					PluginArrayFields.Add(pDataSet.Tables[0].Columns[i].ColumnName);
				}
			}
		}	
	
		private void M_BarcodeLabels_Click(object sender, System.EventArgs e)
		{
			// Whether Code39 is used comes from the first Options row, and the first Company row
			// is passed whole to the barcode dialog.
			FrmBarcodeGenerator pfrmBarcodeGenerator = new FrmBarcodeGenerator(this.MainConnection,Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["UseCode39"]),DSMain.Tables["Company"].Rows[0]);
			pfrmBarcodeGenerator.ShowDialog();
			pfrmBarcodeGenerator.Dispose();
		}
	
		private void M_Categories_Click(object sender, System.EventArgs e)
		{
			try
			{
				// LogUserOff is turned off while the modal dialog is open so it cannot act during
				// the dialog; the finally block decides whether it comes back on.
				LogUserOff.Enabled = false;
				ItemLists.FrmCategories pfrmCategories = new ItemLists.FrmCategories(DSMain,DAMembershipsHeader,MainConnection,DAMembershipsDetail);
				pfrmCategories.ShowDialog();
				pfrmCategories.Dispose();												
			}				
			catch(AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","M_Categories_Click");
			}
			catch(Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","M_Categories_Click");
			}
			finally
			{
			    // Runs even when the dialog throws; the control is re-enabled only if a non-blank
			    // user is logged in and the LogUserOff option is true, so with the option false it
			    // stays off.
			    LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));

			}
		}
	
		private void M_CategorySchedule_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;
				Schedule.FrmCategorySchedule pfrmCategorySchedule = new Schedule.FrmCategorySchedule(MainConnection,DSMain,DAMembershipsHeader,DACategorySchedule);
				pfrmCategorySchedule.ShowDialog();
				pfrmCategorySchedule.Dispose();
			}				
			catch(AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","M_CategorySchedule_Click");
			}
			catch(Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","M_CategorySchedule_Click");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
			}
				
		}

		private void DACategorySchedule_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			// Identity handling runs for every statement type; the roster cleanup below runs only
			// for deletes.
			UpdateIdentity("CategoryScheduleID",ref e);
			if (e.StatementType == StatementType.Delete)
			{
				AdsCommand AC = new AdsCommand("DELETE FROM Roster WHERE (ScheduleID = :ScheduleID)",MainConnection);
				try
				{
					AC.Parameters.Add(new AdsParameter("ScheduleID", DbType.Int32,-1));
					// The deleted schedule's ID is read from the delete command's parameter named
					// p1, so that parameter must carry CategoryScheduleID; errors are shown rather
					// than rethrown, so the adapter update goes on.
					AC.Parameters["ScheduleID"].Value = e.Command.Parameters["p1"].Value;
					AC.ExecuteNonQuery();			
				}
				catch(AdsException pE)
				{
					MessagesDisplay.DisplayError(pE.Message,"Ads Error","DACategorySchedule_RowUpdated");
				}
				catch(Exception pE)
				{
					MessagesDisplay.DisplayError(pE.Message,"General Error","DACategorySchedule_RowUpdated");
				}
				finally
				{
					// Disposed in finally so the command is released even when the roster delete
					// fails.
					AC.Dispose();
				}
			}

		}

		private void M_Interests_Click(object sender, System.EventArgs e)
		{
			ItemLists.FrmInterests pfrmInterests = new ItemLists.FrmInterests(DSMain,DAInterests,MainConnection);
			pfrmInterests.ShowDialog();
			pfrmInterests.Dispose();
		}

		private void DAInterests_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			// Same pattern as the other RowUpdated handlers, keyed here by InterestID.
			UpdateIdentity("InterestID",ref  e);
		}

		private void DAEmployees_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			UpdateIdentity("EmployeesID",ref e);
		}

		private void M_Employees_Click(object sender, System.EventArgs e)
		{
			FrmEmployees pfrmEmployees = new FrmEmployees(this);
			pfrmEmployees.ShowDialog();
			pfrmEmployees.Dispose();
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			//Refreshes Clock Ins to startup right
			RefreshClockIns();
		}

		private void lblTimeClock_Click(object sender, System.EventArgs e)
		{
			// Opens only for an admin and when EmployeeTimes has at least one row; otherwise the
			// click does nothing.
			if (DSMain.Tables["EmployeeTimes"].Rows.Count > 0 && bAdmin == true)
			{
				// Totals in DSMain are checked before the dialog shows them, and the clocked-in
				// display is refreshed after the dialog closes but before it is disposed.
				CheckAndRefillTotals(DSMain);
				FrmClockedIn pfrmClockedIn = new FrmClockedIn(this,DSMain,DAClockedIn);
				pfrmClockedIn.ShowDialog();
				RefreshClockIns();
				pfrmClockedIn.Dispose();
			}
		}

		private void M_Payroll_Click(object sender, System.EventArgs e)
		{
			FrmPayroll pfrmPayroll = new FrmPayroll(this);
			pfrmPayroll.ShowDialog();
			pfrmPayroll.Dispose();
		}

		private void M_TimeClock_Click(object sender, System.EventArgs e)
		{
			// Unlike the label click, this fills a new data set from DATimeClock, so the dialog
			// works on that data set rather than DSMain; it is disposed after the refresh.
			DataSet DS = new DataSet();
			DATimeClock.Fill(DS);
			CheckAndRefillTotals(DS);
			FrmClockedIn pfrmClockedIn = new FrmClockedIn(this,DS,DATimeClock);
			pfrmClockedIn.ShowDialog();
			RefreshClockIns();
			pfrmClockedIn.Dispose();
			DS.Dispose();
		}

		private void M_Promotions_Click(object sender, System.EventArgs e)
		{
			ItemLists.FrmPromotions pfrmPromotions = new ItemLists.FrmPromotions(DSMain,this.MainConnection);
			pfrmPromotions.ShowDialog();
			pfrmPromotions.Dispose();
		}

		private void M_PromotionApproval_Click(object sender, System.EventArgs e)
		{
			ItemLists.FrmPromotionApplicator pfrmPromotionApplicator = new ItemLists.FrmPromotionApplicator(this.MainConnection);
			pfrmPromotionApplicator.ShowDialog();
			pfrmPromotionApplicator.Dispose();

		}

		private void DATags_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			UpdateIdentity("TagID",ref  e);
		}

		private void M_Tags_Click(object sender, System.EventArgs e)
		{
			ItemLists.FrmTags pfrmTags = new ItemLists.FrmTags(DSMain,DATags,MainConnection);
			pfrmTags.ShowDialog();
			// Tags are reloaded only when the dialog sets bRefill.
			if (pfrmTags.bRefill == true)
				FillTags();
			
			pfrmTags.Dispose();
		}

		private void CmbTag_EditValueChanged(object sender, System.EventArgs e)
		{
			LogUserOff.Enabled = false; 
			// Clearing the search text and calling the search handler directly applies the newly
			// chosen tag with an empty search.
			TxtSearch.Text = "";
			TxtSearch_EditValueChanged(sender,e);
			LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
		}

		private void M_AccountReceivableGridView_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;
				FrmPurchases pfrmPurchases = new FrmPurchases(this.MainConnection);
				pfrmPurchases.ShowDialog();
				pfrmPurchases.Dispose();							
			}				
			catch (AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","M_AccountReceivableGridView_Click");
			}
			catch (Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","M_AccountReceivableGridView_Click");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
			}

		}

		private void M_GuestPasses_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;
				FrmGPR pfrmGPR = new FrmGPR(this.MainConnection);
				pfrmGPR.ShowDialog();
				pfrmGPR.Dispose();
			}				
			catch(AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","M_GuestPasses_Click");
			}
			catch(Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","M_GuestPasses_Click");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
			}
		}

		private void frmMain_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Answering No cancels the close, so FormClosed and its cleanup do not run.
			DialogResult pimessageBoxShow = MessageBox.Show("Close MIS?","Confirm Close",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if (pimessageBoxShow == DialogResult.No)
				e.Cancel = true;
						
		}

		private void LblAutoScanDisplay_Click(object sender, System.EventArgs e)
		{
            // The auto-scan handler is reached from this label only while a non-blank user is
            // logged in.
            if (sUserLoggedIn.Trim() != "")
                M_AutoScanMode_Click(sender, e);
		}

		private void M_Roster_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;

				// Builds the name as last, comma, first and middle, using IFNULL so a missing part
				// becomes empty before the final trim; LastName A, FirstName B and a null Middle
				// give "A, B". Only classes whose start falls on today's weekday are listed, and
				// line breaks in TimeDesc become commas.
				string strSQL = @"select trim(IFNULL(trim(LastName),'') + ', ' + IFNULL(trim(FirstName),'') + ' ' + IFNULL(trim(Middle),'')) as FullName,
					Roster.ScheduleID,Roster.RosterID,MEM_ID_USER,CategorySchedule.Subject,CategorySchedule.StartTime,CategorySchedule.EndTime,
					DayOfWeek(CategorySchedule.StartTime) as iDay,
					DayName(CategorySchedule.StartTime) as DayName,Now() as TodaysDate,
					Replace(CategorySchedule.TimeDesc,CHAR(13) + CHAR(10),',') AS TimeDesc From CategorySchedule Inner Join Roster On CategorySchedule.CategoryScheduleID = Roster.ScheduleID 
					Inner Join Memberships On Roster.Membership_ID = Memberships.Membership_ID  
					Inner Join Members On Memberships.Mem_ID = Members.Mem_ID where DayOfWeek(CategorySchedule.StartTime) = DayOfWeek(Now()) 
					order by CategorySchedule.Subject,Roster.ScheduleID,CategorySchedule.StartTime,LastName,FirstName";

				AdsDataAdapter DAP = new AdsDataAdapter(strSQL,MainConnection);
				DataSet DS = new DataSet();
				DS.Clear();
				DAP.Fill(DS);
				DAP.SelectCommand.Dispose();
				// The report preview opens only when rows exist; with none, a message box is shown
				// instead.
				if (DS.Tables[0].Rows.Count > 0)
				{
					Roster lrp = new Roster(DS,"");
					lrp.ShowPreviewDialog();
					lrp.Dispose();
				}
				else
					MessageBox.Show("No Classes Today");

				DS.Clear();
				DS = null;
			}
			catch(AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","M_Roster_Click");
			}
			catch(Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","M_Roster_Click");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
			}

		}

		private void M_RosterInformation_Click(object sender, System.EventArgs e)
		{
			ItemLists.FrmRosterSelect pfrmRoster = new ItemLists.FrmRosterSelect(-1,"",MainConnection,false);
			pfrmRoster.ShowDialog();
			pfrmRoster.Dispose();
		}

		private void M_Payments_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;
				FrmPayments pfrmPayments = new FrmPayments(this.MainConnection);
				pfrmPayments.ShowDialog();
				pfrmPayments.Dispose();
			}				
			catch(AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","M_Payments_Click");
			}
			catch(Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","M_Payments_Click");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
			}

		}		

		/// <summary>
		/// Called upon close of main application
		/// Kills the listener thread if it isstill running
		/// and closes the connection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				// The listener is stopped and the connection closed before the scanner is
				// released; any failure is shown, not rethrown, because the form is already
				// closing.
				if (MISService != null )
				{
					MISService.myListener.Stop();
					MISService = null;
				}
				MainConnection.Close();
				MainConnection.Dispose();
				ScannerDestroy();
			}
			catch(AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","frmMain_Closed");
			}
			catch (Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","frmMain_Closed");
			}
		}

		private void mEFTMembers_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;
			
				// Picks members with BillType 1 or 2, turning those codes into CHECK or CREDIT;
				// the inner join to BillRates gives one row per rate row, and a member without one
				// is left out.
				string strSQL = @"select m.MEM_ID,m.LastName,m.FirstName,m.BankName,m.NameAccount,m.CreditCardNumber,m.BankName,
								m.ExpirationDate,m.BillStartDate,m.BillEndDate,m.CreditCVC,m.BillAddress,
								IIF(m.BillType = 1,'CHECK',IIF(m.BillType = 2,'CREDIT','')) as BillType,m.mem_id_user,m.RoutingNumber,m.AccountNumber,br.billrate,md.description
								from members m inner join membershipsdetail md on m.rateid = md.memberships_detail_id
								inner join BillRates br on m.mem_id = br.mem_id
								where (m.BillType = 1 or m.BillType = 2)
								Order By m.LastName";

				AdsDataAdapter DAP = new AdsDataAdapter(strSQL,MainConnection);
				DataSet DS = new DataSet();
				DAP.Fill(DS);
				DAP.SelectCommand.Dispose();

				// The EFT dialog receives a view over the first result table.
				MLists.FrmEFTMembers pfrmEFTMembers = new FrmEFTMembers(new DataView(DS.Tables[0]),this.MainConnection);
				pfrmEFTMembers.ShowDialog();
				pfrmEFTMembers.Dispose();

			}
			catch(AdsException pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"Ads Error","mEFTMembers_Click");
			}
			catch(Exception pE)
			{
				MessagesDisplay.DisplayError(pE.Message,"General Error","mEFTMembers_Click");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
			}
		}
		
		private void m_EmployeeTraningSchedule_Click(object sender, System.EventArgs e)
		{
			FrmEmployeeSchedule pfrmEmployeeSchedule = new FrmEmployeeSchedule(MainConnection,DSMain,-1,-1);
			pfrmEmployeeSchedule.ShowDialog();
			pfrmEmployeeSchedule.Dispose();
		}

        private void _SignWalkIn()
        {
            // With UseSchedule off, one sign-in row is written at once with member ID -1 and the
            // current moment as both date and time; with it on, the walk-in schedule dialog does
            // the work.
            bool useSchedule = MISLib.Utilities.Format.NCBool(DSMain.Tables["Options"].Rows[0]["UseSchedule"]);
            if (useSchedule == false)
            {
                DataLayer dataLayer = new DataLayer(MainConnection.ConnectionString);
                SignIn signIn = new SignIn();
                signIn.MemId = -1;
                signIn.SignInDate = DateTime.Now;
                signIn.SignInTime = DateTime.Now;
                dataLayer.InsertSignIn(signIn);
                MessageBox.Show("Successfully Signed In Walk-In");
            }
            else
            {
                frmSignInScheduleWalkIn frmSignInScheduleWalkIn = new frmSignInScheduleWalkIn(MainConnection.ConnectionString);
                frmSignInScheduleWalkIn.ShowDialog();
                frmSignInScheduleWalkIn.Dispose();
            }
        }

		private void M_Settlement_Files_Click(object sender, System.EventArgs e)
		{
            // The download dialog gets its FTP settings, sales tax and contract-expiration flag
            // from the first Options row, plus the ADDITIONAL_AMOUNT flag set by PluginsLoad.
            frmDownloadStatus downLoadStatus = new frmDownloadStatus(this, DSMain.Tables["Options"].Rows[0]["FTPAddress"].ToString(),
                DSMain.Tables["Options"].Rows[0]["UserName"].ToString(), DSMain.Tables["Options"].Rows[0]["Password"].ToString(), 
                MainConnection.ConnectionString, Convert.ToDouble(DSMain.Tables["Options"].Rows[0]["SalesTax"]),
                MISLib.Utilities.Format.NCBool(DSMain.Tables["Options"].Rows[0]["ExpirationDateContract"]), IsAdditionalAmount);
			if (downLoadStatus.ShowDialog() == DialogResult.OK)
			{
                // Settlements are shown only after OK and only when the list is non-null and
                // non-empty; the download dialog is disposed in every case.
                if (downLoadStatus.Settlements != null)
                {
                    if (downLoadStatus.Settlements.Count > 0)
                    {
                        var frmSettlements = new frmSettlements(downLoadStatus.Settlements, this.MainConnection);                    
                        frmSettlements.ShowDialog();
                        frmSettlements.Dispose();
                    }
                }
			}
			downLoadStatus.Dispose();
		}

        private void m_Settlements_Click(object sender, EventArgs e)
        {
            var achDirectDataLayer = new MISLib.Billing.ACHDirect.DataLayer(MainConnection.ConnectionString);
            // Reads the stored settlements through the data layer, with no download step before
            // the dialog opens.
            var settlements = achDirectDataLayer.GetSettlements();
            var frmSettlements = new frmSettlements(settlements, this.MainConnection);
            frmSettlements.ShowDialog();
            frmSettlements.Dispose();
        }

        private void m_Recurring_Click(object sender, EventArgs e)
        {
            var dataLayer = new MISLib.DataLayer(MainConnection.ConnectionString);
            var memberBillingSummaries = dataLayer.GetMemberBillingSummaries();
            var frmReoccuring = new frmBillingSummary(memberBillingSummaries, this.MainConnection);
            frmReoccuring.ShowDialog();
            frmReoccuring.Dispose();
        }

        private void M_PaperBills_Click(object sender, System.EventArgs e)
        {
            FrmPaperBills pfrmPaperBills = new FrmPaperBills(MainConnection.ConnectionString);
            pfrmPaperBills.ShowDialog();
            pfrmPaperBills.Dispose();
        }

        private void miMISHelp_Click(object sender, EventArgs e)
        {
            // The relative file name is resolved against the current working directory, not the
            // executable folder used for plug-ins.
            if (File.Exists("mishelp.exe"))
            {
                Process MISHelp = new Process();
                MISHelp.StartInfo.FileName = "mishelp.exe";
                MISHelp.Start();
            }
            else
                MessageBox.Show(string.Format("File Name {0} does not exist. Please contact tech support", "mishelp.exe"));
        }
		#region Access Control
        /// <summary>
        /// Delegate for invoking method.
        /// </summary>
        /// <param name="MemberID"></param>
        private delegate void MemberOpenThread(int MemberID);
        private delegate void MemberRefresh(bool bChangeStatus);
        private delegate void MemberSignInScan(string MemberID);
		#endregion

        private void M_Lockers_Click(object sender, EventArgs e)
        {
            MISLib.Company.DataLayer companyDataLayer = new MISLib.Company.DataLayer(MainConnection.ConnectionString);
            MISLib.DataLayer dataLayer = new MISLib.DataLayer(MainConnection.ConnectionString);
            // The male and female number ranges read from the options decide which lockers
            // GetLockers returns.
            Option option = companyDataLayer.GetOption();
            Lockers lockers = dataLayer.GetLockers(option.LockerFrom,
                                                           option.LockersTo,
                                                           option.LockerFemaleFrom,
                                                           option.LockersFemaleTo);
            frmLockers frmLockers = new frmLockers(lockers, MainConnection);
            frmLockers.ShowDialog();
            frmLockers.Dispose();
        }

        private void lblWebPage_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }

        private void lblHourly_Click(object sender, EventArgs e)
        {
            // Opens only while the hourly label shows text; hourly sign-ins are refreshed only
            // when the dialog returns OK.
            if (!string.IsNullOrEmpty(lblHourly.Text))
            {
                MISLib.DataLayer dataLayer = new MISLib.DataLayer(MainConnection.ConnectionString);
                FrmHourlySignIns frmHourlySignIns = new FrmHourlySignIns(dataLayer.GetSignedInHourly(), this.MainConnection.ConnectionString);
                if (frmHourlySignIns.ShowDialog() == DialogResult.OK)
                {
                    RefreshHourlySignIns();
                }
                frmHourlySignIns.Dispose();
            }
        }

        private void M_AccessControlSettings_Click(object sender, EventArgs e)
        {
            frmAccessControlSettings frmAccessControlSettings = new frmAccessControlSettings(MainConnection.ConnectionString);
            frmAccessControlSettings.ShowDialog();
            frmAccessControlSettings.Dispose();
        }

        private void M_ReportsAdmin_Click(object sender, EventArgs e)
        {
            FrmReportsAdmin pfrmReportsAdmin = new FrmReportsAdmin(MainConnection);
            pfrmReportsAdmin.ShowDialog();
            pfrmReportsAdmin.Dispose();
        }

        private void m_AccessControlScans_Click(object sender, EventArgs e)
        {
            FrmAccessControlScans frmAccessControlScans = new FrmAccessControlScans(MainConnection);
            frmAccessControlScans.ShowDialog();
            frmAccessControlScans.Dispose();
        }

        private void _TrackWalkInTime(string walkInId)
        {
            DataLayer dataLayer = new DataLayer(this.MainConnection.ConnectionString);

            // An open time clock for this walk-in decides the direction: with none, a new clock
            // starts at the current time; with one, it is ended at the current time.
            var openWalkInTimeClock = dataLayer.GetOpenWalkInTimeClockByWalkInId(walkInId);
            var currentTime = DateTime.Now;
            string message;
            Assembly asm = Assembly.GetExecutingAssembly();
            // The embedded placeholder image is read into a byte array and used as the thumbnail
            // photo for both sign-in and sign-out.
            Stream MyStream = asm.GetManifestResourceStream("MIS.nophoto.gif");
            byte[] memberPhotoByteArray = new byte[MyStream.Length];
            MyStream.Read(memberPhotoByteArray, 0, Convert.ToInt32(MyStream.Length));
            MyStream.Close();
            object memberPhoto = memberPhotoByteArray;

            if (openWalkInTimeClock == null)
            {
                var walkInTimeClock = new WalkInTimeClock();
                message = string.Format("Signed In {0}", currentTime.ToShortTimeString());
                walkInTimeClock.WalkInId = walkInId;
                walkInTimeClock.StartTime = currentTime;
                dataLayer.StartWalkInTimeClock(walkInTimeClock);

                // Both branches post the same thumbnail with only the message text differing, then
                // rearrange the panels and refresh the walked-in list.
                ThumbnailPost(Color.Peru, string.Empty, 
                              string.Empty, walkInId, "-1", 
                              0, message, memberPhoto, 
                              false,string.Empty,string.Empty,false,DBNull.Value,-1);

                ReArrangePanels(true);
                _RefreshCurrentlyWalkedIn();
            }
            else
            {
                message = string.Format("Signed Out {0}", currentTime.ToShortTimeString());
                openWalkInTimeClock.EndTime = currentTime;
                dataLayer.EndWalkInTimeClock(openWalkInTimeClock);
                ThumbnailPost(Color.Peru, string.Empty, 
                              string.Empty, walkInId, "-1", 
                              0, message, memberPhoto, 
                              false, string.Empty, string.Empty, false, DBNull.Value, -1);

                ReArrangePanels(true);
                _RefreshCurrentlyWalkedIn();

                // After sign-out, the purchase dialog opens with member ID -1 and the time clock
                // just closed.
                var frm = new FrmPurchaseMember(this, -1, false, null, null, openWalkInTimeClock);
                frm.ShowDialog();
                frm.Dispose();
            }
        }
        
        private void lblWalkInHourly_Click(object sender, EventArgs e)
        {
            // Does nothing when no walk-in is signed in; the list is refreshed after the dialog
            // closes.
            if (_currentlySignedIn.Count > 0)
            {
                var frmSignInWalkIns = new frmSignInWalkIns(_currentlySignedIn, this.MainConnection.ConnectionString);
                frmSignInWalkIns.ShowDialog();
                frmSignInWalkIns.Dispose();
                _RefreshCurrentlyWalkedIn();
            }
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            var frmEmailReports = new frmEmailReports(this);
            frmEmailReports.ShowDialog();
            frmEmailReports.Dispose();
        }

        private void M_MemberCreditActivity_Click(object sender, EventArgs e)
        {
            var dataLayer = new DataLayer(MainConnection.ConnectionString);
            var memberCreditActivities = dataLayer.GetMemberCreditActivities();
            var frmMemberCreditActivity = new FrmMemberCreditActivity(memberCreditActivities, MainConnection);
            frmMemberCreditActivity.ShowDialog();
            frmMemberCreditActivity.Dispose();
        }
	}
}
