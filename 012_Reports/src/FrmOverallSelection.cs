/*
 * Dialog that can limit a caller's DataView to a date range, then counts its rows by hour of day,
 * day of week and month, and shows the counts in a StatOverall preview. The OK handler picks the
 * columns from the table name: "SignIns" uses SignInDate and SignInTime, and any other table uses
 * StartDate and StartTime. The view passed in is the caller's own object, so the row filter and
 * sort set here stay on it after the dialog closes.
 */
using System;
using MISLib;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DevExpress.XtraEditors;
using System.Data;

namespace Reports
{
	/// <summary>
	/// Summary description for FrmOverallSelection.
	/// </summary>
	public class FrmOverallSelection : System.Windows.Forms.Form
	{
		DataView DVViewData;
		DevExpress.XtraEditors.SimpleButton CmdOK;
		DevExpress.XtraEditors.SimpleButton CmdCancel;
		DevExpress.XtraEditors.CheckEdit ChkDateFilter;
		System.Windows.Forms.GroupBox GFilter;
		public DevExpress.XtraEditors.DateEdit DTo;
		public DevExpress.XtraEditors.DateEdit DFrom;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.Label label1;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmOverallSelection(DataView dvviewdata,string sTitle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Text=sTitle;
			DVViewData=dvviewdata;
			// Both editors start at the current date, replacing the fixed value set by the
			// designer.
			DFrom.EditValue=DateTime.Now;
			DTo.EditValue=DateTime.Now;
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOverallSelection));
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ChkDateFilter = new DevExpress.XtraEditors.CheckEdit();
			this.GFilter = new System.Windows.Forms.GroupBox();
			this.DTo = new DevExpress.XtraEditors.DateEdit();
			this.DFrom = new DevExpress.XtraEditors.DateEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ChkDateFilter.Properties)).BeginInit();
			this.GFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DTo.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// CmdOK
			// 
			this.CmdOK.Location = new System.Drawing.Point(16, 140);
			this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(64, 24);
			this.CmdOK.TabIndex = 0;
			this.CmdOK.Text = "&OK";
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(146, 140);
			this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(64, 24);
			this.CmdCancel.TabIndex = 1;
			this.CmdCancel.Text = "&Cancel";
			// 
			// ChkDateFilter
			// 
			this.ChkDateFilter.Location = new System.Drawing.Point(16, 8);
			this.ChkDateFilter.Name = "ChkDateFilter";
			this.ChkDateFilter.Properties.Caption = "Apply Date Filter";
			this.ChkDateFilter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.ChkDateFilter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.ChkDateFilter.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.ChkDateFilter.Size = new System.Drawing.Size(128, 18);
			this.ChkDateFilter.TabIndex = 6;
			this.ChkDateFilter.CheckedChanged += new System.EventHandler(this.ChkDateFilter_CheckedChanged);
			// 
			// GFilter
			// 
			this.GFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.DTo,
																				  this.DFrom,
																				  this.label2,
																				  this.label1});
			this.GFilter.Enabled = false;
			this.GFilter.Location = new System.Drawing.Point(16, 32);
			this.GFilter.Name = "GFilter";
			this.GFilter.Size = new System.Drawing.Size(194, 96);
			this.GFilter.TabIndex = 7;
			this.GFilter.TabStop = false;
			// 
			// DTo
			// 
			this.DTo.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
			this.DTo.Location = new System.Drawing.Point(44, 56);
			this.DTo.Name = "DTo";
			this.DTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.DTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.DTo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.DTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DTo.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DTo.Properties.Mask.EditMask = "99/99/0000";
			this.DTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
			this.DTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DTo.Size = new System.Drawing.Size(136, 20);
			this.DTo.TabIndex = 9;
			// 
			// DFrom
			// 
			this.DFrom.EditValue = new System.DateTime(2005, 4, 23, 0, 0, 0, 0);
			this.DFrom.Location = new System.Drawing.Point(44, 24);
			this.DFrom.Name = "DFrom";
			this.DFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.DFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.DFrom.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.DFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DFrom.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DFrom.Properties.Mask.EditMask = "99/99/0000";
			this.DFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
			this.DFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DFrom.Size = new System.Drawing.Size(136, 20);
			this.DFrom.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "To:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "From:";
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// FrmOverallSelection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(226, 176);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.GFilter,
																		  this.ChkDateFilter,
																		  this.CmdCancel,
																		  this.CmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmOverallSelection";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Date Range";
			((System.ComponentModel.ISupportInitialize)(this.ChkDateFilter.Properties)).EndInit();
			this.GFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DTo.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			//* IF BETWEEN DATES IS UNCHECKED.  NO LIMITATION IS APPLICABLE & SIMPLY DISPLAY GRAPH
			//--------------------------------------------------------------------------------
			if(Information.IsDate(DFrom.Text)&Information.IsDate(DTo.Text))
			{
				string sSubTitle="";
				// Clearing the filter first means an unticked box counts every row of the view,
				// not the range left by an earlier OK click.
				DVViewData.RowFilter="";
				if(ChkDateFilter.Checked)
				{
					// The bounds go into the filter as the editors' text, and both ends are
					// inclusive.
					if(DVViewData.Table.TableName=="SignIns")
						DVViewData.RowFilter="SignInDate >= '"+DFrom.Text+"' And SignInDate <= '"+DTo.Text+"'";
					else
						DVViewData.RowFilter="StartDate >= '"+DFrom.Text+"' And StartDate <= '"+DTo.Text+"'";
					// The subtitle stays empty when no range is applied.
					sSubTitle=DFrom.Text+" - "+DTo.Text;
				}
				// Bucket sizes match the value ranges: hours 0–23, DayOfWeek 0 (Sunday) to 6, and
				// months 1–12 stored at month-1.
				int[] iHourly=new int[24];
				double[] dDaily=new double[7];
				double[] dMonthly=new double[12];
				if(DVViewData.Table.TableName=="SignIns")
				{
					SignInStatsGenerate(ref iHourly,ref dDaily,ref dMonthly);
					StatOverall _dlgStat=new StatOverall(iHourly,dDaily,dMonthly,sSubTitle,"Sign-In Statistics","Sign-Ins");
					_dlgStat.ShowPreviewDialog();
					_dlgStat.Dispose();
				}
				else
				{
					NewMembersStatsGenerate(ref iHourly,ref dDaily,ref dMonthly);
					StatOverall _dlgStat=new StatOverall(iHourly,dDaily,dMonthly,sSubTitle,"New Members Statistics","New Members");
					_dlgStat.ShowPreviewDialog();
					_dlgStat.Dispose();
				}
			}
			else MessageBox.Show("Invalid Date");
		}

		//GET HOURLY TRAFFIC DATA
		//-------------------------------------
		private void SignInStatsGenerate(ref int[] iHourKount, ref double[] dValuesDaily, ref double[] dValuesMontly)
		{
			int _iHour;
			int _iWeek;
			int _iMonth;
			// Fill aggregates array with counts of the three data types
			DVViewData.Sort="SignInTime";
			for(int i=0;i<DVViewData.Count;i++)
			{
				// Rows missing either the date or the time are skipped. The hour comes from the
				// time column, and the weekday and month come from the date column. For example, a
				// Saturday in March at 14:05 adds one to iHourKount[14], dValuesDaily[6] and
				// dValuesMontly[2].
				if(DVViewData[i]["SignInDate"]!=DBNull.Value&DVViewData[i]["SignInTime"]!=DBNull.Value)
				{
					_iHour=Convert.ToDateTime(DVViewData[i]["SignInTime"]).Hour;
					_iWeek=Convert.ToInt32(Convert.ToDateTime(DVViewData[i]["SignInDate"]).DayOfWeek);
					_iMonth=Convert.ToDateTime(DVViewData[i]["SignInDate"]).Month;
					iHourKount[_iHour]++;
					dValuesDaily[_iWeek]++;
					dValuesMontly[_iMonth-1]++;
				}
			}
		}
		//GET DAILY NEW MEMBERS DATA
		//----------------------------------
		private void NewMembersStatsGenerate(ref int[] iHourKount, ref double[] dValuesDaily, ref double[] dValuesMontly)
		{
			int _iHour;
			int _iWeek;
			int _iMonth;
			// Fill aggregates array with counts of the three data types
			DVViewData.Sort="StartDate";
			for(int i=0;i<DVViewData.Count;i++)
			{
				// Same tally as SignInStatsGenerate, using StartDate and StartTime.
				if(DVViewData[i]["StartDate"]!=DBNull.Value&DVViewData[i]["StartTime"]!=DBNull.Value)
				{
					_iHour=Convert.ToDateTime(DVViewData[i]["StartTime"]).Hour;
					_iWeek=Convert.ToInt32(Convert.ToDateTime(DVViewData[i]["StartDate"]).DayOfWeek);
					_iMonth=Convert.ToDateTime(DVViewData[i]["StartDate"]).Month;
					iHourKount[_iHour]++;
					dValuesDaily[_iWeek]++;
					dValuesMontly[_iMonth-1]++;
				}
			}
		}
		private void ChkDateFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			// The range editors can be used only while the box is ticked, and the group starts
			// disabled to match the unticked box.
			GFilter.Enabled=ChkDateFilter.Checked;
		}
	}
}
