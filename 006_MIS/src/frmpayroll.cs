/*
 * Builds a payroll print preview for the pay period that contains a date the user picks. Changing
 * the date asks the main form for the period bounds, which are stored in DStart and DEnd and shown
 * in the read-only box. Print runs CalcPayroll. It reads the employees returned by GetEmployees
 * for the period. For each one, CalcHours queries time rows in week-sized slices set by the
 * PayCycle option, passes them to PayRoll.PayRollCalculate and turns each returned PayTotals into
 * a report row. Both commands run on the main form's shared connection, assigned in the
 * constructor.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Advantage.Data.Provider;
using Global;

namespace MIS 
{
	/// <summary>
	/// Depends on the main form passed in for its connection, its Options table and its pay period
	/// rule. It owns the two ADS commands and disposes them when it closes.
	/// </summary>
	public class FrmPayroll : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblPayrollDate;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit TxtPayPeriod;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        private DevExpress.XtraEditors.DateEdit DPayPeriodDate;
        /// <summary>
        /// Fills one DataSet of an employee's time rows for a single date range. CalcHours calls it
        /// once per week slice, resetting every parameter each time.
        /// </summary>
        private AdsDataAdapter DAEmployeeTimesByWeek;
        private AdsCommand adsSelectCommand3;
        private AdsCommand GetEmployees;
        /// <summary>
        /// Supplies MainConnection, DSMain's Options row and GetPayPeriodRange; the form cannot
        /// compute anything without it.
        /// </summary>
        private frmMain MAINFORM = null;
        private System.ComponentModel.IContainer components;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Bounds of the selected pay period. They are rewritten by DPayPeriodDate_EditValueChanged
        /// and read by both queries and by the report title.
        /// </summary>
        private DateTime DStart = DateTime.Now;  //assign our date type variables to the current date
        private DateTime DEnd = DateTime.Now;

		/// <summary>
		/// Both commands must have the connection before CalcPayroll executes them. DStart and DEnd
		/// keep the current time until the date-changed handler derives them from the picker.
		/// </summary>
		public FrmPayroll(frmMain mainform)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            MAINFORM = mainform;

            DPayPeriodDate.EditValue = DateTime.Now;   //set date control to current date
            this.GetEmployees.Connection = this.MAINFORM.MainConnection;
            this.DAEmployeeTimesByWeek.SelectCommand.Connection = this.MAINFORM.MainConnection;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayroll));
            this.lblPayrollDate = new System.Windows.Forms.Label();
            this.DPayPeriodDate = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtPayPeriod = new DevExpress.XtraEditors.TextEdit();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.DAEmployeeTimesByWeek = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsSelectCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.GetEmployees = new Advantage.Data.Provider.AdsCommand();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DPayPeriodDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DPayPeriodDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPayPeriod.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPayrollDate
            // 
            this.lblPayrollDate.AutoSize = true;
            this.lblPayrollDate.Location = new System.Drawing.Point(16, 16);
            this.lblPayrollDate.Name = "lblPayrollDate";
            this.lblPayrollDate.Size = new System.Drawing.Size(150, 13);
            this.lblPayrollDate.TabIndex = 0;
            this.lblPayrollDate.Text = "Choose any date in pay period";
            // 
            // DPayPeriodDate
            // 
            this.DPayPeriodDate.EditValue = new System.DateTime(2007, 3, 24, 0, 0, 0, 0);
            this.DPayPeriodDate.Location = new System.Drawing.Point(16, 36);
            this.DPayPeriodDate.Name = "DPayPeriodDate";
            this.DPayPeriodDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DPayPeriodDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DPayPeriodDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DPayPeriodDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DPayPeriodDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DPayPeriodDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DPayPeriodDate.Size = new System.Drawing.Size(192, 20);
            this.DPayPeriodDate.TabIndex = 1;
            this.DPayPeriodDate.ToolTip = "Choose any date within pay period you wish to generate. (MIS will automatically s" +
                "et pay period for you)";
            this.DPayPeriodDate.EditValueChanged += new System.EventHandler(this.DPayPeriodDate_EditValueChanged);
            this.DPayPeriodDate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.DPayPeriodDate_EditValueChanging);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Pay Period";
            // 
            // TxtPayPeriod
            // 
            this.TxtPayPeriod.EditValue = "10/01/2006 - 10/31/2006";
            this.TxtPayPeriod.Location = new System.Drawing.Point(16, 88);
            this.TxtPayPeriod.Name = "TxtPayPeriod";
            this.TxtPayPeriod.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtPayPeriod.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPayPeriod.Properties.ReadOnly = true;
            this.TxtPayPeriod.Size = new System.Drawing.Size(192, 20);
            this.TxtPayPeriod.TabIndex = 3;
            this.TxtPayPeriod.ToolTip = "Pay period generated by date chosen above";
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(120, 121);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(88, 24);
            this.CmdCancel.TabIndex = 11;
            this.CmdCancel.Text = "&Cancel";
            // 
            // CmdPrint
            // 
            this.CmdPrint.Location = new System.Drawing.Point(16, 121);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(88, 24);
            this.CmdPrint.TabIndex = 10;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // DAEmployeeTimesByWeek
            // 
            this.DAEmployeeTimesByWeek.DeleteCommand = null;
            this.DAEmployeeTimesByWeek.InsertCommand = null;
            this.DAEmployeeTimesByWeek.SelectCommand = this.adsSelectCommand3;
            this.DAEmployeeTimesByWeek.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0]),
            new System.Data.Common.DataTableMapping("Table", "Table", new System.Data.Common.DataColumnMapping[0])});
            this.DAEmployeeTimesByWeek.UpdateCommand = null;
            // 
            // adsSelectCommand3
            // 
            this.adsSelectCommand3.CommandText = resources.GetString("adsSelectCommand3.CommandText");
            this.adsSelectCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("employeeid", System.Data.DbType.Int32, -1));
            this.adsSelectCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("DStart", System.Data.DbType.Date, -1));
            this.adsSelectCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("DEnd", System.Data.DbType.Date, -1));
            this.adsSelectCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("DStart1", System.Data.DbType.Date, -1));
            this.adsSelectCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("DEnd1", System.Data.DbType.Date, -1));
            // 
            // GetEmployees
            // 
            this.GetEmployees.CommandText = resources.GetString("GetEmployees.CommandText");
            this.GetEmployees.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dstart", System.Data.DbType.Date, -1));
            this.GetEmployees.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dend", System.Data.DbType.Date, -1));
            this.GetEmployees.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dstart1", System.Data.DbType.Date, -1));
            this.GetEmployees.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dend1", System.Data.DbType.Date, -1));
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmPayroll
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(224, 158);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.TxtPayPeriod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DPayPeriodDate);
            this.Controls.Add(this.lblPayrollDate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPayroll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payroll";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPayroll_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DPayPeriodDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DPayPeriodDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPayPeriod.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// GetPayPeriodRange writes the period bounds into DStart and DEnd by reference. Because
		/// every later query and the report title read those fields, they always follow the
		/// picker's last accepted value.
		/// </summary>
		private void DPayPeriodDate_EditValueChanged(object sender, System.EventArgs e)
		{
			MAINFORM.GetPayPeriodRange(DPayPeriodDate.DateTime,ref DStart,ref DEnd);
			TxtPayPeriod.Text = DStart.ToShortDateString() + " - " + DEnd.ToShortDateString();
		}

		private void DPayPeriodDate_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Rejecting a value whose text is empty keeps a date in the picker, so
			// DPayPeriodDate.DateTime in the handler above always has a real date.
			if(e.NewValue.ToString()=="")
                e.Cancel = true;   //do not allow empty date values
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
            // The whole payroll is computed before preview. If no employee produced a row, only a
            // message is shown.
            // The form is disabled while computing, so the date and Print cannot change mid-run.
            DataSet DSPayroll;
            // Application.DoEvents runs inside CalcPayroll, so clicks would otherwise still reach
            // these controls during the run.
            this.Enabled = false;
            try
            {
                DSPayroll = this.CalcPayroll();
            }
            finally
            {
                // Runs even when CalcPayroll throws, so the dialog never stays disabled.
                this.Enabled = true;
            }
            // CalcPayroll always creates the "Payroll" table, so only its row count decides
            // between preview and message.
            if (DSPayroll.Tables["Payroll"].Rows.Count > 0) 
			{
                // Lets the re-enabled form repaint before the modal preview takes over.
                Application.DoEvents();
                // The title uses DStart, not the semi-monthly start that CalcPayroll may
                // substitute for the employee query.
                Reports.Payroll Print = new Reports.Payroll(DSPayroll, DStart.ToShortDateString() + " - " + DEnd.ToShortDateString());
                Print.ShowPreviewDialog();
                // Reached only after the preview dialog closes, so the report is released once the
                // user is done with it.
                Print.Dispose();
			}
			else
				MessageBox.Show("There Are No Payroll Items In Selected Pay Period");
		}
        /// <summary>
        /// Builds the untyped report table, selects employees for the period, then lets CalcHours
        /// append that employee's rows. A progress window counts employees. It reads Options row 0,
        /// so that row must exist.
        /// </summary>
        private DataSet CalcPayroll()
        {
            DataSet DSPayroll = new DataSet("Payroll");
            DSPayroll.Tables.Add("Payroll");
            // Emp_ID, FullNameGroup and Social are copied as text from the employee reader.
            // FullName combines ID and name, while FullNameGroup keeps the plain name.
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("Emp_ID", System.Type.GetType("System.String")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("FullNameGroup", System.Type.GetType("System.String")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("FullName", System.Type.GetType("System.String")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("Social", System.Type.GetType("System.String")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("PayRate", System.Type.GetType("System.Double")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("OTRate", System.Type.GetType("System.Double")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("RegHrs", System.Type.GetType("System.Double")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("OTHrs", System.Type.GetType("System.Double")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("RegTotal", System.Type.GetType("System.Double")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("OTTotal", System.Type.GetType("System.Double")));
            DSPayroll.Tables["Payroll"].Columns.Add(new DataColumn("GrandTotal", System.Type.GetType("System.Double")));
            // DEnd1 always equals DEnd; only DStart1 can move.
            DateTime DStart1 = DStart;
            DateTime DEnd1 = DEnd;
            PayRoll PayRollCalc = new PayRoll(); 

            // PayCycle 2 is the semi-monthly cycle. Its start comes from SemiMonthStart using
            // DStart and the FirstPayDate option, the same value CalcHours computes for its
            // slices.
            if (System.Convert.ToInt32(MAINFORM.DSMain.Tables["Options"].Rows[0]["PayCycle"]) == 2)
                DStart1 = PayRollCalc.SemiMonthStart(DStart, System.Convert.ToDateTime(MAINFORM.DSMain.Tables["Options"].Rows[0]["FirstPayDate"]));
            // Each range is bound twice with identical values, once for each pair of date
            // parameters the stored query declares.
            this.GetEmployees.Parameters["dstart"].Value = DStart1;
            this.GetEmployees.Parameters["dend"].Value = DEnd1;
            this.GetEmployees.Parameters["dstart1"].Value = DStart1;
            this.GetEmployees.Parameters["dend1"].Value = DEnd1;
            AdsExtendedReader DREmployees = this.GetEmployees.ExecuteExtendedReader();
            // Counts the records before reading, so the progress bar maximum matches the number of
            // loop passes.
            int count = DREmployees.GetRecordCount(AdsExtendedReader.FilterOption.RespectScopes);
            Global.FrmProgress frmProgress = new FrmProgress();
            frmProgress.ProgressBar.Properties.Maximum = count;
            frmProgress.ProgressBar.Position = 0;
            frmProgress.Show();

            while (DREmployees.Read())
            {
                // A fresh list for each employee. CalcHours replaces it through ref with the list
                // PayRollCalculate returns and clears it afterwards.
                ArrayList ALPayrollInfo = new ArrayList();   //store pay dates with regular hours and over time hours
                this.CalcHours(ref PayRollCalc, ref DSPayroll, ref DREmployees, ref ALPayrollInfo);
                ALPayrollInfo.Clear();
                ALPayrollInfo = null;
                frmProgress.ProgressBar.Position += 1;
                // Keeps the progress window painting during what is otherwise a blocking loop on
                // the UI thread.
                Application.DoEvents();
            }
            // The reader is closed only after every employee has been processed, because CalcHours
            // reads its current record by ref.
            frmProgress.Close();
            frmProgress.Dispose();
            DREmployees.Close();
            DREmployees.Dispose();
            return DSPayroll;
        }
        /// <summary>
        /// Splits the period into slices according to PayCycle. For each slice it fills a DataSet
        /// with the current employee's time rows and stamps the slice bounds onto every row as
        /// DStart and DEnd columns. The array then goes to PayRollCalculate, and one report row is
        /// added per returned PayTotals.
        /// </summary>
        private void CalcHours(ref PayRoll PayRollCalc, ref DataSet DSPayroll, ref AdsExtendedReader DREmployees, ref ArrayList ALPayrollInfo)
        {
            // Stays null for any PayCycle other than 0, 1 or 2, and is passed on as null.
            DataSet[] PayDates = null;   //store pay cycle start and end dates that fall within selected pay period
            // Remains -1 unless the semi-monthly case ends with a partial slice.
            int NumPay = -1;

            switch (System.Convert.ToInt32(MAINFORM.DSMain.Tables["Options"].Rows[0]["PayCycle"]))
            {                       
                // One slice covering DStart through DEnd exactly.
                case 0:             //weekly pay cycle, so only one date in pay period
                    PayDates = new DataSet[1];
                    DataSet TimesWeek3 = new DataSet();
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["employeeid"].Value = System.Convert.ToInt32(DREmployees["EmployeesID"]);
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart"].Value = DStart;
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd"].Value = DEnd;
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart1"].Value = DStart;
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd1"].Value = DEnd;
                    this.DAEmployeeTimesByWeek.Fill(TimesWeek3);
                    PayDates[0] = TimesWeek3;  
                    // The added columns let PayRollCalculate know which range each row belongs to
                    // without the queries returning it.
                    PayDates[0].Tables[0].Columns.Add(new DataColumn("DStart", System.Type.GetType("System.DateTime")));
                    PayDates[0].Tables[0].Columns.Add(new DataColumn("DEnd", System.Type.GetType("System.DateTime")));
                    for (int y = 0; y < PayDates[0].Tables[0].Rows.Count; y++)
                    {
                        PayDates[0].Tables[0].Rows[y].BeginEdit();
                        PayDates[0].Tables[0].Rows[y]["DStart"] = DStart;   
                        PayDates[0].Tables[0].Rows[y]["DEnd"] = DEnd;   
                        PayDates[0].Tables[0].Rows[y].EndEdit();
                    }
                    break;
                // Two fixed seven-day slices: DStart to DStart+6 and DStart+7 to DStart+13. The
                // range always covers fourteen days from DStart, whatever DEnd is.
                case 1:             //two weeks in pay period, get data by week for each of two weeks
                    PayDates = new DataSet[2];
                    DataSet TimesWeek1 = new DataSet();
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["employeeid"].Value = System.Convert.ToInt32(DREmployees["EmployeesID"]);
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart"].Value = DStart;
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd"].Value = DStart.AddDays(6);
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart1"].Value = DStart;
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd1"].Value = DStart.AddDays(6);
                    this.DAEmployeeTimesByWeek.Fill(TimesWeek1);
                    PayDates[0] = TimesWeek1;
                    PayDates[0].Tables[0].Columns.Add(new DataColumn("DStart", System.Type.GetType("System.DateTime")));
                    PayDates[0].Tables[0].Columns.Add(new DataColumn("DEnd", System.Type.GetType("System.DateTime")));
                    for (int y = 0; y < PayDates[0].Tables[0].Rows.Count; y++)
                    {
                        PayDates[0].Tables[0].Rows[y].BeginEdit();
                        PayDates[0].Tables[0].Rows[y]["DStart"] = DStart;   
                        PayDates[0].Tables[0].Rows[y]["DEnd"] = DStart.AddDays(6);   
                        PayDates[0].Tables[0].Rows[y].EndEdit();
                    }
                    DataSet TimesWeek2 = new DataSet();
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["employeeid"].Value = System.Convert.ToInt32(DREmployees["EmployeesID"]);
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart"].Value = DStart.AddDays(7);
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd"].Value = DStart.AddDays(13);
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart1"].Value = DStart.AddDays(7);
                    this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd1"].Value = DStart.AddDays(13);
                    this.DAEmployeeTimesByWeek.Fill(TimesWeek2);  
                    PayDates[1] = TimesWeek2; 
                    PayDates[1].Tables[0].Columns.Add(new DataColumn("DStart", System.Type.GetType("System.DateTime")));
                    PayDates[1].Tables[0].Columns.Add(new DataColumn("DEnd", System.Type.GetType("System.DateTime")));
                    for (int y=0; y < PayDates[1].Tables[0].Rows.Count; y++)
                    {
                        PayDates[1].Tables[0].Rows[y].BeginEdit();
                        PayDates[1].Tables[0].Rows[y]["DStart"] = DStart.AddDays(7);   
                        PayDates[1].Tables[0].Rows[y]["DEnd"] = DStart.AddDays(13);   
                        PayDates[1].Tables[0].Rows[y].EndEdit();
                    }
                    break;
                case 2:             //semi monthly, get a ds for each week within pay period
                    // Same start as CalcPayroll used for the employee query, so the slices cover
                    // the range the employees were selected for.
                    DateTime dstart0 = PayRollCalc.SemiMonthStart(DStart, System.Convert.ToDateTime(MAINFORM.DSMain.Tables["Options"].Rows[0]["FirstPayDate"]));
                    TimeSpan dtPayPeriodDays = DEnd - dstart0;
                    int startIndex = 0;
                    // The day count is inclusive. Example: dstart0 on the 1st and DEnd on the 15th
                    // give Days 14, so 15 days, WholeWeeks 2 and DaysLeft 1. That makes
                    // ArrayLength 3, with slices 1–7, 8–14 and 15–15.
                    int WholeWeeks = (dtPayPeriodDays.Days + 1) / 7;
                    int DaysLeft = (dtPayPeriodDays.Days + 1) % 7;
                    int ArrayLength = WholeWeeks;
                    if (DaysLeft > 0)
                        ArrayLength++;
                    PayDates = new DataSet[ArrayLength];
                    DataSet TimesWeeks = null;
                    for (int y = 0; y < WholeWeeks; y++)
                    {
                        TimesWeeks = new DataSet();
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["employeeid"].Value = System.Convert.ToInt32(DREmployees["EmployeesID"]);
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart"].Value = dstart0.AddDays(startIndex);
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd"].Value = dstart0.AddDays(startIndex + 6);
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart1"].Value = dstart0.AddDays(startIndex);
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd1"].Value = dstart0.AddDays(startIndex + 6);
                        this.DAEmployeeTimesByWeek.Fill(TimesWeeks);
                        PayDates[y] = TimesWeeks;    
                        PayDates[y].Tables[0].Columns.Add(new DataColumn("DStart", System.Type.GetType("System.DateTime")));
                        PayDates[y].Tables[0].Columns.Add(new DataColumn("DEnd", System.Type.GetType("System.DateTime")));
                        for (int z=0; z<PayDates[y].Tables[0].Rows.Count; z++)
                        {
                            PayDates[y].Tables[0].Rows[z].BeginEdit();
                            PayDates[y].Tables[0].Rows[z]["DStart"] = dstart0.AddDays(startIndex);  
                            PayDates[y].Tables[0].Rows[z]["DEnd"] = dstart0.AddDays(startIndex + 6);   
                            PayDates[y].Tables[0].Rows[z].EndEdit();
                        }
                        // Advances to the next slice's offset, so after the loop startIndex points
                        // at the first day not yet covered.
                        startIndex = startIndex + 7;
                    }
                    if (DaysLeft > 0)
                    {
                        TimesWeeks = new DataSet();
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["employeeid"].Value = System.Convert.ToInt32(DREmployees["EmployeesID"]);
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart"].Value = dstart0.AddDays(startIndex);
                        // A partial slice ends DaysLeft-1 days after its start. In the example
                        // above, it starts and ends on day 15.
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd"].Value = dstart0.AddDays(startIndex + (DaysLeft - 1));
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DStart1"].Value = dstart0.AddDays(startIndex);
                        this.DAEmployeeTimesByWeek.SelectCommand.Parameters["DEnd1"].Value = dstart0.AddDays(startIndex + (DaysLeft - 1));
                        this.DAEmployeeTimesByWeek.Fill(TimesWeeks);
                        PayDates[WholeWeeks] = TimesWeeks;    
                        PayDates[WholeWeeks].Tables[0].Columns.Add(new DataColumn("DStart", System.Type.GetType("System.DateTime")));
                        PayDates[WholeWeeks].Tables[0].Columns.Add(new DataColumn("DEnd", System.Type.GetType("System.DateTime")));
                        for (int y = 0; y < PayDates[WholeWeeks].Tables[0].Rows.Count; y++)
                        {
                            PayDates[WholeWeeks].Tables[0].Rows[y].BeginEdit();
                            PayDates[WholeWeeks].Tables[0].Rows[y]["DStart"] = dstart0.AddDays(startIndex); 
                            PayDates[WholeWeeks].Tables[0].Rows[y]["DEnd"] = dstart0.AddDays(startIndex + (DaysLeft - 1)); 
                            PayDates[WholeWeeks].Tables[0].Rows[y].EndEdit();
                        }
                        // Passes the index of the short trailing slice. With a whole number of
                        // weeks, NumPay stays -1.
                        NumPay = WholeWeeks;
                    }
                    break;
            }
            // Each PayTotals returned becomes its own row. An employee with none adds nothing, and
            // one with several adds several rows carrying the same identity fields.
            ALPayrollInfo = PayRollCalc.PayRollCalculate(ref PayDates, DStart, NumPay);

            for (int y = 0; y < ALPayrollInfo.Count; y++)
            {
                PayTotals tmpVals = (PayTotals)ALPayrollInfo[y];
                DataRow dRow = DSPayroll.Tables["Payroll"].NewRow();
                dRow["Emp_ID"] = DREmployees["Emp_ID"].ToString();
                dRow["FullNameGroup"] = DREmployees["FullName"].ToString();
                dRow["FullName"] = DREmployees["Emp_ID"].ToString() + " - " + DREmployees["FullName"].ToString();
                dRow["Social"] = DREmployees["Social"].ToString();
                dRow["PayRate"] = tmpVals.dRate;
                // Overtime rate is one and a half times the base rate. Example: rate 12 gives 18.
                dRow["OTRate"] = tmpVals.dRate + tmpVals.dRate / 2;
                dRow["RegHrs"] = tmpVals.dReg;
                dRow["OTHrs"] = tmpVals.dOT;
                // Hours are rounded to two decimals by formatting and parsing before multiplying,
                // while RegHrs keeps the unrounded value. Example: 40.126 hours becomes 40.13, and
                // at rate 12 that gives 481.56.
                dRow["RegTotal"] = tmpVals.dRate * System.Convert.ToDouble(tmpVals.dReg.ToString("0.00"));
                dRow["OTTotal"] = (tmpVals.dRate + tmpVals.dRate / 2) * System.Convert.ToDouble(tmpVals.dOT.ToString("0.00"));
                // Recomputes both totals the same way. Continuing the example, 2.5 overtime hours
                // at 18 gives 45, so the grand total is 526.56.
                dRow["GrandTotal"] = (tmpVals.dRate * System.Convert.ToDouble(tmpVals.dReg.ToString("0.00"))) + ((tmpVals.dRate + tmpVals.dRate / 2) * System.Convert.ToDouble(tmpVals.dOT.ToString("0.00")));
                DSPayroll.Tables["Payroll"].Rows.Add(dRow);
            }
            // Clears the list that the caller's variable also refers to through ref, after its
            // rows have been copied into the table.
            ALPayrollInfo.Clear();
        }

        /// <summary>
        /// Disposes both commands, including the adapter's select command. The shared connection is
        /// not touched here and remains the main form's.
        /// </summary>
        private void FrmPayroll_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.GetEmployees.Dispose();
            this.DAEmployeeTimesByWeek.SelectCommand.Dispose();
        }

	}
}
