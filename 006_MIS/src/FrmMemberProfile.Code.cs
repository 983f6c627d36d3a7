/*
 * Loads one member and the tables that depend on it into DSMembers, shows them in bound editors,
 * and writes them back when the user saves. The designer's adapters and commands all share the
 * main window's connection. The constructor fills the data, binds the editors and builds the
 * family pictures. Load then records what each editor shows and clears _loading. After that, a
 * change to an editor enables CmdSave, and that enabled state is the form's only marker of unsaved
 * edits. Saving, closing and opening the purchase screen all check it. Memberships, locker
 * changes, fingerprints and family changes are written at once rather than waiting for Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Advantage.Data.Provider;
using MISLib;
using MISLib.Objects;
using MISLib.Utilities;

namespace MIS
{
	/// <summary>
	/// The member profile: one member's row and the rows that hang on it (memberships, photo,
	/// interests, guest passes, rewards, measurements, family), filled into DSMembers through the
	/// designer's adapters and bound to the editors; Save writes them back through the same
	/// adapters.
	/// </summary>
	public partial class FrmMemberProfile
	{
		/// <summary>
		/// The profile's tables: Members (this member's row), Memberships, MemberPhoto,
		/// MemberInterests, GuestPasses, PromotionHeader, Measurements and FamilyMembers.
		/// FrmPurchaseMember and frmMain read and update them while the profile is open.
		/// </summary>
		public DataSet DSMembers = new DataSet("DSMembers");

		/// <summary>
		/// True when the profile is opened for a family member. It stops family members being added
		/// here, decides what Load shows, and goes to the purchase screen.
		/// </summary>
		private bool _familyMember;
		/// <summary>
		/// The status that ChkLinkToParent copies into this member's row once loading has ended. A
		/// null or empty value copies nothing.
		/// </summary>
		private string _parentStatus;
		/// <summary>
		/// The profile this one was opened from. When this one closes, that profile's family panel
		/// is rebuilt unless it has been disposed.
		/// </summary>
		private FrmMemberProfile _parentProfile;
		/// <summary>
		/// True from construction until the end of Load, and again while _RefreshStatus rewrites
		/// the row. While it is true, editor events record values but do not enable Save.
		/// </summary>
		private bool _loading = true;
		/// <summary>
		/// The accounts the credit card combo lists. _SaveBilling finds the chosen id in this list,
		/// so the list and the combo must be reloaded together, as _RefreshAccounts does.
		/// </summary>
		private List<MemberCreditCardAccount> _creditCards = new List<MemberCreditCardAccount>();
		/// <summary>
		/// The accounts the checking combo lists. They are looked up by id in the same way as the
		/// credit cards when billing is saved.
		/// </summary>
		private List<MemberCheckingAccount> _checkingAccounts = new List<MemberCheckingAccount>();
		/// <summary>
		/// The rates the billing rate combo lists. _SaveBilling turns the combo's Id value back
		/// into one of these objects.
		/// </summary>
		private List<MembershipRate> _rates = new List<MembershipRate>();
		/// <summary>
		/// The access groups the member holds, shown in lbAccessGroups. It is reloaded after each
		/// add or remove and is used to leave held groups out of the add list.
		/// </summary>
		private List<MemberAccessGroup> _accessGroups = new List<MemberAccessGroup>();
		/// <summary>
		/// Every editor whose shown value _NoteShownValues records, so that an event repeating that
		/// value does not count as an edit.
		/// </summary>
		private List<Control> _boundEditors = new List<Control>();

		/// <summary>
		/// bFamilyMember: the profile of a family member (it buys no memberships and has no family
		/// of its own); sParentStatus: the family head's status, which a member linked to its
		/// parent takes; parentId: the family head's MEM_ID, or -1; parentProfile: the head's
		/// open profile, refreshed when this one closes, or null.
		/// </summary>
		public FrmMemberProfile(frmMain mainform, int memberId, bool bFamilyMember, string sParentStatus, int parentId, FrmMemberProfile parentProfile)
		{
			InitializeComponent();
			MAINFORM = mainform;
			_memberId = memberId;
			_familyMember = bFamilyMember;
			_parentStatus = sParentStatus;
			IParentID = parentId;
			_parentProfile = parentProfile;
			// Failures are shown rather than thrown, so the form is still built when the fill
			// fails. M_Open_Click checks the Members row count before it shows a profile.
			try
			{
				// The compression level _SetPhoto applies to every photo, read from the first
				// Options row.
				_photoCompression = Format.NCLng(MAINFORM.DSMain.Tables["Options"].Rows[0]["PhotoCompress"]);
				// Connections must be set before any fill, because the designer's commands are
				// given no connection of their own.
				_SetConnections();
				_FillMember();
				// The lookups, the bindings and the family pictures all read the member's row, so
				// they run only when the fill found it.
				if (DSMembers.Tables["Members"].Rows.Count > 0)
				{
					_SetLookups();
					_BindMember();
					UpdateThumbnails();
				}
			}
			catch (AdsException ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "Ads Error", "FrmMemberProfile");
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "FrmMemberProfile");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Data

		/// <summary>
		/// Points every command of the designer's adapters, and the four standalone commands, at
		/// the main window's connection. Adapters may lack insert, update or delete commands, so
		/// null ones are skipped.
		/// </summary>
		private void _SetConnections()
		{
			AdsDataAdapter[] adapters = { DAMemberPhoto, DAMembers, DAFamilyMembers, DAMemberships, DAMemberInterests,
				DAGuestPasses, DARewards, DAMeasurements, adsDataAdapter1, adsDataAdapter2, adsDataAdapter3,
				adsDataAdapter4, adsDataAdapter5, adsDataAdapter6 };
			foreach (AdsDataAdapter da in adapters)
				foreach (AdsCommand cmd in new AdsCommand[] { da.SelectCommand, da.InsertCommand, da.UpdateCommand, da.DeleteCommand })
					if (cmd != null)
						cmd.Connection = MAINFORM.MainConnection;
			foreach (AdsCommand cmd in new AdsCommand[] { UpdateFamily, UpdateFamilyStatus, CmdReferral, cmdUpdateMembershipHistory })
				cmd.Connection = MAINFORM.MainConnection;
		}

		/// <summary>Fills DSMembers with the member's rows through the designer's adapters.</summary>
		private void _FillMember()
		{
			// Empties every table first, so a refill starts from nothing instead of adding to the
			// rows already there.
			DSMembers.Clear();
			DAMembers.SelectCommand.Parameters["MEM_ID"].Value = _memberId;
			DAMembers.Fill(DSMembers);
			// These four adapters name their parameter MEM_ID; the guest pass and reward adapters
			// name theirs MemberID.
			foreach (AdsDataAdapter da in new AdsDataAdapter[] { DAMemberships, DAMemberPhoto, DAMemberInterests, DAMeasurements })
				da.SelectCommand.Parameters["MEM_ID"].Value = _memberId;
			DAGuestPasses.SelectCommand.Parameters["MemberID"].Value = _memberId;
			DARewards.SelectCommand.Parameters["MemberID"].Value = _memberId;
			DAMemberships.Fill(DSMembers);
			DAMemberPhoto.Fill(DSMembers);
			DAMemberInterests.Fill(DSMembers);
			DAGuestPasses.Fill(DSMembers);
			DARewards.Fill(DSMembers);
			DAMeasurements.Fill(DSMembers);
			// The family comes last, because _FamilyHeadId reads the Members row filled above.
			_FillFamily();
		}

		/// <summary>The family of this member's head (this member when it heads the family).</summary>
		private void _FillFamily()
		{
			// On the first fill the table does not exist yet; the Fill below creates it under this
			// name.
			if (DSMembers.Tables.Contains("FamilyMembers"))
				DSMembers.Tables["FamilyMembers"].Clear();
			DAFamilyMembers.SelectCommand.Parameters["MEM_ID"].Value = _FamilyHeadId();
			DAFamilyMembers.Fill(DSMembers, "FamilyMembers");
		}

		/// <summary>
		/// Returns the FAMILY_ID of the member's row when it is set, and otherwise the member's own
		/// id. For example, member 42 with FAMILY_ID 17 gives 17, while a head with no FAMILY_ID
		/// gives 42.
		/// </summary>
		private int _FamilyHeadId()
		{
			if (DSMembers.Tables["Members"].Rows.Count > 0 && DSMembers.Tables["Members"].Rows[0]["FAMILY_ID"] != DBNull.Value)
				return Convert.ToInt32(DSMembers.Tables["Members"].Rows[0]["FAMILY_ID"]);
			return _memberId;
		}

		/// <summary>
		/// The first Members row. It assumes the fill found the member; every caller relies on
		/// that.
		/// </summary>
		private DataRow MemberRow
		{
			get { return DSMembers.Tables["Members"].Rows[0]; }
		}

		/// <summary>
		/// Each part is trimmed on its own before the join, so "Ann " and " Lee" give "Ann Lee".
		/// </summary>
		private string _FullName()
		{
			return Format.NCStr(MemberRow["FirstName"]).Trim() + " " + Format.NCStr(MemberRow["LastName"]).Trim();
		}

		private void _SetLookups()
		{
			DataTable address = MAINFORM.DSLocal.Tables["Address"];
			// The captions come from the first local Address row, each with a colon added, and are
			// shared by the home and emergency labels.
			lblState.Text = lblEmerState.Text = address.Rows[0]["State"].ToString() + ":";
			lblZip.Text = lblEmerZip.Text = address.Rows[0]["Zip"].ToString() + ":";
			// The literal text "NULL" in the Format column means no mask. Any other value becomes
			// a regex mask on both zip editors.
			if (address.Rows[0]["Format"].ToString() != "NULL")
				foreach (DevExpress.XtraEditors.TextEdit zip in new DevExpress.XtraEditors.TextEdit[] { TxtZipCode, TxtEmerZipCode })
				{
					zip.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
					zip.Properties.Mask.EditMask = address.Rows[0]["Format"].ToString();
				}
			// The phone format follows the same "NULL" rule and applies to all four phone editors.
			if (MAINFORM.DSLocal.Tables["Phone"].Rows[0]["Format"].ToString() != "NULL")
				foreach (DevExpress.XtraEditors.TextEdit phone in new DevExpress.XtraEditors.TextEdit[] { TxtPhone, TxtEmerPhone, TxtEmerAltPhone, TxtEmerOtherPhone })
				{
					phone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
					phone.Properties.Mask.EditMask = MAINFORM.DSLocal.Tables["Phone"].Rows[0]["Format"].ToString();
				}
			// Both state lookups store StateCode and display StateName. They rely on the designer
			// having defined two columns.
			foreach (DevExpress.XtraEditors.LookUpEdit states in new DevExpress.XtraEditors.LookUpEdit[] { CmbStates, CmbEmerStates })
			{
				states.Properties.DataSource = MAINFORM.DSLocal.Tables["States"];
				states.Properties.DisplayMember = "StateName";
				states.Properties.ValueMember = "StateCode";
				states.Properties.Columns[0].FieldName = "StateCode";
				states.Properties.Columns[1].FieldName = "StateName";
			}
			CmbGender.Properties.DataSource = MAINFORM.DSLocal.Tables["Gender"];
			CmbGender.Properties.DisplayMember = "Display";
			CmbGender.Properties.ValueMember = "GCode";
			CmbGender.Properties.Columns[0].FieldName = "GCode";
			CmbGender.Properties.Columns[1].FieldName = "Display";
			// Tag stores the description itself, because the value member and the display member
			// are both TagDesc.
			CmbTag.Properties.DataSource = MAINFORM.DSMain.Tables["Tags"];
			CmbTag.Properties.DisplayMember = "TagDesc";
			CmbTag.Properties.ValueMember = "TagDesc";
			CmbTag.Properties.Columns[0].FieldName = "TagDesc";

			// The memberships grid shows the columns that the Options row turns on.
			DataRow options = MAINFORM.DSMain.Tables["Options"].Rows[0];
			// Each row holds a grid column, the field it shows, and the Options column that says
			// whether it is visible.
			object[,] columns = { { GMembership, "CategoryDesc", "ShowMembership" }, { GDescription, "Description", "ShowDescription" },
				{ GRate, "SignInRate", "ShowSignInRate" }, { GLocker, "AssignedLocker", "ShowLocker" }, { GCredits, "Credits", "ShowCredits" },
				{ GCreditsExpire, "CreditsExpire", "ShowCreditsExpire" }, { GExpires, "Expires", "ShowMembershipExpires" } };
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				DevExpress.XtraGrid.Columns.GridColumn column = (DevExpress.XtraGrid.Columns.GridColumn)columns[i, 0];
				column.FieldName = (string)columns[i, 1];
				// A null flag leaves the column as the designer set it.
				if (options[(string)columns[i, 2]] != DBNull.Value)
					column.Visible = Convert.ToBoolean(options[(string)columns[i, 2]]);
			}
			// _FocusedMembership reads the focused row of this grid, so menu actions work on
			// DSMembers' own Memberships rows.
			GMemberships.DataSource = DSMembers;
			GMemberships.DataMember = "Memberships";

			// The tabs the Options row hides (general always shows).
			object[,] pages = { { tpEmergency, "VMPEmergency" }, { tpMedical, "VMPMedical" }, { tpBilling, "VMPBilling" }, { tpFitness, "VMPFitness" } };
			// Same rule as the columns: a null flag leaves the page as designed.
			for (int i = 0; i < pages.GetLength(0); i++)
				if (options[(string)pages[i, 1]] != DBNull.Value)
					((DevExpress.XtraTab.XtraTabPage)pages[i, 0]).PageVisible = Convert.ToBoolean(options[(string)pages[i, 1]]);

			// _BindMember reads _memberBilling and _memberContract, so this method must run before
			// it, as the constructor does.
			DataLayer dl = new DataLayer(MAINFORM.MainConnection.ConnectionString);
			_rates = dl.GetMembershipRates();
			cmbBillingRate.Properties.DataSource = _rates;
			cmbBillingRate.Properties.DisplayMember = "Membership";
			cmbBillingRate.Properties.ValueMember = "Id";
			_RefreshAccounts();
			_memberBilling = dl.GetMemberBillingByMemberId(_memberId);
			_memberContract = dl.GetMemberContract(_memberId);
			_accessGroups = dl.GetMemberAccessGroups(_memberId);
			lbAccessGroups.DataSource = _accessGroups;
			lbAccessGroups.DisplayMember = "AccessGroupName";
		}

		/// <summary>
		/// Reloads both account lists and rebinds their combos, showing PaymentToken and storing
		/// the account id. Callers that want to keep the selection save EditValue first and restore
		/// it afterwards.
		/// </summary>
		private void _RefreshAccounts()
		{
			DataLayer dl = new DataLayer(MAINFORM.MainConnection.ConnectionString);
			_creditCards = dl.GetMemberCreditCards(_memberId);
			_checkingAccounts = dl.GetMemberCheckingAccounts(_memberId);
			cmbCreditCard.Properties.DataSource = _creditCards;
			cmbCreditCard.Properties.DisplayMember = "PaymentToken";
			cmbCreditCard.Properties.ValueMember = "MemberCreditCardId";
			cmbChecking.Properties.DataSource = _checkingAccounts;
			cmbChecking.Properties.DisplayMember = "PaymentToken";
			cmbChecking.Properties.ValueMember = "MemberCheckingAccountId";
		}

		/// <summary>Binds each editor to its column of the member's row.</summary>
		private void _BindMember()
		{
			object[,] bindings = {
				{ TxtMemberID, "MEM_ID_USER" }, { TxtLastName, "LastName" }, { TxtFirstName, "FirstName" }, { TxtAddress, "Address" },
				{ TxtCity, "City" }, { CmbStates, "State" }, { TxtZipCode, "Zip" }, { TxtPhone, "Phone" }, { TxtBirthDay, "BirthDay" },
				{ CmbGender, "Sex" }, { TxtStartDate, "StartDate" }, { TxtEmail, "Email" }, { TxtEmail2, "Email2" },
				{ TxtComments, "Comments" }, { CmbTag, "Tag" }, { TxtDrivers, "DriversLicense" }, { txtBarCode, "BarCode" },
				{ TxtStatus, "Status" }, { TxtBalance, "Balance" }, { ChkLinkToParent, "LinkToParent" }, { txtCardIdPin, "AccessControlId" },
				{ TxtEmerContact, "EmerContact" }, { TxtEmerAddress, "EmerAddress" }, { TxtEmerCity, "EmerCity" }, { CmbEmerStates, "EmerState" },
				{ TxtEmerZipCode, "EmerZip" }, { TxtEmerPhone, "EmerPhone" }, { TxtEmerAltPhone, "EmerAltPhone" },
				{ TxtEmerOtherPhone, "EmerOtherPhone" }, { TxtEmerRelationship, "EmerRelationship" },
				{ ChkHeartDisease, "HeartCondition" }, { ChkKidney, "Kidney" }, { ChkBoneJointPain, "BoneJoint" },
				{ ChkHighCholesterol, "HighCholesterol" }, { ChkDiabetes, "Diabetes" }, { ChkBackInjuryPain, "BackInjuryPain" },
				{ ChkHighBloodPressure, "HighBloodPressure" }, { ChkDizziness, "Dizziness" }, { ChkOther, "OtherConditions" },
				{ TxtOtherConditions, "OtherConditionsDesc" }, { TxtMedications, "Medications" }, { TxtWeightGoal, "WeightGoal" },
				{ TxtBodyFatGoal, "BodyFatGoal" }, { TxtFitnessGoal, "FitnessGoal" }, { TxtOtherGoal, "OtherGoal" },
				{ cmbBillingRate, "RateID" }, { txtBillingRateOverride, "BillingRateOverride" } };
			// Each editor binds EditValue to "Members.<column>" with formatting, writing back on
			// every change. The row stays in edit until EndCurrentEdit, which _Save calls.
			for (int i = 0; i < bindings.GetLength(0); i++)
			{
				((Control)bindings[i, 0]).DataBindings.Add("EditValue", DSMembers, "Members." + (string)bindings[i, 1], true, DataSourceUpdateMode.OnPropertyChanged);
				_boundEditors.Add((Control)bindings[i, 0]);
			}
			// These editors are filled by code from the billing and contract objects rather than
			// bound, but they are tracked the same way so that changing them enables Save.
			_boundEditors.AddRange(new Control[] { cmbBillingType, cmbCreditCard, cmbChecking, dteContractStart, dteContractEnd, txtContractRemaining, txtContractBalance });

			// Gives the member an empty photo row when none was found, so the two picture bindings
			// and every Rows[0] access have a row. The next DAMemberPhoto.Update inserts it.
			if (DSMembers.Tables["MemberPhoto"].Rows.Count == 0)
			{
				DataRow photo = DSMembers.Tables["MemberPhoto"].NewRow();
				photo["Member_ID"] = _memberId;
				DSMembers.Tables["MemberPhoto"].Rows.Add(photo);
			}
			PictureMember.DataBindings.Add("EditValue", DSMembers, "MemberPhoto.Photo", true, DataSourceUpdateMode.OnPropertyChanged);
			PictureFingerPrint.DataBindings.Add("EditValue", DSMembers, "MemberPhoto.PhotoFinger", true, DataSourceUpdateMode.OnPropertyChanged);

			// The billing record's type wins over the row's BillType. In
			// cmbBillingType_EditValueChanged, index 1 enables the credit card account and index 2
			// the checking account.
			cmbBillingType.SelectedIndex = _memberBilling != null ? _memberBilling.BillType : Format.NCInt(MemberRow["BillType"]);
			if (_memberBilling != null && _memberBilling.CreditCardAccount != null)
				cmbCreditCard.EditValue = _memberBilling.CreditCardAccount.MemberCreditCardId;
			if (_memberBilling != null && _memberBilling.CheckingAccount != null)
				cmbChecking.EditValue = _memberBilling.CheckingAccount.MemberCheckingAccountId;
			if (_memberContract != null)
			{
				dteContractStart.EditValue = _memberContract.StartDate;
				dteContractEnd.EditValue = _memberContract.EndDate;
				txtContractRemaining.EditValue = _memberContract.Remaining;
				txtContractBalance.EditValue = _memberContract.Balance;
			}
			_ShowReferral();
			_ShowCounts();
		}

		/// <summary>
		/// Clears the box, then, when ReferalID is set, shows whatever CmdReferral returns for that
		/// id.
		/// </summary>
		private void _ShowReferral()
		{
			TxtReferredBy.EditValue = "";
			if (MemberRow["ReferalID"] == DBNull.Value)
				return;
			CmdReferral.Parameters["ReferalID"].Value = MemberRow["ReferalID"];
			TxtReferredBy.EditValue = Format.NCStr(CmdReferral.ExecuteScalar());
		}

		private void _ShowCounts()
		{
			lblMemberInterests.Text = DSMembers.Tables["MemberInterests"].Rows.Count.ToString() + " Interests";
			// Only passes that are not voided are counted; CurrentRows also leaves out deleted
			// rows. For example, 5 passes with 2 voided show "3 Guest Passes".
			DataView passes = new DataView(DSMembers.Tables["GuestPasses"], "Voided = false or Voided is null", "", DataViewRowState.CurrentRows);
			lblGuestPasses.Text = passes.Count.ToString() + " Guest Passes";
			lblRewards.Text = DSMembers.Tables["PromotionHeader"].Rows.Count.ToString() + " Rewards";
			lblMeasurements.Text = DSMembers.Tables["Measurements"].Rows.Count.ToString() + " Measurements";
		}

		/// <summary>
		/// Writes the member's rows through the designer's adapters, then the billing set-up and
		/// the contract through the data layer; false (nothing more written) when a check fails.
		/// </summary>
		private bool _Save()
		{
			// The first failing check wins. An empty member ID is reported even when the names are
			// empty too.
			string sValidate = "";
			if (TxtMemberID.Text.Trim() == "")
				sValidate = "Member ID Cannot Be Empty";
			else if (_MemberNumberTaken(TxtMemberID.Text.Trim()))
				sValidate = "Member ID Already Exists";
			else if (TxtLastName.Text.Trim() == "")
				sValidate = "Last Name Cannot Be Empty";
			else if (TxtFirstName.Text.Trim() == "")
				sValidate = "First Name Cannot Be Empty";
			if (sValidate != "")
			{
				MessageBox.Show(sValidate, "Validate Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			try
			{
				Cursor = Cursors.WaitCursor;
				// Ends the pending edits of the bound rows; otherwise values still held in an edit
				// would not be written.
				foreach (string table in new string[] { "Members", "Memberships", "MemberPhoto" })
					BindingContext[DSMembers, table].EndCurrentEdit();
				// Worked out before the updates, because Update accepts the changes and the
				// original version is lost. A filled row is either Unchanged or Modified, and only
				// Modified has an original value to compare. For example, ACTIVE changed to FROZEN
				// gives true.
				bool statusChanged = MemberRow.RowState == DataRowState.Modified
					&& Format.NCStr(MemberRow["Status", DataRowVersion.Original]) != Format.NCStr(MemberRow["Status"]);
				// An unselected combo (index -1) is stored as 0.
				MemberRow["BillType"] = cmbBillingType.SelectedIndex < 0 ? 0 : cmbBillingType.SelectedIndex;
				DAMembers.Update(DSMembers, "Members");
				DAMemberships.Update(DSMembers, "Memberships");
				DAMemberPhoto.Update(DSMembers, "MemberPhoto");
				DAMemberInterests.Update(DSMembers, "MemberInterests");
				DAMeasurements.Update(DSMembers, "Measurements");
				// Billing and the contract go through the data layer after the adapter writes, and
				// only once the checks have passed.
				_SaveBilling();
				_SaveContract();
				if (statusChanged)
				{
					// The linked family and the member log are touched only when the status really
					// changed.
					_UpdateLinkedFamily();
					MAINFORM.MemberLogAdd("Status Changed To " + Format.NCStr(MemberRow["Status"]).Trim(), _memberId);
				}
				// The main list is refreshed, what the editors show becomes the unedited baseline,
				// and Save is disabled until the next edit.
				RefreshMainMembers();
				_NoteShownValues();
				CmdSave.Enabled = false;
				return true;
			}
			catch (AdsException ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "Ads Error", "CmdSave_Click");
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "CmdSave_Click");
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			// Reached only after an exception, which has already been shown.
			return false;
		}

		/// <summary>
		/// Writes nothing when the member has no billing record and no billing type. Otherwise it
		/// creates or updates the record. Each chosen account or rate is looked up by id in the
		/// loaded lists, so an empty combo gives null. Both accounts are stored whatever the type
		/// is.
		/// </summary>
		private void _SaveBilling()
		{
			int billType = cmbBillingType.SelectedIndex < 0 ? 0 : cmbBillingType.SelectedIndex;
			if (_memberBilling == null && billType == 0)
				return;
			DataLayer dl = new DataLayer(MAINFORM.MainConnection.ConnectionString);
			bool isNew = _memberBilling == null;
			if (isNew)
				_memberBilling = new MemberBilling();
			_memberBilling.MemberId = _memberId;
			_memberBilling.BillType = billType;
			_memberBilling.CreditCardAccount = cmbCreditCard.EditValue == null ? null : _creditCards.Find(c => c.MemberCreditCardId == Convert.ToInt32(cmbCreditCard.EditValue));
			_memberBilling.CheckingAccount = cmbChecking.EditValue == null ? null : _checkingAccounts.Find(c => c.MemberCheckingAccountId == Convert.ToInt32(cmbChecking.EditValue));
			_memberBilling.Rate = cmbBillingRate.EditValue == null || cmbBillingRate.EditValue == DBNull.Value ? null : _rates.Find(r => r.Id == Convert.ToInt32(cmbBillingRate.EditValue));
			if (isNew)
				dl.InsertMemberBilling(_memberBilling);
			else
				dl.UpdateMemberBilling(_memberBilling);
		}

		/// <summary>
		/// Writes nothing when there is no contract and both dates are empty. A date editor holding
		/// anything other than a DateTime gives null through the as cast.
		/// </summary>
		private void _SaveContract()
		{
			if (_memberContract == null && dteContractStart.EditValue == null && dteContractEnd.EditValue == null)
				return;
			DataLayer dl = new DataLayer(MAINFORM.MainConnection.ConnectionString);
			bool isNew = _memberContract == null;
			if (isNew)
				_memberContract = new MemberContract();
			_memberContract.MemberId = _memberId;
			_memberContract.StartDate = dteContractStart.EditValue as DateTime?;
			_memberContract.EndDate = dteContractEnd.EditValue as DateTime?;
			_memberContract.Remaining = Convert.ToInt32(txtContractRemaining.Value);
			_memberContract.Balance = Convert.ToDouble(txtContractBalance.Value);
			if (isNew)
				dl.InsertMemberContract(_memberContract);
			else
				dl.UpdateMemberContract(_memberContract);
		}

		/// <summary>Family members linked to this member take its status.</summary>
		private void _UpdateLinkedFamily()
		{
			// Skips this member itself, members not linked to their parent, and members whose
			// FAMILY_ID is not this member, so only a head changes its family. For example, with
			// head 10, a linked member 11 with FAMILY_ID 10, and an unlinked member 12, only 11 is
			// written. Each member's own balance is passed back unchanged.
			foreach (DataRow family in DSMembers.Tables["FamilyMembers"].Rows)
			{
				if (Convert.ToInt32(family["MEM_ID"]) == _memberId || !Format.NCBool(family["LinkToParent"])
					|| Format.NCInt(family["FAMILY_ID"]) != _memberId)
					continue;
				UpdateFamilyStatus.Parameters["Status"].Value = MemberRow["Status"];
				UpdateFamilyStatus.Parameters["Balance"].Value = Format.NCDbl(family["Balance"]);
				UpdateFamilyStatus.Parameters["Mem_ID"].Value = family["MEM_ID"];
				UpdateFamilyStatus.ExecuteNonQuery();
			}
			// The main window is told after every linked row has been written.
			MAINFORM.StatusChangeFamily(MemberRow["Status"], _memberId);
		}

		/// <summary>
		/// Copies the member's saved row (and its family's) into the main window's member list,
		/// as the database now holds them.
		/// </summary>
		public void RefreshMainMembers()
		{
			// There is nothing to refresh when the main window has no Members table.
			DataTable main = MAINFORM.DSMain.Tables["Members"];
			if (main == null)
				return;
			DataLayer dl = new DataLayer(MAINFORM.MainConnection.ConnectionString);
			// Reuses DAMembers' select with this member's id and fills a fresh table. DSMembers
			// itself is left untouched.
			DAMembers.SelectCommand.Parameters["MEM_ID"].Value = _memberId;
			DataTable saved = new DataTable();
			DAMembers.Fill(saved);
			foreach (DataRow source in saved.Rows)
			{
				// Members missing from the main list are skipped, not added.
				DataRow[] found = main.Select("MEM_ID = " + Convert.ToInt32(source["MEM_ID"]));
				if (found.Length == 0)
					continue;
				foreach (DataColumn column in main.Columns)
					if (saved.Columns.Contains(column.ColumnName) && !column.ReadOnly)
						found[0][column.ColumnName] = source[column.ColumnName];
				// Accepting makes the copied values count as unchanged in the main list.
				found[0].AcceptChanges();
			}
		}

		/// <summary>
		/// Rebuilds the family panel: one picture for each other member of the family, with the
		/// Open/Remove menu; refills the rows it shows first.
		/// </summary>
		public void UpdateThumbnails()
		{
			// Refills the family rows first, so the panel shows what the database now holds.
			_FillFamily();
			PanelFamily.SuspendLayout();
			// The controls are copied out before the panel is cleared, so each can be disposed
			// once it has been removed.
			Control[] old = new Control[PanelFamily.Controls.Count];
			PanelFamily.Controls.CopyTo(old, 0);
			PanelFamily.Controls.Clear();
			foreach (Control c in old)
				c.Dispose();
			// Each member takes 134 pixels: a 110-pixel picture, its label at +112 that is 16
			// pixels high, then a gap. For example, the third member starts at 268.
			int top = 0, count = 0;
			foreach (DataRow family in DSMembers.Tables["FamilyMembers"].Rows)
			{
				int memId = Convert.ToInt32(family["MEM_ID"]);
				// The family rows can include this member, who gets no picture.
				if (memId == _memberId)
					continue;
				count++;
				PictureBox picture = new PictureBox();
				picture.SizeMode = PictureBoxSizeMode.StretchImage;
				picture.SetBounds(8, top, 128, 110);
				// The Tag holds the member's MEM_ID, which the mouse handler and M_Open_Click
				// read.
				picture.Tag = memId;
				picture.ContextMenu = CMFamilyMember;
				picture.BorderStyle = BorderStyle.FixedSingle;
				// Each picture's photo is fetched on its own through the data layer.
				MemberPhoto photo = new DataLayer(MAINFORM.MainConnection.ConnectionString).GetMemberPhoto(memId);
				if (photo != null)
					picture.Image = photo.Photo;
				picture.MouseDown += new MouseEventHandler(_FamilyPicture_MouseDown);
				picture.DoubleClick += new EventHandler(M_Open_Click);
				Label name = new Label();
				name.SetBounds(8, top + 112, 128, 16);
				name.Text = Format.NCStr(family["FirstName"]).Trim() + " " + Format.NCStr(family["LastName"]).Trim();
				name.TextAlign = ContentAlignment.MiddleCenter;
				name.Tag = memId;
				name.ContextMenu = CMFamilyMember;
				name.MouseDown += new MouseEventHandler(_FamilyPicture_MouseDown);
				PanelFamily.Controls.Add(picture);
				PanelFamily.Controls.Add(name);
				top += 134;
			}
			PanelFamily.ResumeLayout();
			lblFamilyCount.Text = count.ToString() + " Family Members";
		}

		/// <summary>
		/// The MEM_ID of the last family picture or label pressed, or -1. The Open and Remove menu
		/// items act on it.
		/// </summary>
		private int _selectedFamilyMember = -1;

		private void _FamilyPicture_MouseDown(object sender, MouseEventArgs e)
		{
			MButton = e.Button;
			_selectedFamilyMember = Convert.ToInt32(((Control)sender).Tag);
		}

		/// <summary>
		/// Another member holds the number; the family (which may share the head's number) does
		/// not count.
		/// </summary>
		private bool _MemberNumberTaken(string number)
		{
			// The family id passed to the main window's check is the parent's id for a family
			// member's profile, this member's id when it has family rows, and -1 otherwise. For
			// example, a profile opened from head 17 passes 17.
			int family = IParentID > -1 ? IParentID : (DSMembers.Tables["FamilyMembers"].Rows.Count > 0 ? _memberId : -1);
			return MAINFORM.MemIDExists(number, _memberId, family);
		}

		private DataRow _FocusedMembership()
		{
			// A negative handle means no data row is focused, for instance when the grid is empty.
			if (ViewMemberships.FocusedRowHandle < 0)
				return null;
			return ViewMemberships.GetDataRow(ViewMemberships.FocusedRowHandle);
		}

		/// <summary>A date chosen in a small dialog, or null when cancelled.</summary>
		private DateTime? _AskDate(string title, object current)
		{
			using (Form dialog = new Form())
			{
				DevExpress.XtraEditors.DateEdit date = new DevExpress.XtraEditors.DateEdit();
				DevExpress.XtraEditors.SimpleButton ok = new DevExpress.XtraEditors.SimpleButton();
				DevExpress.XtraEditors.SimpleButton cancel = new DevExpress.XtraEditors.SimpleButton();
				dialog.Text = title;
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.ClientSize = new Size(260, 80);
				dialog.MinimizeBox = dialog.MaximizeBox = false;
				date.SetBounds(10, 10, 240, 22);
				// The editor starts on the current value when that is a date, and on today
				// otherwise.
				date.EditValue = current is DateTime ? current : DateTime.Today;
				ok.Text = "&OK";
				ok.SetBounds(90, 44, 75, 26);
				ok.DialogResult = DialogResult.OK;
				cancel.Text = "&Cancel";
				cancel.SetBounds(175, 44, 75, 26);
				cancel.DialogResult = DialogResult.Cancel;
				dialog.Controls.AddRange(new Control[] { date, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				// Returns null on Cancel, and also when the user empties the editor.
				if (dialog.ShowDialog(this) != DialogResult.OK || date.EditValue == null)
					return null;
				return date.DateTime;
			}
		}

		/// <summary>Shows rows in a grid window, read-only unless editable.</summary>
		private void _ShowRows(string title, object rows, bool editable = false)
		{
			// Modal window. rows can be a DataTable or a list from the data layer; only an
			// editable grid gets the navigator for adding and deleting rows.
			using (Form list = new Form())
			{
				DevExpress.XtraGrid.GridControl grid = new DevExpress.XtraGrid.GridControl();
				DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView();
				grid.MainView = view;
				view.GridControl = grid;
				view.OptionsBehavior.Editable = editable;
				grid.UseEmbeddedNavigator = editable;
				grid.Dock = DockStyle.Fill;
				grid.DataSource = rows;
				list.Text = title + " - " + _FullName();
				list.StartPosition = FormStartPosition.CenterParent;
				list.ClientSize = new Size(720, 360);
				list.Controls.Add(grid);
				list.ShowDialog(this);
				// The row typed last is still in edit when the window closes.
				if (editable)
					view.UpdateCurrentRow();
			}
		}

		/// <summary>
		/// Runs a query with one named parameter on the main connection and returns the rows. The
		/// command is disposed even when the fill fails.
		/// </summary>
		private DataTable _Select(string sql, string parameter, object value)
		{
			AdsDataAdapter da = new AdsDataAdapter(sql, MAINFORM.MainConnection);
			da.SelectCommand.Parameters.Add(new AdsParameter(parameter, value));
			DataTable table = new DataTable();
			try
			{
				da.Fill(table);
			}
			finally
			{
				da.SelectCommand.Dispose();
			}
			return table;
		}

		/// <summary>Stores a picture as the member's photo, compressed as the Options row says.</summary>
		private void _SetPhoto(Image image)
		{
			MISLib.Utilities.Imaging imaging = new MISLib.Utilities.Imaging();
			// The compressed picture goes into the photo row and is written by the next Save,
			// which this method enables.
			DSMembers.Tables["MemberPhoto"].Rows[0]["Photo"] = imaging.GetCompressedImage(_photoCompression, image);
			PictureMember.EditValue = DSMembers.Tables["MemberPhoto"].Rows[0]["Photo"];
			CmdSave.Enabled = true;
		}

		/// <summary>Takes a picture from the TWAIN device (scanner or camera).</summary>
		private void _AcquirePhoto()
		{
			try
			{
				// The device is always stopped in finally, after either success or failure.
				TwainPhoto.Parent = this;
				if (TwainPhoto.StartDevice() && TwainPhoto.Acquire())
				{
					// The scanned image is copied into a new Bitmap, used once for compression,
					// and then disposed.
					using (Image image = new Bitmap(TwainPhoto.GetImage(0)))
						_SetPhoto(image);
				}
				else
					MessageBox.Show(TwainPhoto.ErrorString, "Twain", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Twain", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				TwainPhoto.StopDevice();
			}
		}

		private void _AddPhotoFromFile()
		{
			if (OpenPicture.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				// Image.FromFile keeps the file open until the image is disposed; the using block
				// releases it once the photo is compressed.
				using (Image image = Image.FromFile(OpenPicture.FileName))
					_SetPhoto(image);
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "M_AddPhoto_Click");
			}
		}

		/// <summary>
		/// Adds a family member through FrmNewMember (family id: this member), with its photo row,
		/// into the main window's list, and shows it in the family panel.
		/// </summary>
		private void _AddFamilyMember()
		{
			// A family member's profile cannot add family members.
			if (_familyMember)
				return;
			// The new member form receives this member's details, such as number, status, balance,
			// address and phone, to start from.
			FrmNewMember frmNM = new FrmNewMember(MAINFORM, _memberId, Format.NCInt(MemberRow["MEM_ID_USER"]), Format.NCStr(MemberRow["Status"]),
				Format.NCStr(MemberRow["Balance"]), Format.NCStr(MemberRow["Address"]), Format.NCStr(MemberRow["City"]),
				Format.NCStr(MemberRow["State"]), Format.NCStr(MemberRow["Zip"]), Format.NCStr(MemberRow["Phone"]), _memberId);
			try
			{
				if (frmNM.ShowDialog(this) != DialogResult.OK)
					return;
				Member member = frmNM.CurrentMember;
				// Gives the new member a photo row straight away, holding the embedded blank photo
				// and fingerprint.
				AdsCommand cmdInsert = new AdsCommand("INSERT INTO MemberPhoto (Member_ID, Photo, PhotoFinger) VALUES (:Member_ID, :Photo, :PhotoFinger)", MAINFORM.MainConnection);
				cmdInsert.Parameters.Add(new AdsParameter("Member_ID", member.MemId));
				cmdInsert.Parameters.Add(new AdsParameter("Photo", _Picture("MIS.nophoto.gif")));
				cmdInsert.Parameters.Add(new AdsParameter("PhotoFinger", _Picture("MIS.fingerscan.gif")));
				cmdInsert.ExecuteNonQuery();
				cmdInsert.Dispose();

				DataRow drNewMember = MAINFORM.DSMain.Tables["Members"].NewRow();
				drNewMember["Mem_Id"] = member.MemId;
				drNewMember["MEM_ID_USER"] = member.MemberNumber;
				drNewMember["FirstName"] = member.FirstName;
				drNewMember["LastName"] = member.LastName;
				drNewMember["Middle"] = member.MiddleName;
				drNewMember["Tag"] = member.Tag;
				// The new row is added to the main list with this member as its family and
				// accepted, so the list does not treat it as a pending change.
				drNewMember["Family_Id"] = _memberId;
				MAINFORM.DSMain.Tables["Members"].Rows.Add(drNewMember);
				MAINFORM.DSMain.Tables["Members"].AcceptChanges();
				MAINFORM.MemberLogAdd(String.Format("Added Family Member {0}", member.MemberFirstMiddleLast), _memberId);
				UpdateThumbnails();
			}
			catch (AdsException ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "Ads Error", "CmdNewFamilyMember_LinkClicked");
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "CmdNewFamilyMember_LinkClicked");
			}
			finally
			{
				frmNM.Dispose();
			}
		}

		/// <summary>A picture embedded in the program (the blank photo and fingerprint a new member starts with).</summary>
		private static object _Picture(string name)
		{
			using (Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
			{
				// A missing resource gives DBNull, so the insert stores a null picture.
				if (stream == null)
					return DBNull.Value;
				byte[] bytes = new byte[stream.Length];
				stream.Read(bytes, 0, bytes.Length);
				return bytes;
			}
		}

		/// <summary>The purchase screen; a contract given is the one the purchase pays on.</summary>
		private void _OpenPurchase(MemberContract contract)
		{
			// Pending edits are saved first; if the save fails, the purchase screen does not open.
			if (CmdSave.Enabled && !_Save())
				return;
			// The profile passes itself, so the purchase screen can work on DSMembers while it is
			// open.
			FrmPurchaseMember purchase = new FrmPurchaseMember(MAINFORM, _memberId, _familyMember, this, contract, null);
			purchase.ShowDialog(this);
			purchase.Dispose();
			_ShowCounts();
		}

		#endregion

		#region Form

		private void FrmMemberProfile_Load(object sender, EventArgs e)
		{
			Text = "Member Profile - " + _FullName();
			// The link checkbox appears for anyone in a family who is not its head; the
			// family-plan button and menu appear only when it is hidden.
			ChkLinkToParent.Visible = _familyMember || IParentID > -1 || MemberRow["FAMILY_ID"] != DBNull.Value;
			CmdFamilyPlan.Visible = M_FamilyMember.Visible = !ChkLinkToParent.Visible;
			CmdPluginMember.Visible = MAINFORM.MemberPlugin != null;
			if (MAINFORM.MemberPlugin != null)
				CmdPluginMember.Text = MAINFORM.MemberPlugin.Instance.MainInterface.Text;
			lnkTrainingSchedule.Visible = Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["UseSchedule"]);
			lblContractStatus.Text = _memberContract != null && _memberContract.EndDate.HasValue
				? "Contract Ends " + _memberContract.EndDate.Value.ToShortDateString() : "";
			// A profile opened by a scan at the desk can check the member in when it closes.
			ChkSignIn.Checked = Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["MarkCheckWhenOpen"]);
			// The shown values are recorded before _loading is cleared, so changes made while
			// binding do not count as edits.
			_NoteShownValues();
			_loading = false;
			CmdSave.Enabled = false;
		}

		private void FrmMemberProfile_Closing(object sender, FormClosingEventArgs e)
		{
			// Nothing needs asking when Save is disabled. Cancel, or a failed save, keeps the form
			// open; No closes it without saving.
			if (!CmdSave.Enabled)
				return;
			DialogResult answer = MessageBox.Show("Save the changes to " + _FullName() + "?", "Member Profile",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !_Save()))
				e.Cancel = true;
		}

		private void FrmMemberProfile_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Clears the main window's enrolment form reference, signs the member in if the box is
			// still checked, and rebuilds the parent profile's family panel.
			MAINFORM.Enrollment = null;
			if (ChkSignIn.Checked)
				_SignIn();
			if (_parentProfile != null && !_parentProfile.IsDisposed)
				_parentProfile.UpdateThumbnails();
		}

		private void CmdSave_Click(object sender, EventArgs e)
		{
			// The form closes only after a save that succeeded.
			if (_Save())
				Close();
		}

		private void CmdClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void M_Exit_ItemClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Any edit enables Save: only a value other than the one shown counts.
		/// </summary>
		private void TxtAddress_EditValueChanged(object sender, EventArgs e)
		{
			// The dictionary is updated on every event, so each value is compared with the one the
			// editor had just before. An event that repeats it, such as a rebind to the same
			// value, leaves Save alone; any other change enables it. Save is only disabled by
			// saving or loading.
			object value = _EditValue(sender);
			object shown;
			bool same = _shownValues.TryGetValue(sender, out shown) && Equals(shown, value);
			_shownValues[sender] = value;
			if (!_loading && !same)
				CmdSave.Enabled = true;
		}

		private readonly Dictionary<object, object> _shownValues = new Dictionary<object, object>();

		private static object _EditValue(object editor)
		{
			// Any editor without an EditValue property counts as null.
			System.Reflection.PropertyInfo property = editor.GetType().GetProperty("EditValue");
			return property == null ? null : property.GetValue(editor, null);
		}

		/// <summary>Takes the values the editors show as the unedited ones.</summary>
		private void _NoteShownValues()
		{
			foreach (Control editor in _boundEditors)
				_shownValues[editor] = _EditValue(editor);
		}

		private void TxtFirstName_EditValueChanged(object sender, EventArgs e)
		{
			TxtAddress_EditValueChanged(sender, e);
			// Keeps the window title in step with the names as they are typed.
			if (!_loading)
				Text = "Member Profile - " + TxtFirstName.Text.Trim() + " " + TxtLastName.Text.Trim();
		}

		private void TxtLastName_EditValueChanged(object sender, EventArgs e)
		{
			TxtFirstName_EditValueChanged(sender, e);
		}

		/// <summary>The member number must stay free among members and employees.</summary>
		private void TxtMemberID_EditValueChanged(object sender, EventArgs e)
		{
			TxtAddress_EditValueChanged(sender, e);
			// Red means the text is not an integer, another member outside the family holds it, or
			// an employee number matches it. For example, "12A" turns red before any lookup runs.
			if (_loading || TxtMemberID.Text.Trim() == "")
				return;
			int number;
			bool taken = !int.TryParse(TxtMemberID.Text.Trim(), out number) || _MemberNumberTaken(TxtMemberID.Text.Trim())
				|| MAINFORM.EmpIDExists(TxtMemberID.Text.Trim(), -1);
			TxtMemberID.ForeColor = taken ? Color.Red : SystemColors.WindowText;
		}

		private void TxtStatus_EditValueChanged(object sender, EventArgs e)
		{
			// ACTIVE after trimming shows blue; any other status shows red.
			string status = Format.NCStr(TxtStatus.EditValue).Trim();
			TxtStatus.Properties.Appearance.ForeColor = status == "ACTIVE" ? Color.Blue : Color.Red;
			TxtStatus.ForeColor = TxtStatus.Properties.Appearance.ForeColor;
		}

		private void TxtBalance_EditValueChanged(object sender, EventArgs e)
		{
			// A positive balance, meaning money is owed, shows red; zero or a credit shows blue.
			TxtBalance.ForeColor = Format.NCDbl(TxtBalance.EditValue) > 0 ? Color.Red : Color.Blue;
		}

		private void lblContractStatus_TextChanged(object sender, EventArgs e)
		{
			lblContractStatus.Visible = lblContractStatus.Text != "";
		}

		private void CmbTag_EditValueChanged(object sender, EventArgs e)
		{
			TxtAddress_EditValueChanged(sender, e);
		}

		/// <summary>A member linked to its parent takes the parent's status.</summary>
		private void ChkLinkToParent_EditValueChanged(object sender, EventArgs e)
		{
			TxtAddress_EditValueChanged(sender, e);
			// The parent's status is written straight into the row. The edit itself has already
			// enabled Save.
			if (_loading || !ChkLinkToParent.Checked || String.IsNullOrEmpty(_parentStatus))
				return;
			MemberRow["Status"] = _parentStatus;
		}

		/// <summary>The billing type decides which account the member is billed on.</summary>
		private void cmbBillingType_EditValueChanged(object sender, EventArgs e)
		{
			TxtAddress_EditValueChanged(sender, e);
			// Index 1 enables only the credit card fields and index 2 only the checking fields;
			// any other index disables both.
			cmbCreditCard.Enabled = lnkCreditCardClear.Enabled = cmbBillingType.SelectedIndex == 1;
			cmbChecking.Enabled = lnkCheckingClear.Enabled = cmbBillingType.SelectedIndex == 2;
		}

		#endregion

		#region Status and memberships

		/// <summary>ACTIVE, INACTIVE or FROZEN from the status menu, after the admin password.</summary>
		private void M_Active_Click(object sender, EventArgs e)
		{
			// The admin password is asked first. The clicked menu item's text becomes the status.
			if (!MAINFORM.bAdminPass())
				return;
			MemberRow["Status"] = ((MenuItem)sender).Text;
			BindingContext[DSMembers, "Members"].EndCurrentEdit();
			CmdSave.Enabled = true;
		}

		private void CMChangeExpirationDate_Popup(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			bool any = membership != null;
			// With no focused membership every item is disabled. The && checks below keep a null
			// row from being read.
			foreach (MenuItem item in CMChangeExpirationDate.MenuItems)
				item.Enabled = any;
			M_DecreaseCredit.Visible = any && Format.NCDbl(membership["Credits"]) > 0;
			M_AssignLocker.Visible = any && Format.NCBool(membership["IsLocker"]);
			M_ClearLocker.Visible = any && Format.NCStr(membership["AssignedLocker"]).Trim() != "";
		}

		private void M_ChangeExpirationDate_Click(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			if (membership == null || !MAINFORM.bAdminPass())
				return;
			DateTime? expires = _AskDate("Change Expiration Date", membership["Expires"]);
			if (!expires.HasValue)
				return;
			try
			{
				// The date is written to the database at once, not at Save.
				object oldExpires = membership["Expires"];
				membership["Expires"] = expires.Value;
				DAMemberships.Update(DSMembers, "Memberships");
				// The history command runs only when the membership had a date before.
				if (oldExpires != DBNull.Value)
				{
					cmdUpdateMembershipHistory.Parameters["Expires"].Value = expires.Value;
					cmdUpdateMembershipHistory.Parameters["NewExpires"].Value = oldExpires;
					cmdUpdateMembershipHistory.Parameters["MEM_ID"].Value = _memberId;
					cmdUpdateMembershipHistory.ExecuteNonQuery();
				}
				MAINFORM.MemberLogAdd(String.Format("Expiration Date Of {0} Changed To {1}", Format.NCStr(membership["CategoryDesc"]).Trim(),
					expires.Value.ToShortDateString()), _memberId);
				_RefreshStatus();
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "M_ChangeExpirationDate_Click");
			}
		}

		private void M_ChangeCreditExpires_Click(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			if (membership == null || !MAINFORM.bAdminPass())
				return;
			DateTime? expires = _AskDate("Change Credits Expire", membership["CreditsExpire"]);
			if (!expires.HasValue)
				return;
			membership["CreditsExpire"] = expires.Value;
			_SaveMemberships("Credits Expire Of {0} Changed To " + expires.Value.ToShortDateString(), membership);
		}

		private void M_DecreaseCredit_Click(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			// A membership needs credits and a saved Membership_ID before a credit is deducted.
			if (membership == null || Format.NCDbl(membership["Credits"]) <= 0)
				return;
			if (membership["Membership_ID"] == DBNull.Value)
				return;
			// The main window deducts the credit in the database. Here the row only mirrors it,
			// for example 5 credits becoming 4.
			MAINFORM.DeductCredit(membership["Membership_ID"].ToString());
			bool wasUnchanged = membership.RowState == DataRowState.Unchanged;
			membership["Credits"] = Format.NCDbl(membership["Credits"]) - 1;
			// When the row had no pending edits it is accepted, so the next Save does not write
			// the credit again.
			if (wasUnchanged)
				membership.AcceptChanges();
			MAINFORM.MemberLogAdd("One Credit Deducted From " + Format.NCStr(membership["CategoryDesc"]).Trim(), _memberId);
			_RefreshStatus();
		}

		/// <summary>Assigns a free locker (of the member's gender) to a locker membership.</summary>
		private void M_AssignLocker_Click(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			if (membership == null)
				return;
			Global.FrmTextInput input = new Global.FrmTextInput(10, "Locker", Format.NCStr(membership["AssignedLocker"]).Trim());
			try
			{
				if (input.ShowDialog(this) != DialogResult.OK || input.TextValue.Trim() == "")
					return;
				Option option = new MISLib.Company.DataLayer(MAINFORM.MainConnection.ConnectionString).GetOption();
				Lockers lockers = new DataLayer(MAINFORM.MainConnection.ConnectionString).GetLockers(option.LockerFrom, option.LockersTo,
					option.LockerFemaleFrom, option.LockersFemaleTo);
				// "F" picks the female lockers; any other sex picks the male ones.
				string gender = Format.NCStr(MemberRow["Sex"]).Trim() == "F" ? "Female" : "Male";
				// The locker ranges come from the company options. A locker that does not exist
				// for that gender, or is already assigned, is reported and nothing is saved.
				Locker locker = lockers.GetLockerByLockerId(input.TextValue.Trim(), gender);
				if (locker == null)
					MessageBox.Show("There is no " + gender.ToLower() + " locker " + input.TextValue.Trim(), "Lockers");
				else if (locker.AssignedMember != null)
					MessageBox.Show("Locker " + locker.LockerId + " is already assigned", "Lockers");
				else
				{
					membership["AssignedLocker"] = locker.LockerId;
					_SaveMemberships("Locker " + locker.LockerId + " Assigned To {0}", membership);
				}
			}
			finally
			{
				input.Dispose();
			}
		}

		private void M_ClearLocker_Click(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			if (membership == null || membership["Membership_ID"] == DBNull.Value)
				return;
			// The data layer clears the locker first; the row is then cleared and written through
			// the adapter.
			new DataLayer(MAINFORM.MainConnection.ConnectionString).ClearAssignedLocker(Convert.ToInt32(membership["Membership_ID"]));
			membership["AssignedLocker"] = DBNull.Value;
			_SaveMemberships("Locker Cleared From {0}", membership);
		}

		/// <summary>Moves the membership to another membership rate picked from the list.</summary>
		private void MChangeMembership_Click(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			if (membership == null || !MAINFORM.bAdminPass())
				return;
			ItemLists.FrmMembershipSelect FMS = new ItemLists.FrmMembershipSelect(MAINFORM.DSMain, "MembershipsDetail");
			try
			{
				if (FMS.ShowDialog(this) != DialogResult.OK)
					return;
				DataRow rate = FMS.ViewMemberships.GetDataRow(FMS.ViewMemberships.FocusedRowHandle);
				if (rate == null)
					return;
				string oldCategory = Format.NCStr(membership["CategoryDesc"]).Trim();
				// The category and the guest flag change only when exactly one header matches the
				// rate's parent id. Description and prices always change.
				DataRow[] header = MAINFORM.DSMain.Tables["MembershipsHeader"].Select("Membership_Header_ID = " + Format.NCInt(rate["Membershiips_Parent_ID"]));
				if (header.Length == 1)
				{
					membership["CategoryDesc"] = header[0]["Membership_Description"];
					membership["Guest"] = Format.NCBool(header[0]["Guest"]);
				}
				membership["Description"] = rate["Description"];
				membership["PriceMembership"] = Format.NCDbl(rate["Rate"]);
				membership["SignInRate"] = Format.NCDbl(rate["SignInRate"]);
				_SaveMemberships("Membership " + oldCategory + " Changed To {0}", membership);
			}
			finally
			{
				FMS.Dispose();
			}
		}

		/// <summary>
		/// Writes the Memberships table, logs logFormat with {0} replaced by the row's
		/// CategoryDesc, and refreshes the status. For example, "Locker 12 Assigned To {0}" with
		/// "Gold" logs "Locker 12 Assigned To Gold". Failures are shown, not thrown.
		/// </summary>
		private void _SaveMemberships(string logFormat, DataRow membership)
		{
			try
			{
				DAMemberships.Update(DSMembers, "Memberships");
				MAINFORM.MemberLogAdd(String.Format(logFormat, Format.NCStr(membership["CategoryDesc"]).Trim()), _memberId);
				_RefreshStatus();
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "Memberships");
			}
		}

		/// <summary>Statuses follow the memberships; the member's row shows the new one.</summary>
		private void _RefreshStatus()
		{
			// The main window recalculates statuses, then this member's status is read back from
			// the database.
			MAINFORM.UpdateMemberStatus();
			object status = _Select("Select Status From Members Where MEM_ID = :MEM_ID", "MEM_ID", _memberId).Rows[0]["Status"];
			bool wasUnchanged = MemberRow.RowState == DataRowState.Unchanged;
			bool wasEdited = CmdSave.Enabled;
			// The editors show the row again; that is no edit of the user's.
			_loading = true;
			MemberRow["Status"] = status;
			// When the row had no pending edits, accepting keeps the new status from showing as
			// one. Save is then left as it was before.
			if (wasUnchanged)
				MemberRow.AcceptChanges();
			_loading = false;
			CmdSave.Enabled = wasEdited;
			// The main list is also updated with the new status.
			RefreshMainMembers();
		}

		/// <summary>Opens the schedule of the membership double-clicked.</summary>
		private void ViewMemberships_DoubleClick(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			// Memberships not yet saved have no Membership_ID and open no schedule.
			if (membership == null || membership["Membership_ID"] == DBNull.Value)
				return;
			Schedule.FrmMemberSchedule schedule = new Schedule.FrmMemberSchedule(MAINFORM.DSMain, Format.NCStr(membership["CategoryDesc"]).Trim(),
				_memberId, MAINFORM.MainConnection, _FullName(), Convert.ToInt32(membership["Membership_ID"]));
			schedule.ShowDialog(this);
			schedule.Dispose();
		}

		/// <summary>File, Delete Membership: removes the focused membership after a question.</summary>
		private void menuItem6_Click(object sender, EventArgs e)
		{
			DataRow membership = _FocusedMembership();
			if (membership == null || !MAINFORM.bAdminPass())
				return;
			string category = Format.NCStr(membership["CategoryDesc"]).Trim();
			if (MessageBox.Show("Delete Membership " + category + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			membership.Delete();
			// The deleted row can no longer be read, so a blank row stands in for the log. The
			// message has no {0}, because the category is already in it.
			_SaveMemberships("Membership " + category + " Deleted", DSMembers.Tables["Memberships"].NewRow());
		}

		/// <summary>File, New Membership: the purchase screen.</summary>
		private void menuItem6_Click_1(object sender, EventArgs e)
		{
			_OpenPurchase(null);
		}

		private void DAMemberships_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			// After each membership row is written, the main window's UpdateIdentity is given the
			// key column of that table; the three handlers below do the same for their tables.
			MAINFORM.UpdateIdentity("Membership_ID", ref e);
		}

		private void DAMemberInterests_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			MAINFORM.UpdateIdentity("MemberInterestID", ref e);
		}

		private void DAGuestPasses_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			MAINFORM.UpdateIdentity("GuestPassID", ref e);
		}

		private void DAMeasurements_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			MAINFORM.UpdateIdentity("MeasurementsID", ref e);
		}

		#endregion

		#region Family

		private void CmdNewFamilyMember_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_AddFamilyMember();
		}

		private void menuItem8_Click(object sender, EventArgs e)
		{
			_AddFamilyMember();
		}

		/// <summary>Opens the profile of the family member picked in the family panel.</summary>
		private void M_Open_Click(object sender, EventArgs e)
		{
			// A double-click on a picture passes the picture itself; a menu item relies on the
			// member recorded at mouse down.
			if (sender is Control)
				_selectedFamilyMember = Convert.ToInt32(((Control)sender).Tag);
			if (_selectedFamilyMember < 0)
				return;
			// The child profile is marked as a family member, takes this member's status as its
			// parent status and opens with the head's id. It refreshes this panel when it closes.
			FrmMemberProfile family = new FrmMemberProfile(MAINFORM, _selectedFamilyMember, true, Format.NCStr(MemberRow["Status"]), _FamilyHeadId(), this);
			if (family.DSMembers.Tables["Members"].Rows.Count > 0)
				family.ShowDialog(this);
			family.Dispose();
		}

		/// <summary>Takes the family member picked out of the family.</summary>
		private void M_Remove_Click(object sender, EventArgs e)
		{
			if (_selectedFamilyMember < 0)
				return;
			if (MessageBox.Show("Remove this member from the family?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// The database change comes first; then the main list row loses its FAMILY_ID and is
			// accepted.
			UpdateFamily.Parameters["MEMID"].Value = _selectedFamilyMember;
			UpdateFamily.ExecuteNonQuery();
			foreach (DataRow row in MAINFORM.DSMain.Tables["Members"].Select("MEM_ID = " + _selectedFamilyMember))
			{
				row["FAMILY_ID"] = DBNull.Value;
				row.AcceptChanges();
			}
			// The log entry goes on the removed member, and the selection is reset before the
			// panel is rebuilt.
			MAINFORM.MemberLogAdd("Family Member Removed", _selectedFamilyMember);
			_selectedFamilyMember = -1;
			UpdateThumbnails();
		}

		#endregion

		#region Photo and fingerprint

		private void CmdAddPhoto_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_AddPhotoFromFile();
		}

		private void M_AddPhoto_Click(object sender, EventArgs e)
		{
			_AddPhotoFromFile();
		}

		private void CmdTakePicture_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_AcquirePhoto();
		}

		private void M_TakePicture_Click(object sender, EventArgs e)
		{
			_AcquirePhoto();
		}

		private void lnkTwain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_AcquirePhoto();
		}

		private void M_ClearPicture_Click(object sender, EventArgs e)
		{
			// The photo becomes null in the row and is written by the next Save.
			DSMembers.Tables["MemberPhoto"].Rows[0]["Photo"] = DBNull.Value;
			PictureMember.EditValue = null;
			CmdSave.Enabled = true;
		}

		/// <summary>
		/// Enrols a finger: the enrolment form shows what the scanner gives (frmMain fills it),
		/// and its image and template become the member's.
		/// </summary>
		private void PictureFingerPrint_Click(object sender, EventArgs e)
		{
			// The main window holds the enrolment form while it is open; it is disposed and
			// cleared in finally.
			MAINFORM.Enrollment = new FrmEnrollment();
			try
			{
				// Nothing is stored unless the dialog returns OK with features. The fingerprint is
				// written at once, and the main window then reloads its fingerprints.
				if (MAINFORM.Enrollment.ShowDialog(this) == DialogResult.OK && MAINFORM.Enrollment.byteFeatures != null)
				{
					DataRow photo = DSMembers.Tables["MemberPhoto"].Rows[0];
					photo["PhotoFinger"] = MAINFORM.Enrollment.byteImage;
					photo["Features"] = MAINFORM.Enrollment.byteFeatures;
					PictureFingerPrint.EditValue = photo["PhotoFinger"];
					// As in _Save: a row still in edit would be stored without the values set here.
					BindingContext[DSMembers, "MemberPhoto"].EndCurrentEdit();
					DAMemberPhoto.Update(DSMembers, "MemberPhoto");
					MAINFORM.LoadFingerPrints();
					MAINFORM.MemberLogAdd("Fingerprint Enrolled", _memberId);
				}
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "PictureFingerPrint_Click");
			}
			finally
			{
				MAINFORM.Enrollment.Dispose();
				MAINFORM.Enrollment = null;
			}
		}

		#endregion

		#region Links and views

		private void CmdSignIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Pending edits are saved first. The box is then cleared so that closing does not sign
			// the member in a second time.
			if (CmdSave.Enabled && !_Save())
				return;
			_SignIn();
			ChkSignIn.Checked = false;
		}

		/// <summary>Checks the member in at the main window, by bar code or member number as the Options row says.</summary>
		private void _SignIn()
		{
			// Uses the bar code when the Options row's UseBarCodeField is set, and the member
			// number otherwise, trimmed.
			MAINFORM.SignFromNetwork(Format.NCStr(Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["UseBarCodeField"])
				? MemberRow["BarCode"] : MemberRow["MEM_ID_USER"]).Trim());
		}

		private void linkAddEvent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_OpenPurchase(null);
		}

		private void M_PurchaseItems_Click(object sender, EventArgs e)
		{
			_OpenPurchase(null);
		}

		/// <summary>A payment on the member's contract goes through the purchase screen with it.</summary>
		private void lnkMakePaymentOnContract_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (_memberContract == null)
			{
				MessageBox.Show("This member has no contract", "Contract");
				return;
			}
			_OpenPurchase(_memberContract);
			// The contract is re-read after the purchase, and its remaining count and balance are
			// shown again.
			_memberContract = new DataLayer(MAINFORM.MainConnection.ConnectionString).GetMemberContract(_memberId);
			if (_memberContract != null)
			{
				txtContractRemaining.EditValue = _memberContract.Remaining;
				txtContractBalance.EditValue = _memberContract.Balance;
			}
		}

		private void lnkTrainingSchedule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Schedule.FrmEmployeeSchedule schedule = new Schedule.FrmEmployeeSchedule(MAINFORM.MainConnection, MAINFORM.DSMain, _memberId, -1);
			schedule.ShowDialog(this);
			schedule.Dispose();
		}

		private void CmdPluginMember_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The link is shown only when a member plugin exists, as set in Load.
			MAINFORM.MemberPlugin.Instance.MainInterface.ShowDialog();
		}

		private void LblInterests_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The interests form works on DSMembers through DAMemberInterests, so its edits land
			// in the profile's own tables before the counts are refreshed.
			MLists.FrmMemberInterests interests = new MLists.FrmMemberInterests(DSMembers, DAMemberInterests, MAINFORM.MainConnection, _memberId,
				MAINFORM.DSMain.Tables["Interests"].DefaultView);
			interests.ShowDialog(this);
			interests.Dispose();
			_ShowCounts();
		}

		private void lblGuestPasses_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MLists.FrmGuestPasses passes = new MLists.FrmGuestPasses(DSMembers, DAGuestPasses, MAINFORM.DSLocal, MAINFORM.bAdmin, "",
				Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["UseCode39"]));
			passes.ShowDialog(this);
			passes.Dispose();
			_ShowCounts();
		}

		/// <summary>The member's measurements, editable, written back through DAMeasurements.</summary>
		private void lblMeasurements_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DataTable measurements = DSMembers.Tables["Measurements"];
			// Rows added in the grid take this member's id and today's date unless typed
			// otherwise.
			measurements.Columns["MEM_ID"].DefaultValue = _memberId;
			measurements.Columns["MeasureDate"].DefaultValue = DateTime.Today;
			_ShowRows("Measurements", measurements, true);
			try
			{
				// Everything edited in the grid is written in one update after the window closes.
				DAMeasurements.Update(DSMembers, "Measurements");
			}
			catch (Exception ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "lblMeasurements_LinkClicked");
			}
			_ShowCounts();
		}

		/// <summary>Picks the member who referred this one.</summary>
		private void TxtReferredBy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			Global.FrmReferrelSelect select = new Global.FrmReferrelSelect(new DataView(MAINFORM.DSMain.Tables["Members"]), _memberId, "Referred By");
			try
			{
				if (select.ShowDialog(this) != DialogResult.OK)
					return;
				DataRow referrer = select.ViewMain.GetDataRow(select.ViewMain.FocusedRowHandle);
				if (referrer == null)
					return;
				// Stores the picked member's MEM_ID, shows that member's name and enables Save.
				MemberRow["ReferalID"] = referrer["MEM_ID"];
				_ShowReferral();
				CmdSave.Enabled = true;
			}
			finally
			{
				select.Dispose();
			}
		}

		/// <summary>The Clear menu of the referral and tag boxes.</summary>
		private void menuItem2_Click(object sender, EventArgs e)
		{
			// The tag combo, or a control inside it, clears Tag; any other source clears the
			// referral.
			Control box = ((ContextMenu)((MenuItem)sender).GetContextMenu()).SourceControl;
			if (box == CmbTag || (box != null && box.Parent == CmbTag))
				MemberRow["Tag"] = DBNull.Value;
			else
			{
				MemberRow["ReferalID"] = DBNull.Value;
				_ShowReferral();
			}
			CmdSave.Enabled = true;
		}

		private void lnkAddAccessGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DataLayer dl = new DataLayer(MAINFORM.MainConnection.ConnectionString);
			List<AccessGroup> groups = dl.GetActiveAccessGroups();
			// Groups the member already holds are left out. For example, with active groups A, B
			// and C and a member holding B, the list shows A and C.
			groups.RemoveAll(g => _accessGroups.Exists(m => m.AccessGroupId == g.AccessGroupId));
			if (groups.Count == 0)
			{
				MessageBox.Show("There is no other active access group", "Access Groups");
				return;
			}
			using (Form dialog = new Form())
			{
				DevExpress.XtraEditors.ListBoxControl list = new DevExpress.XtraEditors.ListBoxControl();
				list.Dock = DockStyle.Fill;
				list.DataSource = groups;
				list.DisplayMember = "Name";
				// A double-click closes the dialog with OK, which is the only way to pick a group.
				list.DoubleClick += delegate { dialog.DialogResult = DialogResult.OK; };
				dialog.Text = "Add Access Group";
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.ClientSize = new Size(260, 240);
				dialog.Controls.Add(list);
				if (dialog.ShowDialog(this) != DialogResult.OK || list.SelectedItem == null)
					return;
				AccessGroup group = (AccessGroup)list.SelectedItem;
				MemberAccessGroup memberGroup = new MemberAccessGroup();
				memberGroup.MemberId = _memberId;
				memberGroup.AccessGroupId = group.AccessGroupId;
				memberGroup.AccessGroupName = group.Name;
				dl.InsertMemberAccessGroup(memberGroup);
			}
			// The list is reloaded after the insert, so it shows what the database holds.
			_accessGroups = dl.GetMemberAccessGroups(_memberId);
			lbAccessGroups.DataSource = _accessGroups;
		}

		private void lnkRemoveAccessGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MemberAccessGroup memberGroup = lbAccessGroups.SelectedItem as MemberAccessGroup;
			if (memberGroup == null)
				return;
			DataLayer dl = new DataLayer(MAINFORM.MainConnection.ConnectionString);
			dl.DeleteMemberAccessGroup(memberGroup);
			_accessGroups = dl.GetMemberAccessGroups(_memberId);
			lbAccessGroups.DataSource = _accessGroups;
		}

		private void lnkBillingRateClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Clearing the row's RateID also empties the bound combo.
			MemberRow["RateID"] = DBNull.Value;
			CmdSave.Enabled = true;
		}

		private void lnkCreditCardClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			cmbCreditCard.EditValue = null;
			CmdSave.Enabled = true;
		}

		private void lnkCheckingClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			cmbChecking.EditValue = null;
			CmdSave.Enabled = true;
		}

		private void lnkNewCreditCard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmCreditCardTypes cards = new frmCreditCardTypes(_creditCards, MAINFORM.MainConnection.ConnectionString, _memberId,
				Format.NCStr(MemberRow["FirstName"]).Trim(), Format.NCStr(MemberRow["LastName"]).Trim());
			cards.ShowDialog(this);
			cards.Dispose();
			// The account form may add accounts, so the lists are reloaded and the previous
			// selection is restored.
			object selected = cmbCreditCard.EditValue;
			_RefreshAccounts();
			cmbCreditCard.EditValue = selected;
		}

		private void lnkNewChecking_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmCheckingAccounts accounts = new frmCheckingAccounts(_checkingAccounts, MAINFORM.MainConnection.ConnectionString, _memberId,
				Format.NCStr(MemberRow["FirstName"]).Trim(), Format.NCStr(MemberRow["LastName"]).Trim());
			accounts.ShowDialog(this);
			accounts.Dispose();
			object selected = cmbChecking.EditValue;
			_RefreshAccounts();
			cmbChecking.EditValue = selected;
		}

		/// <summary>A new web password: a random one, shown once, stored as its hash.</summary>
		private void m_ResetWebPassword_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Reset the web password of " + _FullName() + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// The password is the first 8 of the 32 hex digits of a new GUID. The database gets
			// only its MD5 hash, and the clear text is shown once.
			string password = Guid.NewGuid().ToString("N").Substring(0, 8);
			new DataLayer(MAINFORM.MainConnection.ConnectionString).UpdateWebPassword(Encryption.MD5(password), _memberId);
			// The row holds what the database now holds, so a later Save keeps the new password.
			bool wasUnchanged = MemberRow.RowState == DataRowState.Unchanged;
			MemberRow["WebPassword"] = Encryption.MD5(password);
			MemberRow["ChangePassword"] = true;
			if (wasUnchanged)
				MemberRow.AcceptChanges();
			MAINFORM.MemberLogAdd("Web Password Reset", _memberId);
			MessageBox.Show("The new web password is " + password, "Web Password");
		}

		private void M_MemberLog_ItemClick(object sender, EventArgs e)
		{
			// The member's log, newest first, read-only.
			_ShowRows("Member Log", _Select("Select LogDate, UserInfo, Description From MemberLog Where MEM_ID = :MEM_ID Order By LogDate DESC", "MEM_ID", _memberId));
		}

		private void M_MemberSignIns_ItemClick(object sender, EventArgs e)
		{
			_ShowRows("Member Sign-Ins", _Select("Select SignInDate, SignInTime, Class, SignInRate, CreditDeduction From SignIns Where Mem_ID = :MEM_ID Order By SignInDate DESC, SignInTime DESC", "MEM_ID", _memberId));
		}

		private void M_MembershipHistory_ItemClick(object sender, EventArgs e)
		{
			DataTable history = _Select("Select * From MembershipsHistory Where MEM_ID = :MEM_ID Order By DateSet DESC", "MEM_ID", _memberId);
			MLists.FrmMembershipHistory frmHistory = new MLists.FrmMembershipHistory(history.DefaultView, _FullName());
			frmHistory.ShowDialog(this);
			frmHistory.Dispose();
		}

		private void M_PurchaseHistory_ItemClick(object sender, EventArgs e)
		{
			MLists.FrmPurchaseHistory history = new MLists.FrmPurchaseHistory(MAINFORM.MainConnection, _memberId, _FullName());
			history.ShowDialog(this);
			history.Dispose();
		}

		private void M_Invoices_Click(object sender, EventArgs e)
		{
			AdsDataAdapter DAInvoices = new AdsDataAdapter("Select PH.Member_ID,PH.Net - PH.Paid as Balance, PH.Discount,PH.PrimaryPayment ,PH.Paid,PH.Purchase_ID,ISNULL(Trim(M.LastName), '') + ' ' + ISNULL(Trim(M.FirstName), '') + ' ' + ISNULL(Trim(M.Middle), '') AS FullName,m.MEM_ID_USER,m.LastName,m.FirstName,m.Address,m.City,m.State,m.Phone,m.Zip,m.BirthDay,m.Email,m.DriversLicense,PH.UserInfo,PH.PurchaseDate, PH.PurchaseTime, PH.Gross, PH.Tax, PH.Net From PurchaseHeader PH Left Outer Join Members M On  PH.Member_ID = M.MEM_ID Where PH.Member_ID = :Member_ID Order By PH.PurchaseDate DESC, PH.PurchaseTime DESC", MAINFORM.MainConnection);
			DAInvoices.SelectCommand.Parameters.Add(new AdsParameter("Member_ID", _memberId));
			DataSet DSPurchases = new DataSet();
			DAInvoices.Fill(DSPurchases);
			FrmInvoices InvoiceForm = new FrmInvoices(DSPurchases, MAINFORM, DAInvoices, this);
			InvoiceForm.ShowDialog(this);
			InvoiceForm.Dispose();
			DAInvoices.SelectCommand.Dispose();
			DSPurchases.Dispose();
			// The balance is recalculated after the invoice window closes, since payments may have
			// been made there.
			MAINFORM.MemberBalanceUpdate(_memberId, this);
		}

		private void m_BillingHistory_Click(object sender, EventArgs e)
		{
			// Billing rows from the data layer, shown read-only.
			_ShowRows("Billing History", new DataLayer(MAINFORM.MainConnection.ConnectionString).GetBillingDetailsByMember(_memberId));
		}

		private void m_Settlements_Click(object sender, EventArgs e)
		{
			List<MISLib.Billing.ACHDirect.Settlement> settlements =
				new MISLib.Billing.ACHDirect.DataLayer(MAINFORM.MainConnection.ConnectionString).GetSettlementsByMember(_memberId);
			frmSettlements frmSettlement = new frmSettlements(settlements, MAINFORM.MainConnection);
			frmSettlement.ShowDialog(this);
			frmSettlement.Dispose();
		}

		#endregion
	}
}
