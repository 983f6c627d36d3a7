using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using System.Runtime.InteropServices;
using Neurotec.Biometrics;
using Vintasoft.Twain;
using Advantage.Data.Provider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Data.Common;
using ADSFunc;

namespace MIS
{
	//FRMMAIN - MAIN WINDOW OF APPLICATION

	public partial class frmMain : System.Windows.Forms.Form
	{
		void M_MembersNewOverall_ItemClick(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;

				Reports.FrmOverallSelection f = new Reports.FrmOverallSelection(DSMain.Tables["Members"].DefaultView,"New Members Statistics");
				f.ShowDialog();
				f.Dispose();
			}
			catch (Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","M_MembersNewOverall_ItemClick");
			}
			catch (System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","M_MembersNewOverall_ItemClick");
			}
			finally
			{
				// The log-off timer is paused while the dialog is open, so a user is not logged
				// off mid-task. It is turned back on only if someone is logged in and the
				// LogUserOff option is set.
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}

		void M_NewMembersCompare_ItemClick(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;

				Reports.FrmDateRangeSelection f = new Reports.FrmDateRangeSelection(DSMain.Tables["Members"].DefaultView, "New Members Statistics");
				f.ShowDialog();
				f.Dispose();
			}
			catch (Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","M_NewMembersCompare_ItemClick");
			}
			catch (System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","M_NewMembersCompare_ItemClick");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}

		private void B_SignInsComparisons_ItemClick(object sender, System.EventArgs e)
		{
			try
			{	
				LogUserOff.Enabled = false;

				// SignInTime is cast to a timestamp so that the date range form receives a full
				// date-time value.
				AdsDataAdapter DASignIns = new AdsDataAdapter("Select SignIN_ID,Mem_ID,SignInDate,CAST(SignInTime AS SQL_TIMESTAMP) As SignInTime From SignIns",MainConnection);
				DataSet DSSignIns = new DataSet();
				DASignIns.Fill(DSSignIns);
				DASignIns.SelectCommand.Dispose();
				DSSignIns.Tables[0].TableName = "SignIns";

				Reports.FrmDateRangeSelection f = new Reports.FrmDateRangeSelection(DSSignIns.Tables["SignIns"].DefaultView, "Sign-In Statistics");
				f.ShowDialog();
				f.Dispose();
				DSSignIns.Clear();
				DSSignIns = null;

			}
			catch (Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","B_SignInsComparisons_ItemClick");
			}
			catch (System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","B_SignInsComparisons_ItemClick");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}
		
		private void ScannerDestroy()
		{
			try
			{
				if(scannerMan != null)
				{
					foreach (FPScanner scanner in scannerMan.Scanners)
					{
						// Capture is stopped on every scanner before the manager that owns them is
						// disposed.
						scanner.StopCapturing();
					}
					scannerMan.Dispose();
				}
			}
			finally
			{
			}
		}

		public void SignFromNetwork(string sUserID)
		{
			// BeginInvoke queues the sign-in on the form's UI thread and returns at once. This
			// lets a network caller on another thread use it.
			this.BeginInvoke(ScanMemberSignIn,sUserID);
		}

		///Refreshes TimeClocks
		public void RefreshClockIns()
		{
			if (DSMain.Tables.IndexOf("EmployeeTimes") > -1)
				DSMain.Tables["EmployeeTimes"].Clear();

			// The table is emptied first, otherwise Fill would add the clocked-in rows on top of
			// the old ones.
			DAClockedIn.Fill(DSMain);
		   lblTimeClock.Text = DSMain.Tables["EmployeeTimes"].Rows.Count.ToString() + " CLOCKED IN";
		}

		public void CheckAndRefillTotals(DataSet DSTimeClock)
		{
			    //THIS IS A CHECK TO SEE IF OLD VERSION
				if(DSTimeClock.Tables["EmployeeTimes"].Columns.IndexOf("TotalHours") == -1) 
					DSTimeClock.Tables["EmployeeTimes"].Columns.Add("TotalHours",typeof(decimal));
			
			    for(int i=0;i<DSTimeClock.Tables["EmployeeTimes"].Rows.Count;i++)
				{
					if(DSTimeClock.Tables["EmployeeTimes"].Rows[i]["TimeOUT"] != System.DBNull.Value)
					{
						// Each time is rebuilt from its short date and short time, which drops the
						// seconds. For example, 08:00:59 to 17:30:10 becomes 08:00 to 17:30, which
						// gives 9.5 hours.
						DateTime d1 = Convert.ToDateTime(Convert.ToDateTime(DSTimeClock.Tables["EmployeeTimes"].Rows[i]["TimeIN"]).ToShortDateString() + " " + Convert.ToDateTime(DSTimeClock.Tables["EmployeeTimes"].Rows[i]["TimeIN"]).ToShortTimeString());
						DateTime d2 = Convert.ToDateTime(Convert.ToDateTime(DSTimeClock.Tables["EmployeeTimes"].Rows[i]["TimeOUT"]).ToShortDateString() + " " + Convert.ToDateTime(DSTimeClock.Tables["EmployeeTimes"].Rows[i]["TimeOUT"]).ToShortTimeString());
						TimeSpan span1 = d2 - d1;
			
						DSTimeClock.Tables["EmployeeTimes"].Rows[i].BeginEdit();
							// Hours are rounded to two decimals through the formatted text. For
							// example, 7.666… becomes 7.67.
							DSTimeClock.Tables["EmployeeTimes"].Rows[i]["TotalHours"] = Convert.ToDouble(span1.TotalHours.ToString("0.00"));
						DSTimeClock.Tables["EmployeeTimes"].Rows[i].EndEdit();
					}
					else
					{
						DSTimeClock.Tables["EmployeeTimes"].Rows[i].BeginEdit();
							// A shift with no TimeOUT is still open and counts as zero hours.
							DSTimeClock.Tables["EmployeeTimes"].Rows[i]["TotalHours"] = 0;
						DSTimeClock.Tables["EmployeeTimes"].Rows[i].EndEdit();
					}
				}
		}

		//MEMBERS
		private void MCancelSignIN_Click(object sender, System.EventArgs e)
		{
			LogUserOff.Enabled = false;

			char[] charSeparators = new char[] {','};
			// The thumbnail key holds comma-separated fields. Field 1 is the SignIn_ID and field 2
			// is the Membership_ID, or "-1" when no membership credit was used.
			String [] SplitResult = CurrentThumbnailKey.Split(charSeparators);
			AdsCommand DelCommand = new AdsCommand("Delete From SignIns Where SignIN_ID = :SIGNINID",MainConnection);
			AdsCommand UpdateCommand = new AdsCommand("Update Memberships Set Credits = Credits + 1 Where Membership_ID = :MEMBERSHIPID",MainConnection);
			DelCommand.Parameters.Add(new AdsParameter("SIGNINID",DbType.Int32,-1));
			UpdateCommand.Parameters.Add(new AdsParameter("MEMBERSHIPID",DbType.Int32,-1));

			try
			{
				DelCommand.Parameters["SIGNINID"].Value = Convert.ToInt32(SplitResult[1]);
				DelCommand.ExecuteNonQuery();
				// Only a sign-in that consumed a membership credit gets one credit back. "-1"
				// means nothing is refunded.
				if(SplitResult[2] != "-1")
				{
					UpdateCommand.Parameters["MEMBERSHIPID"].Value = Convert.ToInt32(SplitResult[2]);
					UpdateCommand.ExecuteNonQuery();
				}
				
				//FIND CONTAINER ASSOCIATED WITH CONTEXT MENU
				MenuItem m = (MenuItem) sender;
				ContextMenu cm = (ContextMenu) m.Parent;
				Panel p = retContainer(cm.SourceControl);
				// The thumbnail is closed only after both database changes have succeeded. On
				// error, it stays on screen.
				ThumbnailClose(p);

			}
			catch (Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","MCancelSignIN_Click");
			}
			catch (Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","MCancelSignIN_Click");
			}
			finally
			{
				DelCommand.Dispose();
				UpdateCommand.Dispose();
				charSeparators = null;
				SplitResult = null;
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}

		private void M_Refresh_ItemClick(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				LogUserOff.Enabled = false;

				// ResetData reloads the data set, so the grid is bound to a new view of the
				// reloaded Members table.
				ResetData(true);

				DVMemberView = new DataView(DSMain.Tables["Members"]);
				GMembers.DataSource = DVMemberView;
				GMembers.DataMember = string.Empty;
			}
			catch (Advantage.Data.Provider.AdsException c)	
			{
				Cursor = System.Windows.Forms.Cursors.Default;
				MessagesDisplay.DisplayError(c.Message,"Ads Error","M_Refresh_ItemClick");
			}
			catch (System.Exception c)
			{
				Cursor = System.Windows.Forms.Cursors.Default;
				MessagesDisplay.DisplayError(c.Message,"General Error","M_Refresh_ItemClick");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void M_DataConnection_ItemClick(object sender, System.EventArgs e)
		{
			LogUserOff.Enabled = false;

			FrmAdsConnect FrmConnection = new FrmAdsConnect(MainConnection,sekey,false);
			FrmConnection.ShowDialog();
			try
			{
				// The data is reloaded only when the connection dialog reports that it changed
				// something.
				if(FrmConnection.bRefreshDataSet)ResetData(true);
			}
			catch(Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","M_DataConnection_ItemClick");
			}
			catch(System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","M_DataConnection_ItemClick");
			}
			finally
			{
				FrmConnection.Dispose();
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}

		private void M_EnterLicense_ItemClick(object sender, System.EventArgs e)
		{
			try 
			{
				LogUserOff.Enabled = false;
				SecurityTools.FrmLicenseInput FrmLicense = new SecurityTools.FrmLicenseInput(sekey);
				if(FrmLicense.ShowDialog() == DialogResult.OK)
				{
					// A licence accepted with OK clears the banner message.
					lblBannerMessage.Text = "";
					bACH = FrmLicense.bACH;
					// The ACH menu needs both the licence flag and the user's privilege.
					if(bACH)M_EFTACH.Enabled = bACHPrivelage; else M_EFTACH.Enabled = false;
				}
				FrmLicense.Dispose();
			}
			catch(Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","M_EnterLicense_ItemClick");
			}
			catch(System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","M_EnterLicense_ItemClick");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}

		private void M_TORVODEXAbout_ItemClick(object sender, System.EventArgs e)
		{
			try 
			{
				LogUserOff.Enabled = false;

				FrmAbout frmTORVODEXAbout = new FrmAbout(MainConnection);
				frmTORVODEXAbout.ShowDialog();
				frmTORVODEXAbout.Dispose();
			}
			catch(Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","M_TORVODEXAbout_ItemClick");
			}
			catch(System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","M_TORVODEXAbout_ItemClick");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}


		/// <summary>
		/// Statuses move in this order: clear lapsed credits, deactivate members with no
		/// membership, deactivate members whose memberships are all expired past the grace,
		/// reactivate those still within the grace, reactivate those with credits, then copy status
		/// to linked members. Any error stops the remaining steps, and the steps already run stay
		/// applied.
		/// </summary>
		public void UpdateMemberStatus()
		{
			
			AdsCommand DelCredits = new AdsCommand("update memberships set credits = 0 where NOW() > CreditsExpire and CreditsExpire is not null and credits > 0",MainConnection);
			AdsCommand ActRel = new AdsCommand("update members set status = membersmain.status from members inner join members membersmain on members.family_id = membersmain.mem_id where members.linktoparent = true;",MainConnection);

			bool bCreditsExpire = MISLib.Utilities.Format.NCBool(DSMain.Tables["Options"].Rows[0]["CreditsExpire"]);
			int iDaysInactive = Convert.ToInt32(DSMain.Tables["Options"].Rows[0]["DaysInactive"]);

			
			//INACTIVE TO ACTIVE
			AdsCommand cActive = new AdsCommand("UPDATE Members SET Status = 'ACTIVE' WHERE (MEM_ID IN (SELECT M.MEM_ID FROM Members M LEFT OUTER JOIN Memberships MS ON M.MEM_ID = MS.Mem_ID and false = MS.guest WHERE (M.Status = 'INACTIVE ') AND (TIMESTAMPADD(SQL_TSI_DAY," + iDaysInactive.ToString()  + ",MS.Expires) > NOW()) GROUP BY M.MEM_ID))",MainConnection);

			//ACTIVE TO INACTIVE 1
			AdsCommand cInactive = new AdsCommand("UPDATE Members SET Status = 'INACTIVE' WHERE (MEM_ID IN (SELECT M.MEM_ID FROM Members M LEFT OUTER JOIN Memberships MS ON M.MEM_ID = MS.Mem_ID and false = MS.guest WHERE (M.Status = 'ACTIVE ') GROUP BY M.MEM_ID HAVING COUNT(MS.Expires) = 0))",MainConnection);

			//ACTIVE TO INACTIVE 2
			AdsCommand cActiveMemberChecks = new AdsCommand("SELECT M.MEM_ID,COUNT(MS.Expires) As Kount FROM Members M LEFT OUTER JOIN Memberships MS ON M.MEM_ID = MS.Mem_ID and false = MS.guest WHERE (M.Status = 'ACTIVE') AND (TIMESTAMPADD(SQL_TSI_DAY," + iDaysInactive.ToString()  + ",MS.Expires) <= NOW()) GROUP BY M.MEM_ID",MainConnection);
			AdsCommand cSetInactive = new AdsCommand("UPDATE Members SET Status = 'INACTIVE' WHERE MEM_ID = :MEMID",MainConnection);
			cSetInactive.Parameters.Add(new AdsParameter("MEMID",DbType.Int32,-1));

			AdsDataReader DRActiveMemberChecks = null;
			AdsCommand cMemberShips = new AdsCommand();
			cMemberShips.Connection = MainConnection;

			AdsDataReader DRMembershipCheck = null;
			
			//MEMBERSHIP REACTIVATION
			AdsCommand cCheckForReactivation = new AdsCommand("UPDATE Members SET Status = 'ACTIVE' WHERE Status = 'INACTIVE' AND (MEM_ID IN (SELECT MEM_ID FROM Memberships Where Credits > 0 and Members.MEM_ID = Memberships.MEM_ID and Memberships.guest = false))",MainConnection);
			
			try
			{
			    // Expired credits are zeroed first so that the later credit-based reactivation
			    // cannot bring back a member whose credits have lapsed.
			    if(bCreditsExpire) DelCredits.ExecuteNonQuery();

				//GET ACTIVE MEMBERS WITH EXPIRED MEMBERSHIPS
				DRActiveMemberChecks = cActiveMemberChecks.ExecuteReader();

				//ACTIVE MEMBERS WITHOUT MEMBERSHIPS ARE SET INACTIVE
				cInactive.ExecuteNonQuery();

				while(DRActiveMemberChecks.Read())
				{
					//COUNT ALL MEMBERSHIPS OF MEMBER
					cMemberShips.CommandText = "SELECT Count(Expires) As Kount2 From Memberships Where guest = false and MEM_ID = " + Convert.ToInt32(DRActiveMemberChecks["MEM_ID"]);
					DRMembershipCheck = cMemberShips.ExecuteReader();
					
					//DATAREADER MUST HAVE ROWS
					if(DRMembershipCheck.Read())
					{
						//ALL MEMBERSHIPS EXPIRED
						if(Convert.ToInt32(DRActiveMemberChecks["Kount"]) ==  Convert.ToInt32(DRMembershipCheck["Kount2"]))
						{
							cSetInactive.Parameters["MEMID"].Value = Convert.ToInt32(DRActiveMemberChecks["MEM_ID"]);
							cSetInactive.ExecuteNonQuery();
						}
					}
					///END OF IF
					DRMembershipCheck.Close();
				} /// END OF WHILE
			
				//INACTIVE MEMBERS THAT ARE IN DAYS RANGE  = SET TO ACTIVE
				//THIS RANGES ADDRESSES DAYS INACTIVE MISCALCULATION
				cActive.ExecuteNonQuery();

				//REACTIVATE MEMBERS WITH CREDITS
				cCheckForReactivation.ExecuteNonQuery();

				//NOW DO A FINAL PASS AND UPDATE ALL FAMILY_ID RELATED FAMILIY MEMBERS
				ActRel.ExecuteNonQuery();
			}
			catch (Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","UpdateMemberStatus");
			}
			catch (Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","UpdateMemberStatus");
			}
			finally
			{
				DelCredits.Dispose();
				if(DRActiveMemberChecks != null)
				{
					DRActiveMemberChecks.Close();
					DRActiveMemberChecks.Dispose();
				}
				if(DRMembershipCheck != null)
				{
					DRMembershipCheck.Close();
					DRMembershipCheck.Dispose();
				}
				cCheckForReactivation.Dispose();
				cActiveMemberChecks.Dispose();
				cSetInactive.Dispose();
				cMemberShips.Dispose();
				cActive.Dispose();
				cInactive.Dispose();
				ActRel.Dispose();
			}
		
		}


		private void CmbFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LogUserOff.Enabled = false;

			//CLEAR CONTROL FILTER
			TxtSearch.Text = "";

			//RECLICK TEXT EDIT VALUE CHECK CHECKBOX
			TxtSearch_EditValueChanged(sender,e);

			LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);

		}

		private void frmMain_Activated(object sender, System.EventArgs e)
		{
			// This setup runs only on the first activation of the form. Later activations skip it.
			if (bSkipActivate == false)
			{
				GSearchBy.SelectedIndex = 1;

                // The flag is set before the filter index changes, so events raised by that change
                // cannot run this block again.
                bSkipActivate = true;

				CmbFilter.SelectedIndex = 0;

				// Tutorials are shown only when a banner message is pending.
				if (lblBannerMessage.Text != string.Empty)
					TimeShowTutorials.Enabled = true;
			}
		}

		private void GSearchBy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LogUserOff.Enabled = false;

			TxtSearch.Focus();
			FilterView();
			LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
		}

		/// <summary>
		/// Function to create a relation between two tables.
		/// </summary>
		/// <param name="MyDataSet">DataSet object that contains the tables between which the relation is to be created.</param>
		/// <param name="strRelationName">Name of the relation to be created.</param>
		/// <param name="strMasterTable">Name of the master table in the relation.</param>
		/// <param name="strDetailTable">Name of the detail table in the relation.</param>
		/// <param name="strMasterPK">Name of the primary key column in the master table.</param>
		/// <param name="strDetailFK">Name of the foreign key column in the detail table.</param>

		public void CreateRelation(DataSet MyDataSet, string strRelationName, string strMasterTable, string strDetailTable,
			string strMasterPK, string strDetailFK)
		{
			/// Object of type DataRelation that will create the desired relation
			DataRelation MyDataRelation = null;

			DataColumn KeyColumn = null;
			DataColumn ForeignKeyColumn = null;

			//Get references of the key column and the foreign key column that will be used in creating the relation
			KeyColumn = MyDataSet.Tables[strMasterTable].Columns [strMasterPK];
			ForeignKeyColumn = MyDataSet.Tables[strDetailTable].Columns[strDetailFK];

			//Create the relation using a DataRelation class object
			MyDataRelation = new DataRelation(strRelationName, KeyColumn, ForeignKeyColumn);

			//Add the relation to the DataSet.
			MyDataSet.Relations.Add(MyDataRelation);}

		/// <summary>
		/// Function to Create a Foreign Key Constraint between two tables.
		/// </summary>
		/// <param name="MyDataSet">DataSet object that contains the tables between which the relation is to be created.</param>
		/// <param name="strFKConstraintName">Name of the FK Constraint to be created.</param>
		/// <param name="strMasterTable">Name of the master table in the relation.</param>
		/// <param name="strDetailTable">Name of the detail table in the relation.</param>
		/// <param name="strMasterPK">Name of the primary key column in the master table.</param>
		/// <param name="strDetailFK">Name of the foreign key column in the detail table.</param>

		public void CreateForeignKeyConstrait(DataSet MyDataSet, string strFKConstraintName, string strMasterTable,
			string strDetailTable, string strMasterPK, string strDetailFK,Rule FKDeleteRule,
			Rule FKUpdateRule, AcceptRejectRule FKAcceptRejectRule)
		{

			///Object of type ForeignKeyConstraint used in creating the constraint
			ForeignKeyConstraint MyFKConstraint = null;

			DataColumn KeyColumn = null;
			DataColumn ForeignKeyColumn = null;

			//Get references of the key column and the foreign key column that will be used in creating the constraint
			KeyColumn = MyDataSet.Tables[strMasterTable].Columns [strMasterPK];
			ForeignKeyColumn = MyDataSet.Tables[strDetailTable].Columns[strDetailFK];

			//Create the Foreign key constraint
			MyFKConstraint = new ForeignKeyConstraint(strFKConstraintName, KeyColumn, ForeignKeyColumn);

			//Specify the rules to be associated with the Foreign Key Constraint
			MyFKConstraint.DeleteRule = FKDeleteRule;
			MyFKConstraint.UpdateRule = FKUpdateRule;
			MyFKConstraint.AcceptRejectRule = FKAcceptRejectRule;

			///Add the constraint to the constraints collection for the detail table
			MyDataSet.Tables[strDetailTable].Constraints.Add(MyFKConstraint);

			///Turn on the constraint checks
			MyDataSet.EnforceConstraints = true;
		}


		/// <summary>
		/// Function to update the Identity value of the newly inserted row.
		/// </summary>
		/// <param name="sIdentityField">Represents the field that will consist of the new identity value</param>
		/// <param name="e">
		/// Reference to the AdsRowUpdatedEventArgs to access the DataRow inserted into the DataTable
		/// </param>


		public void UpdateIdentity(string sIdentityField, ref AdsRowUpdatedEventArgs e)
		{
			 // Only inserts receive a database-generated key. Updates, deletes and a failed insert
			 // pass through unchanged.
			 if(e.StatementType == StatementType.Insert && e.Errors == null)
			 {
				  object objIdentity = null;
				  // LASTAUTOINC(CONNECTION) returns the last autoinc value made on this
				  // connection. It must run on the same connection right after the insert, before
				  // any other insert.
				  AdsCommand IdentityCommand = new AdsCommand("Select LASTAUTOINC(CONNECTION) From System.Iota",MainConnection);

				  try
				  {
					  objIdentity = IdentityCommand.ExecuteScalar();
					  e.Row[sIdentityField] = Convert.ToInt32(objIdentity);	
					  // AcceptChanges marks the row unchanged, so writing the new key does not
					  // leave it pending for the next update.
					  e.Row.AcceptChanges();
				  }
				  finally
				  {
					objIdentity = null;
					IdentityCommand.Dispose();
				  }
			 }
		}

		private void DAMembershipsHeader_RowUpdated(object sender, Advantage.Data.Provider.AdsRowUpdatedEventArgs e)
		{
			UpdateIdentity("Membership_Header_ID",ref e);
		}


		private void DAMembershipsDetail_RowUpdated(object sender, Advantage.Data.Provider.AdsRowUpdatedEventArgs e)
		{
			UpdateIdentity("Memberships_Detail_ID",ref e);

			if(e.StatementType == StatementType.Delete)
			{
                try
				{
					DataView dv = new DataView(DSMain.Tables["Contracts"]);
					// The value of parameter p1 is taken to be the RateID of the deleted detail
					// row. Contracts that pointed to that rate are cleared and then written back.
					dv.RowFilter = "RateID = " + e.Command.Parameters["p1"].Value.ToString();
					for(int i=0;i <= dv.Count - 1;i++)
					{
						dv[i]["RateID"] = System.DBNull.Value;
						// Setting RateID to null drops the row out of this filtered view, so the
						// next matching row moves into the same index. Stepping i back keeps it on
						// that index, and the loop ends once the view is empty.
						i--;
					}
					if(DSMain.HasChanges(DataRowState.Modified))DAContracts.Update(DSMain,"Contracts");
				}
				catch(Advantage.Data.Provider.AdsException c)	
				{
					MessagesDisplay.DisplayError(c.Message,"Ads Error","DAMembershipsDetail_RowUpdated");
				}
				catch(System.Exception c)
				{
					MessagesDisplay.DisplayError(c.Message,"General Error","DAMembershipsDetail_RowUpdated");
				}
			}
		} 

		private void DAMembers_RowUpdated(object sender, Advantage.Data.Provider.AdsRowUpdatedEventArgs e)
		{
			UpdateIdentity("MEM_ID",ref e);
		}

		private void DAInventory_RowUpdated(object sender, Advantage.Data.Provider.AdsRowUpdatedEventArgs e)
		{
			UpdateIdentity("InventoryID",ref e);
		}
		
		private void DAPurchaseDetail_RowUpdated(object sender, Advantage.Data.Provider.AdsRowUpdatedEventArgs e)
		{
			UpdateIdentity("PurchaseDetail_ID",ref e);
		}

		private void MenuAutoThumbnail_Popup(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;

				//FIND CONTAINER ASSOCIATED WITH CONTEXT MENU
				Panel p = retContainer(MenuAutoThumbnail.SourceControl);

				//SCROLL THROUGH CONTROLS UNTIL FIND SAME Access HANDLE
				for(int i=0;i<MyPictures.Count;i++)
				{
					Panel p1 = MyPictures[i] as Panel;
					// Panels are matched by window handle to find the thumbnail the menu was
					// opened on. Its Tag becomes the current key.
					if(p.Handle == p1.Handle)
					{
						//MY FORUMULA [CREDITS+],[MEM_ID] OR [EMPLOYEE]
						CurrentThumbnailKey = p1.Tag.ToString();
						break;
					}
				}

				// With nobody logged in, neither action is offered.
				if(sUserLoggedIn.Trim() != "")
				{
					// A key of "-1" marks a thumbnail that has no sign-in behind it, so both
					// actions are disabled.
					if(CurrentThumbnailKey != "-1") 
					{
						char[] charSeparators = new char[] {','};
						String [] SplitResult = CurrentThumbnailKey.Split(charSeparators);

						MenuAutoThumbnail.MenuItems[0].Enabled = true;
						// Employee thumbnails can use the first item but not the second.
						MenuAutoThumbnail.MenuItems[1].Enabled = SplitResult[1] != "EMPLOYEE";
					}
					else
					{
						MenuAutoThumbnail.MenuItems[0].Enabled = false;
						MenuAutoThumbnail.MenuItems[1].Enabled = false;
					}
				}
				else
				{
					MenuAutoThumbnail.MenuItems[0].Enabled = false;
					MenuAutoThumbnail.MenuItems[1].Enabled = false;
				}
			}
			catch(Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","MenuAutoThumbnail_Popup");
			}
			catch(System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","MenuAutoThumbnail_Popup");
			}
			finally
			{
				LogUserOff.Enabled = (sUserLoggedIn.Trim() != "") && Convert.ToBoolean(DSMain.Tables["Options"].Rows [0]["LogUserOff"]);
			}
		}

		private void B_ClearThumbnails_ItemClick(object sender, System.EventArgs e)
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			B_ClearThumbnails.Enabled = false;
			try
			{
				// Panels are disposed from last to first. DoEvents lets the form repaint after
				// each one is removed.
				for(int p = MyPictures.Count - 1;p > -1;p--)
				{
					Panel t = MyPictures[p] as Panel;
					t.Dispose();
					System.Windows.Forms.Application.DoEvents();
				}

				// The list is emptied only after every panel has been disposed. On error, the
				// panels left in it keep the clear button enabled.
				MyPictures.Clear();
			}
			catch(Advantage.Data.Provider.AdsException c)	
			{
				MessagesDisplay.DisplayError(c.Message,"Ads Error","B_ClearThumbnails_ItemClick");
			}
			catch(System.Exception c)
			{
				MessagesDisplay.DisplayError(c.Message,"General Error","B_ClearThumbnails_ItemClick");
			}
			finally
			{
				B_ClearThumbnails.Enabled = MyPictures.Count > 0;
				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
	}
}
