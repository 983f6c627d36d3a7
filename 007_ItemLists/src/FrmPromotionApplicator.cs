/*
 * Shows a dialog that finds members who qualify for referral or purchase promotions, lets the user
 * tick rows, and records the chosen rewards in the database. Promotion rules are read from the
 * promotions table and each rule is expanded into one grid row per qualifying member in the
 * in-memory PromotionEligible table, which the grid is bound to. Applying a row inserts a
 * PromotionHeader and links PromotionDetail rows to the referrals or purchase lines it uses up.
 * Because the eligibility queries skip anything already present in PromotionDetail, those
 * referrals or purchases are not counted on later fetches or applications. Applied rows are then
 * deleted from the grid table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Data;
using Advantage.Data.Provider;
using System.Data.Common;

namespace ItemLists
{
	public class FrmPromotionApplicator : System.Windows.Forms.Form
	{

		/// <summary>
		/// Connection supplied by the caller and shared by every command on this form; the form
		/// neither opens nor closes it.
		/// </summary>
		AdsConnection MainConnection = null;

		/// <summary>
		/// Holds the single PromotionEligible table that the grid shows and that the apply and
		/// select-all handlers read and change.
		/// </summary>
		DataSet DSPromotions = new DataSet();

		private DevExpress.XtraGrid.Columns.GridColumn GMember;
		private DevExpress.XtraGrid.Columns.GridColumn GPromotion;
		private DevExpress.XtraGrid.Columns.GridColumn GApply;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.GridControl GrEligiblePromotions;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewPromotionEligible;
		private DevExpress.XtraEditors.SimpleButton CmdApplyPromotions;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.Windows.Forms.LinkLabel lblSelectAll;
		private System.Windows.Forms.LinkLabel lblFetchPromotions;
		private DevExpress.XtraGrid.Columns.GridColumn GRemove;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn GQuantity;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public FrmPromotionApplicator(AdsConnection mainconnection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The table is built in code, so its column names must match the grid FieldNames set
			// in InitializeComponent and the keys used by the fill and apply methods.
			MainConnection = mainconnection;

			//Load the Grid
			DSPromotions.Tables.Add("PromotionEligible");
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("Apply",System.Type.GetType("System.Boolean")));
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("Remove",System.Type.GetType("System.Boolean")));
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("Member",System.Type.GetType("System.String")));
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("Promotion",System.Type.GetType("System.String")));
			// Number of unused referrals or purchase lines the member has, copied from the query's
			// kount.
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("Purchases",System.Type.GetType("System.Int32")));
			// How many times the reward can be granted (kount divided by the threshold); the grid
			// shows this as Quantity.
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("q",System.Type.GetType("System.Int32")));
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("ActionID",System.Type.GetType("System.Int32")));
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("RewardID",System.Type.GetType("System.Int32")));
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("MEM_ID",System.Type.GetType("System.Int32")));
			// The promotion's threshold, used when applying to decide how many referrals or
			// purchase lines each reward consumes.
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("quantity",System.Type.GetType("System.Int32")));
			// REFERRAL or PURCHASE; CmdApplyPromotions_Click uses it to choose the apply method.
			DSPromotions.Tables["PromotionEligible"].Columns.Add(new DataColumn("PromoType",System.Type.GetType("System.String")));

			GrEligiblePromotions.DataSource = DSPromotions;
			GrEligiblePromotions.DataMember = DSPromotions.Tables["PromotionEligible"].TableName;
		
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
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPromotionApplicator));
            this.GrEligiblePromotions = new DevExpress.XtraGrid.GridControl();
            this.ViewPromotionEligible = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GApply = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GMember = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GPromotion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.CmdApplyPromotions = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblSelectAll = new System.Windows.Forms.LinkLabel();
            this.lblFetchPromotions = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.GrEligiblePromotions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewPromotionEligible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // GrEligiblePromotions
            // 
            this.GrEligiblePromotions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // GrEligiblePromotions.EmbeddedNavigator
            // 
            this.GrEligiblePromotions.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GrEligiblePromotions.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GrEligiblePromotions.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GrEligiblePromotions.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GrEligiblePromotions.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GrEligiblePromotions.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GrEligiblePromotions.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.GrEligiblePromotions.EmbeddedNavigator.Name = "";
            this.GrEligiblePromotions.Location = new System.Drawing.Point(0, 36);
            this.GrEligiblePromotions.LookAndFeel.UseWindowsXPTheme = true;
            this.GrEligiblePromotions.MainView = this.ViewPromotionEligible;
            this.GrEligiblePromotions.Name = "GrEligiblePromotions";
            this.GrEligiblePromotions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.GrEligiblePromotions.Size = new System.Drawing.Size(480, 243);
            this.GrEligiblePromotions.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GrEligiblePromotions.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GrEligiblePromotions.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.Color.Red, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GrEligiblePromotions.TabIndex = 0;
            this.GrEligiblePromotions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewPromotionEligible});
            // 
            // ViewPromotionEligible
            // 
            this.ViewPromotionEligible.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewPromotionEligible.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewPromotionEligible.Appearance.Empty.Options.UseBackColor = true;
            this.ViewPromotionEligible.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewPromotionEligible.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewPromotionEligible.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewPromotionEligible.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewPromotionEligible.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewPromotionEligible.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewPromotionEligible.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewPromotionEligible.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewPromotionEligible.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GApply,
            this.GMember,
            this.GPromotion,
            this.GQuantity,
            this.GRemove});
            this.ViewPromotionEligible.GridControl = this.GrEligiblePromotions;
            this.ViewPromotionEligible.Name = "ViewPromotionEligible";
            this.ViewPromotionEligible.OptionsCustomization.AllowFilter = false;
            this.ViewPromotionEligible.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewPromotionEligible.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewPromotionEligible.OptionsView.EnableAppearanceOddRow = true;
            this.ViewPromotionEligible.OptionsView.ShowDetailButtons = false;
            this.ViewPromotionEligible.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewPromotionEligible.OptionsView.ShowGroupPanel = false;
            this.ViewPromotionEligible.OptionsView.ShowHorzLines = false;
            this.ViewPromotionEligible.OptionsView.ShowIndicator = false;
            this.ViewPromotionEligible.OptionsView.ShowVertLines = false;
            // 
            // GApply
            // 
            this.GApply.ColumnEdit = this.repositoryItemCheckEdit1;
            this.GApply.FieldName = "Apply";
            this.GApply.Name = "GApply";
            this.GApply.Visible = true;
            this.GApply.VisibleIndex = 0;
            this.GApply.Width = 20;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // GMember
            // 
            this.GMember.Caption = "Member";
            this.GMember.FieldName = "Member";
            this.GMember.Name = "GMember";
            this.GMember.Visible = true;
            this.GMember.VisibleIndex = 1;
            this.GMember.Width = 140;
            // 
            // GPromotion
            // 
            this.GPromotion.Caption = "Reward";
            this.GPromotion.FieldName = "Promotion";
            this.GPromotion.Name = "GPromotion";
            this.GPromotion.Visible = true;
            this.GPromotion.VisibleIndex = 3;
            this.GPromotion.Width = 183;
            // 
            // GQuantity
            // 
            this.GQuantity.Caption = "Quantity";
            this.GQuantity.FieldName = "q";
            this.GQuantity.Name = "GQuantity";
            this.GQuantity.Visible = true;
            this.GQuantity.VisibleIndex = 2;
            this.GQuantity.Width = 64;
            // 
            // GRemove
            // 
            this.GRemove.Caption = "X";
            this.GRemove.ColumnEdit = this.repositoryItemCheckEdit2;
            this.GRemove.FieldName = "Remove";
            this.GRemove.Name = "GRemove";
            this.GRemove.Visible = true;
            this.GRemove.VisibleIndex = 4;
            this.GRemove.Width = 24;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // CmdApplyPromotions
            // 
            this.CmdApplyPromotions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdApplyPromotions.Location = new System.Drawing.Point(8, 288);
            this.CmdApplyPromotions.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdApplyPromotions.Name = "CmdApplyPromotions";
            this.CmdApplyPromotions.Size = new System.Drawing.Size(104, 32);
            this.CmdApplyPromotions.TabIndex = 1;
            this.CmdApplyPromotions.Text = "Apply Promotions";
            this.CmdApplyPromotions.Click += new System.EventHandler(this.CmdApplyPromotions_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(368, 288);
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(104, 32);
            this.CmdCancel.TabIndex = 3;
            this.CmdCancel.Text = "&Cancel";
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Location = new System.Drawing.Point(416, 12);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(52, 13);
            this.lblSelectAll.TabIndex = 4;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "&Check All";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll_LinkClicked);
            // 
            // lblFetchPromotions
            // 
            this.lblFetchPromotions.AutoSize = true;
            this.lblFetchPromotions.Location = new System.Drawing.Point(8, 12);
            this.lblFetchPromotions.Name = "lblFetchPromotions";
            this.lblFetchPromotions.Size = new System.Drawing.Size(89, 13);
            this.lblFetchPromotions.TabIndex = 5;
            this.lblFetchPromotions.TabStop = true;
            this.lblFetchPromotions.Text = "&Fetch Promotions";
            this.lblFetchPromotions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFetchPromotions_LinkClicked);
            // 
            // FrmPromotionApplicator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 326);
            this.Controls.Add(this.lblFetchPromotions);
            this.Controls.Add(this.lblSelectAll);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdApplyPromotions);
            this.Controls.Add(this.GrEligiblePromotions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPromotionApplicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eligible Promotions";
            ((System.ComponentModel.ISupportInitialize)(this.GrEligiblePromotions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewPromotionEligible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		public void FillPromotions()
		{

			// Clears the rows of every table in the set, so a second fetch replaces the grid
			// contents instead of adding to them.
			DSPromotions.Clear();

			AdsCommand PromotionsCommand = new AdsCommand("Select * from promotions order by PromotionType",MainConnection);
			AdsDataReader PromotionsReader = PromotionsCommand.ExecuteReader();

			while(PromotionsReader.Read()) 
			{
				
				// Promotion types other than REFERRAL and PURCHASE produce no rows.
				if(PromotionsReader["PromotionType"].ToString() == "REFERRAL") 
					FillReferrals(Convert.ToInt32(PromotionsReader["Quantity"]),
						PromotionsReader["Description"].ToString(),
						Convert.ToInt32(PromotionsReader["RewardID"]));
				else 
					if(PromotionsReader["PromotionType"].ToString() == "PURCHASE") 
					FillPurchase(Convert.ToInt32(PromotionsReader["Quantity"]),
						PromotionsReader["Description"].ToString(),
						Convert.ToInt32(PromotionsReader["RewardID"]),
						Convert.ToInt32(PromotionsReader["ActionID"]));
			}

			PromotionsReader.Close();
			PromotionsReader.Dispose();
			PromotionsCommand.Dispose();

		}

		private void FillReferrals(int iQuantity, string sDescription, int iRewardID)
		{

			// Counts, for each referrer, the referred members whose MEM_ID is not yet in
			// PromotionDetail, keeps referrers with at least :Quantity such members, and joins
			// back to Members for the referrer's id and name.
			AdsCommand ReferralCommand = 
				new AdsCommand("select kount,MEM_ID_USER,MEM_ID,trim(LastName) + ', ' + trim(FirstName) as fullname From Members inner join " +  
				"(select ReferalID as MemberID,Count(*) as kount from " +
				"(select * from members where not MEM_ID in " +
				"(select MEM_ID from PromotionDetail where not MEM_ID is null)) as Mem " +
				"where not ReferalID is null group by ReferalID having count(*) >= :Quantity) as PromotionMember " + 
				"on MEM_ID = MemberID" ,MainConnection);

			ReferralCommand.Parameters.Add(new AdsParameter("Quantity",DbType.Int32,-1));
			ReferralCommand.Parameters["Quantity"].Value = iQuantity;

			AdsDataReader ReferralReader = ReferralCommand.ExecuteReader();

			while(ReferralReader.Read()) 
			{
				
				DataRow dr = DSPromotions.Tables["PromotionEligible"].NewRow();

				dr["Apply"] = false;
				dr["Remove"] = false;
				dr["Member"] = ReferralReader["MEM_ID_USER"].ToString() + " - " + ReferralReader["fullname"].ToString();
				dr["Promotion"] = sDescription;
				dr["Purchases"] = Convert.ToInt32(ReferralReader["kount"]);
				// Integer division gives the number of whole rewards; for example kount 7 with a
				// threshold of 3 gives q = 2, and the single leftover referral waits for a later
				// run.
				int iTemp = (int)ReferralReader["kount"]/ iQuantity;
				dr["q"] =  iTemp;
				dr["RewardID"] = iRewardID;
				dr["MEM_ID"] = Convert.ToInt32(ReferralReader["MEM_ID"]);
				dr["quantity"] = iQuantity;
				dr["PromoType"] = "REFERRAL";

				DSPromotions.Tables["PromotionEligible"].Rows.Add(dr);
				 
			}

			ReferralReader.Close();
			ReferralReader.Dispose();
			ReferralCommand.Dispose();


		}

		private void FillPurchase(int iQuantity, string sDescription, int iRewardID, int iActionID)
		{
			// Counts, per member, purchase lines for the membership detail :ActionID that are not
			// yet linked in PromotionDetail, keeps members with at least :Quantity lines, and
			// joins to Members; Member_ID > -1 leaves out purchases with a negative member id.
			AdsCommand PurchaseCommand = 
				new AdsCommand("select kount,MEM_ID_USER,MEM_ID,trim(LastName) + ', ' + trim(FirstName) as fullname From Members inner join (select Member_ID as MemberID,Count(*) as kount from " +
				"(select * from PurchaseHeader Inner Join PurchaseDetail On PurchaseHeader.Purchase_ID = PurchaseDetail.Purchase_ID where Memberships_Detail_ID = :ActionID" +
				" and not PurchaseDetail_ID in  " +
				"(select PurchaseID from PromotionDetail where not PurchaseID is null)) as Mem " +
				" where Member_ID > -1 group by Member_ID  having count(*) >= :Quantity) as PromotionMember on MEM_ID = MemberID" ,MainConnection);

			PurchaseCommand.Parameters.Add(new AdsParameter("ActionID",DbType.Int32,-1));
			PurchaseCommand.Parameters.Add(new AdsParameter("Quantity",DbType.Int32,-1));
			PurchaseCommand.Parameters["ActionID"].Value = iActionID;
			PurchaseCommand.Parameters["Quantity"].Value = iQuantity;

			AdsDataReader PurchaseReader = PurchaseCommand.ExecuteReader();

			while(PurchaseReader.Read()) 
			{
				
				DataRow dr = DSPromotions.Tables["PromotionEligible"].NewRow();

				dr["Apply"] = false;
				dr["Remove"] = false;
				dr["Member"] = PurchaseReader["MEM_ID_USER"].ToString() + " - " + PurchaseReader["fullname"].ToString();
				dr["Promotion"] = sDescription;
				dr["Purchases"] = Convert.ToInt32(PurchaseReader["kount"]);
				// Same whole-reward split as referrals: 10 unused lines with a threshold of 4
				// gives q = 2.
				int iTemp = (int)PurchaseReader["kount"]/ iQuantity;
				dr["q"] =  iTemp;
				// Stored only for purchase rows; ApplyPurchases passes it back as
				// Memberships_Detail_ID to select the same lines.
				dr["ActionID"] = iActionID;
				dr["RewardID"] = iRewardID;
				dr["MEM_ID"] = Convert.ToInt32(PurchaseReader["MEM_ID"]);
				dr["quantity"] = iQuantity;
				dr["PromoType"] = "PURCHASE";

				DSPromotions.Tables["PromotionEligible"].Rows.Add(dr);
				 
			}

			PurchaseReader.Close();
			PurchaseReader.Dispose();
			PurchaseCommand.Dispose();
		}

		private void lblFetchPromotions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try 
			{

				FrmProcessIndicator ProcessIndicator = new FrmProcessIndicator("Fetching Promotions ....",this);
				// The indicator dialog is modal, so the row count check below runs only after it
				// closes.
				ProcessIndicator.ShowDialog();

				ProcessIndicator.Dispose();

				// RowCount is read from the grid view, so it reflects the rows left after any fill
				// the dialog triggered.
				if(ViewPromotionEligible.RowCount == 0) 
					MessageBox.Show("Fetching returns no results.");

			}
			catch(AdsException exc)
			{
				MessageBox.Show(exc.Message);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
			finally 
			{

			}

		}

		private void ApplyReferrels(DataRowView DRV)
		{
			// Each call creates one reward header with Used set to false, then links the referrals
			// it consumes to that header.
			AdsCommand PromotionHeaderCommand = 
				new AdsCommand("Insert Into PromotionHeader (Mem_ID, PromotionType, RewardID, Used) " + 
				"Values (:Mem_ID,:PromotionType,:RewardID,false)" ,MainConnection);

			AdsCommand PromotionDetailCommand = 
				new AdsCommand("Insert Into PromotionDetail (PromotionHeaderID, PurchaseID, MEM_ID) " + 
				"Values (:PromotionHeaderID,NULL,:MEM_ID)" ,MainConnection);

			AdsCommand ReferralCheckCommand = 
				new AdsCommand("Select MEM_ID from members where ReferalID = :ReferralID and not MEM_ID in " +
				"(Select MEM_ID from PromotionDetail where not MEM_ID is null) order by StartDate" ,MainConnection);

			AdsDataReader ReferralCkReader = null;

			try
			{

				PromotionHeaderCommand.Parameters.Add(new AdsParameter("Mem_ID",DbType.Int32,-1));
				PromotionHeaderCommand.Parameters.Add(new AdsParameter("PromotionType",DbType.String,-1));
				PromotionHeaderCommand.Parameters.Add(new AdsParameter("RewardID",DbType.Int32,-1));

				PromotionDetailCommand.Parameters.Add(new AdsParameter("PromotionHeaderID",DbType.Int32,-1));
				PromotionDetailCommand.Parameters.Add(new AdsParameter("MEM_ID",DbType.Int32,-1));

				ReferralCheckCommand.Parameters.Add(new AdsParameter("ReferralID",DbType.Int32,-1));

				PromotionHeaderCommand.Parameters["Mem_ID"].Value = Convert.ToInt32(DRV["MEM_ID"]);
				PromotionHeaderCommand.Parameters["PromotionType"].Value = "REFERRAL";
				PromotionHeaderCommand.Parameters["RewardID"].Value = Convert.ToInt32(DRV["RewardID"]);

				PromotionHeaderCommand.ExecuteNonQuery();

				// LastAutoinc returns the key the header insert just generated; each detail row
				// uses it as its foreign key.
				int iAutoIncrement = PromotionHeaderCommand.LastAutoinc;

				ReferralCheckCommand.Parameters["ReferralID"].Value = Convert.ToInt32(DRV["MEM_ID"]);

				// Lists the member's referrals not yet linked to any promotion, oldest StartDate
				// first, so the earliest referrals are used up first.
				ReferralCkReader = ReferralCheckCommand.ExecuteReader();

				int iCount = 0;
				int iQuantity = Convert.ToInt32(DRV["quantity"]);

				// Links at most the threshold count of referrals; if fewer remain the loop ends
				// early. Because each link is written before the next call, a second call for the
				// same row picks up the next unused batch.
				while(ReferralCkReader.Read() && iCount < iQuantity)
				{

					PromotionDetailCommand.Parameters["PromotionHeaderID"].Value = iAutoIncrement;
					PromotionDetailCommand.Parameters["MEM_ID"].Value = Convert.ToInt32(ReferralCkReader["MEM_ID"]);

					PromotionDetailCommand.ExecuteNonQuery();

					iCount++;

				}
				

			}
			catch(AdsException exc)
			{
				// Errors are shown and not rethrown, so the caller keeps going with the next
				// application.
				MessageBox.Show(exc.Message);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
			finally
			{

				// Cleanup runs whether or not the inserts succeeded; the reader is null if an
				// error happened before it was opened.
				if(ReferralCkReader != null)
				{
					if(ReferralCkReader.IsClosed == false) 
						ReferralCkReader.Close();

					ReferralCkReader.Dispose();
				}


				PromotionHeaderCommand.Dispose();
				PromotionDetailCommand.Dispose();
				ReferralCheckCommand.Dispose();

			}


		}

		private void ApplyPurchases(DataRowView DRV)
		{
			AdsCommand PromotionHeaderCommand = 
				new AdsCommand("Insert Into PromotionHeader (Mem_ID, PromotionType, RewardID, Used) " + 
				"Values (:Mem_ID,:PromotionType,:RewardID,false)" ,MainConnection);

			AdsCommand PromotionDetailCommand = 
				new AdsCommand("Insert Into PromotionDetail (PromotionHeaderID, PurchaseID, MEM_ID) " + 
				"Values (:PromotionHeaderID,:PurchaseID,NULL)" ,MainConnection);

			// Selects the member's unlinked purchase lines for this membership detail, oldest
			// PurchaseDate first, so the earliest purchases are consumed first.
			AdsCommand PurchaseCkCommand = 
				new AdsCommand("Select PurchaseDetail_ID from PurchaseHeader Inner Join PurchaseDetail on " + 
				"PurchaseHeader.Purchase_ID = PurchaseDetail.Purchase_ID where Memberships_Detail_ID = :Memberships_Detail_ID " +
				"and Member_ID = :Member_ID and not PurchaseDetail_ID in (Select PurchaseID From PromotionDetail where not PurchaseID is null) order by PurchaseDetail.PurchaseDate" ,MainConnection);

			AdsDataReader PurchaseCkReader = null;

			try
			{

				PromotionHeaderCommand.Parameters.Add(new AdsParameter("Mem_ID",DbType.Int32,-1));
				PromotionHeaderCommand.Parameters.Add(new AdsParameter("PromotionType",DbType.String,-1));
				PromotionHeaderCommand.Parameters.Add(new AdsParameter("RewardID",DbType.Int32,-1));

				PromotionDetailCommand.Parameters.Add(new AdsParameter("PromotionHeaderID",DbType.Int32,-1));
				PromotionDetailCommand.Parameters.Add(new AdsParameter("PurchaseID",DbType.Int32,-1));

				PurchaseCkCommand.Parameters.Add(new AdsParameter("Memberships_Detail_ID",DbType.Int32,-1));
				PurchaseCkCommand.Parameters.Add(new AdsParameter("Member_ID",DbType.Int32,-1));

				PromotionHeaderCommand.Parameters["Mem_ID"].Value = Convert.ToInt32(DRV["MEM_ID"]);
				PromotionHeaderCommand.Parameters["PromotionType"].Value = "PURCHASE";
				PromotionHeaderCommand.Parameters["RewardID"].Value = Convert.ToInt32(DRV["RewardID"]);

				PromotionHeaderCommand.ExecuteNonQuery();

				int iAutoIncrement = PromotionHeaderCommand.LastAutoinc;

				PurchaseCkCommand.Parameters["Memberships_Detail_ID"].Value = Convert.ToInt32(DRV["ActionID"]);
				PurchaseCkCommand.Parameters["Member_ID"].Value = Convert.ToInt32(DRV["MEM_ID"]);

				PurchaseCkReader = PurchaseCkCommand.ExecuteReader();

				int iCount = 0;
				int iQuantity = Convert.ToInt32(DRV["quantity"]);

				while(PurchaseCkReader.Read() && iCount < iQuantity)
				{

					PromotionDetailCommand.Parameters["PromotionHeaderID"].Value = iAutoIncrement;
					PromotionDetailCommand.Parameters["PurchaseID"].Value = Convert.ToInt32(PurchaseCkReader["PurchaseDetail_ID"]);

					PromotionDetailCommand.ExecuteNonQuery();

					iCount++;

				}

				
			}
			catch(AdsException exc)
			{
				MessageBox.Show(exc.Message);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
			finally
			{

				if(PurchaseCkReader != null)
				{
					if(PurchaseCkReader.IsClosed == false) 
						PurchaseCkReader.Close();

					PurchaseCkReader.Dispose();
				}

				PromotionHeaderCommand.Dispose();
				PromotionDetailCommand.Dispose();
				PurchaseCkCommand.Dispose();

			}


		}

		private void CmdApplyPromotions_Click(object sender, System.EventArgs e)
		{
			// Commits a checkbox edit still open in the grid into the DataRow; without this the
			// most recently ticked Apply box could be missed by the filter below.
			ViewPromotionEligible.CloseEditor();
			ViewPromotionEligible.UpdateCurrentRow();

			DataView DVPromotions = new DataView(DSPromotions.Tables["PromotionEligible"]);
			// The filtered view holds only ticked rows and changes as they are deleted.
			DVPromotions.RowFilter = "Apply = true";

			for(int i = 0;i < DVPromotions.Count;i++)
			{
				// Each apply call grants one reward, so the row's q value sets how many headers
				// are written; q = 2 means two headers, each with its own batch of detail rows.
				if(DVPromotions[i]["PromoType"].ToString() == "REFERRAL")
					for(int ii=1;ii <= Convert.ToInt32(DVPromotions[i]["q"]);ii++)
						ApplyReferrels(DVPromotions[i]);
				else
					if(DVPromotions[i]["PromoType"].ToString() == "PURCHASE")
					for(int ii=1;ii <= Convert.ToInt32(DVPromotions[i]["q"]);ii++)
					ApplyPurchases(DVPromotions[i]);
			}

			// Deleting a row removes it from the filtered view and shifts later rows down, so the
			// loop walks from the end to keep each index valid.
			for(int i = DVPromotions.Count-1;i >= 0;i--)
				DVPromotions[i].Delete();

		}

		/// <summary>
		/// Marks every row for applying; rows are changed directly in the table, and the bound grid
		/// shows the change.
		/// </summary>
		private void lblSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			for(int i = 0;i < DSPromotions.Tables["PromotionEligible"].Rows.Count;i++)
			{
				// BeginEdit and EndEdit wrap the change, so the row's change events fire once, at
				// EndEdit.
				DSPromotions.Tables["PromotionEligible"].Rows[i].BeginEdit();
				DSPromotions.Tables["PromotionEligible"].Rows[i]["Apply"]=true;
				DSPromotions.Tables["PromotionEligible"].Rows[i].EndEdit();
			}

		}
	}
}
