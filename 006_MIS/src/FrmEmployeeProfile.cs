/*
 * Edits one employee's record, extra pay rates, photo and fingerprint in one DataSet and writes
 * all of them back through Advantage data adapters inside one transaction. The constructor points
 * every command at frmMain's connection, fills the tables for the given internal key and binds the
 * editors. Every edit turns Save on, the Shown handler turns it off once binding has filled the
 * editors, and Closing asks before discarding while it is on. Save first checks that no clock-in
 * ID is already taken, using frmMain's lookups, and then refreshes frmMain's employee list and
 * fingerprints. Clock-ins are loaded only when they are opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Advantage.Data.Provider;

namespace MIS
{
	/// <summary>
	/// An employee's profile: the Employees row, the additional pay rates (EmpAdditionalRates,
	/// each with its own clock-in ID), the photo and fingerprint (EmployeePhoto) and the
	/// clock-ins (EmployeeTimes, shown by MLists.FrmEmployeeClockIns). DSEmployees is filled for
	/// the employee in the constructor; an empty Employees table means the ID does not exist.
	/// </summary>
	public class FrmEmployeeProfile : System.Windows.Forms.Form
	{
		#region Global Declarations
		/// <summary>
		/// Supplies the database connection, the shared DSLocal and DSMain tables, the ID lookups
		/// and error display.
		/// </summary>
		private frmMain MAINFORM;
		/// <summary>
		/// The integer EmployeesID key, not the editable Emp_ID text. It is the parameter of every
		/// select and the EmployeeID of new rate rows.
		/// </summary>
		private int _empId;
		/// <summary>
		/// Holds Employees, EmpAdditionalRates and EmployeePhoto, plus EmployeeTimes once clock-ins
		/// are opened. Each adapter's TableMapping names its table.
		/// </summary>
		public DataSet DSEmployees = new DataSet("Employees");
		/// <summary>
		/// Binding source for the editors, so paths like "Employees.FirstName" resolve and all
		/// editors share one currency manager.
		/// </summary>
		private DataViewManager DV = null;
		private AdsDataAdapter DAEmployee;
		private AdsCommand adsSelectEmployee;
		private AdsCommand adsUpdateEmployee;
		private AdsDataAdapter DAEmpAdditionalRates;
		private AdsCommand adsSelectRates;
		private AdsCommand adsInsertRates;
		private AdsCommand adsUpdateRates;
		private AdsCommand adsDeleteRates;
		private AdsDataAdapter DAEmployeePhoto;
		private AdsCommand adsSelectPhoto;
		private AdsCommand adsInsertPhoto;
		private AdsCommand adsUpdatePhoto;
		private AdsDataAdapter DAEmployeeTimes;
		private AdsCommand adsSelectTimes;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label lblZip;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private DevExpress.XtraEditors.TextEdit TxtEmployeeID;
		private DevExpress.XtraEditors.TextEdit TxtFirstName;
		private DevExpress.XtraEditors.TextEdit TxtLastName;
		private DevExpress.XtraEditors.ComboBoxEdit cmbTitle;
		private DevExpress.XtraEditors.ComboBoxEdit cmbStatus;
		private DevExpress.XtraEditors.TextEdit TxtAddress;
		private DevExpress.XtraEditors.TextEdit TxtCity;
		private DevExpress.XtraEditors.LookUpEdit CmbStates;
		private DevExpress.XtraEditors.TextEdit TxtZipCode;
		private DevExpress.XtraEditors.TextEdit TxtPhone;
		private DevExpress.XtraEditors.TextEdit TxtEmail;
		private DevExpress.XtraEditors.TextEdit TxtSocial;
		private DevExpress.XtraEditors.TextEdit TxtLicense;
		private DevExpress.XtraEditors.DateEdit TxtBirthDay;
		private DevExpress.XtraEditors.DateEdit TxtHireDate;
		private DevExpress.XtraEditors.SpinEdit TxtPayRate;
		private DevExpress.XtraEditors.PictureEdit PictureEmployee;
		private DevExpress.XtraEditors.PictureEdit PictureFingerPrint;
		private System.Windows.Forms.LinkLabel CmdLoadPhoto;
		private System.Windows.Forms.LinkLabel CmdClearPhoto;
		private System.Windows.Forms.LinkLabel CmdClockIns;
		private System.Windows.Forms.LinkLabel CmdAddRate;
		private System.Windows.Forms.LinkLabel CmdDeleteRate;
		private DevExpress.XtraGrid.GridControl GRates;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewRates;
		private DevExpress.XtraGrid.Columns.GridColumn GRateEmp_ID;
		private DevExpress.XtraGrid.Columns.GridColumn GRatePayRate;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton CmdSave;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmEmployeeProfile(frmMain mainform, int empId)
		{
			InitializeComponent();

			MAINFORM = mainform;
			_empId = empId;

			// Commands built in InitializeComponent have no connection, so all ten must get one
			// before the first Fill.
			foreach (AdsCommand cmd in new AdsCommand[] { adsSelectEmployee, adsUpdateEmployee, adsSelectRates, adsInsertRates, adsUpdateRates, adsDeleteRates, adsSelectPhoto, adsInsertPhoto, adsUpdatePhoto, adsSelectTimes })
				cmd.Connection = MAINFORM.MainConnection;

			// One key feeds all four selects. EmployeePhoto's Emp_ID column holds this same
			// integer, not the clock-in ID.
			adsSelectEmployee.Parameters["EmployeesID"].Value = empId;
			adsSelectRates.Parameters["EmployeeID"].Value = empId;
			adsSelectPhoto.Parameters["Emp_ID"].Value = empId;
			adsSelectTimes.Parameters["EmployeeID"].Value = empId;

			DAEmployee.Fill(DSEmployees);
			DAEmpAdditionalRates.Fill(DSEmployees);
			DAEmployeePhoto.Fill(DSEmployees);

			// Returning here skips the photo row, bindings and grid, so the form shows empty,
			// unbound editors titled "Employee".
			if (DSEmployees.Tables["Employees"].Rows.Count == 0)
				return;

			// An employee added without a photo row gets one, so photo and fingerprint can be
			// stored.
			if (DSEmployees.Tables["EmployeePhoto"].Rows.Count == 0)
			{
				// The row is in the Added state, so on save DAEmployeePhoto runs adsInsertPhoto
				// for it. Its Photo, PhotoFinger and Features stay DBNull until set.
				DataRow photo = DSEmployees.Tables["EmployeePhoto"].NewRow();
				photo["Emp_ID"] = empId;
				DSEmployees.Tables["EmployeePhoto"].Rows.Add(photo);
			}

			DV = DSEmployees.DefaultViewManager;

			// The captions come from the first Address row of DSLocal with a colon appended,
			// replacing the designer's "State:" and "Zip:".
			lblState.Text = MAINFORM.DSLocal.Tables["Address"].Rows[0]["State"].ToString() + ":";
			lblZip.Text = MAINFORM.DSLocal.Tables["Address"].Rows[0]["Zip"].ToString() + ":";

			// The designer's two lookup columns are pointed at StateCode and StateName. The value
			// stored in Employees.State is the code.
			this.CmbStates.Properties.DataSource = MAINFORM.DSLocal.Tables["States"];
			this.CmbStates.Properties.DisplayMember = "StateName";
			this.CmbStates.Properties.ValueMember = "StateCode";
			this.CmbStates.Properties.Columns[0].FieldName = "StateCode";
			this.CmbStates.Properties.Columns[1].FieldName = "StateName";

			// Binding through DV rather than the table lets CmdSave_Click commit every editor at
			// once with BindingContext[DV, "Employees"].
			TxtEmployeeID.DataBindings.Add("EditValue", DV, "Employees.Emp_ID");
			TxtFirstName.DataBindings.Add("EditValue", DV, "Employees.FirstName");
			TxtLastName.DataBindings.Add("EditValue", DV, "Employees.LastName");
			cmbTitle.DataBindings.Add("EditValue", DV, "Employees.Title");
			cmbStatus.DataBindings.Add("EditValue", DV, "Employees.Status");
			TxtAddress.DataBindings.Add("EditValue", DV, "Employees.Address");
			TxtCity.DataBindings.Add("EditValue", DV, "Employees.City");
			CmbStates.DataBindings.Add("EditValue", DV, "Employees.State");
			TxtZipCode.DataBindings.Add("EditValue", DV, "Employees.Zip");
			TxtPhone.DataBindings.Add("EditValue", DV, "Employees.Phone");
			TxtEmail.DataBindings.Add("EditValue", DV, "Employees.Email");
			TxtSocial.DataBindings.Add("EditValue", DV, "Employees.Social");
			TxtLicense.DataBindings.Add("EditValue", DV, "Employees.License");
			TxtBirthDay.DataBindings.Add("EditValue", DV, "Employees.Birthday");
			TxtHireDate.DataBindings.Add("EditValue", DV, "Employees.HireDate");
			TxtPayRate.DataBindings.Add("EditValue", DV, "Employees.PayRate");

			// The pictures are not bound. The photo and fingerprint handlers write the row and
			// refresh these by hand.
			PictureEmployee.EditValue = DSEmployees.Tables["EmployeePhoto"].Rows[0]["Photo"];
			PictureFingerPrint.EditValue = DSEmployees.Tables["EmployeePhoto"].Rows[0]["PhotoFinger"];

			// The grid is bound straight to the table, so cell edits land in the rate rows that
			// DAEmpAdditionalRates saves.
			GRates.DataSource = DSEmployees.Tables["EmpAdditionalRates"];

			this.Text = "Employee: " + EmployeeName();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Joins the first row's trimmed names with a space, so " Ann " and "Lee" give "Ann Lee".
		/// Used for the title and the clock-ins list.
		/// </summary>
		private string EmployeeName()
		{
			DataRow row = DSEmployees.Tables["Employees"].Rows[0];
			return row["FirstName"].ToString().Trim() + " " + row["LastName"].ToString().Trim();
		}

		/// <summary>
		/// Sets sValidateString to the first failing check and returns true only if it stays empty.
		/// The caller must pass in "".
		/// </summary>
		private bool bValidate(ref string sValidateString)
		{
			DataRow row = DSEmployees.Tables["Employees"].Rows[0];
			// An unchanged Emp_ID is compared with its original so it is not reported as a
			// duplicate of itself. TryParse leaves iOriginalID at 0 when the original is not
			// numeric.
			string sOriginalID = row.HasVersion(DataRowVersion.Original) ? row["Emp_ID", DataRowVersion.Original].ToString().Trim() : "";
			string sEmpID = TxtEmployeeID.Text.Trim();
			int iOriginalID;
			Int32.TryParse(sOriginalID, out iOriginalID);

			// The checks run in order and the first failure wins. The database lookups run only
			// when the ID differs from the original.
			if (sEmpID == "")
				sValidateString = "Employee ID Cannot Be Empty";
			else if (sEmpID != sOriginalID && (MAINFORM.EmpIDExists(sEmpID, iOriginalID) || MAINFORM.EmpIDAdditionalExists(sEmpID)))
				sValidateString = "Employee ID Already Exists";
			else if (sEmpID != sOriginalID && MAINFORM.MemIDExists(sEmpID, -1, -1))
				sValidateString = "Member ID Already Exists";
			else if (TxtLastName.Text.Trim() == "")
				sValidateString = "Last Name Cannot Be Empty";
			else if (TxtFirstName.Text.Trim() == "")
				sValidateString = "First Name Cannot Be Empty";

			// Each additional pay rate is clocked in by its own ID, which no employee, member or
			// other rate may hold.
			foreach (DataRow rate in DSEmployees.Tables["EmpAdditionalRates"].Rows)
			{
				// Once a message is set, the rest are skipped. Deleted rows are skipped because
				// reading their values throws. Unchanged rows are already stored as they are.
				if (sValidateString != "" || rate.RowState == DataRowState.Deleted || rate.RowState == DataRowState.Unchanged)
					continue;
				string sRateID = rate["Emp_ID"].ToString().Trim();
				// Added rows have no original version, and the || stops before reading one. A rate
				// whose pay changed but whose ID did not is only checked for being empty.
				bool bChanged = rate.RowState == DataRowState.Added || rate["Emp_ID", DataRowVersion.Original].ToString().Trim() != sRateID;
				if (sRateID == "")
					sValidateString = "Pay Rate ID Cannot Be Empty";
				else if (bChanged && (sRateID == sEmpID || MAINFORM.EmpIDExists(sRateID, -1) || MAINFORM.EmpIDAdditionalExists(sRateID)))
					sValidateString = "Pay Rate ID " + sRateID + " Already Exists";
				else if (bChanged && MAINFORM.MemIDExists(sRateID, -1, -1))
					sValidateString = "Member ID " + sRateID + " Already Exists";
			}

			return sValidateString == "";
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			string sValidateString = "";

			// Ends the pending edit so the value still in an editor or grid cell reaches the rows
			// before it is validated and saved.
			BindingContext[DV, "Employees"].EndCurrentEdit();
			ViewRates.CloseEditor();
			ViewRates.UpdateCurrentRow();

			if (!bValidate(ref sValidateString))
			{
				MessageBox.Show(sValidateString, "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Opened only after validation passes. Each insert, update and delete command joins
			// it, so all three tables commit or roll back together.
			AdsTransaction TransEntry = MAINFORM.MainConnection.BeginTransaction();
			try
			{
				Cursor = Cursors.WaitCursor;
				adsUpdateEmployee.Transaction = TransEntry;
				adsInsertRates.Transaction = TransEntry;
				adsUpdateRates.Transaction = TransEntry;
				adsDeleteRates.Transaction = TransEntry;
				adsInsertPhoto.Transaction = TransEntry;
				adsUpdatePhoto.Transaction = TransEntry;

				// Employee first, then rates, whose RowUpdated handler fills new keys, then the
				// photo.
				DAEmployee.Update(DSEmployees, "Employees");
				DAEmpAdditionalRates.Update(DSEmployees, "EmpAdditionalRates");
				DAEmployeePhoto.Update(DSEmployees, "EmployeePhoto");
				TransEntry.Commit();

				// frmMain keeps its own copy of the employees and the fingerprints it matches.
				MAINFORM.DSMain.Tables["Employees"].Clear();
				MAINFORM.DAEmployees.Fill(MAINFORM.DSMain);
				MAINFORM.LoadFingerPrints();

				this.Text = "Employee: " + EmployeeName();
				// Turning Save off marks the form clean, so Closing no longer prompts.
				CmdSave.Enabled = false;
			}
			catch (AdsException E)
			{
				// Both catches roll back and show the message with this method as its source. Save
				// stays on so the user can try again.
				TransEntry.Rollback();
				MAINFORM.MessagesDisplay.DisplayError(E.Message, "Ads Error", "FrmEmployeeProfile.CmdSave_Click");
			}
			catch (Exception E)
			{
				TransEntry.Rollback();
				MAINFORM.MessagesDisplay.DisplayError(E.Message, "General Error", "FrmEmployeeProfile.CmdSave_Click");
			}
			finally
			{
				// Detaches the transaction whether or not the save succeeded, so later saves are
				// not tied to a finished transaction.
				foreach (AdsCommand cmd in new AdsCommand[] { adsUpdateEmployee, adsInsertRates, adsUpdateRates, adsDeleteRates, adsInsertPhoto, adsUpdatePhoto })
					cmd.Transaction = null;
				Cursor = Cursors.Default;
			}
		}

		private void FrmEmployeeProfile_Shown(object sender, System.EventArgs e)
		{
			// The bindings fill the editors as the form comes up; only later edits count.
			CmdSave.Enabled = false;
		}

		/// <summary>
		/// Shared by every bound editor. Any change, including one typed back to the old value,
		/// counts as unsaved.
		/// </summary>
		private void Field_EditValueChanged(object sender, System.EventArgs e)
		{
			CmdSave.Enabled = true;
		}

		private void CmdLoadPhoto_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Images|*.jpg;*.jpeg;*.gif;*.bmp;*.png|All Files|*.*";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The compression setting comes from the first Options row and is passed with the
				// image to GetCompressedImage. Its result is what gets stored.
				long l = (long)(MISLib.Utilities.Format.NCLng(MAINFORM.DSMain.Tables["Options"].Rows[0]["PhotoCompress"]));
				MISLib.Utilities.Imaging img = new MISLib.Utilities.Imaging();
				// Disposing the Image after compressing releases the file, which Image.FromFile
				// keeps open while the Image lives.
				using (Image photo = Image.FromFile(dlg.FileName))
					DSEmployees.Tables["EmployeePhoto"].Rows[0]["Photo"] = img.GetCompressedImage(l, photo);
				PictureEmployee.EditValue = DSEmployees.Tables["EmployeePhoto"].Rows[0]["Photo"];
				CmdSave.Enabled = true;
			}
			dlg.Dispose();
		}

		private void CmdClearPhoto_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// DBNull makes adsUpdatePhoto write a null Photo. The fingerprint and template are
			// left alone.
			DSEmployees.Tables["EmployeePhoto"].Rows[0]["Photo"] = DBNull.Value;
			PictureEmployee.EditValue = null;
			CmdSave.Enabled = true;
		}

		/// <summary>
		/// Enrols a finger: the enrolment form shows what the scanner gives (frmMain fills it),
		/// and its image and template become the employee's when saved.
		/// </summary>
		private void PictureFingerPrint_Click(object sender, System.EventArgs e)
		{
			// Kept on frmMain while the dialog is open. The finally block disposes it and clears
			// the reference whatever the outcome.
			MAINFORM.Enrollment = new FrmEnrollment();
			try
			{
				// Only OK with a template counts. Image and template are stored together so the
				// picture always matches the features.
				if (MAINFORM.Enrollment.ShowDialog(this) == DialogResult.OK && MAINFORM.Enrollment.byteFeatures != null)
				{
					DataRow photo = DSEmployees.Tables["EmployeePhoto"].Rows[0];
					photo["PhotoFinger"] = MAINFORM.Enrollment.byteImage;
					photo["Features"] = MAINFORM.Enrollment.byteFeatures;
					PictureFingerPrint.EditValue = photo["PhotoFinger"];
					CmdSave.Enabled = true;
				}
			}
			finally
			{
				MAINFORM.Enrollment.Dispose();
				MAINFORM.Enrollment = null;
			}
		}

		private void CmdClockIns_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The table exists only after the first load. Clearing it before refilling keeps
			// repeat visits from adding duplicate rows.
			if (DSEmployees.Tables.IndexOf("EmployeeTimes") > -1)
				DSEmployees.Tables["EmployeeTimes"].Clear();
			DAEmployeeTimes.Fill(DSEmployees);
			MAINFORM.CheckAndRefillTotals(DSEmployees);

			MLists.FrmEmployeeClockIns frmClockIns = new MLists.FrmEmployeeClockIns(DSEmployees.Tables["EmployeeTimes"].DefaultView, EmployeeName());
			frmClockIns.ShowDialog(this);
			frmClockIns.Dispose();
		}

		private void CmdAddRate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// EmployeeID ties the rate to this employee. Emp_ID starts empty, so validation forces
			// a clock-in ID before saving. The pay rate is copied from the Employees row.
			DataRow rate = DSEmployees.Tables["EmpAdditionalRates"].NewRow();
			rate["EmployeeID"] = _empId;
			rate["Emp_ID"] = "";
			rate["PayRate"] = DSEmployees.Tables["Employees"].Rows[0]["PayRate"];
			DSEmployees.Tables["EmpAdditionalRates"].Rows.Add(rate);
			ViewRates.FocusedRowHandle = DSEmployees.Tables["EmpAdditionalRates"].Rows.Count - 1;
			CmdSave.Enabled = true;
		}

		private void CmdDeleteRate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// GetDataRow returns null when no data row is focused. Delete drops an unsaved row
			// outright and marks a stored one for adsDeleteRates.
			DataRow rate = ViewRates.GetDataRow(ViewRates.FocusedRowHandle);
			if (rate != null)
			{
				rate.Delete();
				CmdSave.Enabled = true;
			}
		}

		private void DAEmpAdditionalRates_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
		{
			// Hands each written rate row to frmMain's UpdateIdentity with the key column that
			// adsUpdateRates and adsDeleteRates match on.
			MAINFORM.UpdateIdentity("EmpAdditionalRatesID", ref e);
		}

		private void ViewRates_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			CmdSave.Enabled = true;
		}

		private void FrmEmployeeProfile_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// An enabled Save means unsaved changes. Answering No keeps the form open. CmdClose
			// closes through here too.
			if (CmdSave.Enabled && MessageBox.Show("Close without saving the changes?", "Employee", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				e.Cancel = true;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.DAEmployee = new Advantage.Data.Provider.AdsDataAdapter();
			this.adsSelectEmployee = new Advantage.Data.Provider.AdsCommand();
			this.adsUpdateEmployee = new Advantage.Data.Provider.AdsCommand();
			this.DAEmpAdditionalRates = new Advantage.Data.Provider.AdsDataAdapter();
			this.adsSelectRates = new Advantage.Data.Provider.AdsCommand();
			this.adsInsertRates = new Advantage.Data.Provider.AdsCommand();
			this.adsUpdateRates = new Advantage.Data.Provider.AdsCommand();
			this.adsDeleteRates = new Advantage.Data.Provider.AdsCommand();
			this.DAEmployeePhoto = new Advantage.Data.Provider.AdsDataAdapter();
			this.adsSelectPhoto = new Advantage.Data.Provider.AdsCommand();
			this.adsInsertPhoto = new Advantage.Data.Provider.AdsCommand();
			this.adsUpdatePhoto = new Advantage.Data.Provider.AdsCommand();
			this.DAEmployeeTimes = new Advantage.Data.Provider.AdsDataAdapter();
			this.adsSelectTimes = new Advantage.Data.Provider.AdsCommand();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.lblZip = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.TxtEmployeeID = new DevExpress.XtraEditors.TextEdit();
			this.TxtFirstName = new DevExpress.XtraEditors.TextEdit();
			this.TxtLastName = new DevExpress.XtraEditors.TextEdit();
			this.cmbTitle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
			this.TxtAddress = new DevExpress.XtraEditors.TextEdit();
			this.TxtCity = new DevExpress.XtraEditors.TextEdit();
			this.CmbStates = new DevExpress.XtraEditors.LookUpEdit();
			this.TxtZipCode = new DevExpress.XtraEditors.TextEdit();
			this.TxtPhone = new DevExpress.XtraEditors.TextEdit();
			this.TxtEmail = new DevExpress.XtraEditors.TextEdit();
			this.TxtSocial = new DevExpress.XtraEditors.TextEdit();
			this.TxtLicense = new DevExpress.XtraEditors.TextEdit();
			this.TxtBirthDay = new DevExpress.XtraEditors.DateEdit();
			this.TxtHireDate = new DevExpress.XtraEditors.DateEdit();
			this.TxtPayRate = new DevExpress.XtraEditors.SpinEdit();
			this.PictureEmployee = new DevExpress.XtraEditors.PictureEdit();
			this.PictureFingerPrint = new DevExpress.XtraEditors.PictureEdit();
			this.CmdLoadPhoto = new System.Windows.Forms.LinkLabel();
			this.CmdClearPhoto = new System.Windows.Forms.LinkLabel();
			this.CmdClockIns = new System.Windows.Forms.LinkLabel();
			this.CmdAddRate = new System.Windows.Forms.LinkLabel();
			this.CmdDeleteRate = new System.Windows.Forms.LinkLabel();
			this.GRates = new DevExpress.XtraGrid.GridControl();
			this.ViewRates = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GRateEmp_ID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GRatePayRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.TxtEmployeeID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtSocial.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtLicense.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtHireDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPayRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureEmployee.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureFingerPrint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GRates)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewRates)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// DAEmployee
			// 
			this.DAEmployee.SelectCommand = this.adsSelectEmployee;
			this.DAEmployee.UpdateCommand = this.adsUpdateEmployee;
			this.DAEmployee.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "Employees")});
			// 
			// adsSelectEmployee
			// 
			this.adsSelectEmployee.CommandText = "SELECT * FROM Employees WHERE EmployeesID = :EmployeesID";
			this.adsSelectEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("EmployeesID", System.Data.DbType.Int32, -1));
			// 
			// adsUpdateEmployee
			// 
			this.adsUpdateEmployee.CommandText = "UPDATE Employees SET Emp_ID = :p1, FirstName = :p2, LastName = :p3, Title = :p4, Status = :p5, Address = :p6, City = :p7, State = :p8, Zip = :p9, Phone = :p10, Email = :p11, Social = :p12, License = :p13, Birthday = :p14, HireDate = :p15, PayRate = :p16 WHERE EmployeesID = :p17";
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 10, "Emp_ID"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 35, "FirstName"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "Title"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 15, "Status"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 50, "State"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Phone"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 50, "Email"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Social"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 15, "License"));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Birthday", System.Data.DataRowVersion.Current, null));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "HireDate", System.Data.DataRowVersion.Current, null));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
			this.adsUpdateEmployee.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeesID", System.Data.DataRowVersion.Original, null));
			// 
			// DAEmpAdditionalRates
			// 
			this.DAEmpAdditionalRates.SelectCommand = this.adsSelectRates;
			this.DAEmpAdditionalRates.InsertCommand = this.adsInsertRates;
			this.DAEmpAdditionalRates.UpdateCommand = this.adsUpdateRates;
			this.DAEmpAdditionalRates.DeleteCommand = this.adsDeleteRates;
			this.DAEmpAdditionalRates.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "EmpAdditionalRates")});
			this.DAEmpAdditionalRates.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAEmpAdditionalRates_RowUpdated);
			// 
			// adsSelectRates
			// 
			this.adsSelectRates.CommandText = "SELECT * FROM EmpAdditionalRates WHERE EmployeeID = :EmployeeID";
			this.adsSelectRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("EmployeeID", System.Data.DbType.Int32, -1));
			// 
			// adsInsertRates
			// 
			this.adsInsertRates.CommandText = "INSERT INTO EmpAdditionalRates (EmployeeID, Emp_ID, PayRate) VALUES (:p1, :p2, :p3)";
			this.adsInsertRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeID", System.Data.DataRowVersion.Current, null));
			this.adsInsertRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 10, "Emp_ID"));
			this.adsInsertRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
			// 
			// adsUpdateRates
			// 
			this.adsUpdateRates.CommandText = "UPDATE EmpAdditionalRates SET Emp_ID = :p1, PayRate = :p2 WHERE EmpAdditionalRatesID = :p3";
			this.adsUpdateRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 10, "Emp_ID"));
			this.adsUpdateRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
			this.adsUpdateRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmpAdditionalRatesID", System.Data.DataRowVersion.Original, null));
			// 
			// adsDeleteRates
			// 
			this.adsDeleteRates.CommandText = "DELETE FROM EmpAdditionalRates WHERE EmpAdditionalRatesID = :p1";
			this.adsDeleteRates.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmpAdditionalRatesID", System.Data.DataRowVersion.Original, null));
			// 
			// DAEmployeePhoto
			// 
			this.DAEmployeePhoto.SelectCommand = this.adsSelectPhoto;
			this.DAEmployeePhoto.InsertCommand = this.adsInsertPhoto;
			this.DAEmployeePhoto.UpdateCommand = this.adsUpdatePhoto;
			this.DAEmployeePhoto.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "EmployeePhoto")});
			// 
			// adsSelectPhoto
			// 
			this.adsSelectPhoto.CommandText = "SELECT Emp_ID, Photo, PhotoFinger, Features FROM EmployeePhoto WHERE Emp_ID = :Emp_ID";
			this.adsSelectPhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Emp_ID", System.Data.DbType.Int32, -1));
			// 
			// adsInsertPhoto
			// 
			this.adsInsertPhoto.CommandText = "INSERT INTO EmployeePhoto (Emp_ID, Photo, PhotoFinger, Features) VALUES (:p1, :p2, :p3, :p4)";
			this.adsInsertPhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Emp_ID", System.Data.DataRowVersion.Current, null));
			this.adsInsertPhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Photo", System.Data.DataRowVersion.Current, null));
			this.adsInsertPhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PhotoFinger", System.Data.DataRowVersion.Current, null));
			this.adsInsertPhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Features", System.Data.DataRowVersion.Current, null));
			// 
			// adsUpdatePhoto
			// 
			this.adsUpdatePhoto.CommandText = "UPDATE EmployeePhoto SET Photo = :p1, PhotoFinger = :p2, Features = :p3 WHERE Emp_ID = :p4";
			this.adsUpdatePhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Photo", System.Data.DataRowVersion.Current, null));
			this.adsUpdatePhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PhotoFinger", System.Data.DataRowVersion.Current, null));
			this.adsUpdatePhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Features", System.Data.DataRowVersion.Current, null));
			this.adsUpdatePhoto.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Emp_ID", System.Data.DataRowVersion.Original, null));
			// 
			// DAEmployeeTimes
			// 
			this.DAEmployeeTimes.SelectCommand = this.adsSelectTimes;
			this.DAEmployeeTimes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "EmployeeTimes")});
			// 
			// adsSelectTimes
			// 
			this.adsSelectTimes.CommandText = "SELECT * FROM EmployeeTimes WHERE EmployeeID = :EmployeeID ORDER BY TimeIN";
			this.adsSelectTimes.Parameters.Add(new Advantage.Data.Provider.AdsParameter("EmployeeID", System.Data.DbType.Int32, -1));
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 16);
			this.label1.Text = "Employee ID:";
			// 
			// TxtEmployeeID
			// 
			this.TxtEmployeeID.Location = new System.Drawing.Point(100, 14);
			this.TxtEmployeeID.Name = "TxtEmployeeID";
			this.TxtEmployeeID.Properties.MaxLength = 10;
			this.TxtEmployeeID.Size = new System.Drawing.Size(200, 22);
			this.TxtEmployeeID.TabIndex = 0;
			this.TxtEmployeeID.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(86, 16);
			this.label2.Text = "First Name:";
			// 
			// TxtFirstName
			// 
			this.TxtFirstName.Location = new System.Drawing.Point(100, 44);
			this.TxtFirstName.Name = "TxtFirstName";
			this.TxtFirstName.Properties.MaxLength = 35;
			this.TxtFirstName.Size = new System.Drawing.Size(200, 22);
			this.TxtFirstName.TabIndex = 1;
			this.TxtFirstName.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 77);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(86, 16);
			this.label3.Text = "Last Name:";
			// 
			// TxtLastName
			// 
			this.TxtLastName.Location = new System.Drawing.Point(100, 74);
			this.TxtLastName.Name = "TxtLastName";
			this.TxtLastName.Properties.MaxLength = 35;
			this.TxtLastName.Size = new System.Drawing.Size(200, 22);
			this.TxtLastName.TabIndex = 2;
			this.TxtLastName.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 16);
			this.label4.Text = "Title:";
			// 
			// cmbTitle
			// 
			this.cmbTitle.Location = new System.Drawing.Point(100, 104);
			this.cmbTitle.Name = "cmbTitle";
			this.cmbTitle.Properties.Items.AddRange(new object[] {
			"Manager",
			"Instructor",
			"Trainer",
			"Front Desk",
			"Staff"});
			this.cmbTitle.Size = new System.Drawing.Size(200, 22);
			this.cmbTitle.TabIndex = 3;
			this.cmbTitle.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 137);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(86, 16);
			this.label5.Text = "Status:";
			// 
			// cmbStatus
			// 
			this.cmbStatus.Location = new System.Drawing.Point(100, 134);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Properties.Items.AddRange(new object[] {
			"ACTIVE",
			"INACTIVE"});
			this.cmbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbStatus.Size = new System.Drawing.Size(200, 22);
			this.cmbStatus.TabIndex = 4;
			this.cmbStatus.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 167);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(86, 16);
			this.label6.Text = "Hire Date:";
			// 
			// TxtHireDate
			// 
			this.TxtHireDate.Location = new System.Drawing.Point(100, 164);
			this.TxtHireDate.Name = "TxtHireDate";
			this.TxtHireDate.Size = new System.Drawing.Size(200, 22);
			this.TxtHireDate.TabIndex = 5;
			this.TxtHireDate.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 197);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(86, 16);
			this.label9.Text = "Pay Rate:";
			// 
			// TxtPayRate
			// 
			this.TxtPayRate.Location = new System.Drawing.Point(100, 194);
			this.TxtPayRate.Name = "TxtPayRate";
			this.TxtPayRate.Properties.DisplayFormat.FormatString = "c";
			this.TxtPayRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.TxtPayRate.Properties.Increment = new decimal(new int[] {
			25,
			0,
			0,
			131072});
			this.TxtPayRate.Properties.MaxValue = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.TxtPayRate.Size = new System.Drawing.Size(200, 22);
			this.TxtPayRate.TabIndex = 6;
			this.TxtPayRate.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 227);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(86, 16);
			this.label10.Text = "Birthday:";
			// 
			// TxtBirthDay
			// 
			this.TxtBirthDay.Location = new System.Drawing.Point(100, 224);
			this.TxtBirthDay.Name = "TxtBirthDay";
			this.TxtBirthDay.Size = new System.Drawing.Size(200, 22);
			this.TxtBirthDay.TabIndex = 7;
			this.TxtBirthDay.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(330, 17);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(86, 16);
			this.label11.Text = "Address:";
			// 
			// TxtAddress
			// 
			this.TxtAddress.Location = new System.Drawing.Point(418, 14);
			this.TxtAddress.Name = "TxtAddress";
			this.TxtAddress.Properties.MaxLength = 75;
			this.TxtAddress.Size = new System.Drawing.Size(200, 22);
			this.TxtAddress.TabIndex = 8;
			this.TxtAddress.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(330, 47);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(86, 16);
			this.label12.Text = "City:";
			// 
			// TxtCity
			// 
			this.TxtCity.Location = new System.Drawing.Point(418, 44);
			this.TxtCity.Name = "TxtCity";
			this.TxtCity.Properties.MaxLength = 35;
			this.TxtCity.Size = new System.Drawing.Size(200, 22);
			this.TxtCity.TabIndex = 9;
			this.TxtCity.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(330, 77);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(86, 16);
			this.lblState.Text = "State:";
			// 
			// CmbStates
			// 
			this.CmbStates.Location = new System.Drawing.Point(418, 74);
			this.CmbStates.Name = "CmbStates";
			this.CmbStates.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "Code", 20),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "Name", 20)});
			this.CmbStates.Properties.NullText = "";
			this.CmbStates.Size = new System.Drawing.Size(200, 22);
			this.CmbStates.TabIndex = 10;
			this.CmbStates.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// lblZip
			// 
			this.lblZip.Location = new System.Drawing.Point(330, 107);
			this.lblZip.Name = "lblZip";
			this.lblZip.Size = new System.Drawing.Size(86, 16);
			this.lblZip.Text = "Zip:";
			// 
			// TxtZipCode
			// 
			this.TxtZipCode.Location = new System.Drawing.Point(418, 104);
			this.TxtZipCode.Name = "TxtZipCode";
			this.TxtZipCode.Properties.MaxLength = 15;
			this.TxtZipCode.Size = new System.Drawing.Size(200, 22);
			this.TxtZipCode.TabIndex = 11;
			this.TxtZipCode.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(330, 137);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(86, 16);
			this.label13.Text = "Phone:";
			// 
			// TxtPhone
			// 
			this.TxtPhone.Location = new System.Drawing.Point(418, 134);
			this.TxtPhone.Name = "TxtPhone";
			this.TxtPhone.Properties.MaxLength = 15;
			this.TxtPhone.Size = new System.Drawing.Size(200, 22);
			this.TxtPhone.TabIndex = 12;
			this.TxtPhone.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(330, 167);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(86, 16);
			this.label14.Text = "Email:";
			// 
			// TxtEmail
			// 
			this.TxtEmail.Location = new System.Drawing.Point(418, 164);
			this.TxtEmail.Name = "TxtEmail";
			this.TxtEmail.Properties.MaxLength = 50;
			this.TxtEmail.Size = new System.Drawing.Size(200, 22);
			this.TxtEmail.TabIndex = 13;
			this.TxtEmail.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(330, 197);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(86, 16);
			this.label15.Text = "Social:";
			// 
			// TxtSocial
			// 
			this.TxtSocial.Location = new System.Drawing.Point(418, 194);
			this.TxtSocial.Name = "TxtSocial";
			this.TxtSocial.Properties.MaxLength = 15;
			this.TxtSocial.Size = new System.Drawing.Size(200, 22);
			this.TxtSocial.TabIndex = 14;
			this.TxtSocial.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(330, 227);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(86, 16);
			this.label16.Text = "License:";
			// 
			// TxtLicense
			// 
			this.TxtLicense.Location = new System.Drawing.Point(418, 224);
			this.TxtLicense.Name = "TxtLicense";
			this.TxtLicense.Properties.MaxLength = 15;
			this.TxtLicense.Size = new System.Drawing.Size(200, 22);
			this.TxtLicense.TabIndex = 15;
			this.TxtLicense.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
			// 
			// CmdAddRate
			// 
			this.CmdAddRate.Location = new System.Drawing.Point(12, 262);
			this.CmdAddRate.Name = "CmdAddRate";
			this.CmdAddRate.Size = new System.Drawing.Size(120, 16);
			this.CmdAddRate.TabIndex = 16;
			this.CmdAddRate.TabStop = true;
			this.CmdAddRate.Text = "Add Pay Rate";
			this.CmdAddRate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdAddRate_LinkClicked);
			// 
			// CmdDeleteRate
			// 
			this.CmdDeleteRate.Location = new System.Drawing.Point(140, 262);
			this.CmdDeleteRate.Name = "CmdDeleteRate";
			this.CmdDeleteRate.Size = new System.Drawing.Size(120, 16);
			this.CmdDeleteRate.TabIndex = 17;
			this.CmdDeleteRate.TabStop = true;
			this.CmdDeleteRate.Text = "Delete Pay Rate";
			this.CmdDeleteRate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdDeleteRate_LinkClicked);
			// 
			// GRates
			// 
			this.GRates.Location = new System.Drawing.Point(12, 282);
			this.GRates.MainView = this.ViewRates;
			this.GRates.Name = "GRates";
			this.GRates.Size = new System.Drawing.Size(306, 150);
			this.GRates.TabIndex = 18;
			this.GRates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.ViewRates});
			// 
			// ViewRates
			// 
			this.ViewRates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.GRateEmp_ID,
			this.GRatePayRate});
			this.ViewRates.GridControl = this.GRates;
			this.ViewRates.Name = "ViewRates";
			this.ViewRates.OptionsView.ShowGroupPanel = false;
			this.ViewRates.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ViewRates_CellValueChanged);
			// 
			// GRateEmp_ID
			// 
			this.GRateEmp_ID.Caption = "Clock In ID";
			this.GRateEmp_ID.FieldName = "Emp_ID";
			this.GRateEmp_ID.Name = "GRateEmp_ID";
			this.GRateEmp_ID.Visible = true;
			this.GRateEmp_ID.VisibleIndex = 0;
			this.GRateEmp_ID.Width = 140;
			// 
			// GRatePayRate
			// 
			this.GRatePayRate.Caption = "Pay Rate";
			this.GRatePayRate.DisplayFormat.FormatString = "c";
			this.GRatePayRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GRatePayRate.FieldName = "PayRate";
			this.GRatePayRate.Name = "GRatePayRate";
			this.GRatePayRate.Visible = true;
			this.GRatePayRate.VisibleIndex = 1;
			this.GRatePayRate.Width = 140;
			// 
			// PictureEmployee
			// 
			this.PictureEmployee.Location = new System.Drawing.Point(640, 14);
			this.PictureEmployee.Name = "PictureEmployee";
			this.PictureEmployee.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
			this.PictureEmployee.Size = new System.Drawing.Size(150, 150);
			this.PictureEmployee.TabIndex = 19;
			this.PictureEmployee.ToolTip = "Employee\'s Photo";
			// 
			// CmdLoadPhoto
			// 
			this.CmdLoadPhoto.Location = new System.Drawing.Point(640, 168);
			this.CmdLoadPhoto.Name = "CmdLoadPhoto";
			this.CmdLoadPhoto.Size = new System.Drawing.Size(72, 16);
			this.CmdLoadPhoto.TabIndex = 20;
			this.CmdLoadPhoto.TabStop = true;
			this.CmdLoadPhoto.Text = "Load Photo";
			this.CmdLoadPhoto.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdLoadPhoto_LinkClicked);
			// 
			// CmdClearPhoto
			// 
			this.CmdClearPhoto.Location = new System.Drawing.Point(718, 168);
			this.CmdClearPhoto.Name = "CmdClearPhoto";
			this.CmdClearPhoto.Size = new System.Drawing.Size(72, 16);
			this.CmdClearPhoto.TabIndex = 21;
			this.CmdClearPhoto.TabStop = true;
			this.CmdClearPhoto.Text = "Clear Photo";
			this.CmdClearPhoto.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdClearPhoto_LinkClicked);
			// 
			// PictureFingerPrint
			// 
			this.PictureFingerPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PictureFingerPrint.Location = new System.Drawing.Point(640, 200);
			this.PictureFingerPrint.Name = "PictureFingerPrint";
			this.PictureFingerPrint.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
			this.PictureFingerPrint.Size = new System.Drawing.Size(150, 150);
			this.PictureFingerPrint.TabIndex = 22;
			this.PictureFingerPrint.ToolTip = "Click to enroll a fingerprint";
			this.PictureFingerPrint.Click += new System.EventHandler(this.PictureFingerPrint_Click);
			// 
			// CmdClockIns
			// 
			this.CmdClockIns.Location = new System.Drawing.Point(640, 362);
			this.CmdClockIns.Name = "CmdClockIns";
			this.CmdClockIns.Size = new System.Drawing.Size(150, 16);
			this.CmdClockIns.TabIndex = 23;
			this.CmdClockIns.TabStop = true;
			this.CmdClockIns.Text = "Clock Ins";
			this.CmdClockIns.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdClockIns_LinkClicked);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.CmdSave);
			this.panel1.Controls.Add(this.CmdClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 444);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(804, 40);
			this.panel1.TabIndex = 24;
			// 
			// CmdSave
			// 
			this.CmdSave.Enabled = false;
			this.CmdSave.Location = new System.Drawing.Point(6, 6);
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new System.Drawing.Size(80, 26);
			this.CmdSave.TabIndex = 0;
			this.CmdSave.Text = "&Save";
			this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
			// 
			// CmdClose
			// 
			this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdClose.Location = new System.Drawing.Point(716, 6);
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(80, 26);
			this.CmdClose.TabIndex = 1;
			this.CmdClose.Text = "&Close";
			// 
			// FrmEmployeeProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CmdClose;
			this.ClientSize = new System.Drawing.Size(804, 484);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.CmdClockIns);
			this.Controls.Add(this.PictureFingerPrint);
			this.Controls.Add(this.CmdClearPhoto);
			this.Controls.Add(this.CmdLoadPhoto);
			this.Controls.Add(this.PictureEmployee);
			this.Controls.Add(this.GRates);
			this.Controls.Add(this.CmdDeleteRate);
			this.Controls.Add(this.CmdAddRate);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1, this.TxtEmployeeID, this.label2, this.TxtFirstName, this.label3, this.TxtLastName,
			this.label4, this.cmbTitle, this.label5, this.cmbStatus, this.label6, this.TxtHireDate,
			this.label9, this.TxtPayRate, this.label10, this.TxtBirthDay, this.label11, this.TxtAddress,
			this.label12, this.TxtCity, this.lblState, this.CmbStates, this.lblZip, this.TxtZipCode,
			this.label13, this.TxtPhone, this.label14, this.TxtEmail, this.label15, this.TxtSocial,
			this.label16, this.TxtLicense});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEmployeeProfile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Employee";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmEmployeeProfile_Closing);
			this.Shown += new System.EventHandler(this.FrmEmployeeProfile_Shown);
			((System.ComponentModel.ISupportInitialize)(this.TxtEmployeeID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTitle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtSocial.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtLicense.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtHireDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPayRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureEmployee.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureFingerPrint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GRates)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewRates)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
