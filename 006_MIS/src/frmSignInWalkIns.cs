/*
 * Lists walk-in time clocks in a read-only grid and lets the user close one of them. The
 * constructor copies the given list and binds the grid to that copy. Sign Out takes the focused
 * row and asks for confirmation. It then stamps EndTime with the current time, passes the row to
 * DataLayer.EndWalkInTimeClock, and drops it from the copy so the grid shrinks. Sign Out is
 * enabled only while rows remain, and Close or Escape ends the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using MISLib.Objects;

namespace MIS
{
	/// <summary>
	/// The walk-ins signed in by walk-in ID (their open time clocks), opened from frmMain's
	/// walk-in counter. Sign Out closes the chosen one's time clock now.
	/// </summary>
	public class frmSignInWalkIns : System.Windows.Forms.Form
	{
		#region Global Declarations
		private string _connectionString;
		private List<WalkInTimeClock> _walkIns;
		private DevExpress.XtraGrid.GridControl gcWalkIns;
		private DevExpress.XtraGrid.Views.Grid.GridView gvWalkIns;
		private DevExpress.XtraGrid.Columns.GridColumn colWalkInId;
		private DevExpress.XtraGrid.Columns.GridColumn colStartTime;
		private DevExpress.XtraGrid.Columns.GridColumn colHoursSpan;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btnSignOut;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSignInWalkIns(List<WalkInTimeClock> walkIns, string connectionString)
		{
			InitializeComponent();
			_connectionString = connectionString;
			// The copy holds the same WalkInTimeClock objects, so the caller's list keeps its
			// members when rows are removed here, but it does see EndTime set on a signed-out one.
			_walkIns = new List<WalkInTimeClock>(walkIns);
			gcWalkIns.DataSource = _walkIns;
			// With an empty list there is nothing to sign out, so the button starts disabled.
			btnSignOut.Enabled = _walkIns.Count > 0;
		}

		private void btnSignOut_Click(object sender, System.EventArgs e)
		{
			// With no focused row the cast yields null and the handler returns without prompting.
			WalkInTimeClock walkIn = gvWalkIns.GetRow(gvWalkIns.FocusedRowHandle) as WalkInTimeClock;
			if (walkIn == null)
				return;

			if (MessageBox.Show(string.Format("Sign out walk-in {0}?", walkIn.WalkInId), "Sign Out", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				// EndTime is set before the data-layer call so the call receives the closing time.
				// If the call throws, the removal below is skipped and the row stays listed.
				walkIn.EndTime = DateTime.Now;
				dl.EndWalkInTimeClock(walkIn);
				_walkIns.Remove(walkIn);
				// The List raises no change events, so the grid must be told to reload.
				gcWalkIns.RefreshDataSource();
				btnSignOut.Enabled = _walkIns.Count > 0;
			}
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
			this.gcWalkIns = new DevExpress.XtraGrid.GridControl();
			this.gvWalkIns = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colWalkInId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHoursSpan = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btnSignOut = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gcWalkIns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvWalkIns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gcWalkIns
			// 
			this.gcWalkIns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcWalkIns.Location = new System.Drawing.Point(0, 0);
			this.gcWalkIns.MainView = this.gvWalkIns;
			this.gcWalkIns.Name = "gcWalkIns";
			this.gcWalkIns.Size = new System.Drawing.Size(420, 300);
			this.gcWalkIns.TabIndex = 0;
			this.gcWalkIns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									 this.gvWalkIns});
			// 
			// gvWalkIns
			// 
			this.gvWalkIns.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.gvWalkIns.Appearance.Row.Options.UseFont = true;
			this.gvWalkIns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.colWalkInId,
																							 this.colStartTime,
																							 this.colHoursSpan});
			this.gvWalkIns.GridControl = this.gcWalkIns;
			this.gvWalkIns.Name = "gvWalkIns";
			this.gvWalkIns.OptionsBehavior.Editable = false;
			this.gvWalkIns.OptionsView.ShowGroupPanel = false;
			this.gvWalkIns.OptionsView.ShowIndicator = false;
			// 
			// colWalkInId
			// 
			this.colWalkInId.Caption = "Walk-In ID";
			this.colWalkInId.FieldName = "WalkInId";
			this.colWalkInId.Name = "colWalkInId";
			this.colWalkInId.Visible = true;
			this.colWalkInId.VisibleIndex = 0;
			this.colWalkInId.Width = 140;
			// 
			// colStartTime
			// 
			this.colStartTime.Caption = "Signed In";
			this.colStartTime.DisplayFormat.FormatString = "g";
			this.colStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStartTime.FieldName = "StartTime";
			this.colStartTime.Name = "colStartTime";
			this.colStartTime.Visible = true;
			this.colStartTime.VisibleIndex = 1;
			this.colStartTime.Width = 160;
			// 
			// colHoursSpan
			// 
			this.colHoursSpan.Caption = "Hours";
			this.colHoursSpan.FieldName = "HoursSpan";
			this.colHoursSpan.Name = "colHoursSpan";
			this.colHoursSpan.Visible = true;
			this.colHoursSpan.VisibleIndex = 2;
			this.colHoursSpan.Width = 80;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.btnSignOut);
			this.panelControl1.Controls.Add(this.btnClose);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 300);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(420, 40);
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
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(329, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 31);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "&Close";
			// 
			// frmSignInWalkIns
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(420, 340);
			this.Controls.Add(this.gcWalkIns);
			this.Controls.Add(this.panelControl1);
			this.MinimizeBox = false;
			this.Name = "frmSignInWalkIns";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Walk-Ins Signed In";
			((System.ComponentModel.ISupportInitialize)(this.gcWalkIns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvWalkIns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
