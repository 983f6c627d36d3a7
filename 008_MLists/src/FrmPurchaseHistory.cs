/*
 * Shows one member's purchase lines in a read-only grid and offers a print preview of them. The
 * constructor runs a parameterized query that joins purchase headers to their detail lines, fills
 * the "Purchase" table of the form's DataSet and binds the grid columns to the result fields. It
 * keeps the member name for the print header. The print button builds a page header and footer,
 * attaches them to the printable link over the grid, and then generates and previews the document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Advantage.Data.Provider;              //ADS

namespace MLists
{
	/// <summary>
	/// Summary description for FrmPurchaseHistory.
	/// </summary>
	public class FrmPurchaseHistory : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the "Purchase" table; the table is absent if the query fails before Fill creates
		/// it.
		/// </summary>
		private DataSet DS= new DataSet();
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        private DevExpress.XtraEditors.SimpleButton CmdClose;
        private DevExpress.XtraGrid.GridControl GridMemberPurchases;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberPurchases;
        private DevExpress.XtraPrinting.PrintingSystem PrintMemberPurchase;
        private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberPurchase;
        private DevExpress.XtraGrid.Columns.GridColumn GSoldby;
        private DevExpress.XtraGrid.Columns.GridColumn GDescription;
        private DevExpress.XtraGrid.Columns.GridColumn GPrice;
        private DevExpress.XtraGrid.Columns.GridColumn GQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn GPurchaseDate;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Set once in the constructor and read only when the print header is built.
        /// </summary>
        private string sMemberName = "";

        public FrmPurchaseHistory(AdsConnection connectionmain, int iMemberID, string sName)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.sMemberName = sName;

            //Get Member Purchases
            try
            {
              // Only detail lines with a quantity above zero are returned, and :MEMID is bound to
              // the member ID just below.
              AdsDataAdapter adapter1 = new AdsDataAdapter("Select PH.PurchaseDate, PH.UserInfo, PD.Description, PD.Price, PD.Quantity From PurchaseHeader PH  Inner Join PurchaseDetail PD On PH.Purchase_ID = PD.Purchase_ID Where PH.Member_ID = :MEMID And PD.Quantity > 0", connectionmain);
              adapter1.SelectCommand.Parameters.Add("MEMID", DbType.Int32);
              // Renames the adapter's default "Table" result to "Purchase", so the lookup further
              // down finds it under that name.
              adapter1.TableMappings.Add("Table", "Purchase");
              adapter1.SelectCommand.Parameters["MEMID"].Value = iMemberID;
              adapter1.Fill(DS);
              adapter1.SelectCommand.Dispose();
            }
            catch(AdsException encatched)
            {
              // Only Advantage errors are caught here; the form still opens, and the grid stays
              // unbound if no table was filled.
              MessageBox.Show(encatched.Message);	
            }
            //endGet Member Purchases

            //Connect DataGrid with Fields
            this.GSoldby.FieldName = "UserInfo";			
            this.GDescription.FieldName = "Description";
            this.GPrice.FieldName = "Price";
            this.GQuantity.FieldName = "Quantity";
            this.GPurchaseDate.FieldName= "PurchaseDate";

            // Guards against the failed-query case, where indexing a missing table would yield
            // null and its DefaultView would throw.
            if (DS.Tables["Purchase"] != null)
            {
              this.GridMemberPurchases.DataSource = DS.Tables["Purchase"].DefaultView;
            }
            this.GridMemberPurchases.DataMember = "";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseHistory));
            this.GridMemberPurchases = new DevExpress.XtraGrid.GridControl();
            this.ViewMemberPurchases = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GSoldby = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GPurchaseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.PrintMemberPurchase = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkMemberPurchase = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridMemberPurchases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberPurchases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberPurchase)).BeginInit();
            this.SuspendLayout();
            // 
            // GridMemberPurchases
            // 
            this.GridMemberPurchases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // GridMemberPurchases.EmbeddedNavigator
            // 
            this.GridMemberPurchases.EmbeddedNavigator.Name = "";
            this.GridMemberPurchases.Location = new System.Drawing.Point(0, 0);
            this.GridMemberPurchases.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridMemberPurchases.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridMemberPurchases.LookAndFeel.UseWindowsXPTheme = true;
            this.GridMemberPurchases.MainView = this.ViewMemberPurchases;
            this.GridMemberPurchases.Name = "GridMemberPurchases";
            this.GridMemberPurchases.Size = new System.Drawing.Size(446, 230);
            this.GridMemberPurchases.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.PaleGoldenrod, System.Drawing.SystemColors.WindowText, System.Drawing.Color.PaleGoldenrod, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberPurchases.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.PaleGoldenrod, System.Drawing.SystemColors.WindowText, System.Drawing.Color.PaleGoldenrod, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberPurchases.TabIndex = 0;
            this.GridMemberPurchases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMemberPurchases});
            // 
            // ViewMemberPurchases
            // 
            this.ViewMemberPurchases.Appearance.Empty.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.Empty.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.Empty.Options.UseBackColor = true;
            this.ViewMemberPurchases.Appearance.EvenRow.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.EvenRow.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMemberPurchases.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberPurchases.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMemberPurchases.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMemberPurchases.Appearance.FocusedRow.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberPurchases.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewMemberPurchases.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewMemberPurchases.Appearance.Row.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.Row.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMemberPurchases.Appearance.Row.Options.UseBackColor = true;
            this.ViewMemberPurchases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GSoldby,
            this.GDescription,
            this.GPrice,
            this.GQuantity,
            this.GPurchaseDate});
            this.ViewMemberPurchases.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewMemberPurchases.GridControl = this.GridMemberPurchases;
            this.ViewMemberPurchases.Name = "ViewMemberPurchases";
            this.ViewMemberPurchases.OptionsBehavior.Editable = false;
            this.ViewMemberPurchases.OptionsPrint.UsePrintStyles = true;
            this.ViewMemberPurchases.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMemberPurchases.OptionsView.ShowDetailButtons = false;
            this.ViewMemberPurchases.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewMemberPurchases.OptionsView.ShowGroupedColumns = true;
            this.ViewMemberPurchases.OptionsView.ShowHorzLines = false;
            this.ViewMemberPurchases.OptionsView.ShowIndicator = false;
            this.ViewMemberPurchases.OptionsView.ShowVertLines = false;
            this.ViewMemberPurchases.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleMask, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewMemberPurchases.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleMask, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberPurchases.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleMask, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewMemberPurchases.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleMask, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewMemberPurchases.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleMask, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewMemberPurchases.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleMask, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewMemberPurchases.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", DevExpress.Utils.StyleOptions.StyleMask, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberPurchases.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleMask, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            // 
            // GSoldby
            // 
            this.GSoldby.Caption = "Sold By";
            this.GSoldby.Name = "GSoldby";
            this.GSoldby.Visible = true;
            this.GSoldby.VisibleIndex = 0;
            this.GSoldby.Width = 103;
            // 
            // GDescription
            // 
            this.GDescription.Caption = "Description";
            this.GDescription.Name = "GDescription";
            this.GDescription.Visible = true;
            this.GDescription.VisibleIndex = 1;
            this.GDescription.Width = 158;
            // 
            // GPrice
            // 
            this.GPrice.Caption = "Price";
            this.GPrice.DisplayFormat.FormatString = "C";
            this.GPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GPrice.Name = "GPrice";
            this.GPrice.Visible = true;
            this.GPrice.VisibleIndex = 2;
            this.GPrice.Width = 35;
            // 
            // GQuantity
            // 
            this.GQuantity.Caption = "Quantity";
            this.GQuantity.Name = "GQuantity";
            this.GQuantity.Visible = true;
            this.GQuantity.VisibleIndex = 3;
            this.GQuantity.Width = 50;
            // 
            // GPurchaseDate
            // 
            this.GPurchaseDate.Caption = "Purchase Date";
            this.GPurchaseDate.Name = "GPurchaseDate";
            this.GPurchaseDate.Visible = true;
            this.GPurchaseDate.VisibleIndex = 4;
            this.GPurchaseDate.Width = 98;
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.CmdPrint.Location = new System.Drawing.Point(10, 240);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(84, 24);
            this.CmdPrint.TabIndex = 1;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.CmdClose.Location = new System.Drawing.Point(351, 240);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(84, 24);
            this.CmdClose.TabIndex = 2;
            this.CmdClose.Text = "&Close";
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // PrintMemberPurchase
            // 
            this.PrintMemberPurchase.ContinuousPageNumbering = true;
            this.PrintMemberPurchase.Links.AddRange(new object[] {
            this.LinkMemberPurchase});
            // 
            // LinkMemberPurchase
            // 
            this.LinkMemberPurchase.Component = this.GridMemberPurchases;
            this.LinkMemberPurchase.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMemberPurchase.ImageStream")));
            this.LinkMemberPurchase.PrintingSystem = this.PrintMemberPurchase;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmPurchaseHistory
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(446, 270);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridMemberPurchases);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPurchaseHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Purchase History";
            this.Load += new System.EventHandler(this.FrmPurchaseHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridMemberPurchases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberPurchases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberPurchase)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void CmdClose_Click(object sender, System.EventArgs e)
		{
		  this.Close();	
		}


        private void CmdPrint_Click(object sender, System.EventArgs e)
        {
          try
          {
            // The finally block restores the cursor even if building or showing the preview
            // throws.
            Cursor.Current = Cursors.WaitCursor;	

            DevExpress.XtraPrinting.PageHeaderArea headerArea= new DevExpress.XtraPrinting.PageHeaderArea();			
            // The empty first entry fills the first header slot, so the title and member name fall
            // into the second slot.
            headerArea.Content.Add("");
            headerArea.Content.Add("Purchase History" + "\r\n" + this.sMemberName);
            headerArea.LineAlignment=DevExpress.XtraPrinting.BrickAlignment.Center;
            headerArea.Font = new System.Drawing.Font("Times New Roman", 15);			
            DevExpress.XtraPrinting.PageFooterArea footerArea = new DevExpress.XtraPrinting.PageFooterArea();
            // The bracketed entries are placeholders that the printing system fills in with the
            // print date and the page numbers.
            footerArea.Content.Add("[Date Printed]");
            footerArea.Content.Add("[Page # of Pages #]");
            DevExpress.XtraPrinting.PageHeaderFooter hf = new DevExpress.XtraPrinting.PageHeaderFooter(headerArea, footerArea);			
            // A new header and footer are assigned before CreateDocument on every click, so each
            // preview reflects the current grid contents.
            LinkMemberPurchase.PageHeaderFooter=hf;

            LinkMemberPurchase.CreateDocument();
            LinkMemberPurchase.ShowPreview();

          }
          finally
          {
            Cursor.Current = Cursors.Default;			
          }
        }

        private void FrmPurchaseHistory_Load(object sender, System.EventArgs e)
        {
        }

	}
}
