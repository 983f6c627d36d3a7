/*
 * Lists the employees of the main form's shared data set in a read-only grid and lets the user
 * add, open or delete one. The grid binds straight to the main form's Employees table, so a
 * deletion here changes the same table that other views of it use. Open builds a profile form for
 * the focused row's ID and shows it only if that form loaded a row. Delete removes the photo and
 * rate rows with SQL commands and the employee row through the main form's adapter, all in one
 * transaction on the main connection, then reloads fingerprints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Advantage.Data.Provider;

namespace MIS
{
	/// <summary>
	/// View > Employees: the employees of frmMain's Employees table. Add runs frmMain's add
	/// employee (FrmNewEmployee, then the new profile); Open (or a double-click) opens the
	/// employee's profile; Delete removes the employee with the photo and pay rates.
	/// </summary>
	public class FrmEmployees : System.Windows.Forms.Form
	{
		#region Global Declarations
		private frmMain MAINFORM;
		private DevExpress.XtraGrid.GridControl GEmployees;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewEmployees;
		private DevExpress.XtraGrid.Columns.GridColumn GEmp_ID;
		private DevExpress.XtraGrid.Columns.GridColumn GLastName;
		private DevExpress.XtraGrid.Columns.GridColumn GFirstName;
		private DevExpress.XtraGrid.Columns.GridColumn GTitle;
		private DevExpress.XtraGrid.Columns.GridColumn GStatus;
		private DevExpress.XtraGrid.Columns.GridColumn GPhone;
		private DevExpress.XtraGrid.Columns.GridColumn GHireDate;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton CmdAdd;
		private DevExpress.XtraEditors.SimpleButton CmdOpen;
		private DevExpress.XtraEditors.SimpleButton CmdDelete;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmEmployees(frmMain mainform)
		{
			InitializeComponent();

			MAINFORM = mainform;
			// Clears any filter left on the shared table's default view, so the grid lists every
			// employee.
			MAINFORM.DSMain.Tables["Employees"].DefaultView.RowFilter = "";
			GEmployees.DataSource = MAINFORM.DSMain.Tables["Employees"];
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

		private void CmdAdd_Click(object sender, System.EventArgs e)
		{
			MAINFORM.T_AddEmployee_ItemClick(sender, e);
		}

		private void CmdOpen_Click(object sender, System.EventArgs e)
		{
			// GetDataRow returns null when no row is focused, for example in an empty grid, and
			// then nothing happens.
			DataRow row = ViewEmployees.GetDataRow(ViewEmployees.FocusedRowHandle);
			if (row == null)
				return;

			try
			{
				Cursor = Cursors.WaitCursor;
				FrmEmployeeProfile EmployeeProfile = new FrmEmployeeProfile(MAINFORM, Convert.ToInt32(row["EmployeesID"]));
				// Restores the cursor before the modal dialog opens; the finally block also
				// restores it if the constructor throws.
				Cursor = Cursors.Default;
				// Zero rows means the profile form found no employee with this ID, for example one
				// already deleted.
				if (EmployeeProfile.DSEmployees.Tables["Employees"].Rows.Count > 0)
					EmployeeProfile.ShowDialog();
				else
					MessageBox.Show("Employee Not Found", "Employee Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				EmployeeProfile.Dispose();
			}
			catch (AdsException E)
			{
				MAINFORM.MessagesDisplay.DisplayError(E.Message, "Ads Error", "FrmEmployees.CmdOpen_Click");
			}
			catch (Exception E)
			{
				MAINFORM.MessagesDisplay.DisplayError(E.Message, "General Error", "FrmEmployees.CmdOpen_Click");
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void ViewEmployees_DoubleClick(object sender, System.EventArgs e)
		{
			CmdOpen_Click(sender, e);
		}

		private void CmdDelete_Click(object sender, System.EventArgs e)
		{
			DataRow row = ViewEmployees.GetDataRow(ViewEmployees.FocusedRowHandle);
			if (row == null)
				return;

			if (MessageBox.Show("Delete employee " + row["FirstName"].ToString().Trim() + " " + row["LastName"].ToString().Trim() + "?", "Delete Employee", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
				return;

			int iEmployeesID = Convert.ToInt32(row["EmployeesID"]);
			// One transaction covers the photo, the rates and the employee row, so all three are
			// deleted or none is.
			AdsTransaction TransEntry = MAINFORM.MainConnection.BeginTransaction();
			AdsCommand CmdDeletePhoto = new AdsCommand("DELETE FROM EmployeePhoto WHERE Emp_ID = :EmployeesID", MAINFORM.MainConnection);
			AdsCommand CmdDeleteRates = new AdsCommand("DELETE FROM EmpAdditionalRates WHERE EmployeeID = :EmployeesID", MAINFORM.MainConnection);
			try
			{
				CmdDeletePhoto.Transaction = TransEntry;
				CmdDeleteRates.Transaction = TransEntry;
				CmdDeletePhoto.Parameters.Add(new AdsParameter("EmployeesID", DbType.Int32, -1));
				CmdDeleteRates.Parameters.Add(new AdsParameter("EmployeesID", DbType.Int32, -1));
				CmdDeletePhoto.Parameters["EmployeesID"].Value = iEmployeesID;
				CmdDeleteRates.Parameters["EmployeesID"].Value = iEmployeesID;
				CmdDeletePhoto.ExecuteNonQuery();
				CmdDeleteRates.ExecuteNonQuery();

				// Delete only marks the row; Update then sends the adapter's DeleteCommand, which
				// must be enlisted in the transaction first.
				row.Delete();
				MAINFORM.DAEmployees.DeleteCommand.Transaction = TransEntry;
				MAINFORM.DAEmployees.Update(MAINFORM.DSMain, "Employees");
				TransEntry.Commit();
			}
			catch (Exception E)
			{
				TransEntry.Rollback();
				// Brings the marked row back so the grid matches the rolled-back database; this
				// also undoes any other pending change in the table.
				MAINFORM.DSMain.Tables["Employees"].RejectChanges();
				MAINFORM.MessagesDisplay.DisplayError(E.Message, "General Error", "FrmEmployees.CmdDelete_Click");
			}
			finally
			{
				// Detaches the finished transaction so later adapter updates do not run against
				// it.
				MAINFORM.DAEmployees.DeleteCommand.Transaction = null;
				CmdDeletePhoto.Dispose();
				CmdDeleteRates.Dispose();
				// Runs after both success and failure, so fingerprints are reloaded either way.
				MAINFORM.LoadFingerPrints();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GEmployees = new DevExpress.XtraGrid.GridControl();
			this.ViewEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GEmp_ID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GLastName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GTitle = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GPhone = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GHireDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdAdd = new DevExpress.XtraEditors.SimpleButton();
			this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
			this.CmdDelete = new DevExpress.XtraEditors.SimpleButton();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.GEmployees)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewEmployees)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// GEmployees
			// 
			this.GEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GEmployees.Location = new System.Drawing.Point(0, 0);
			this.GEmployees.MainView = this.ViewEmployees;
			this.GEmployees.Name = "GEmployees";
			this.GEmployees.Size = new System.Drawing.Size(680, 360);
			this.GEmployees.TabIndex = 0;
			this.GEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									  this.ViewEmployees});
			// 
			// ViewEmployees
			// 
			this.ViewEmployees.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								 this.GEmp_ID,
																								 this.GLastName,
																								 this.GFirstName,
																								 this.GTitle,
																								 this.GStatus,
																								 this.GPhone,
																								 this.GHireDate});
			this.ViewEmployees.GridControl = this.GEmployees;
			this.ViewEmployees.Name = "ViewEmployees";
			this.ViewEmployees.OptionsBehavior.Editable = false;
			this.ViewEmployees.OptionsView.ShowGroupPanel = false;
			this.ViewEmployees.OptionsView.ShowIndicator = false;
			this.ViewEmployees.DoubleClick += new System.EventHandler(this.ViewEmployees_DoubleClick);
			// 
			// GEmp_ID
			// 
			this.GEmp_ID.Caption = "Employee ID";
			this.GEmp_ID.FieldName = "Emp_ID";
			this.GEmp_ID.Name = "GEmp_ID";
			this.GEmp_ID.Visible = true;
			this.GEmp_ID.VisibleIndex = 0;
			this.GEmp_ID.Width = 80;
			// 
			// GLastName
			// 
			this.GLastName.Caption = "Last Name";
			this.GLastName.FieldName = "LastName";
			this.GLastName.Name = "GLastName";
			this.GLastName.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
			this.GLastName.Visible = true;
			this.GLastName.VisibleIndex = 1;
			this.GLastName.Width = 120;
			// 
			// GFirstName
			// 
			this.GFirstName.Caption = "First Name";
			this.GFirstName.FieldName = "FirstName";
			this.GFirstName.Name = "GFirstName";
			this.GFirstName.Visible = true;
			this.GFirstName.VisibleIndex = 2;
			this.GFirstName.Width = 120;
			// 
			// GTitle
			// 
			this.GTitle.Caption = "Title";
			this.GTitle.FieldName = "Title";
			this.GTitle.Name = "GTitle";
			this.GTitle.Visible = true;
			this.GTitle.VisibleIndex = 3;
			this.GTitle.Width = 100;
			// 
			// GStatus
			// 
			this.GStatus.Caption = "Status";
			this.GStatus.FieldName = "Status";
			this.GStatus.Name = "GStatus";
			this.GStatus.Visible = true;
			this.GStatus.VisibleIndex = 4;
			this.GStatus.Width = 70;
			// 
			// GPhone
			// 
			this.GPhone.Caption = "Phone";
			this.GPhone.FieldName = "Phone";
			this.GPhone.Name = "GPhone";
			this.GPhone.Visible = true;
			this.GPhone.VisibleIndex = 5;
			this.GPhone.Width = 90;
			// 
			// GHireDate
			// 
			this.GHireDate.Caption = "Hire Date";
			this.GHireDate.DisplayFormat.FormatString = "d";
			this.GHireDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GHireDate.FieldName = "HireDate";
			this.GHireDate.Name = "GHireDate";
			this.GHireDate.Visible = true;
			this.GHireDate.VisibleIndex = 6;
			this.GHireDate.Width = 80;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.CmdAdd);
			this.panel1.Controls.Add(this.CmdOpen);
			this.panel1.Controls.Add(this.CmdDelete);
			this.panel1.Controls.Add(this.CmdClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 360);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(680, 40);
			this.panel1.TabIndex = 1;
			// 
			// CmdAdd
			// 
			this.CmdAdd.Location = new System.Drawing.Point(6, 6);
			this.CmdAdd.Name = "CmdAdd";
			this.CmdAdd.Size = new System.Drawing.Size(80, 26);
			this.CmdAdd.TabIndex = 0;
			this.CmdAdd.Text = "&Add";
			this.CmdAdd.Click += new System.EventHandler(this.CmdAdd_Click);
			// 
			// CmdOpen
			// 
			this.CmdOpen.Location = new System.Drawing.Point(92, 6);
			this.CmdOpen.Name = "CmdOpen";
			this.CmdOpen.Size = new System.Drawing.Size(80, 26);
			this.CmdOpen.TabIndex = 1;
			this.CmdOpen.Text = "&Open";
			this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
			// 
			// CmdDelete
			// 
			this.CmdDelete.Location = new System.Drawing.Point(178, 6);
			this.CmdDelete.Name = "CmdDelete";
			this.CmdDelete.Size = new System.Drawing.Size(80, 26);
			this.CmdDelete.TabIndex = 2;
			this.CmdDelete.Text = "&Delete";
			this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
			// 
			// CmdClose
			// 
			this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdClose.Location = new System.Drawing.Point(592, 6);
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(80, 26);
			this.CmdClose.TabIndex = 3;
			this.CmdClose.Text = "&Close";
			// 
			// FrmEmployees
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CmdClose;
			this.ClientSize = new System.Drawing.Size(680, 400);
			this.Controls.Add(this.GEmployees);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.Name = "FrmEmployees";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Employees";
			((System.ComponentModel.ISupportInitialize)(this.GEmployees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewEmployees)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
