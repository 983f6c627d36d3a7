/*
 * Signs one member into a class for a given date and time. The constructor looks the member up by
 * user id and, only if found, fills the name label, the memberships grid, the photo and the grid
 * of classes for the sign-in date. The Sign In button, a double-click or Enter on the classes grid
 * all run _SignIn, which records the focused class and sets DialogResult to OK. The member link
 * sets Yes instead. Each loader opens its own DataLayer from the stored connection string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using MISLib.Objects;
using MISLib;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using ItemLists;

namespace MIS
{
	public class frmSignInScheduleCustom : System.Windows.Forms.Form
	{
		string _connectionString;
		/// <summary>
		/// Used both to query the classes on offer and to stamp the sign-in record; _signInTime is
		/// only stamped.
		/// </summary>
		DateTime _signInDate;
		DateTime _signInTime;
		/// <summary>
		/// Stays null when the lookup finds no member; then no loader runs and the controls keep
		/// their designer defaults.
		/// </summary>
		private MISLib.Objects.Member _member = null;

		#region Designer Generated Code

		private DevExpress.XtraGrid.GridControl gcAvailableClasses;
		private DevExpress.XtraGrid.Views.Grid.GridView gvAvailableClasses;
		private DevExpress.XtraGrid.Columns.GridColumn Class;
		private DevExpress.XtraGrid.Columns.GridColumn StartTime;
		private DevExpress.XtraGrid.Columns.GridColumn EndTime;
		private DevExpress.XtraGrid.Columns.GridColumn Instructor;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit CmdShowRoster;
		private DevExpress.XtraGrid.Columns.GridColumn SignInRate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PictureEdit imgMember;
		private DevExpress.XtraGrid.GridControl gcMemberships;
		private DevExpress.XtraGrid.Views.Grid.GridView gvMemberships;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnSignIn;
		private System.Windows.Forms.LinkLabel lblMemberInfo;
		private DevExpress.XtraEditors.TextEdit txtSignInTime;
		private DevExpress.XtraEditors.TextEdit txtSignInDate;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		#endregion

		public frmSignInScheduleCustom(int memberId, string connectionString, DateTime signInDate, DateTime signInTime)
		{
			InitializeComponent();
			_connectionString = connectionString;
			this.txtSignInDate.Text = signInDate.ToShortDateString();
			this.txtSignInTime.Text = signInTime.ToString("t");
			_signInDate = signInDate;
			_signInTime = signInTime;
			// _member must be assigned before the loaders run, because each of them reads
			// _member.MemId.
			_member = _GetMember(memberId);
			if(_member != null) 
			{
				_FillMember();
				_LoadMemberships();
				_LoadPhoto();
				_LoadAvailableSchedules();
			}
		} 

		/// <summary>
		/// Returns the member loaded by the constructor, or null if none was found.
		/// </summary>
		public Member Member
		{
			get { return _member; }
		}

		/// <summary>
		/// Paints a cell red when its membership has expired, and also when the row is not a
		/// MemberMembership.
		/// </summary>
		private void gvMemberships_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			MemberMembership Membership = gvMemberships.GetRow(e.RowHandle) as MemberMembership;

			if(Membership != null) 
			{
				if(Membership.IsExpired) 
				{
					e.Appearance.BackColor = Color.Red;
				}
			} 
			else 
			{
				e.Appearance.BackColor = Color.Red;
			}
		}

		private void btnSignIn_Click(object sender, System.EventArgs e)
		{
			_SignIn();
		}

		private void gvAvailableClasses_DoubleClick(object sender, System.EventArgs e)
		{
			_SignIn();
		}

		private MISLib.Objects.Member _GetMember(int memberUserId)
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			MISLib.Objects.Member member = dl.GetMemberByMemberUserId(memberUserId);
			return(member);

		}

		private void _FillMember()
		{
			// Shown in the link label, whose click closes the dialog with Yes.
			this.lblMemberInfo.Text = _member.MemberDisplay;
		}

		private void _LoadPhoto()
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			MISLib.Objects.MemberPhoto memberPhoto = dl.GetMemberPhoto(_member.MemId);
			if(memberPhoto != null) 
			{
				// With no photo the picture box stays empty.
				this.imgMember.Image = memberPhoto.Photo;
			}
		}

		private void _LoadAvailableSchedules()
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			// The classes are chosen by member id and the sign-in date. The time does not filter
			// them.
			System.Collections.Generic.List<MISLib.Objects.AvailableClass> AvailableClassList = dl.GetAvailableClassesByMemUserIdAndDate(this._member.MemId, this._signInDate);
			this.gcAvailableClasses.DataSource = AvailableClassList;

			// With an empty list, both the button and the grid are disabled, so neither the click
			// nor the double-click path can reach _SignIn.
			if(AvailableClassList.Count > 0) 
			{
				this.btnSignIn.Enabled = true;
				this.gcAvailableClasses.Enabled = true;
			} 
			else 
			{
				this.btnSignIn.Enabled = false;
				this.gcAvailableClasses.Enabled = false;
			}

		}

		private void _LoadMemberships() 
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			System.Collections.Generic.List<MemberMembership> MemberMembershipList = dl.GetMemberMembershipsByMemberId(_member.MemId);
			this.gcMemberships.DataSource = MemberMembershipList;

		}

		private void _SignIn()
		{
			// If no row has focus, cls is null, nothing is written and the dialog stays open.
			MISLib.Objects.AvailableClass cls = gvAvailableClasses.GetRow(gvAvailableClasses.FocusedRowHandle) as MISLib.Objects.AvailableClass;
			if(cls != null) 
			{
				// Every field is copied from the chosen class row, apart from the member id and
				// the date and time the form was given.
				MISLib.Objects.SignIn signIn = new SignIn();
				MISLib.DataLayer dl = new DataLayer(_connectionString);
				signIn.MemId = _member.MemId;
				signIn.EmpId = cls.EmpId; 
				signIn.Class = cls.Class;
				signIn.SignInRate = cls.SignInRate;
				signIn.ClassStartTime = cls.StartTime;
				signIn.ClassEndTime = cls.EndTime;
				signIn.SignInDate = _signInDate;
				signIn.SignInTime = _signInTime;
				// The sign-in is inserted first. A credit is deducted only for credit-based
				// classes, from the membership id carried on that class row.
				dl.InsertSignIn(signIn);
				if(cls.IsCredit) 
				{
					dl.DeductCreditFromMemberMembership(cls.MemberMembershipId);
				}
				// When the form is shown modally, setting DialogResult closes it.
				this.DialogResult = DialogResult.OK;
			}
		}

		private void gvAvailableClasses_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Handled is set so the grid does no further processing of Enter after the sign-in.
			if(e.KeyChar == '\r')   //Enter Key
			{
				_SignIn();
				e.Handled = true;
			}
		}

		private void lblMemberInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Yes lets the caller tell this link apart from a sign-in (OK) and from Cancel.
			this.DialogResult = DialogResult.Yes;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components container is released, and only on an explicit Dispose.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignInScheduleCustom));
			this.gcAvailableClasses = new DevExpress.XtraGrid.GridControl();
			this.gvAvailableClasses = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.Class = new DevExpress.XtraGrid.Columns.GridColumn();
			this.StartTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.EndTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Instructor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SignInRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmdShowRoster = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.lblMemberInfo = new System.Windows.Forms.LinkLabel();
			this.gcMemberships = new DevExpress.XtraGrid.GridControl();
			this.gvMemberships = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.imgMember = new DevExpress.XtraEditors.PictureEdit();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnSignIn = new DevExpress.XtraEditors.SimpleButton();
			this.txtSignInTime = new DevExpress.XtraEditors.TextEdit();
			this.txtSignInDate = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gcAvailableClasses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvAvailableClasses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmdShowRoster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcMemberships)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMemberships)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgMember.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSignInTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSignInDate.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gcAvailableClasses
			// 
			this.gcAvailableClasses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
			// 
			// 
			// 
			this.gcAvailableClasses.EmbeddedNavigator.Name = "";
			this.gcAvailableClasses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gcAvailableClasses.Location = new System.Drawing.Point(0, 248);
			this.gcAvailableClasses.LookAndFeel.SkinName = "The Asphalt World";
			this.gcAvailableClasses.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.gcAvailableClasses.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gcAvailableClasses.LookAndFeel.UseWindowsXPTheme = true;
			this.gcAvailableClasses.MainView = this.gvAvailableClasses;
			this.gcAvailableClasses.Name = "gcAvailableClasses";
			this.gcAvailableClasses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																														this.CmdShowRoster});
			this.gcAvailableClasses.Size = new System.Drawing.Size(576, 241);
			this.gcAvailableClasses.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gcAvailableClasses.TabIndex = 16;
			this.gcAvailableClasses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											  this.gvAvailableClasses});
			// 
			// gvAvailableClasses
			// 
			this.gvAvailableClasses.Appearance.Empty.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.Empty.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.EvenRow.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
			this.gvAvailableClasses.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.Highlight;
			this.gvAvailableClasses.Appearance.FocusedCell.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gvAvailableClasses.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gvAvailableClasses.Appearance.FocusedCell.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gvAvailableClasses.Appearance.FocusedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
			this.gvAvailableClasses.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.FocusedRow.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.GroupRow.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.HideSelectionRow.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.OddRow.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.Preview.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.Preview.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.Row.Options.UseFont = true;
			this.gvAvailableClasses.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvAvailableClasses.Appearance.SelectedRow.Options.UseFont = true;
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
			this.gvAvailableClasses.OptionsView.ShowDetailButtons = false;
			this.gvAvailableClasses.OptionsView.ShowGroupPanel = false;
			this.gvAvailableClasses.OptionsView.ShowHorzLines = false;
			this.gvAvailableClasses.OptionsView.ShowIndicator = false;
			this.gvAvailableClasses.OptionsView.ShowVertLines = false;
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
			this.StartTime.AppearanceCell.Options.UseTextOptions = true;
			this.StartTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.StartTime.AppearanceHeader.Options.UseTextOptions = true;
			this.StartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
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
			this.EndTime.AppearanceCell.Options.UseTextOptions = true;
			this.EndTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.EndTime.AppearanceHeader.Options.UseTextOptions = true;
			this.EndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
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
			this.SignInRate.Caption = "Sign In Rate";
			this.SignInRate.DisplayFormat.FormatString = "C";
			this.SignInRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.SignInRate.FieldName = "SignInRate";
			this.SignInRate.Name = "SignInRate";
			this.SignInRate.Visible = true;
			this.SignInRate.VisibleIndex = 4;
			this.SignInRate.Width = 88;
			// 
			// CmdShowRoster
			// 
			this.CmdShowRoster.AutoHeight = false;
			this.CmdShowRoster.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										new DevExpress.XtraEditors.Controls.EditorButton()});
			this.CmdShowRoster.Name = "CmdShowRoster";
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.lblMemberInfo);
			this.panelControl1.Controls.Add(this.gcMemberships);
			this.panelControl1.Controls.Add(this.imgMember);
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(576, 196);
			this.panelControl1.TabIndex = 17;
			// 
			// lblMemberInfo
			// 
			this.lblMemberInfo.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMemberInfo.LinkColor = System.Drawing.Color.Black;
			this.lblMemberInfo.Location = new System.Drawing.Point(0, 1);
			this.lblMemberInfo.Name = "lblMemberInfo";
			this.lblMemberInfo.Size = new System.Drawing.Size(574, 38);
			this.lblMemberInfo.TabIndex = 18;
			this.lblMemberInfo.TabStop = true;
			this.lblMemberInfo.Text = "Member Info";
			this.lblMemberInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMemberInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMemberInfo_LinkClicked);
			// 
			// gcMemberships
			// 
			this.gcMemberships.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
			// 
			// 
			// 
			this.gcMemberships.EmbeddedNavigator.Name = "";
			this.gcMemberships.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gcMemberships.Location = new System.Drawing.Point(170, 42);
			this.gcMemberships.LookAndFeel.SkinName = "The Asphalt World";
			this.gcMemberships.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.gcMemberships.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gcMemberships.LookAndFeel.UseWindowsXPTheme = true;
			this.gcMemberships.MainView = this.gvMemberships;
			this.gcMemberships.Name = "gcMemberships";
			this.gcMemberships.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												  this.repositoryItemButtonEdit1});
			this.gcMemberships.Size = new System.Drawing.Size(402, 148);
			this.gcMemberships.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gcMemberships.TabIndex = 17;
			this.gcMemberships.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										 this.gvMemberships});
			// 
			// gvMemberships
			// 
			this.gvMemberships.Appearance.Empty.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.Empty.Options.UseFont = true;
			this.gvMemberships.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.EvenRow.Options.UseFont = true;
			this.gvMemberships.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
			this.gvMemberships.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.Highlight;
			this.gvMemberships.Appearance.FocusedCell.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gvMemberships.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gvMemberships.Appearance.FocusedCell.Options.UseFont = true;
			this.gvMemberships.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gvMemberships.Appearance.FocusedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
			this.gvMemberships.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.FocusedRow.Options.UseFont = true;
			this.gvMemberships.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.GroupRow.Options.UseFont = true;
			this.gvMemberships.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.OddRow.Options.UseFont = true;
			this.gvMemberships.Appearance.Preview.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.Preview.Options.UseFont = true;
			this.gvMemberships.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Appearance.Row.Options.UseFont = true;
			this.gvMemberships.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvMemberships.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								 this.gridColumn4,
																								 this.gridColumn5});
			this.gvMemberships.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gvMemberships.GridControl = this.gcMemberships;
			this.gvMemberships.Name = "gvMemberships";
			this.gvMemberships.OptionsBehavior.Editable = false;
			this.gvMemberships.OptionsCustomization.AllowFilter = false;
			this.gvMemberships.OptionsCustomization.AllowGroup = false;
			this.gvMemberships.OptionsCustomization.AllowSort = false;
			this.gvMemberships.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvMemberships.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvMemberships.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gvMemberships.OptionsView.ShowDetailButtons = false;
			this.gvMemberships.OptionsView.ShowGroupPanel = false;
			this.gvMemberships.OptionsView.ShowHorzLines = false;
			this.gvMemberships.OptionsView.ShowIndicator = false;
			this.gvMemberships.OptionsView.ShowVertLines = false;
			this.gvMemberships.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvMemberships_RowCellStyle);
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Membership";
			this.gridColumn4.FieldName = "Membership";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 0;
			this.gridColumn4.Width = 202;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Expires/Credits";
			this.gridColumn5.FieldName = "MembershipDescription";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 1;
			this.gridColumn5.Width = 202;
			// 
			// repositoryItemButtonEdit1
			// 
			this.repositoryItemButtonEdit1.AutoHeight = false;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			// 
			// imgMember
			// 
			this.imgMember.Location = new System.Drawing.Point(2, 40);
			this.imgMember.Name = "imgMember";
			this.imgMember.Properties.AllowFocused = false;
			this.imgMember.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.imgMember.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.imgMember.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.imgMember.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.imgMember.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
			this.imgMember.Size = new System.Drawing.Size(164, 152);
			this.imgMember.TabIndex = 3;
			this.imgMember.ToolTip = "Member\'s Photo";
			// 
			// panelControl2
			// 
			this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl2.Controls.Add(this.btnCancel);
			this.panelControl2.Controls.Add(this.btnSignIn);
			this.panelControl2.Location = new System.Drawing.Point(0, 491);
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
			// txtSignInTime
			// 
			this.txtSignInTime.Location = new System.Drawing.Point(296, 218);
			this.txtSignInTime.Name = "txtSignInTime";
			this.txtSignInTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.txtSignInTime.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.txtSignInTime.Properties.Appearance.Options.UseFont = true;
			this.txtSignInTime.Properties.Appearance.Options.UseForeColor = true;
			this.txtSignInTime.Properties.ReadOnly = true;
			this.txtSignInTime.Size = new System.Drawing.Size(100, 26);
			this.txtSignInTime.TabIndex = 22;
			// 
			// txtSignInDate
			// 
			this.txtSignInDate.Location = new System.Drawing.Point(148, 218);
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
			this.labelControl2.Location = new System.Drawing.Point(307, 201);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(78, 16);
			this.labelControl2.TabIndex = 21;
			this.labelControl2.Text = "Sign In Time:";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(161, 201);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(75, 16);
			this.labelControl1.TabIndex = 19;
			this.labelControl1.Text = "Sign In Date:";
			// 
			// frmSignInScheduleCustom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 532);
			this.Controls.Add(this.txtSignInTime);
			this.Controls.Add(this.txtSignInDate);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.gcAvailableClasses);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSignInScheduleCustom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sign In To Class";
			((System.ComponentModel.ISupportInitialize)(this.gcAvailableClasses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvAvailableClasses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmdShowRoster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcMemberships)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMemberships)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgMember.Properties)).EndInit();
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
