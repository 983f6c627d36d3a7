/*
 * Handles employee clock-in and clock-out rows, member sign-in rows, the layout and closing of
 * thumbnail panels, and deletion of a member together with the rows that depend on it. Clocking
 * toggles on whether the employee has an EmployeeTimes row with no TimeOUT, then reads the stored
 * time back from the database for the returned message. A click on a thumbnail finds its
 * containing panel, disposes it, removes it from MyPictures and lays out the remaining panels
 * again. Both the Delete key and the toolbar go through the admin check and a confirmation before
 * one transaction deletes the member's rows. Most methods catch errors and show them through
 * MessagesDisplay instead of throwing, and several handlers turn LogUserOff off while a dialog is
 * open and then restore it from the login state and the Options row.
 */
using System;
using System.Windows.Forms;
using Advantage.Data.Provider;
using System.Threading;
using Global;
using System.Globalization;
using System.Data;
using ItemLists;
using Microsoft.VisualBasic;

namespace MIS
{
	public partial class frmMain : Form
	{
        /// <summary>
        /// Toggles the employee's time clock and returns "CLOCK OUT: " or "CLOCK IN: " followed by
        /// the stored time in the current culture's short time format. It returns an empty string
        /// if an error was caught or if the read-back query finds no row.
        /// </summary>
        public string ClockInOut(string sMemPKID, string sPayRate)
        {
            string functionReturnValue = "";
            // A blank pay rate becomes "0.00" so the decimal conversion in the insert branch still
            // succeeds. The value is parsed with the invariant culture, so "12.50" gives 12.50
            // whatever the machine's regional settings are.
            if (sPayRate.Trim() == "")
                sPayRate = "0.00";
            AdsDataReader MyReader = null;
            // An open shift is any row for this employee whose TimeOUT is null. Only the first row
            // the reader returns is closed, so if several open rows exist, one call closes only
            // one of them.
            AdsCommand MyCommand = new AdsCommand("Select * from EmployeeTimes Where TimeOUT is null and EmployeeID = :EmployeeID", MainConnection);
            MyCommand.Parameters.Add(new AdsParameter("EmployeeID", DbType.Int32, -1));
            // The timestamps are set by the database rather than the local clock, and the result
            // message reads them back, so it shows the value that was actually stored.
            AdsCommand InsertCommand = new AdsCommand("INSERT INTO EmployeeTimes (EmployeeID, TimeIN,PayRate) VALUES (:EmployeeID,CURRENT_TIMESTAMP(0),:PayRate)", MainConnection);
            InsertCommand.Parameters.Add(new AdsParameter("EmployeeID", DbType.Int32, -1));
            InsertCommand.Parameters.Add(new AdsParameter("PayRate", DbType.Decimal, -1));
            AdsCommand UpdateCommand = new AdsCommand("Update EmployeeTimes Set TimeOUT = CURRENT_TIMESTAMP(0) where EmployeeTimesID = :EmployeeTimesID", MainConnection);
            AdsDataReader DRTimeIN = null;
            AdsCommand TimeINCommand = new AdsCommand("Select TimeIN From EmployeeTimes where EmployeeTimesID = :EmployeeTimesID", MainConnection);
            AdsCommand TimeOUTCommand = new AdsCommand("Select TimeOUT From EmployeeTimes where EmployeeTimesID = :EmployeeTimesID", MainConnection);
            // Holds the autoinc key of the newly inserted row and stays -1 unless the clock-in
            // branch runs.
            int iLastAuID = -1;
            try
            {
                // A non-numeric member id throws here and lands in the general catch, so the
                // method returns an empty string. The finally block still disposes the commands
                // and refreshes the clock-in list.
                MyCommand.Parameters["EmployeeID"].Value = Convert.ToInt32(sMemPKID);
                MyReader = MyCommand.ExecuteReader();
                if (MyReader.Read())
                {
                    // Each command is created fresh on every call, so its parameter is added only
                    // in the branch that actually runs it.
                    UpdateCommand.Parameters.Add(new AdsParameter("EmployeeTimesID", DbType.Int32, -1));
                    TimeOUTCommand.Parameters.Add(new AdsParameter("EmployeeTimesID", DbType.Int32, -1));
                    UpdateCommand.Parameters["EmployeeTimesID"].Value = Convert.ToInt32(MyReader["EmployeeTimesID"]);
                    UpdateCommand.ExecuteNonQuery();
                    TimeOUTCommand.Parameters["EmployeeTimesID"].Value = Convert.ToInt32(MyReader["EmployeeTimesID"]);
                    // This reader is opened on the same connection while MyReader is still open.
                    // Both readers are closed in the finally block.
                    DRTimeIN = TimeOUTCommand.ExecuteReader();
                    if (DRTimeIN.Read())
                    {
                        functionReturnValue = "CLOCK OUT: " + Convert.ToDateTime(DRTimeIN["TimeOUT"]).ToShortTimeString();
                    }
                }
                else
                {
                    InsertCommand.Parameters["EmployeeID"].Value = Convert.ToInt32(sMemPKID);
                    InsertCommand.Parameters["PayRate"].Value = Convert.ToDecimal(sPayRate, CultureInfo.InvariantCulture);
                    InsertCommand.ExecuteNonQuery();
                    // LastAutoinc gives the EmployeeTimesID of the row just inserted, and that key
                    // is used to read back its TimeIN.
                    iLastAuID = InsertCommand.LastAutoinc;
                    TimeINCommand.Parameters.Add(new AdsParameter("EmployeeTimesID", DbType.Int32, -1));
                    TimeINCommand.Parameters["EmployeeTimesID"].Value = iLastAuID;
                    DRTimeIN = TimeINCommand.ExecuteReader();
                    if (DRTimeIN.Read())
                    {
                        functionReturnValue = "CLOCK IN: " + Convert.ToDateTime(DRTimeIN["TimeIN"]).ToShortTimeString();
                    }
                }
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "SignPost");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "SignPost");
            }
            finally
            {
                if (MyReader != null)
                {
                    MyReader.Close();
                    MyReader.Dispose();
                }
                if (DRTimeIN != null)
                {
                    DRTimeIN.Close();
                    DRTimeIN.Dispose();
                }
                MyCommand.Dispose();
                InsertCommand.Dispose();
                UpdateCommand.Dispose();
                TimeINCommand.Dispose();
                TimeOUTCommand.Dispose();
                // The refresh runs in finally, so the displayed clock-ins are reloaded after both
                // success and a caught error.
                RefreshClockIns();
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Inserts a SignIns row stamped with the server's current date and time and returns its
        /// autoinc key, or -1 if the insert failed.
        /// </summary>
        public int SignPost(string sMemPKID, int iScheduleID)
        {
            int functionReturnValue = -1;
            int ilast = -1;

            // The schedule id is written into the SQL text as an integer literal instead of being
            // passed as a parameter. Because it is an int, a value of -1 becomes the literal -1.
            AdsCommand MyCommand = new AdsCommand("INSERT INTO SignIns (Mem_ID, SignInDate, SignInTime, ScheduleID) VALUES (:MemID, CURDATE( ) , CURTIME( )," + iScheduleID.ToString() + ")", MainConnection);
            MyCommand.Parameters.Add(new AdsParameter("MemID", DbType.Int32, -1));
            try
            {
                MyCommand.Parameters["MemID"].Value = Convert.ToInt32(sMemPKID);
                MyCommand.ExecuteNonQuery();
                ilast = MyCommand.LastAutoinc;
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "SignPost");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "SignPost");
            }
            finally
            {
                MyCommand.Dispose();
            }
            functionReturnValue = ilast;
            return functionReturnValue;
        }
        /// <summary>
        /// Places every panel in MyPictures in rows, starting from the last list entry at the top
        /// left. When bShowUser is true, it also starts a thread that blinks that last panel.
        /// </summary>
        private void ReArrangePanels(bool bShowUser)
        {
            int iSize = 1;
            int MainLeft = 10;
            // AutoScrollPosition.Y is zero or negative when the form is scrolled, so adding it
            // keeps the first row at the top of the scrolled content.
            int MainTop = 5 + AutoScrollPosition.Y;
            // Width / 150 is integer division done before the decimal conversion, so the
            // truncation has nothing left to remove. A width of 1000 gives 6 panels per row.
            int HalfWidth = Convert.ToInt32(decimal.Truncate(Convert.ToDecimal(Width / 150)));
            try
            {
                Panel newMemberPanel = null;
                // The loop walks the list backwards, so the last entry added is placed first.
                for (int i = MyPictures.Count - 1; i >= 0; i += -1)
                {
                    // The last list entry is remembered as the panel to blink.
                    if (i == MyPictures.Count - 1)
                        newMemberPanel = MyPictures[i] as Panel;

                    Panel PMain = MyPictures[i] as Panel;
                    PMain.Left = MainLeft;
                    PMain.Top = MainTop;
                    // iSize is incremented before the test, so with HalfWidth 6 the sixth panel
                    // pushes it to 7 and the next panel starts a new row 214 pixels lower. When
                    // HalfWidth is 0 or 1, each panel gets its own row.
                    iSize += 1;
                    if (iSize > HalfWidth)
                    {
                        MainLeft = 10;
                        MainTop = MainTop + 214;
                        iSize = 1;
                    }
                    else
                        MainLeft = (PMain.Left + PMain.Width) + 10;
                    PMain.Show();
                    PMain.SendToBack();
                    // DoEvents lets the form repaint between panels while the layout is still
                    // running.
                    Application.DoEvents();
                }
                // Both operands of & are evaluated. The blink happens only when asked for and when
                // at least one panel exists.
                if (bShowUser & newMemberPanel != null)
                {
                    ShowUserInput BlinkInput = new ShowUserInput(newMemberPanel);
                    Thread BlinkThread = new Thread(BlinkInput.BlinkMainPanel);
                    // The blink runs on its own single-threaded apartment thread, so the layout
                    // call returns without waiting for it.
                    BlinkThread.SetApartmentState(ApartmentState.STA);
                    BlinkThread.Start();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handler attached to thumbnail controls. It forwards the clicked control to
        /// ThumbnailClose.
        /// </summary>
        private void ThumbNailClick(object sender, EventArgs e)
        {
            try
            {
                ThumbnailClose(sender);
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "ThumbNailClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "ThumbNailClick");
            }
        }
        /// <summary>
        /// Resolves the clicked control to its panel and finds the matching entry in MyPictures by
        /// window handle. It disposes that panel, removes the entry, and lays out the rest again
        /// without a blink.
        /// </summary>
        private void ThumbnailClose(object sender)
        {
            try
            {
                Control CloseControl = (Control)sender;
                Panel ClosePanel = retContainer(sender);
                for (int i = 0; i < MyPictures.Count; i++)
                {
                    Panel PMain = MyPictures[i] as Panel;
                    if (ClosePanel.Handle == PMain.Handle)
                    {
                        ClosePanel.Dispose();
                        MyPictures.RemoveAt(i);
                        // Only the first matching entry is removed, and the loop stops right away
                        // because RemoveAt shifts the indexes that follow.
                        break;
                    }
                }
                ReArrangePanels(false);
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "ThumbnailClose");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "ThumbnailClose");
            }
            finally
            {
                // Runs even after an error, so the clear button is enabled exactly when at least
                // one thumbnail remains.
                B_ClearThumbnails.Enabled = MyPictures.Count > 0;
            }
        }
        /// <summary>
        /// Returns the sender itself if it is a Panel. For a Label, or any other sender treated as
        /// a PictureBox, it returns the parent cast to Panel.
        /// </summary>
        private Panel retContainer(object sender)
        {
            Panel retPanel = new Panel();
            try
            {
                if (sender is Panel)
                    retPanel = (Panel)sender;
                else
                {
                    if (sender is Label)
                    {
                        Label lblSend = (Label)sender;
                        object objP = lblSend.Parent;
                        retPanel = (Panel)objP;
                    }
                    else
                    {
                        PictureBox pSend = (PictureBox)sender;
                        object objP = pSend.Parent;
                        retPanel = (Panel)objP;
                    }
                }
            }
            catch (Exception ex)
            {
                // If a cast fails, the error is shown and the new empty Panel is returned. Its
                // handle matches no entry in MyPictures, so ThumbnailClose removes nothing.
                MessagesDisplay.DisplayError(ex.Message, "General Error", "retContainer");
            }
            return retPanel;
        }
        /// <summary>
        /// Opens the profile for the thumbnail whose key is in CurrentThumbnailKey, which is read
        /// as "id,type". For example, "42,EMPLOYEE" opens employee 42 and "42,MEMBER" calls
        /// MemberProfileOpen(42).
        /// </summary>
        private void MenuOpenProfile_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // LogUserOff is turned off while a profile is open. It is turned back on in
                // finally only if a user is logged in and the Options row's LogUserOff flag is
                // true.
                LogUserOff.Enabled = false;
                char[] delimChar = ",".ToCharArray();
                // A key with no comma leaves no MySplits[1], and the resulting exception is shown
                // by the outer general catch.
                string[] MySplits = CurrentThumbnailKey.Split(delimChar);
                if (MySplits[1] != "EMPLOYEE")
                    MemberProfileOpen(Convert.ToInt32(MySplits[0]));
                else
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        int EmpID = Convert.ToInt32(MySplits[0]);
                        FrmEmployeeProfile FEmployeeProfile = new FrmEmployeeProfile(this, EmpID);
                        // The employee dialog is shown only if its constructor loaded at least one
                        // Employees row. Otherwise the user sees "Employee Not Found".
                        if (FEmployeeProfile.DSEmployees.Tables["Employees"].Rows.Count > 0)
                            FEmployeeProfile.ShowDialog();
                        else
                            MessageBox.Show("Employee Not Found", "Employee Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FEmployeeProfile.Dispose();
                    }
                    catch (AdsException adsE)
                    {
                        this.Cursor = Cursors.Default;
                        MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "GMembers_DoubleClick");
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        MessagesDisplay.DisplayError(ex.Message, "General Error", "GMembers_DoubleClick");
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "MenuOpenProfile_Click");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "MenuOpenProfile_Click");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Shows the password dialog and returns its result. sPassword is cleared first, so it
        /// stays empty on cancel and on error, and it receives the trimmed text only on OK.
        /// </summary>
        public DialogResult PasswordInput(ref string sPassword)
        {
            // If an exception occurs before ShowDialog returns, the result keeps this initial OK
            // value while sPassword is empty.
            DialogResult functionReturnValue = DialogResult.OK;
            try
            {
                sPassword = "";
                FrmPasswordInput FPasswordInput = new FrmPasswordInput();
                functionReturnValue = FPasswordInput.ShowDialog();
                if (functionReturnValue == DialogResult.OK)
                {
                    sPassword = FPasswordInput.TxtPassword.Text.Trim();
                }
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "PasswordInput");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "PasswordInput");
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Looks up a member by the scanned or typed MEM_ID_USER and opens the profile. If the
        /// member has a FAMILY_ID, that id is opened instead: a scan matching MEM_ID 12 with
        /// FAMILY_ID 7 opens profile 7.
        /// </summary>
        private void M_QuickAccess_ItemClick(object sender, EventArgs e)
        {
            FrmQuickAccess FQA = new FrmQuickAccess();
            if (FQA.ShowDialog() == DialogResult.OK)
            {
                // IsNumeric also accepts text such as "1.5". Convert.ToInt32 then throws, and the
                // general catch shows the error.
                if (Information.IsNumeric(FQA.txtScan.Text.Trim()))
                {
                    AdsDataReader DRead = null;
                    AdsCommand BCommand = new AdsCommand("SELECT MEM_ID,FAMILY_ID FROM Members WHERE (MEM_ID_USER = :USERID)", MainConnection);
                    BCommand.Parameters.Add(new AdsParameter("USERID", DbType.Int32, -1));
                    try
                    {
                        BCommand.Parameters["USERID"].Value = Convert.ToInt32(FQA.txtScan.Text.Trim());
                        DRead = BCommand.ExecuteReader();
                        if (DRead.Read())
                        {
                            int iMemId = Convert.ToInt32(DRead["MEM_ID"]);

                            if (DRead["FAMILY_ID"] != DBNull.Value)
                                iMemId = Convert.ToInt32(DRead["FAMILY_ID"]);
                            // The reader is closed and set to null before the profile opens, so
                            // the finally block does not close it a second time.
                            DRead.Close();
                            DRead = null;
                            MemberProfileOpen(iMemId);
                        }
                        else
                        {
                            // The reader is released the same way on the not-found path, before
                            // the message box blocks.
                            DRead.Close();
                            DRead = null;
                            MessageBox.Show(rm.GetString("IDS_MEMBER_NOT_FOUND", culture), rm.GetString("IDS_MEMBER_NOT_FOUND", culture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (AdsException adsE)
                    {
                        MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "M_QuickAccess_ItemClick");
                    }
                    catch (Exception ex)
                    {
                        MessagesDisplay.DisplayError(ex.Message, "General Error", "M_QuickAccess_ItemClick");
                    }
                    finally
                    {
                        if (DRead != null)
                        {
                            DRead.Close();
                            DRead.Dispose();
                        }
                        BCommand.Dispose();
                    }
                }
                else
                    MessageBox.Show(rm.GetString("IDS_MEMBER_NOT_FOUND", culture), rm.GetString("IDS_MEMBER_NOT_FOUND", culture), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            FQA.Dispose();
        }

        /// <summary>
        /// The Delete key starts a member deletion only when the member view has at least one row.
        /// </summary>
        private void GMembers_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;
                if (e.KeyCode == Keys.Delete)
                {
                    if (DVMemberView.Count > 0)
                        DeleteMember();
                }
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "GMembers_KeyUp");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "GMembers_KeyUp");
            }
        }
        /// <summary>
        /// Deletes the focused member only after bAdminPass returns true and the user answers Yes
        /// to a prompt that names the member's first and last name.
        /// </summary>
        private void DeleteMember()
        {
            try
            {
                if (bAdminPass())
                {
                    DataRow DR = ViewMain.GetDataRow(ViewMain.FocusedRowHandle);
                    if (MessageBox.Show(rm.GetString("IDS_DELETE", culture) + " '" + DR["FirstName"].ToString() + " " + DR["LastName"].ToString() + "' " + rm.GetString("IDS_ALL_RELATED", culture), rm.GetString("IDS_CONFIRM_DELETE", culture), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        MemberDelete();
                }
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "DeleteMember");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "DeleteMember");
            }
        }
        /// <summary>
        /// Creates one parameterized command for each dependent table, all keyed on the member id.
        /// It then marks the focused row Deleted and runs the commands plus the adapter update in a
        /// single transaction.
        /// </summary>
        private void MemberDelete()
        {
            AdsCommand MyCommand = new AdsCommand("DELETE FROM MembershipsHistory WHERE (Mem_ID = :MEMID)", MainConnection);
            MyCommand.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand SignInCommand = new AdsCommand("DELETE FROM SignIns WHERE (Mem_ID = :MEMID)", MainConnection);
            SignInCommand.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand RosterCommand = new AdsCommand("DELETE FROM Roster WHERE Membership_ID in (Select Membership_ID From Memberships Where Mem_ID = :MEMID)", MainConnection);
            RosterCommand.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand DelMembership = new AdsCommand("DELETE FROM Memberships WHERE (Mem_ID = :MEMID)", MainConnection);
            DelMembership.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand DelFingerPrints = new AdsCommand("DELETE FROM MemberPhoto WHERE (Member_ID = :MEMID)", MainConnection);
            DelFingerPrints.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand DelInteres = new AdsCommand("DELETE FROM MemberInterests WHERE (Mem_ID = :MEMID)", MainConnection);
            DelInteres.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand DelContractD = new AdsCommand("DELETE FROM ContractDetail Where ContractHeaderID IN (Select ContractHeaderID From ContractHeader Where Mem_ID = :MEMID)", MainConnection);
            DelContractD.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand DelContractH = new AdsCommand("DELETE FROM ContractHeader Where Mem_ID = :MEMID", MainConnection);
            DelContractH.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand DelPlugin = new AdsCommand("DELETE FROM MemberInfo Where MEM_ID = :MEMID", MainConnection);
            DelPlugin.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand DelMeasurements = new AdsCommand("DELETE FROM Measurements Where MEM_ID = :MEMID", MainConnection);
            DelMeasurements.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            AdsCommand UpClients = new AdsCommand("UPDATE Members SET FAMILY_ID = NULL WHERE (FAMILY_ID = :MEMID)", MainConnection);
            UpClients.Parameters.Add(new AdsParameter("MEMID", DbType.Int32, -1));
            try
            {
                DataRow DR = ViewMain.GetDataRow(ViewMain.FocusedRowHandle);
                int iMem_ID = Convert.ToInt32(DR["MEM_ID"]);
                // The name is captured before the row is deleted, because a deleted DataRow can no
                // longer be read normally. An empty middle name leaves two spaces in the logged
                // text.
                string sName = DR["FirstName"].ToString() + " " + DR["Middle"].ToString() + " " + DR["LastName"].ToString();
                DR.Delete();
                // HasChanges checks for any deleted row in the whole DataSet, not only the one
                // just marked.
                if (DSMain.HasChanges(DataRowState.Deleted))
                {
                    bool bExecute = true;
                    // Every command, including the adapter's DeleteCommand, joins this
                    // transaction, so the child deletes and the member delete commit or roll back
                    // together.
                    AdsTransaction MyTrans = MainConnection.BeginTransaction();
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        SignInCommand.Transaction = MyTrans;
                        DelFingerPrints.Transaction = MyTrans;
                        DelInteres.Transaction = MyTrans;
                        DelMembership.Transaction = MyTrans;
                        MyCommand.Transaction = MyTrans;
                        DelContractD.Transaction = MyTrans;
                        DelContractH.Transaction = MyTrans;
                        DelPlugin.Transaction = MyTrans;
                        DelMeasurements.Transaction = MyTrans;
                        UpClients.Transaction = MyTrans;
                        RosterCommand.Transaction = MyTrans;
                        DAMembers.DeleteCommand.Transaction = MyTrans;
                        SignInCommand.Parameters["MEMID"].Value = iMem_ID;
                        DelFingerPrints.Parameters["MEMID"].Value = iMem_ID;
                        DelInteres.Parameters["MEMID"].Value = iMem_ID;
                        RosterCommand.Parameters["MEMID"].Value = iMem_ID;
                        DelMembership.Parameters["MEMID"].Value = iMem_ID;
                        MyCommand.Parameters["MEMID"].Value = iMem_ID;
                        DelContractD.Parameters["MEMID"].Value = iMem_ID;
                        DelContractH.Parameters["MEMID"].Value = iMem_ID;
                        DelMeasurements.Parameters["MEMID"].Value = iMem_ID;
                        DelPlugin.Parameters["MEMID"].Value = iMem_ID;
                        UpClients.Parameters["MEMID"].Value = iMem_ID;
                        SignInCommand.ExecuteNonQuery();
                        DelFingerPrints.ExecuteNonQuery();
                        DelInteres.ExecuteNonQuery();
                        // Roster must be cleared before Memberships because its subquery finds
                        // Membership_ID through Memberships. Run afterwards, it would match
                        // nothing and leave the roster rows behind.
                        RosterCommand.ExecuteNonQuery();
                        DelMembership.ExecuteNonQuery();
                        MyCommand.ExecuteNonQuery();
                        // ContractDetail comes before ContractHeader for the same reason: its
                        // subquery reads ContractHeaderID from the header rows.
                        DelContractD.ExecuteNonQuery();
                        DelContractH.ExecuteNonQuery();
                        DelMeasurements.ExecuteNonQuery();
                        // MemberInfo rows are deleted only when MemberPlugin is set.
                        if (MemberPlugin != null)
                            DelPlugin.ExecuteNonQuery();
                        // Other members whose FAMILY_ID points at this member get that link set to
                        // NULL, so nothing refers to the removed member.
                        UpClients.ExecuteNonQuery();
                        // The adapter sends the Deleted row, along with any other pending change
                        // in the Members table, inside the same transaction.
                        DAMembers.Update(DSMain, "Members");
                    }
                    catch (AdsException adsE)
                    {
                        bExecute = false;
                        MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "MemberDelete");
                    }
                    catch (Exception ex)
                    {
                        bExecute = false;
                        MessagesDisplay.DisplayError(ex.Message, "General Error", "MemberDelete");
                    }
                    finally
                    {
                        // The commit decision is made in finally from bExecute, which either catch
                        // clears. Only a commit writes the log entry and reloads the photo tables.
                        if (bExecute)
                        {
                            MyTrans.Commit();
                            MemberLogAdd("Deleted Member " + sName, iMem_ID);
                            LoadFingerPrints();
                        }
                        else
                            MyTrans.Rollback();
                        GMembers.Refresh();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "MemberDelete");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "MemberDelete");
            }
            finally
            {
                MyCommand.Dispose();
                SignInCommand.Dispose();
                RosterCommand.Dispose();
                DelMembership.Dispose();
                DelFingerPrints.Dispose();
                DelInteres.Dispose();
                UpClients.Dispose();
                DelContractD.Dispose();
                DelContractH.Dispose();
                DelPlugin.Dispose();
                DelMeasurements.Dispose();
            }
        }
        /// <summary>
        /// Reloads both photo tables from the database. Each table is cleared before its Fill so
        /// that rows no longer in the database, such as those of a deleted member, do not linger in
        /// DSMain.
        /// </summary>
        public void LoadFingerPrints()
        {
            try
            {
                DSMain.Tables["MemberPhoto"].Clear();
                DAFingerPrints.Fill(DSMain);
                DSMain.Tables["EmployeePhoto"].Clear();
                DAEmployeeFingerPrints.Fill(DSMain);
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "LoadFingerPrints");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "LoadFingerPrints");
            }
        }

        /// <summary>
        /// Opens the inventory dialog with the shared DSMain and DAInventory, keeping LogUserOff
        /// off until the dialog closes.
        /// </summary>
        private void M_Inventory_ItemClick(object sender, EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;
                FrmInventory FInv = new FrmInventory(DSMain, DAInventory);
                FInv.ShowDialog();
                FInv.Dispose();
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "M_Inventory_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "M_Inventory_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }
        /// <summary>
        /// Opens the purchase dialog modally and disposes it once it closes.
        /// </summary>
        private void B_CheckOut_ItemClick(object sender, EventArgs e)
        {
            try
            {
                FrmPurchaseMember FPurMember = new FrmPurchaseMember(this, -1, false, null, null, null);
                FPurMember.ShowDialog();
                FPurMember.Dispose();
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "B_CheckOut_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "B_CheckOut_ItemClick");
            }
        }
        /// <summary>
        /// Toolbar route into DeleteMember. Unlike the Delete key path, it does not check
        /// DVMemberView.Count first.
        /// </summary>
        private void T_MemberDelete_ItemClick(object sender, EventArgs e)
        {
            try
            {
                DeleteMember();
            }
            catch (AdsException adsE)
            {
                MessagesDisplay.DisplayError(adsE.Message, "Ads Error", "T_MemberDelete_ItemClick");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "T_MemberDelete_ItemClick");
            }
        }
    }
}
