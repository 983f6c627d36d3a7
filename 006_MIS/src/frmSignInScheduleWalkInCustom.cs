/*
 * Shows the classes scheduled on a fixed date in a read-only grid and records a walk-in sign-in
 * for the one the user picks. The date and time are fixed in the constructor, shown in read-only
 * boxes and kept in fields before the grid is loaded. The Sign In button, a double-click on the
 * grid and Enter in the grid all go through _SignIn. _SignIn builds a SignIn from the focused row,
 * inserts it through DataLayer and then sets DialogResult to OK, which closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MISLib.Objects;
using MISLib;

namespace MIS
{
	/// <summary>
	/// Walk-in sign-in to a class on a given date and time: the classes of that weekday with their
	/// walk-in rate; the chosen one is recorded as a sign-in with MemId -1 at that rate.
	/// DialogResult OK means a sign-in was recorded.
	/// </summary>
	public class frmSignInScheduleWalkInCustom : System.Windows.Forms.Form
	{
		string _connectionString;
		/// <summary>
		/// Set once in the constructor; the class query uses _signInDate, and every inserted
		/// sign-in uses both date and time.
		/// </summary>
		DateTime _signInDate;
		DateTime _signInTime;

		#region Designer Generated Code

		private DevExpress.XtraGrid.GridControl gcAvailableClasses;
		private DevExpress.XtraGrid.Views.Grid.GridView gvAvailableClasses;
		private DevExpress.XtraGrid.Columns.GridColumn Class;
		private DevExpress.XtraGrid.Columns.GridColumn StartTime;
		private DevExpress.XtraGrid.Columns.GridColumn EndTime;
		private DevExpress.XtraGrid.Columns.GridColumn Instructor;
		private DevExpress.XtraGrid.Columns.GridColumn SignInRate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnSignIn;
		private DevExpress.XtraEditors.LabelControl lblWalkIn;
		private DevExpress.XtraEditors.TextEdit txtSignInTime;
		private DevExpress.XtraEditors.TextEdit txtSignInDate;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		#endregion

		public frmSignInScheduleWalkInCustom(string connectionString, DateTime signInDate, DateTime signInTime)
		{
			InitializeComponent();
			_connectionString = connectionString;
			this.txtSignInDate.Text = signInDate.ToShortDateString();
			this.txtSignInTime.Text = signInTime.ToString("t");
			_signInDate = signInDate;
			_signInTime = signInTime;
			// This must follow the field assignments, because the query reads _signInDate and
			// would otherwise see the default DateTime.
			_LoadAvailableSchedules();
		}

		private void btnSignIn_Click(object sender, System.EventArgs e)
		{
			_SignIn();
		}

		private void gvAvailableClasses_DoubleClick(object sender, System.EventArgs e)
		{
			_SignIn();
		}

		private void gvAvailableClasses_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// '\r' is the Enter key; marking it Handled stops the grid from processing the key
			// further.
			if(e.KeyChar == '\r')   //Enter Key
			{
				_SignIn();
				e.Handled = true;
			}
		}

		private void _LoadAvailableSchedules()
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			// A walk-in holds no membership, so every class of the day is offered at its walk-in
			// rate.
			System.Collections.Generic.List<MISLib.Objects.AvailableClass> AvailableClassList = dl.GetAvailableClassesByDate(this._signInDate);
			this.gcAvailableClasses.DataSource = AvailableClassList;

			// With no classes, both the button and the grid are disabled, so no sign-in can be
			// started from an empty list.
			this.btnSignIn.Enabled = AvailableClassList.Count > 0;
			this.gcAvailableClasses.Enabled = AvailableClassList.Count > 0;
		}

		private void _SignIn()
		{
			// When no row is focused, or the row is not an AvailableClass, cls is null. Nothing is
			// then inserted and the dialog stays open.
			MISLib.Objects.AvailableClass cls = gvAvailableClasses.GetRow(gvAvailableClasses.FocusedRowHandle) as MISLib.Objects.AvailableClass;
			if(cls != null) 
			{
				MISLib.Objects.SignIn signIn = new SignIn();
				MISLib.DataLayer dl = new DataLayer(_connectionString);
				// -1 stands in the member field because a walk-in has no member record.
				signIn.MemId = -1;
				// The instructor, class, rate and times are copied from the grid row, so the
				// record keeps the walk-in rate shown at the moment of signing.
				signIn.EmpId = cls.EmpId; 
				signIn.Class = cls.Class;
				signIn.SignInRate = cls.SignInRate;
				signIn.ClassStartTime = cls.StartTime;
				signIn.ClassEndTime = cls.EndTime;
				// The stored moment is the one given to the constructor, not the clock, so
				// back-dated entries keep their chosen date and time.
				signIn.SignInDate = _signInDate;
				signIn.SignInTime = _signInTime;
				dl.InsertSignIn(signIn);
				// OK is set only after InsertSignIn returns, so if the insert throws, the dialog
				// stays open.
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gcAvailableClasses = new DevExpress.XtraGrid.GridControl();
			this.gvAvailableClasses = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.Class = new DevExpress.XtraGrid.Columns.GridColumn();
			this.StartTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.EndTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Instructor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SignInRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnSignIn = new DevExpress.XtraEditors.SimpleButton();
			this.lblWalkIn = new DevExpress.XtraEditors.LabelControl();
			this.txtSignInTime = new DevExpress.XtraEditors.TextEdit();
			this.txtSignInDate = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gcAvailableClasses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvAvailableClasses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSignInTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSignInDate.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gcAvailableClasses
			// 
			this.gcAvailableClasses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gcAvailableClasses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gcAvailableClasses.Location = new System.Drawing.Point(0, 96);
			this.gcAvailableClasses.MainView = this.gvAvailableClasses;
			this.gcAvailableClasses.Name = "gcAvailableClasses";
			this.gcAvailableClasses.Size = new System.Drawing.Size(576, 300);
			this.gcAvailableClasses.TabIndex = 16;
			this.gcAvailableClasses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											  this.gvAvailableClasses});
			// 
			// gvAvailableClasses
			// 
			this.gvAvailableClasses.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.Row.Options.UseFont = true;
			this.gvAvailableClasses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									  this.Class,
																									  this.StartTime,
																									  this.EndTime,
																									  this.Instructor,
																									  this.SignInRate});
			this.gvAvailableClasses.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gvAvailableClasses.GridControl = this.gcAvailableClasses;
			this.gvAvailableClasses.Name = "gvAvailableClasses";
			this.gvAvailableClasses.OptionsBehavior.Editable = false;
			this.gvAvailableClasses.OptionsCustomization.AllowFilter = false;
			this.gvAvailableClasses.OptionsCustomization.AllowGroup = false;
			this.gvAvailableClasses.OptionsCustomization.AllowSort = false;
			this.gvAvailableClasses.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvAvailableClasses.OptionsView.ShowGroupPanel = false;
			this.gvAvailableClasses.OptionsView.ShowIndicator = false;
			this.gvAvailableClasses.DoubleClick += new System.EventHandler(this.gvAvailableClasses_DoubleClick);
			this.gvAvailableClasses.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvAvailableClasses_KeyPress);
			// 
			// Class
			// 
			this.Class.Caption = "Class";
			this.Class.FieldName = "Class";
			this.Class.Name = "Class";
			this.Class.Visible = true;
			this.Class.VisibleIndex = 0;
			this.Class.Width = 150;
			// 
			// StartTime
			// 
			this.StartTime.Caption = "Start Time";
			this.StartTime.DisplayFormat.FormatString = "t";
			this.StartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.StartTime.FieldName = "StartTime";
			this.StartTime.Name = "StartTime";
			this.StartTime.Visible = true;
			this.StartTime.VisibleIndex = 2;
			this.StartTime.Width = 104;
			// 
			// EndTime
			// 
			this.EndTime.Caption = "End Time";
			this.EndTime.DisplayFormat.FormatString = "t";
			this.EndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.EndTime.FieldName = "EndTime";
			this.EndTime.Name = "EndTime";
			this.EndTime.Visible = true;
			this.EndTime.VisibleIndex = 3;
			this.EndTime.Width = 106;
			// 
			// Instructor
			// 
			this.Instructor.Caption = "Instructor";
			this.Instructor.FieldName = "EmployeeName";
			this.Instructor.Name = "Instructor";
			this.Instructor.Visible = true;
			this.Instructor.VisibleIndex = 1;
			this.Instructor.Width = 114;
			// 
			// SignInRate
			// 
			this.SignInRate.Caption = "Walk-In Rate";
			this.SignInRate.DisplayFormat.FormatString = "C";
			this.SignInRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.SignInRate.FieldName = "SignInRate";
			this.SignInRate.Name = "SignInRate";
			this.SignInRate.Visible = true;
			this.SignInRate.VisibleIndex = 4;
			this.SignInRate.Width = 88;
			// 
			// lblWalkIn
			// 
			this.lblWalkIn.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
			this.lblWalkIn.Appearance.Options.UseFont = true;
			this.lblWalkIn.Location = new System.Drawing.Point(8, 8);
			this.lblWalkIn.Name = "lblWalkIn";
			this.lblWalkIn.Size = new System.Drawing.Size(560, 28);
			this.lblWalkIn.TabIndex = 17;
			this.lblWalkIn.Text = "Walk-In";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(161, 44);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(75, 16);
			this.labelControl1.TabIndex = 19;
			this.labelControl1.Text = "Sign In Date:";
			// 
			// txtSignInDate
			// 
			this.txtSignInDate.Location = new System.Drawing.Point(148, 62);
			this.txtSignInDate.Name = "txtSignInDate";
			this.txtSignInDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.txtSignInDate.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.txtSignInDate.Properties.Appearance.Options.UseFont = true;
			this.txtSignInDate.Properties.Appearance.Options.UseForeColor = true;
			this.txtSignInDate.Properties.ReadOnly = true;
			this.txtSignInDate.Size = new System.Drawing.Size(100, 26);
			this.txtSignInDate.TabIndex = 20;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(307, 44);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(78, 16);
			this.labelControl2.TabIndex = 21;
			this.labelControl2.Text = "Sign In Time:";
			// 
			// txtSignInTime
			// 
			this.txtSignInTime.Location = new System.Drawing.Point(296, 62);
			this.txtSignInTime.Name = "txtSignInTime";
			this.txtSignInTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.txtSignInTime.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.txtSignInTime.Properties.Appearance.Options.UseFont = true;
			this.txtSignInTime.Properties.Appearance.Options.UseForeColor = true;
			this.txtSignInTime.Properties.ReadOnly = true;
			this.txtSignInTime.Size = new System.Drawing.Size(100, 26);
			this.txtSignInTime.TabIndex = 22;
			// 
			// panelControl2
			// 
			this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl2.Controls.Add(this.btnCancel);
			this.panelControl2.Controls.Add(this.btnSignIn);
			this.panelControl2.Location = new System.Drawing.Point(0, 398);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(576, 40);
			this.panelControl2.TabIndex = 18;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(496, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 31);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnSignIn
			// 
			this.btnSignIn.Location = new System.Drawing.Point(6, 5);
			this.btnSignIn.Name = "btnSignIn";
			this.btnSignIn.Size = new System.Drawing.Size(75, 31);
			this.btnSignIn.TabIndex = 0;
			this.btnSignIn.Text = "&Sign In";
			this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
			// 
			// frmSignInScheduleWalkInCustom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(576, 439);
			this.Controls.Add(this.txtSignInTime);
			this.Controls.Add(this.txtSignInDate);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.lblWalkIn);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.gcAvailableClasses);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmSignInScheduleWalkInCustom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Walk-In Sign In To Class";
			((System.ComponentModel.ISupportInitialize)(this.gcAvailableClasses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvAvailableClasses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSignInTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSignInDate.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
