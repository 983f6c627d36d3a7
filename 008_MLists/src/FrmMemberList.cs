/*
 * Shows a member list from a caller-supplied DataView in a grid, and lets the user print it,
 * preview mailing labels, manage saved grid layouts, toggle an interests column and prepare an
 * email. The constructor stores the adapter, DataSet, query fragments and mail settings that the
 * later handlers reuse. Layout open, save and settings calls go through a LayoutActions object
 * built from the form's name, caption, connection and grid view. The email handler gathers
 * addresses from the grid rows and opens an SMTP dialog. On OK it copies that dialog's contents
 * into the public email fields, sets bEmailStart, and then closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Advantage.Data.Provider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MISLib.Utilities;
using			 MISLib;
namespace MLists
{
	public class FrmMemberList : System.Windows.Forms.Form
	{
		#region Variables
		DataView DV;
		AdsDataAdapter DAMemberList;
		DataSet DSMemberList;

		/// <summary>
		/// A non-empty value enables the Mailing Labels checkbox; the value is not otherwise read.
		/// </summary>
		string SMailingLabels = "";
		/// <summary>
		/// sSelect + sQuery must form a full select without ORDER BY. The interests variant puts
		/// "mt.Description," between them, so sQuery must begin with another select-list item and
		/// supply the FROM with alias m.
		/// </summary>
		string sQuery = "";
		string sSelect = "";
		string sGroupBy = "";
		string sFrom = "";
		/// <summary>
		/// Host, user and password are passed unchanged to the SMTP dialog.
		/// </summary>
		string sHostName = "";
		string sUserName = "";
		string sPassword = "";

		/// <summary>
		/// These stay null, empty or false until the SMTP dialog returns OK.
		/// </summary>
		public ArrayList ALEmailSend = null;
		public ArrayList ALEmailAttach = null;
		public string sEmailFrom = "";
		public string sEmailBody = "";
		public string sEmailSubject = "";
		public bool bEmailStart = false;
		
		private LayoutActions ActionLayouts;
		private DevExpress.XtraGrid.GridControl GridMemberList;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberList;
		private DevExpress.XtraGrid.Columns.GridColumn GMemID;
		private DevExpress.XtraGrid.Columns.GridColumn GMemberName;
		private DevExpress.XtraGrid.Columns.GridColumn GAddress;
		private DevExpress.XtraGrid.Columns.GridColumn GCity;
		private DevExpress.XtraGrid.Columns.GridColumn GState;
		private DevExpress.XtraGrid.Columns.GridColumn GZipCode;
		private DevExpress.XtraGrid.Columns.GridColumn GPhone;
		private DevExpress.XtraGrid.Columns.GridColumn GStatus;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraPrinting.PrintingSystem PrintMemberList;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberList;
		private DevExpress.XtraGrid.Columns.GridColumn GBalance;
		private DevExpress.XtraGrid.Columns.GridColumn GStartDate;
		private DevExpress.XtraEditors.CheckEdit ChkMailingLabels;
		private DevExpress.XtraGrid.Columns.GridColumn GBirthDay;
		private DevExpress.XtraGrid.Columns.GridColumn GBirthMonth;
		private DevExpress.XtraGrid.Columns.GridColumn GAddedBy;
		private DevExpress.XtraGrid.Columns.GridColumn GEmail;
		private System.Windows.Forms.ImageList images;
		private DevExpress.XtraEditors.SimpleButton CmdSaveAs;
		private DevExpress.XtraEditors.SimpleButton CmdSave;
		private DevExpress.XtraEditors.SimpleButton CmdOpen;
		private DevExpress.XtraEditors.SimpleButton CmdSettings;
		private DevExpress.XtraGrid.Columns.GridColumn GExpires;
		private DevExpress.XtraEditors.SimpleButton CmdEmail;
		private DevExpress.XtraGrid.Columns.GridColumn GEmail2;
		private DevExpress.XtraEditors.CheckEdit ChkShowInterests;
		private DevExpress.XtraGrid.Columns.GridColumn GCategoryDesc;
		private DevExpress.XtraGrid.Columns.GridColumn GCredits;
		private DevExpress.XtraGrid.Columns.GridColumn GReferedMEMID;
		private DevExpress.XtraGrid.Columns.GridColumn GReferedBy;
		private DevExpress.XtraGrid.Columns.GridColumn GDrivers;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private System.ComponentModel.IContainer components;
		#endregion
		
		#region Initialize Components / Constructor
		/// <summary>
		/// InitializeComponent must run first, because every later step touches controls or the
		/// view it creates.
		/// </summary>
		public FrmMemberList(DataView dv, AdsDataAdapter damemberlist, DataSet dsmemberlist, AdsConnection mainconnection, string smailinglabels, ArrayList PluginArrayFields, string sfrom, string shostname, string susername, string spassword, DataView DVInterests, string squery, string sgroupby, string sselect, string sState, string sZip)
		{
			this.InitializeComponent();

			sFrom = sfrom;
			sHostName =	shostname;
			sUserName =	susername;
			sPassword =	spassword;
			sQuery = squery;
			sGroupBy = sgroupby;
			sSelect = sselect;

			ActionLayouts = new LayoutActions(this.Name, this.Text, mainconnection, ViewMemberList);

			// Clearing the filter changes the caller's own DataView object, because only the
			// reference is stored.
			dv.RowFilter = "";
			this.DV = dv;
			DAMemberList = damemberlist;
			DSMemberList = dsmemberlist;

			SMailingLabels = smailinglabels; 	

			GState.Caption = sState;
			GZipCode.Caption = sZip;

			// Each plugin field becomes an extra column whose FieldName equals its Name, so the
			// data needs a column of that exact name. "CITY", in any case, is renamed to
			// CityMemInfo so it does not bind to the built-in City field. For example, ["Notes",
			// "city"] adds the columns Notes and CityMemInfo.
			if(PluginArrayFields != null)
			{
				for(int i = 0; i < PluginArrayFields.Count; i++)
				{
					DevExpress.XtraGrid.Columns.GridColumn oGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
					// This is read before Add. With the 34 designer columns, the first plugin
					// column gets VisibleIndex 33.
					oGridColumn.VisibleIndex = ViewMemberList.Columns.Count - 1;
					if(PluginArrayFields[i].ToString().ToUpper() != "CITY")
					{
						oGridColumn.Name = PluginArrayFields[i].ToString();
						oGridColumn.Caption = PluginArrayFields[i].ToString();
					}
					else
					{
						oGridColumn.Name = "CityMemInfo";
						oGridColumn.Caption = "CityMemInfo";
					}
					oGridColumn.FieldName = oGridColumn.Name;
					ViewMemberList.Columns.Add(oGridColumn);
				}
			}

			GridMemberList.DataSource = this.DV;
			GridMemberList.DataMember = "";
			ChkMailingLabels.Enabled = SMailingLabels != "";
		}
		#endregion
		
		#region Dispose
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
		#endregion
		
		#region
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberList));
			this.GridMemberList = new DevExpress.XtraGrid.GridControl();
			this.ViewMemberList = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GMemID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GAddress = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GCity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GEmail = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GEmail2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GPhone = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GBirthDay = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GBirthMonth = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GBalance = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GCategoryDesc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GExpires = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GCredits = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GAddedBy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GReferedMEMID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GReferedBy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GDrivers = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
			this.PrintMemberList = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.LinkMemberList = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
			this.ChkMailingLabels = new DevExpress.XtraEditors.CheckEdit();
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
			this.CmdEmail = new DevExpress.XtraEditors.SimpleButton();
			this.ChkShowInterests = new DevExpress.XtraEditors.CheckEdit();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.GridMemberList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewMemberList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintMemberList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkMailingLabels.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkShowInterests.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// GridMemberList
			// 
			this.GridMemberList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			// 
			// GridMemberList.EmbeddedNavigator
			// 
			this.GridMemberList.EmbeddedNavigator.Name = "";
			this.GridMemberList.Location = new System.Drawing.Point(0, 26);
			this.GridMemberList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GridMemberList.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GridMemberList.LookAndFeel.UseWindowsXPTheme = true;
			this.GridMemberList.MainView = this.ViewMemberList;
			this.GridMemberList.Name = "GridMemberList";
			this.GridMemberList.Size = new System.Drawing.Size(662, 316);
			this.GridMemberList.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridMemberList.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridMemberList.TabIndex = 4;
			this.GridMemberList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										  this.ViewMemberList});
			// 
			// ViewMemberList
			// 
			this.ViewMemberList.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.Empty.Options.UseBackColor = true;
			this.ViewMemberList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.EvenRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ViewMemberList.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewMemberList.Appearance.EvenRow.Options.UseFont = true;
			this.ViewMemberList.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.ViewMemberList.Appearance.FocusedCell.Options.UseBackColor = true;
			this.ViewMemberList.Appearance.FocusedCell.Options.UseForeColor = true;
			this.ViewMemberList.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.ViewMemberList.Appearance.FocusedRow.Options.UseBackColor = true;
			this.ViewMemberList.Appearance.FocusedRow.Options.UseForeColor = true;
			this.ViewMemberList.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.Row.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberList.Appearance.Row.Options.UseBackColor = true;
			this.ViewMemberList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								  this.GMemID,
																								  this.GMemberName,
																								  this.GAddress,
																								  this.GCity,
																								  this.GState,
																								  this.GZipCode,
																								  this.GEmail,
																								  this.GEmail2,
																								  this.GPhone,
																								  this.GBirthDay,
																								  this.GBirthMonth,
																								  this.gridColumn11,
																								  this.GStartDate,
																								  this.GStatus,
																								  this.gridColumn23,
																								  this.gridColumn9,
																								  this.gridColumn22,
																								  this.GBalance,
																								  this.GCategoryDesc,
																								  this.GExpires,
																								  this.GCredits,
																								  this.GAddedBy,
																								  this.GReferedMEMID,
																								  this.GReferedBy,
																								  this.gridColumn1,
																								  this.gridColumn2,
																								  this.gridColumn3,
																								  this.gridColumn4,
																								  this.gridColumn5,
																								  this.gridColumn6,
																								  this.gridColumn7,
																								  this.gridColumn8,
																								  this.GDrivers,
																								  this.gridColumn10});
			this.ViewMemberList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.ViewMemberList.GridControl = this.GridMemberList;
			this.ViewMemberList.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									 new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MEM_ID_USER", this.GMemID, "")});
			this.ViewMemberList.Name = "ViewMemberList";
			this.ViewMemberList.OptionsBehavior.Editable = false;
			this.ViewMemberList.OptionsDetail.AllowZoomDetail = false;
			this.ViewMemberList.OptionsPrint.UsePrintStyles = true;
			this.ViewMemberList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ViewMemberList.OptionsView.ColumnAutoWidth = false;
			this.ViewMemberList.OptionsView.ShowDetailButtons = false;
			this.ViewMemberList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewMemberList.OptionsView.ShowFooter = true;
			this.ViewMemberList.OptionsView.ShowGroupedColumns = true;
			this.ViewMemberList.OptionsView.ShowHorzLines = false;
			this.ViewMemberList.OptionsView.ShowIndicator = false;
			this.ViewMemberList.OptionsView.ShowVertLines = false;
			this.ViewMemberList.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.DimGray));
			this.ViewMemberList.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewMemberList.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
			this.ViewMemberList.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.LightGray, System.Drawing.Color.Black));
			this.ViewMemberList.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
			this.ViewMemberList.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.Gray, System.Drawing.Color.White));
			this.ViewMemberList.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewMemberList.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), "", DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
			// 
			// GMemID
			// 
			this.GMemID.Caption = "ID";
			this.GMemID.FieldName = "MEM_ID_USER";
			this.GMemID.Name = "GMemID";
			this.GMemID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.GMemID.Visible = true;
			this.GMemID.VisibleIndex = 0;
			this.GMemID.Width = 64;
			// 
			// GMemberName
			// 
			this.GMemberName.Caption = "Member Name";
			this.GMemberName.FieldName = "FullName";
			this.GMemberName.Name = "GMemberName";
			this.GMemberName.Visible = true;
			this.GMemberName.VisibleIndex = 1;
			this.GMemberName.Width = 95;
			// 
			// GAddress
			// 
			this.GAddress.Caption = "Address";
			this.GAddress.FieldName = "Address";
			this.GAddress.Name = "GAddress";
			this.GAddress.Visible = true;
			this.GAddress.VisibleIndex = 2;
			this.GAddress.Width = 96;
			// 
			// GCity
			// 
			this.GCity.Caption = "City";
			this.GCity.FieldName = "City";
			this.GCity.Name = "GCity";
			this.GCity.Visible = true;
			this.GCity.VisibleIndex = 3;
			this.GCity.Width = 108;
			// 
			// GState
			// 
			this.GState.Caption = "State";
			this.GState.FieldName = "State";
			this.GState.Name = "GState";
			this.GState.Visible = true;
			this.GState.VisibleIndex = 4;
			this.GState.Width = 67;
			// 
			// GZipCode
			// 
			this.GZipCode.Caption = "Zip Code";
			this.GZipCode.FieldName = "Zip";
			this.GZipCode.Name = "GZipCode";
			this.GZipCode.Visible = true;
			this.GZipCode.VisibleIndex = 5;
			this.GZipCode.Width = 84;
			// 
			// GEmail
			// 
			this.GEmail.Caption = "Email";
			this.GEmail.FieldName = "Email";
			this.GEmail.Name = "GEmail";
			this.GEmail.Visible = true;
			this.GEmail.VisibleIndex = 6;
			this.GEmail.Width = 86;
			// 
			// GEmail2
			// 
			this.GEmail2.Caption = "Email 2";
			this.GEmail2.FieldName = "Email2";
			this.GEmail2.Name = "GEmail2";
			this.GEmail2.Visible = true;
			this.GEmail2.VisibleIndex = 7;
			// 
			// GPhone
			// 
			this.GPhone.Caption = "Phone";
			this.GPhone.FieldName = "Phone";
			this.GPhone.Name = "GPhone";
			this.GPhone.Visible = true;
			this.GPhone.VisibleIndex = 8;
			this.GPhone.Width = 72;
			// 
			// GBirthDay
			// 
			this.GBirthDay.Caption = "Birthday";
			this.GBirthDay.FieldName = "BirthDay";
			this.GBirthDay.Name = "GBirthDay";
			this.GBirthDay.Visible = true;
			this.GBirthDay.VisibleIndex = 9;
			this.GBirthDay.Width = 92;
			// 
			// GBirthMonth
			// 
			this.GBirthMonth.Caption = "Birth Month";
			this.GBirthMonth.FieldName = "BirthMonth";
			this.GBirthMonth.Name = "GBirthMonth";
			this.GBirthMonth.Visible = true;
			this.GBirthMonth.VisibleIndex = 10;
			this.GBirthMonth.Width = 107;
			// 
			// gridColumn11
			// 
			this.gridColumn11.Caption = "Age";
			this.gridColumn11.FieldName = "Age";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 11;
			// 
			// GStartDate
			// 
			this.GStartDate.Caption = "Start Date";
			this.GStartDate.FieldName = "StartDate";
			this.GStartDate.Name = "GStartDate";
			this.GStartDate.Visible = true;
			this.GStartDate.VisibleIndex = 12;
			this.GStartDate.Width = 95;
			// 
			// GStatus
			// 
			this.GStatus.Caption = "Status";
			this.GStatus.FieldName = "Status";
			this.GStatus.Name = "GStatus";
			this.GStatus.Visible = true;
			this.GStatus.VisibleIndex = 13;
			this.GStatus.Width = 90;
			// 
			// gridColumn23
			// 
			this.gridColumn23.Caption = "Card/Pin#";
			this.gridColumn23.FieldName = "AccessControlId";
			this.gridColumn23.Name = "gridColumn23";
			this.gridColumn23.Visible = true;
			this.gridColumn23.VisibleIndex = 14;
			// 
			// gridColumn9
			// 
			this.gridColumn9.Caption = "Tag";
			this.gridColumn9.FieldName = "Tag";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 15;
			// 
			// gridColumn22
			// 
			this.gridColumn22.Caption = "Family Status";
			this.gridColumn22.FieldName = "familystatus";
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 16;
			// 
			// GBalance
			// 
			this.GBalance.Caption = "Balance";
			this.GBalance.FieldName = "Balance";
			this.GBalance.Name = "GBalance";
			this.GBalance.Visible = true;
			this.GBalance.VisibleIndex = 17;
			this.GBalance.Width = 95;
			// 
			// GCategoryDesc
			// 
			this.GCategoryDesc.Caption = "Membership";
			this.GCategoryDesc.FieldName = "CategoryDesc";
			this.GCategoryDesc.Name = "GCategoryDesc";
			this.GCategoryDesc.Visible = true;
			this.GCategoryDesc.VisibleIndex = 18;
			// 
			// GExpires
			// 
			this.GExpires.Caption = "Expires";
			this.GExpires.FieldName = "Expires";
			this.GExpires.Name = "GExpires";
			this.GExpires.Visible = true;
			this.GExpires.VisibleIndex = 19;
			// 
			// GCredits
			// 
			this.GCredits.Caption = "Credits";
			this.GCredits.DisplayFormat.FormatString = "0.00";
			this.GCredits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GCredits.FieldName = "Credits";
			this.GCredits.Name = "GCredits";
			this.GCredits.Visible = true;
			this.GCredits.VisibleIndex = 20;
			// 
			// GAddedBy
			// 
			this.GAddedBy.Caption = "Added By";
			this.GAddedBy.FieldName = "UserInfo";
			this.GAddedBy.Name = "GAddedBy";
			this.GAddedBy.Visible = true;
			this.GAddedBy.VisibleIndex = 21;
			// 
			// GReferedMEMID
			// 
			this.GReferedMEMID.Caption = "Refered By ID";
			this.GReferedMEMID.FieldName = "MemIDReferredReferredBy";
			this.GReferedMEMID.Name = "GReferedMEMID";
			this.GReferedMEMID.Visible = true;
			this.GReferedMEMID.VisibleIndex = 22;
			// 
			// GReferedBy
			// 
			this.GReferedBy.Caption = "Refered By";
			this.GReferedBy.FieldName = "ReferredBy";
			this.GReferedBy.Name = "GReferedBy";
			this.GReferedBy.Visible = true;
			this.GReferedBy.VisibleIndex = 23;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Emer. Contact";
			this.gridColumn1.FieldName = "EmerContact";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 24;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Emer. Address";
			this.gridColumn2.FieldName = "EmerAddress";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 25;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Emer. City";
			this.gridColumn3.FieldName = "EmerCity";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 26;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Emer. Zip";
			this.gridColumn4.FieldName = "EmerZip";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 27;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Emer. Phone";
			this.gridColumn5.FieldName = "EmerPhone";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 28;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Emer. Alt. Phone";
			this.gridColumn6.FieldName = "EmerAltPhone";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 29;
			// 
			// gridColumn7
			// 
			this.gridColumn7.Caption = "Emer. Other Phone";
			this.gridColumn7.FieldName = "EmerOtherPhone";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 30;
			// 
			// gridColumn8
			// 
			this.gridColumn8.Caption = "Emer. Relationship";
			this.gridColumn8.FieldName = "EmerRelationship";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 31;
			// 
			// GDrivers
			// 
			this.GDrivers.Caption = "License";
			this.GDrivers.FieldName = "DriversLicense";
			this.GDrivers.Name = "GDrivers";
			this.GDrivers.Visible = true;
			this.GDrivers.VisibleIndex = 32;
			// 
			// gridColumn10
			// 
			this.gridColumn10.Caption = "Social";
			this.gridColumn10.FieldName = "SocialSecurity";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 33;
			// 
			// CmdClose
			// 
			this.CmdClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.CmdClose.Location = new System.Drawing.Point(572, 352);
			this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(84, 24);
			this.CmdClose.TabIndex = 8;
			this.CmdClose.Text = "&Close";
			this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// CmdPrint
			// 
			this.CmdPrint.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CmdPrint.Location = new System.Drawing.Point(6, 352);
			this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdPrint.Name = "CmdPrint";
			this.CmdPrint.Size = new System.Drawing.Size(84, 24);
			this.CmdPrint.TabIndex = 5;
			this.CmdPrint.Text = "&Print Preview";
			this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
			// 
			// PrintMemberList
			// 
			this.PrintMemberList.ContinuousPageNumbering = true;
			this.PrintMemberList.Links.AddRange(new object[] {
																 this.LinkMemberList});
			// 
			// LinkMemberList
			// 
			this.LinkMemberList.Component = this.GridMemberList;
			this.LinkMemberList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMemberList.ImageStream")));
			this.LinkMemberList.Landscape = true;
			this.LinkMemberList.Margins = new System.Drawing.Printing.Margins(50, 50, 77, 50);
			this.LinkMemberList.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[0], new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))), DevExpress.XtraPrinting.BrickAlignment.Near), null);
			this.LinkMemberList.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.LinkMemberList.PrintingSystem = ((DevExpress.XtraPrinting.PrintingSystemBase)(this.PrintMemberList));
			// 
			// ChkMailingLabels
			// 
			this.ChkMailingLabels.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.ChkMailingLabels.Location = new System.Drawing.Point(99, 356);
			this.ChkMailingLabels.Name = "ChkMailingLabels";
			this.ChkMailingLabels.Properties.Caption = "Mailing Labels";
			this.ChkMailingLabels.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.ChkMailingLabels.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.ChkMailingLabels.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.ChkMailingLabels.Size = new System.Drawing.Size(102, 18);
			this.ChkMailingLabels.TabIndex = 6;
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			this.images.Images.SetKeyName(0, "");
			this.images.Images.SetKeyName(1, "");
			this.images.Images.SetKeyName(2, "");
			this.images.Images.SetKeyName(3, "");
			// 
			// CmdSaveAs
			// 
			this.CmdSaveAs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.CmdSaveAs.ImageIndex = 3;
			this.CmdSaveAs.ImageList = this.images;
			this.CmdSaveAs.Location = new System.Drawing.Point(233, 1);
			this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSaveAs.Name = "CmdSaveAs";
			this.CmdSaveAs.Size = new System.Drawing.Size(75, 23);
			this.CmdSaveAs.TabIndex = 3;
			this.CmdSaveAs.Text = "Save &As";
			this.CmdSaveAs.Click += new System.EventHandler(this.CmdSaveAs_Click);
			// 
			// CmdSave
			// 
			this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdSave.Enabled = false;
			this.CmdSave.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.CmdSave.ImageIndex = 2;
			this.CmdSave.ImageList = this.images;
			this.CmdSave.Location = new System.Drawing.Point(155, 1);
			this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new System.Drawing.Size(75, 23);
			this.CmdSave.TabIndex = 2;
			this.CmdSave.Text = "&Save";
			this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
			// 
			// CmdOpen
			// 
			this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.CmdOpen.ImageIndex = 1;
			this.CmdOpen.ImageList = this.images;
			this.CmdOpen.Location = new System.Drawing.Point(79, 1);
			this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdOpen.Name = "CmdOpen";
			this.CmdOpen.Size = new System.Drawing.Size(75, 23);
			this.CmdOpen.TabIndex = 1;
			this.CmdOpen.Text = "&Open";
			this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
			// 
			// CmdSettings
			// 
			this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.CmdSettings.ImageIndex = 0;
			this.CmdSettings.ImageList = this.images;
			this.CmdSettings.Location = new System.Drawing.Point(1, 1);
			this.CmdSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSettings.Name = "CmdSettings";
			this.CmdSettings.Size = new System.Drawing.Size(75, 23);
			this.CmdSettings.TabIndex = 0;
			this.CmdSettings.Text = "&Settings";
			this.CmdSettings.Click += new System.EventHandler(this.CmdSettings_Click);
			// 
			// CmdEmail
			// 
			this.CmdEmail.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CmdEmail.Location = new System.Drawing.Point(212, 352);
			this.CmdEmail.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdEmail.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdEmail.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdEmail.Name = "CmdEmail";
			this.CmdEmail.Size = new System.Drawing.Size(84, 24);
			this.CmdEmail.TabIndex = 7;
			this.CmdEmail.Text = "&Email";
			this.CmdEmail.Click += new System.EventHandler(this.CmdEmail_Click);
			// 
			// ChkShowInterests
			// 
			this.ChkShowInterests.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ChkShowInterests.Location = new System.Drawing.Point(553, 4);
			this.ChkShowInterests.Name = "ChkShowInterests";
			this.ChkShowInterests.Properties.Caption = "Show Interests";
			this.ChkShowInterests.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.ChkShowInterests.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.ChkShowInterests.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.ChkShowInterests.Size = new System.Drawing.Size(102, 18);
			this.ChkShowInterests.TabIndex = 9;
			this.ChkShowInterests.CheckedChanged += new System.EventHandler(this.ChkShowInterests_CheckedChanged);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// FrmMemberList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(662, 384);
			this.Controls.Add(this.ChkShowInterests);
			this.Controls.Add(this.CmdEmail);
			this.Controls.Add(this.CmdSaveAs);
			this.Controls.Add(this.CmdSave);
			this.Controls.Add(this.CmdOpen);
			this.Controls.Add(this.CmdSettings);
			this.Controls.Add(this.ChkMailingLabels);
			this.Controls.Add(this.CmdClose);
			this.Controls.Add(this.CmdPrint);
			this.Controls.Add(this.GridMemberList);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmMemberList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Member List";
			this.Load += new System.EventHandler(this.FrmMemberDueList_Load);
			((System.ComponentModel.ISupportInitialize)(this.GridMemberList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewMemberList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintMemberList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkMailingLabels.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkShowInterests.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// When the box is unchecked, the grid is printed through LinkMemberList. When it is
		/// checked, an Avery label report is built instead.
		/// </summary>
		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			if(!ChkMailingLabels.Checked)
			{
				try
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					DevExpress.XtraPrinting.PageHeaderArea PageHeaderArea = new DevExpress.XtraPrinting.PageHeaderArea();
					// The first header slot is left empty so the title lands in the second slot.
					// The footer puts the date first and the page count second.
					PageHeaderArea.Content.Add("");
					PageHeaderArea.Content.Add(ActionLayouts.sReportTitle.ToString());
					PageHeaderArea.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
					// The title is seven points larger than the layout font; for example, an
					// iFontSize of 10 gives 17pt.
					PageHeaderArea.Font = new System.Drawing.Font("Times New Roman", ActionLayouts.iFontSize + 7);
					DevExpress.XtraPrinting.PageFooterArea PageFooterArea = new DevExpress.XtraPrinting.PageFooterArea();
					PageFooterArea.Content.Add("[Date Printed]");
					PageFooterArea.Content.Add("[Page # of Pages #]");

					DevExpress.XtraPrinting.PageHeaderFooter PHF = new DevExpress.XtraPrinting.PageHeaderFooter(PageHeaderArea,PageFooterArea);
					this.LinkMemberList.PageHeaderFooter = PHF;

					this.LinkMemberList.CreateDocument();
					this.LinkMemberList.ShowPreviewDialog();
				}
				finally
				{
					// The cursor is restored even if building or previewing the document throws.
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
			}
			else
			{
				// Labels come from the DataView itself, not from the grid view's current sorting
				// or grouping.
				MailingLabelsAvery LabelRpt = new MailingLabelsAvery(DV);
				LabelRpt.ShowPreviewDialog();
				LabelRpt.Dispose();
			}
		}

		private void CmdOpen_Click(object sender, System.EventArgs e)
		{
			// Each layout call returns the caption the form should show, which replaces Text.
			this.Text = ActionLayouts.LayoutOpen(this.Text);
		}

		private void CmdSaveAs_Click(object sender, System.EventArgs e)
		{
			this.Text = ActionLayouts.LayoutSaveAs(this.Text);
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			this.Text = ActionLayouts.LayoutSave(this.Text);
		}

		private void ViewMemberList_Layout(object sender, System.EventArgs e)
		{
			// This runs on every view layout change, so Save is enabled only while a LayoutActions
			// exists and its bSkipToggle flag is off.
			CmdSave.Enabled = !(ActionLayouts == null) && !ActionLayouts.bSkipToggle;
		}

		private void FrmMemberDueList_Load(object sender, System.EventArgs e)
		{
			// The handler is attached at Load, so column changes made in the constructor do not
			// enable Save.
			this.ViewMemberList.Layout += new EventHandler (this.ViewMemberList_Layout);
		}

		private void CmdSettings_Click(object sender, System.EventArgs e)
		{
			ActionLayouts.LayoutSettings();
		}

		private void CmdEmail_Click(object sender, System.EventArgs e)
		{
			// Distinct non-empty values from both Email and Email2 are collected. An address
			// shared by several rows is added once, and Contains compares case-sensitively.
			List<string> ToList = new List<string>();
			for(int i = 0; i < ViewMemberList.RowCount; i++)
			{ 
				// Rows with no underlying DataRow return null and are skipped.
				DataRow DR = ViewMemberList.GetDataRow(i);
				if(DR == null)
					continue;
				string sEmail = MISLib.Utilities.Format.NCStr(DR["Email"]);
				string sEmail2 = MISLib.Utilities.Format.NCStr(DR["Email2"]);

				if(!string.IsNullOrEmpty(sEmail) && !ToList.Contains(sEmail))
					ToList.Add(sEmail);

				if(!string.IsNullOrEmpty(sEmail2) && !ToList.Contains(sEmail2))
					ToList.Add(sEmail2);
			}

			Global.FrmSMTPClient SMTP = new Global.FrmSMTPClient(ToList, sFrom, sHostName, sUserName, sPassword);
			// On Cancel nothing is stored and the form stays open. The dialog is disposed in both
			// cases.
			if(SMTP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				bEmailStart = true;
				ALEmailSend = new ArrayList();
				ALEmailAttach = new ArrayList();
				ALEmailSend.Clear();
				ALEmailAttach.Clear();

				sEmailFrom = SMTP.TxtFrom.Text;
				sEmailBody = SMTP.TxtBody.Text;
				sEmailSubject = SMTP.TxtSubject.Text;

				// Recipients are read back from the dialog's combo items rather than from ToList,
				// so edits made in the dialog take effect.
				for(int i = 0; i < SMTP.CmbTO.Properties.Items.Count; i++)
					ALEmailSend.Add(SMTP.CmbTO.Properties.Items[i]);
				
				// Each attachment is stored as its list item's Tag.
				for(int i = 0; i < SMTP.LstAttachments.Items.Count; i++)
					ALEmailAttach.Add(SMTP.LstAttachments.Items[i].Tag);

				//Close
				this.Close();
			}
			SMTP.Dispose();
		}

		/// <summary>
		/// Both branches clear the DataSet and refill it through the shared adapter with rebuilt
		/// command text, ordered by last name.
		/// </summary>
		private void ChkShowInterests_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(ChkShowInterests.Checked)
				{
					// The left outer join keeps members who have no interests, and repeats a
					// member once per matching interest row.
					DSMemberList.Clear();
					((AdsCommand)DAMemberList.SelectCommand).CommandText = sSelect + 	
						"mt.Description," +
						sQuery + " left outer join MemberInterests mt on m.mem_id = mt.mem_id " +
						"Order By m.LastName";
					DAMemberList.Fill(DSMemberList);

					// The new column gets a Name, Caption and FieldName binding it to the
					// Description field.
					DevExpress.XtraGrid.Columns.GridColumn GInterest = new DevExpress.XtraGrid.Columns.GridColumn();
					GInterest.Name = "Description";
					GInterest.FieldName = "Description";
					GInterest.Caption = "Interest";
					// The new column is added after all existing columns, so the unchecked branch
					// can find it last.
					GInterest.VisibleIndex = this.ViewMemberList.Columns.Count - 1;
					this.ViewMemberList.Columns.Add(GInterest);
				}
				else
				{
					// This removes whatever column is currently last. That is the Interest column
					// only if nothing has been added since it was checked.
					ViewMemberList.Columns.Remove(ViewMemberList.Columns[ViewMemberList.Columns.Count - 1]); 

					DSMemberList.Clear();
					((AdsCommand)DAMemberList.SelectCommand).CommandText = sSelect + 	
						sQuery +
						" Order By m.LastName";
					DAMemberList.Fill(DSMemberList);
					DV.RowFilter = "";
				}
			}
			catch (System.Exception ex)
			{
				// On failure only the message is shown, and the checkbox keeps its new state.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}
	}
}
