/*
 * Lets the user pick one member from a DataView supplied by the caller. The rows appear in a
 * read-only grid of member ID, last name and first name, and one member can be left out. The form
 * writes RowFilter straight onto the caller's DataView, so the filter stays in place after the
 * dialog closes. Typing in TxtSearch or changing GSearchBy rebuilds the filter as a prefix match
 * on the chosen column. The caller finds the chosen row through the public ViewMain.
 */
namespace Global
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FrmReferrelSelect : System.Windows.Forms.Form
	{
		public DevExpress.XtraGrid.GridControl GMembers;
		public DevExpress.XtraGrid.Views.Grid.GridView ViewMain;
		private DevExpress.XtraGrid.Columns.GridColumn GMemberID;
		private DevExpress.XtraGrid.Columns.GridColumn GLastName;
		private DevExpress.XtraGrid.Columns.GridColumn GFirstName;
		private System.Data.DataView DV=null;
		/// <summary>
		/// -1 means no member is left out of the list.
		/// </summary>
		private int IMemberID=-1;
		private DevExpress.XtraEditors.TextEdit TxtSearch;
		private DevExpress.XtraEditors.RadioGroup GSearchBy;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.ComponentModel.Container components = null;

		public FrmReferrelSelect(System.Data.DataView dv, int imemberid, string sTitle)
		{
			InitializeComponent();

			DV=dv;
			this.GMembers.DataSource=(object)DV;
			
			// This overrides the "Members" DataMember set in InitializeComponent, so the grid
			// binds to the DataView itself.
			this.GMembers.DataMember="";
			this.IMemberID=imemberid;
			this.Text=sTitle;
			// For example, imemberid 42 gives "MEM_ID <> 42", which hides that member from the
			// list.
			if(imemberid!=-1) DV.RowFilter="MEM_ID <> "+IMemberID.ToString();

			
	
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReferrelSelect));
            this.GMembers = new DevExpress.XtraGrid.GridControl();
            this.ViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GMemberID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtSearch = new DevExpress.XtraEditors.TextEdit();
            this.GSearchBy = new DevExpress.XtraEditors.RadioGroup();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.GMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GSearchBy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GMembers
            // 
            this.GMembers.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.GMembers.DataMember = "Members";
            this.GMembers.EmbeddedNavigator.Name = "";
            this.GMembers.Location = new System.Drawing.Point(0, 72);
            this.GMembers.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GMembers.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GMembers.LookAndFeel.UseWindowsXPTheme = true;
            this.GMembers.MainView = this.ViewMain;
            this.GMembers.Name = "GMembers";
            this.GMembers.Size = new System.Drawing.Size(288, 328);
            this.GMembers.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GMembers.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GMembers.TabIndex = 2;
            this.GMembers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMain});
            // 
            // ViewMain
            // 
            this.ViewMain.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewMain.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewMain.Appearance.Empty.Options.UseBackColor = true;
            this.ViewMain.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewMain.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewMain.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMain.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewMain.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewMain.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMain.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMain.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewMain.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewMain.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewMain.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GMemberID,
            this.GLastName,
            this.GFirstName});
            this.ViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewMain.GridControl = this.GMembers;
            this.ViewMain.Name = "ViewMain";
            this.ViewMain.OptionsBehavior.Editable = false;
            this.ViewMain.OptionsCustomization.AllowGroup = false;
            this.ViewMain.OptionsDetail.AllowZoomDetail = false;
            this.ViewMain.OptionsDetail.EnableMasterViewMode = false;
            this.ViewMain.OptionsDetail.SmartDetailExpand = false;
            this.ViewMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMain.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewMain.OptionsView.EnableAppearanceOddRow = true;
            this.ViewMain.OptionsView.ShowGroupPanel = false;
            this.ViewMain.OptionsView.ShowHorzLines = false;
            this.ViewMain.OptionsView.ShowIndicator = false;
            this.ViewMain.OptionsView.ShowVertLines = false;
            this.ViewMain.DoubleClick += new System.EventHandler(this.ViewMain_DoubleClick);
            // 
            // GMemberID
            // 
            this.GMemberID.Caption = "Member ID";
            this.GMemberID.FieldName = "MEM_ID_USER";
            this.GMemberID.Name = "GMemberID";
            this.GMemberID.Visible = true;
            this.GMemberID.VisibleIndex = 0;
            this.GMemberID.Width = 87;
            // 
            // GLastName
            // 
            this.GLastName.Caption = "Last Name";
            this.GLastName.FieldName = "LastName";
            this.GLastName.Name = "GLastName";
            this.GLastName.Visible = true;
            this.GLastName.VisibleIndex = 1;
            this.GLastName.Width = 84;
            // 
            // GFirstName
            // 
            this.GFirstName.Caption = "First Name";
            this.GFirstName.FieldName = "FirstName";
            this.GFirstName.Name = "GFirstName";
            this.GFirstName.Visible = true;
            this.GFirstName.VisibleIndex = 2;
            this.GFirstName.Width = 105;
            // 
            // TxtSearch
            // 
            this.TxtSearch.EditValue = "";
            this.TxtSearch.Location = new System.Drawing.Point(112, 24);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtSearch.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtSearch.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtSearch.Size = new System.Drawing.Size(168, 20);
            this.TxtSearch.TabIndex = 1;
            this.TxtSearch.EditValueChanged += new System.EventHandler(this.TxtSearch_EditValueChanged);
            // 
            // GSearchBy
            // 
            this.GSearchBy.Location = new System.Drawing.Point(8, 8);
            this.GSearchBy.Name = "GSearchBy";
            this.GSearchBy.Properties.AllowFocused = false;
            this.GSearchBy.Properties.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.GSearchBy.Properties.Appearance.Options.UseBackColor = true;
            this.GSearchBy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GSearchBy.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Member ID"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Last Name"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "First Name")});
            this.GSearchBy.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GSearchBy.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GSearchBy.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.GSearchBy.Size = new System.Drawing.Size(104, 57);
            this.GSearchBy.TabIndex = 0;
            this.GSearchBy.SelectedIndexChanged += new System.EventHandler(this.TxtSearch_EditValueChanged);
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Location = new System.Drawing.Point(8, 411);
            this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 32);
            this.CmdOK.TabIndex = 3;
            this.CmdOK.Text = "&OK";
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(204, 411);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(75, 32);
            this.CmdCancel.TabIndex = 4;
            this.CmdCancel.Text = "&Cancel";
            // 
            // FrmReferrelSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(288, 454);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.TxtSearch);
            this.Controls.Add(this.GSearchBy);
            this.Controls.Add(this.GMembers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmReferrelSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Referred By";
            ((System.ComponentModel.ISupportInitialize)(this.GMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GSearchBy.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Each filter joins the prefix match with the exclusion clause again, because assigning
		/// RowFilter replaces the whole earlier filter. Searching by last name for " O'Br " with
		/// member 42 gives "LastName LIKE 'O''Br%' and MEM_ID &lt;&gt; 42". If no radio item is
		/// selected, the index is -1 and the filter is left as it was.
		/// </summary>
		private void TxtSearch_EditValueChanged(object sender, System.EventArgs e)
		{
			switch(this.GSearchBy.SelectedIndex)
			{
				case 0:
					// MEM_ID_USER is converted to a string so that LIKE can do a prefix match on
					// it.
					DV.RowFilter="CONVERT(MEM_ID_USER, 'System.String') LIKE '"+EscapeLike(this.TxtSearch.Text.Trim())+"%' and MEM_ID <> "+this.IMemberID.ToString();
					break;
				case 1:
					DV.RowFilter="LastName LIKE '"+EscapeLike(this.TxtSearch.Text.Trim())+"%' and MEM_ID <> "+this.IMemberID.ToString();
					break;
				case 2:
					DV.RowFilter="FirstName LIKE '"+EscapeLike(this.TxtSearch.Text.Trim())+"%' and MEM_ID <> "+this.IMemberID.ToString();
					break;
			}
		}

		private void ViewMain_DoubleClick(object sender, System.EventArgs e)
		{
			// The dialog only closes with OK if the filtered grid still has at least one row.
			if(ViewMain.RowCount>0) DialogResult=DialogResult.OK;
		}

		/// <summary>
		/// Wraps *, %, [ and ] in brackets so that DataView LIKE treats them as literal characters,
		/// and doubles each single quote so it stays inside the quoted literal. For example, "50%"
		/// becomes "50[%]".
		/// </summary>
		private static string EscapeLike(string s)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			foreach(char c in s)
			{
				if(c=='*'||c=='%'||c=='['||c==']') sb.Append('[').Append(c).Append(']');
				else if(c=='\'') sb.Append("''");
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
