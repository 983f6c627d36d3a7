/*
 * Main-form menu and toolbar handlers for employees, contracts, invoices, users and login, plus
 * contract late-status updates, member balance recalculation and a timer that rechecks licensing.
 * All of them share MainConnection and the DSMain data set, whose Options row 0 supplies settings.
 * Most handlers disable LogUserOff before opening a modal dialog. Afterwards they re-enable it
 * only if a user is logged in and Options row 0 has LogUserOff set, so it does not fire while a
 * dialog is open. Database errors are caught and shown through MessagesDisplay rather than
 * propagated.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using SecurityTools;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Global;
using Advantage.Data.Provider;
using System.Reflection;
using System.Drawing.Printing;
using ItemLists;
using Neurotec.Biometrics.Gui;
using MLists;
using System.Runtime.InteropServices;

namespace MIS
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		//*****************************************************************************************
		//Add a New Employee
		//*****************************************************************************************
		internal void T_AddEmployee_ItemClick(object sender, System.EventArgs e)
		{
			// The dialog gets this form. After OK the code expects the dialog to have added rows
			// to DSMain, which is why it checks HasChanges(Added) before writing anything.
			FrmNewEmployee NewEmployeeScreen = new FrmNewEmployee(this);
			int RecordCount;

			// The photo command is created before any try block so the outer finally can dispose
			// it on every path. Its parameter values are filled only after the employee row is
			// saved.
			AdsCommand CmdPicture = new AdsCommand("INSERT INTO EmployeePhoto (Emp_ID, Photo, PhotoFinger) VALUES (:Emp_ID, :Photo, :PhotoFinger)", MainConnection);
			
			CmdPicture.Parameters.Add(new AdsParameter("Emp_ID", DbType.Int32, -1));
			CmdPicture.Parameters.Add(new AdsParameter("Photo", DbType.Binary, -1));
			CmdPicture.Parameters.Add(new AdsParameter("PhotoFinger", DbType.Binary, -1));

			try
			{
				// If the dialog is cancelled, or it added no rows, nothing is written and no
				// profile is opened.
				if(NewEmployeeScreen.ShowDialog()== DialogResult.OK)
				{
					if(DSMain.HasChanges(DataRowState.Added))
					{
						bool bTransComplete = true;
						// The employee insert and the default photo insert share one transaction.
						// If the photo insert fails, the employee row is rolled back too.
						AdsTransaction TransEntry = MainConnection.BeginTransaction();

						try
						{
							Cursor = Cursors.WaitCursor;
							
							// Both insert and update commands are enlisted because Update(DSMain,
							// "Employees") may send either kind of pending change.
							DAEmployees.InsertCommand.Transaction = TransEntry;
							DAEmployees.UpdateCommand.Transaction = TransEntry;
							CmdPicture.Transaction = TransEntry;

							DAEmployees.Update(DSMain, "Employees");
							
							
							
							// Default images come from embedded resources.
							// GetManifestResourceStream returns null for an unknown name, so the
							// Length access would throw and the catch below would cause a
							// rollback.
							Assembly _assembly = Assembly.GetExecutingAssembly();
							Stream _imageStream = _assembly.GetManifestResourceStream("MIS.nophoto.gif");
							Stream _imageFingerStream = _assembly.GetManifestResourceStream("MIS.fingerscan.gif");

							byte[] _data = new byte[_imageStream.Length];
							byte[] _dataFinger = new byte[_imageFingerStream.Length];

							_imageStream.Read(_data,0,(int)_imageStream.Length);
							_imageFingerStream.Read(_dataFinger,0,(int)_imageFingerStream.Length);

							_imageStream.Close();
							_imageFingerStream.Close();

							CmdPicture.Parameters["Photo"].Value = _data;
							CmdPicture.Parameters["PhotoFinger"].Value = _dataFinger;
							// The new employee is taken to be the last row of the Employees table
							// after the update, and its EmployeesID links the photo row.
							CmdPicture.Parameters["Emp_ID"].Value = DSMain.Tables["Employees"].Rows[DSMain.Tables["Employees"].Rows.Count-1]["EmployeesID"];
							CmdPicture.ExecuteNonQuery();

							_data = null;
							_dataFinger = null;
						}
						catch (AdsException E)
						{
							bTransComplete = false;
							Cursor = Cursors.Default;

							MessagesDisplay.DisplayError(E.Message, "Ads Error", "T_AddEmployee_ItemClick");
						}
						catch (Exception E)
						{
							bTransComplete = false;
							Cursor = Cursors.Default;

							MessagesDisplay.DisplayError(E.Message, "General Error", "T_AddEmployee_ItemClick");
						}
						finally
						{
							// Commit or rollback is decided here, after any error has already been
							// shown. The profile is opened only when the transaction committed.
							if(bTransComplete)
							{
								TransEntry.Commit();
								
								// The profile form loads the employee by the new ID. If its
								// Employees table comes back empty, a "not found" message is shown
								// instead.
								FrmEmployeeProfile EmployeeProfile = new FrmEmployeeProfile(this,Convert.ToInt32(DSMain.Tables["Employees"].Rows[DSMain.Tables["Employees"].Rows.Count-1]["EmployeesID"]));
								RecordCount = EmployeeProfile.DSEmployees.Tables["Employees"].Rows.Count;
								if(RecordCount > 0)
								{	
									LogUserOff.Enabled = false;
									EmployeeProfile.ShowDialog();
									LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
									
								}
								else
								{
									MessageBox.Show("Employee Not Found", "Employee Not Found", MessageBoxButtons.OK,MessageBoxIcon.Information );
								}
								EmployeeProfile.Dispose();
							}
							else
							{
								TransEntry.Rollback();
							}

							Cursor = Cursors.Default;
						}
					}
				}
			}
			catch (AdsException E)
			{
				// This outer catch handles failures outside the inner try, such as the dialog
				// itself or BeginTransaction.
				MessagesDisplay.DisplayError(E.Message, "Ads Error", "T_AddMember_ItemClick");
			}
			catch (Exception E)
			{
				MessagesDisplay.DisplayError(E.Message, "General Error", "T_AddMember_ItemClick");
			}
			finally
			{
				CmdPicture.Dispose();
			}
		}
		/// <summary>
		/// Each toolbar button is routed to its menu handler with null arguments. LogUserOff is
		/// disabled around whichever handler runs and recomputed at the end, even when no button
		/// matches.
		/// </summary>
		private void TMainBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			LogUserOff.Enabled = false;
			if (e.Button == T_AddMember)
				T_AddMember_ItemClick(null, null);
			else if (e.Button == T_AddEmployee)
				T_AddEmployee_ItemClick(null, null);
			else if (e.Button == M_QuickAccess)
				M_QuickAccess_ItemClick(null, null);
			else if (e.Button == B_CheckOut)
				B_CheckOut_ItemClick(null, null);
			else if (e.Button == B_ClearThumbnails)
				B_ClearThumbnails_ItemClick(null, null);
			else if (e.Button == T_WalkInSignIn)
				_SignWalkIn();
			else if (e.Button == T_MemberDelete)
				T_MemberDelete_ItemClick(null, null);
			LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
		}
		
		public void M_AutoScanMode_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;

				// Auto-scan mode hides the member list panel and puts focus on the scan text box.
				// List mode shows the panel and brings it to the front.
				M_AutoScanMode.Checked = !M_AutoScanMode.Checked;
				this.PMemberHolder.Visible = !M_AutoScanMode.Checked;
				
				if(M_AutoScanMode.Checked)
				{
					LblAutoScanDisplay.Text = "AUTO-SCAN";
					TxtScan.Select();
				}
				else
				{
					this.PMemberHolder.BringToFront();
					LblAutoScanDisplay.Text = "LIST";
				}
				// The mode is saved under LocalMachine Software\MIS as the AutoScan value, byte 1
				// for on and 0 for off. A failure to open the key for writing is caught by the
				// general handler.
				RegistryKey _key = Registry.LocalMachine.OpenSubKey("Software",true);
				RegistryKey _mykey = _key.CreateSubKey("MIS");
				_mykey.SetValue("AutoScan",Convert.ToByte(M_AutoScanMode.Checked));
				_mykey.Close();
				_key.Close();
			}
			catch (AdsException E)
			{
				MessagesDisplay.DisplayError(E.Message, "Ads Error", "M_AutoScanMode_CheckedChanged");
			}
			catch (Exception E)
			{
				MessagesDisplay.DisplayError(E.Message, "General Error", "M_AutoScanMode_CheckedChanged");
			}
			finally
			{
				LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
			}
		}
		/// <summary>
		/// Three statements run in sequence without a transaction, so if a later one fails, the
		/// earlier ones stay applied. First, ACTIVE contracts with an unpaid detail past its due
		/// date become LATE. Next, late fees are set. Last, DaysLate is recalculated.
		/// </summary>
		public void UpdateContractStatus()
		{
			// Grace days and the late fee amount come from Options row 0. Convert throws if either
			// value is DBNull, and the exception is not caught here.
			int iGraceDays = Convert.ToInt32(DSMain.Tables["Options"].Rows[0]["GraceLate"]);
			double dLateFee = Convert.ToDouble(DSMain.Tables["Options"].Rows[0]["LateFeeCont"]);

			AdsCommand CmdStatus = new AdsCommand("Update ContractHeader Set Status = 'LATE'  Where Status = 'ACTIVE' AND ContractHeaderID In (Select ContractHeaderID from ContractDetail where Paid = false And Convert(DueDate,SQL_TIMESTAMP) < Convert(CURDATE(),SQL_TIMESTAMP));", MainConnection);
			// The fee is formatted with the invariant culture so the SQL always uses "." as the
			// decimal point (12.5, never "12,5"). Worked example: with GraceLate 5, an unpaid
			// detail due on the 1st has DueDate+5 equal to the 6th. It gets the fee from the 7th
			// onward, unless the fee is waived.
			AdsCommand CmdDue = new AdsCommand("Update ContractDetail Set LateFee = " + dLateFee.ToString(System.Globalization.CultureInfo.InvariantCulture) + " Where Paid = false And TIMESTAMPADD(SQL_TSI_DAY," + iGraceDays + ",DueDate) < Convert(CURDATE(),SQL_TIMESTAMP) And LateFeeWaived = false And ContractHeaderID In (Select ContractHeaderID from ContractHeader where Status = 'LATE' or Status = 'ACTIVE')", MainConnection);
			// DaysLate is the number of days from a contract's earliest unpaid DueDate to today,
			// floored at zero. An earliest due date 10 days ago gives 10; one due in 3 days gives
			// -3, stored as 0. Only active contracts with status LATE or ACTIVE are updated.
			AdsCommand CmdDaysLate = new AdsCommand("Update ContractHeader Set DaysLate = IIF(tl.LateDays >= 0,tl.LateDays,0) From (Select ContractHeaderID, TIMESTAMPDIFF(SQL_TSI_DAY,min(DueDate),Convert(CURDATE(),SQL_TIMESTAMP)) as LateDays from ContractDetail where Paid = false Group By ContractHeaderID) tl Where ContractHeader.Active = true and tl.ContractHeaderID = ContractHeader.ContractHeaderID And (ContractHeader.Status = 'LATE' or ContractHeader.Status = 'ACTIVE')", MainConnection);	
			try
			{	
				CmdStatus.ExecuteNonQuery();
				CmdDue.ExecuteNonQuery();
				CmdDaysLate.ExecuteNonQuery();
			}
			catch(AdsException E) 
			{
				MessagesDisplay.DisplayError(E.Message, "Ads Error", "UpdateContractStatus");
			}
			catch(Exception E) 
			{
				MessagesDisplay.DisplayError(E.Message, "General Error", "UpdateContractStatus");
			}
			finally
			{
				CmdStatus.Dispose();
				CmdDue.Dispose();
				CmdDaysLate.Dispose();
			}
		}
		/// <summary>
		/// The member's balance is recalculated as the sum of Net minus Paid over their purchase
		/// headers. For example, purchases of 100 with 60 paid and 50 with 50 paid give 40. The
		/// result is written to Members and, when a profile form is passed, mirrored into that form
		/// so it shows the new value without reloading.
		/// </summary>
		public void MemberBalanceUpdate(int iMemberID, FrmMemberProfile MemberProfile)
		{
			AdsCommand CmdSelectBalance = new AdsCommand("Select sum(Net - Paid) as balance from purchaseheader where Member_ID = :Member_ID;", MainConnection);
			CmdSelectBalance.Parameters.Add(new AdsParameter("Member_ID", DbType.Int32, -1));

			AdsCommand CmdUpdateMember = new AdsCommand("Update Members Set Balance = :Balance where Mem_ID = :Mem_ID;", MainConnection);
			CmdUpdateMember.Parameters.Add(new AdsParameter("Balance", DbType.Double, -1));
			CmdUpdateMember.Parameters.Add(new AdsParameter("Mem_ID", DbType.Int32, -1));

			AdsDataReader dr = null;
			
			try
			{
				CmdSelectBalance.Parameters["Member_ID"].Value = iMemberID;
				dr = CmdSelectBalance.ExecuteReader();

				if (dr.HasRows)
				{
					if(dr.Read())
					{
						CmdUpdateMember.Parameters["MEM_ID"].Value = iMemberID;

						// SUM over no matching purchases yields one row with NULL, which is stored
						// as 0.0.
						if (dr["balance"] != System.DBNull.Value)
							CmdUpdateMember.Parameters["Balance"].Value = Convert.ToDouble(dr["balance"]);
						else
							CmdUpdateMember.Parameters["Balance"].Value = 0.0;

						CmdUpdateMember.ExecuteNonQuery();
									
						if(MemberProfile != null)
						{
							// The value is written to whatever Members row is current in the
							// profile's binding, so that row is expected to be this member.
							DataRowView drv = (DataRowView)(MemberProfile.BindingContext[MemberProfile.DSMembers, "Members"].Current);
							drv.BeginEdit();

							if (dr["balance"] != System.DBNull.Value)
								drv["Balance"] = Convert.ToDouble(dr["balance"]);
							else
								drv["Balance"] = 0.0;

							// EndCurrentEdit commits the row edit, and Refresh makes the bound
							// controls redraw with the new balance.
							MemberProfile.BindingContext[MemberProfile.DSMembers, "Members"].EndCurrentEdit();
							((CurrencyManager)MemberProfile.BindingContext[MemberProfile.DSMembers, "Members"]).Refresh();
						}
					}
				}
			}
			catch (AdsException E)
			{
				MessagesDisplay.DisplayError(E.Message, "Ads Error", "MemberBalanceUpdate");
			}
			catch (Exception E)
			{
				MessagesDisplay.DisplayError(E.Message, "General Error", "MemberBalanceUpdate");
			}
			finally
			{
				// The reader is closed and disposed before the commands that produced it.
				if (dr != null)
				{
					if (!dr.IsClosed)
						dr.Close();
					dr.Dispose();
				}
				CmdSelectBalance.Dispose();
				CmdUpdateMember.Dispose();
			}
		}

		private void M_Invoices_Click(object sender, System.EventArgs e)
		{
			LogUserOff.Enabled = false;

			// All purchase headers are loaded, newest first by date and then time. The left join
			// keeps purchases with no matching member. ISNULL turns missing name parts into empty
			// strings, so FullName stays non-null.
			AdsDataAdapter DAInvoices = new AdsDataAdapter("Select PH.Member_ID,PH.Net - PH.Paid as Balance, PH.Discount,PH.PrimaryPayment ,PH.Paid,PH.Discount,PH.Purchase_ID,ISNULL(Trim(M.LastName), '') + ' ' + ISNULL(Trim(M.FirstName), '') + ' ' + ISNULL(Trim(M.Middle), '') AS FullName,m.MEM_ID_USER,m.LastName,m.FirstName,m.Address,m.City,m.State,m.Phone,m.Zip,m.BirthDay,m.Email,m.DriversLicense,PH.UserInfo,PH.PurchaseDate, PH.PurchaseTime, PH.Gross, PH.Tax, PH.Net From PurchaseHeader PH Left Outer Join Members M On  PH.Member_ID = M.MEM_ID Order By PH.PurchaseDate DESC, PH.PurchaseTime DESC", MainConnection);
			DataSet DSPurchases = new DataSet();
			
			DAInvoices.Fill(DSPurchases);

			// The adapter is handed to the invoice form along with the data set, and both are
			// released only after the form closes.
			FrmInvoices InvoiceForm = new FrmInvoices(DSPurchases, this, DAInvoices, null);
			
			InvoiceForm.ShowDialog();
			InvoiceForm.Dispose();

			DAInvoices.SelectCommand.Dispose();
			DSPurchases.Clear();
			DSPurchases.Dispose();
			LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
		}

		/// <summary>
		/// The timer stops itself while it works so a long license dialog cannot be re-entered by
		/// later ticks. The finally block restarts it even if an exception escapes.
		/// </summary>
		private void TimeCheckDates_Tick(object sender, System.EventArgs e)
		{
			//Check to see if the day has changed. Necessary because the system
			//could stay on over a period of 24 hours
			TimeCheckDates.Enabled = false;
			bool bErrorText = false;

			try
			{
				// The license check runs only when today's short date string differs from
				// sOpenDate.
				if(sOpenDate != DateTime.Now.ToShortDateString())
				{
					bool bExitApplication = false;
				
					RegistryKey regMain = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
					RegistryKey regmyKey = regMain.CreateSubKey("MIS");
					object objRegKey = regmyKey.GetValue("DBLicense");
					string strKEY = "";
					if (objRegKey != null)
						strKEY = objRegKey.ToString();
	
					FrmLicenseInput LicenseInput = new FrmLicenseInput(sekey);
					string sPlainText = "";
					try
					{
						// Any error while decoding the stored key is swallowed, leaving the plain
						// text empty.
						sPlainText = LicenseInput.sPlainLicense(strKEY);
					}
					catch
					{}

					if (LicenseInput.bNeedLicense(sPlainText,true))
					{
						object objDemoDate = null;
						object objEndDemoDate = null;
						bool bShowDemoDate = true;

						// The demo dates are read from the Company table only when no decoded
						// license text exists. Otherwise both stay null and the license dialog is
						// shown.
						if (sPlainText.ToString() == "")
						{
							objDemoDate = DSMain.Tables["Company"].Rows[0]["DemoExpires"];
							objEndDemoDate = DSMain.Tables["Company"].Rows[0]["DemoInstalled"];
						}
	
						// A banner replaces the dialog only when DemoExpires is later than today
						// and DemoInstalled is today or earlier. Example: DemoExpires on the 20th
						// and today the 15th gives "5 Days Remaining"; a difference of 1 gives "1
						// Day Remaining".
						if (!(objDemoDate == DBNull.Value) & !(objDemoDate == null))
						{
							if (Convert.ToDateTime(objDemoDate) > Convert.ToDateTime(DateTime.Now.ToShortDateString()))
							{
								if (!(objEndDemoDate == DBNull.Value) & !(objEndDemoDate == null))
								{
									if (Convert.ToDateTime(objEndDemoDate) <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
									{
										bShowDemoDate = false;
										bErrorText = true;
										//Difference between the dates gives you the Timespawn
										TimeSpan TimeDifference = Convert.ToDateTime(objDemoDate) - Convert.ToDateTime(DateTime.Now.ToShortDateString());
										// Extracting days property from the TimeSpawn gives you the difference in days as an int value
										int DaysofDemo = TimeDifference.Days;
									
										if (DaysofDemo > 1)
											//Show the number of days remaining
											lblBannerMessage.Text = DaysofDemo.ToString() + " Days Remaining";
										else
											//Show the number of days remaining
											lblBannerMessage.Text = DaysofDemo.ToString() + " Day Remaining";
									}
								}
							}
						}

						if(bShowDemoDate)
						{
							// Cancelling the license dialog closes the application. Otherwise the
							// ACH menu is enabled only when the license reports ACH and
							// bACHPrivelage is set.
							if(LicenseInput.ShowDialog() == DialogResult.Cancel)
								bExitApplication = true;
							else
							{
								if(LicenseInput.bACH)
									M_EFTACH.Enabled = bACHPrivelage;
								else
									M_EFTACH.Enabled = false;

								bACH = LicenseInput.bACH;
							}
						}				
						LicenseInput.Dispose();
					}
					if(bExitApplication)
					{
						this.Close();
						Application.Exit();
					}
					else
					{
						// The banner is cleared unless the demo countdown was just written to it.
						if (bErrorText == false)
						{
							lblBannerMessage.Text = "";
						}
					}
				}
			}
			finally
			{
				TimeCheckDates.Enabled = true;
			}
		}
		private void M_Contracts_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;	
				// The contracts form receives the shared DSMain and DAContracts, so its edits are
				// saved through the main adapter and its RowUpdated handler.
				FrmContracts ContractForm = new FrmContracts(DSMain, DAContracts);
				ContractForm.ShowDialog();
				
				ContractForm.Dispose();
			}
			catch(AdsException E) 
			{
				MessagesDisplay.DisplayError(E.Message, "Ads Error", "M_Contracts_Click");
			}
			catch(Exception E) 
			{
				MessagesDisplay.DisplayError(E.Message, "General Error", "M_Contracts_Click");
			}
			finally
			{
				LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
			}
		}
		private void DAContracts_RowUpdated(object sender, Advantage.Data.Provider.AdsRowUpdatedEventArgs e)
		{
			//Sync the ContractID identity column with Adscontracts
			UpdateIdentity("ContractID", ref e);
		}

		//Contract Explorer View
		private void M_MemberContracts_Click(object sender, System.EventArgs e)
		{
			LogUserOff.Enabled = false;

			// The Avery label type from Options row 0 is passed as a string for the contract
			// explorer to use.
			FrmMemberContractList frmContractExplorer = new FrmMemberContractList(MainConnection,DSMain.Tables["Options"].Rows[0]["AveryType"].ToString() );
			frmContractExplorer.ShowDialog();
			frmContractExplorer.Dispose();
			LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
		}
		//User Profile
		private void M_Users_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;
				FrmUsers UserProfile = new FrmUsers(DSMain, DAUsers, MainConnection);
				UserProfile.ShowDialog();	
				UserProfile.Dispose();

		
				AdsDataReader dr = null;

				// After users are edited, the logged-in user is reloaded by matching the username
				// and password in upper case. If a row matches, LogUserIn applies it again; if
				// not, the previous session state is kept.
				AdsCommand CmdCheck = new AdsCommand("SELECT * FROM users where UPPER(UserName) = :pUserName and UPPER(Password) = :pPassword", MainConnection);
				CmdCheck.Parameters.Add(new AdsParameter("pUserName", DbType.String, -1));
				CmdCheck.Parameters.Add(new AdsParameter("pPassword", DbType.String, -1));

				CmdCheck.Parameters["pUserName"].Value = sUserLoggedIn.Trim().ToUpper();
				CmdCheck.Parameters["pPassword"].Value = sPasswordLoggedIn.Trim().ToUpper();

				dr = CmdCheck.ExecuteReader();

				if (dr.Read())
					LogUserIn(dr);
			}
			catch(AdsException E) 
			{
				MessagesDisplay.DisplayError(E.Message, "Ads Error", "M_Users_Click");
			}
			catch(Exception E) 
			{
				MessagesDisplay.DisplayError(E.Message, "General Error", "M_Users_Click");
			}
			finally
			{
				LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
			}
		}
		
		//User Log In
		private void M_LogIn_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogUserOff.Enabled = false;
				FrmLogin frm = new FrmLogin(DSMain,MainConnection );
		
				// The login form's user record is applied only when the dialog returns OK.
				if (frm.ShowDialog()== DialogResult.OK)
					LogUserIn(frm.SRUserInfo);

				frm.Dispose();
			}
			catch(AdsException E) 
			{
				MessagesDisplay.DisplayError(E.Message, "Ads Error", "M_LogIn_Click");
			}
			catch(Exception E) 
			{
				MessagesDisplay.DisplayError(E.Message, "General Error", "M_LogIn_Click");
			}
			finally
			{
				LogUserOff.Enabled = this.sUserLoggedIn.Trim() != "" &&  Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
			}
		}	
	}
}
