/*
 * Shows a copy of the caller's list in a read-only grid and ends one member's hour at a time. The
 * constructor copies the list, so rows removed here leave the caller's list unchanged. A
 * successful sign-out sets a flag that the FormClosing handler reads to change the dialog result
 * to OK. A one-second timer repaints the grid so that computed columns keep moving.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using MISLib.Objects;

namespace MIS
{
	/// <summary>
	/// The members signed in on an hourly membership, with the time each has left (ticking),
	/// opened from frmMain's hourly counter. Sign Out ends the chosen one's hour; after one, the
	/// form closes with OK so that frmMain recounts.
	/// </summary>
	public class FrmHourlySignIns : System.Windows.Forms.Form
	{
		#region Global Declarations
		/// <summary>
		/// Passed to a new DataLayer on each sign-out.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// The grid's data source; a signed-out row is removed from it.
		/// </summary>
		private List<HourlySignIn> _hourlySignIns;
		/// <summary>
		/// Set by the first successful sign-out and never cleared.
		/// </summary>
		private bool _signedOut = false;
		private DevExpress.XtraGrid.GridControl gcHourly;
		private DevExpress.XtraGrid.Views.Grid.GridView gvHourly;
		private DevExpress.XtraGrid.Columns.GridColumn colMemberUserId;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colSignInDate;
		private DevExpress.XtraGrid.Columns.GridColumn colExpires;
		private DevExpress.XtraGrid.Columns.GridColumn colTimeRemaining;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btnSignOut;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private System.Windows.Forms.Timer TimeRefresh;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmHourlySignIns(List<HourlySignIn> hourlySignIns, string connectionString)
		{
			InitializeComponent();
			_connectionString = connectionString;
			// Copying the list keeps the removals below out of the caller's list.
			_hourlySignIns = new List<HourlySignIn>(hourlySignIns);
			gcHourly.DataSource = _hourlySignIns;
			// With an empty list, the form opens with Sign Out disabled.
			btnSignOut.Enabled = _hourlySignIns.Count > 0;
		}

		private void btnSignOut_Click(object sender, System.EventArgs e)
		{
			// If the focused row is missing or is not a HourlySignIn, the click does nothing and
			// no prompt is shown.
			HourlySignIn hourly = gvHourly.GetRow(gvHourly.FocusedRowHandle) as HourlySignIn;
			if (hourly == null)
				return;

			if (MessageBox.Show(string.Format("Sign out {0}?", hourly.MemberFirstMiddleLast), "Sign Out", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				// The database call comes before the flag and the removal, so if it throws, the
				// row stays listed and the result stays Cancel.
				dl.SignHourlyOut(hourly);
				_signedOut = true;
				_hourlySignIns.Remove(hourly);
				// List<T> raises no change events, so the grid has to be told to reread its
				// source.
				gcHourly.RefreshDataSource();
				btnSignOut.Enabled = _hourlySignIns.Count > 0;
			}
		}

		/// <summary>
		/// btnClose returns Cancel; this turns any close after a sign-out into OK.
		/// </summary>
		private void FrmHourlySignIns_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (_signedOut)
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Runs every 1000 ms from the moment the form is created.
		/// </summary>
		private void TimeRefresh_Tick(object sender, System.EventArgs e)
		{
			// TimeRemaining is computed from the clock, so a repaint shows it counting down.
			gvHourly.RefreshData();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gcHourly = new DevExpress.XtraGrid.GridControl();
			this.gvHourly = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colMemberUserId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSignInDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colExpires = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTimeRemaining = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btnSignOut = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.TimeRefresh = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gcHourly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvHourly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gcHourly
			// 
			this.gcHourly.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcHourly.Location = new System.Drawing.Point(0, 0);
			this.gcHourly.MainView = this.gvHourly;
			this.gcHourly.Name = "gcHourly";
			this.gcHourly.Size = new System.Drawing.Size(600, 300);
			this.gcHourly.TabIndex = 0;
			this.gcHourly.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									this.gvHourly});
			// 
			// gvHourly
			// 
			this.gvHourly.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvHourly.Appearance.Row.Options.UseFont = true;
			this.gvHourly.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							this.colMemberUserId,
																							this.colName,
																							this.colSignInDate,
																							this.colExpires,
																							this.colTimeRemaining});
			this.gvHourly.GridControl = this.gcHourly;
			this.gvHourly.Name = "gvHourly";
			this.gvHourly.OptionsBehavior.Editable = false;
			this.gvHourly.OptionsView.ShowGroupPanel = false;
			this.gvHourly.OptionsView.ShowIndicator = false;
			// 
			// colMemberUserId
			// 
			this.colMemberUserId.Caption = "Member ID";
			this.colMemberUserId.FieldName = "MemberUserId";
			this.colMemberUserId.Name = "colMemberUserId";
			this.colMemberUserId.Visible = true;
			this.colMemberUserId.VisibleIndex = 0;
			this.colMemberUserId.Width = 90;
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "MemberFirstMiddleLast";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 180;
			// 
			// colSignInDate
			// 
			this.colSignInDate.Caption = "Signed In";
			this.colSignInDate.DisplayFormat.FormatString = "t";
			this.colSignInDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSignInDate.FieldName = "SignInDate";
			this.colSignInDate.Name = "colSignInDate";
			this.colSignInDate.Visible = true;
			this.colSignInDate.VisibleIndex = 2;
			this.colSignInDate.Width = 100;
			// 
			// colExpires
			// 
			this.colExpires.Caption = "Expires";
			this.colExpires.DisplayFormat.FormatString = "t";
			this.colExpires.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colExpires.FieldName = "Expires";
			this.colExpires.Name = "colExpires";
			this.colExpires.Visible = true;
			this.colExpires.VisibleIndex = 3;
			this.colExpires.Width = 100;
			// 
			// colTimeRemaining
			// 
			this.colTimeRemaining.Caption = "Time Left";
			this.colTimeRemaining.FieldName = "TimeRemaining";
			this.colTimeRemaining.Name = "colTimeRemaining";
			this.colTimeRemaining.Visible = true;
			this.colTimeRemaining.VisibleIndex = 4;
			this.colTimeRemaining.Width = 100;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.btnSignOut);
			this.panelControl1.Controls.Add(this.btnClose);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 300);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(600, 40);
			this.panelControl1.TabIndex = 1;
			// 
			// btnSignOut
			// 
			this.btnSignOut.Location = new System.Drawing.Point(6, 5);
			this.btnSignOut.Name = "btnSignOut";
			this.btnSignOut.Size = new System.Drawing.Size(85, 31);
			this.btnSignOut.TabIndex = 0;
			this.btnSignOut.Text = "&Sign Out";
			this.btnSignOut.Click += new System.EventHandler(this.btnSignOut_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(509, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 31);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "&Close";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// TimeRefresh
			// 
			this.TimeRefresh.Enabled = true;
			this.TimeRefresh.Interval = 1000;
			this.TimeRefresh.Tick += new System.EventHandler(this.TimeRefresh_Tick);
			// 
			// FrmHourlySignIns
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 340);
			this.Controls.Add(this.gcHourly);
			this.Controls.Add(this.panelControl1);
			this.MinimizeBox = false;
			this.Name = "FrmHourlySignIns";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hourly Sign Ins";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHourlySignIns_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.gcHourly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvHourly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
