/*
 * Lets the user edit one employee clock-in record and saves it to the database. The constructor
 * stores the record and connection string, then fills the controls from the record. Pressing OK
 * runs the validation checks on the control text. Only if they pass does it build a new record
 * from the controls, send it to DataLayer.UpdateEmployeeClockIn and set DialogResult to OK, which
 * closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MISLib;
using MISLib.Objects;

namespace MIS
{
	public class FrmEditClockIn : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label LblPayRate;
		private System.Windows.Forms.Label LblTimeIn;
		private System.Windows.Forms.Label LblTimeOut;
		public DevExpress.XtraEditors.DateEdit DteTimeIn;
		public DevExpress.XtraEditors.DateEdit DteTimeOut;
		public DevExpress.XtraEditors.CalcEdit TxtPayRate;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LblEmployee;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Source record; only its Id and EmployeeName are carried into the saved copy.
		/// </summary>
		EmployeeClockIn _clockIn;
		string _connectionString;

		public FrmEditClockIn(EmployeeClockIn clockIn, string connectionString)
		{
			InitializeComponent();

			_clockIn = clockIn;
			_connectionString = connectionString;			

			// Must run after InitializeComponent, because the controls it fills are created there.
			_LoadForm();
		}

		/// <summary>
		/// Re-reads the controls each call, so after OK it returns the same values that were saved.
		/// </summary>
		public EmployeeClockIn GetClockInFromForm()
		{
			return _GetClockInFromForm();
		}

		protected override void Dispose(bool disposing) 
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditClockIn));
			this.LblPayRate = new System.Windows.Forms.Label();
			this.LblTimeIn = new System.Windows.Forms.Label();
			this.LblTimeOut = new System.Windows.Forms.Label();
			this.DteTimeIn = new DevExpress.XtraEditors.DateEdit();
			this.DteTimeOut = new DevExpress.XtraEditors.DateEdit();
			this.TxtPayRate = new DevExpress.XtraEditors.CalcEdit();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new System.Windows.Forms.Label();
			this.LblEmployee = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.DteTimeIn.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DteTimeIn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DteTimeOut.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DteTimeOut.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPayRate.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// LblPayRate
			// 
			this.LblPayRate.AutoSize = true;
			this.LblPayRate.Location = new System.Drawing.Point(14, 52);
			this.LblPayRate.Name = "LblPayRate";
			this.LblPayRate.Size = new System.Drawing.Size(54, 13);
			this.LblPayRate.TabIndex = 2;
			this.LblPayRate.Text = "Pay Rate:";
			// 
			// LblTimeIn
			// 
			this.LblTimeIn.AutoSize = true;
			this.LblTimeIn.Location = new System.Drawing.Point(14, 90);
			this.LblTimeIn.Name = "LblTimeIn";
			this.LblTimeIn.Size = new System.Drawing.Size(45, 13);
			this.LblTimeIn.TabIndex = 4;
			this.LblTimeIn.Text = "Time In:";
			// 
			// LblTimeOut
			// 
			this.LblTimeOut.AutoSize = true;
			this.LblTimeOut.Location = new System.Drawing.Point(14, 126);
			this.LblTimeOut.Name = "LblTimeOut";
			this.LblTimeOut.Size = new System.Drawing.Size(53, 13);
			this.LblTimeOut.TabIndex = 6;
			this.LblTimeOut.Text = "Time Out:";
			// 
			// DteTimeIn
			// 
			this.DteTimeIn.EditValue = new System.DateTime(2005, 4, 10, 0, 0, 0, 0);
			this.DteTimeIn.Location = new System.Drawing.Point(72, 86);
			this.DteTimeIn.Name = "DteTimeIn";
			this.DteTimeIn.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.DteTimeIn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.DteTimeIn.Properties.DisplayFormat.FormatString = "g";
			this.DteTimeIn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DteTimeIn.Properties.EditFormat.FormatString = "g";
			this.DteTimeIn.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DteTimeIn.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.DteTimeIn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DteTimeIn.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DteTimeIn.Properties.Mask.EditMask = "99/99/0000";
			this.DteTimeIn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.DteTimeIn.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DteTimeIn.Size = new System.Drawing.Size(126, 20);
			this.DteTimeIn.TabIndex = 5;
			// 
			// DteTimeOut
			// 
			this.DteTimeOut.EditValue = new System.DateTime(2005, 4, 10, 0, 0, 0, 0);
			this.DteTimeOut.Location = new System.Drawing.Point(72, 122);
			this.DteTimeOut.Name = "DteTimeOut";
			this.DteTimeOut.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.DteTimeOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.DteTimeOut.Properties.DisplayFormat.FormatString = "g";
			this.DteTimeOut.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DteTimeOut.Properties.EditFormat.FormatString = "g";
			this.DteTimeOut.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DteTimeOut.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.DteTimeOut.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DteTimeOut.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DteTimeOut.Properties.Mask.EditMask = "99/99/0000";
			this.DteTimeOut.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.DteTimeOut.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																	new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DteTimeOut.Size = new System.Drawing.Size(126, 20);
			this.DteTimeOut.TabIndex = 7;
			// 
			// TxtPayRate
			// 
			this.TxtPayRate.Location = new System.Drawing.Point(72, 48);
			this.TxtPayRate.Name = "TxtPayRate";
			this.TxtPayRate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.TxtPayRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.TxtPayRate.Properties.DisplayFormat.FormatString = "f";
			this.TxtPayRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.TxtPayRate.Properties.EditFormat.FormatString = "f";
			this.TxtPayRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.TxtPayRate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtPayRate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtPayRate.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtPayRate.Size = new System.Drawing.Size(124, 20);
			this.TxtPayRate.TabIndex = 3;
			// 
			// CmdCancel
			// 
			this.CmdCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(126, 166);
			this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(74, 26);
			this.CmdCancel.TabIndex = 9;
			this.CmdCancel.Text = "&Cancel";
			// 
			// CmdOK
			// 
			this.CmdOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdOK.Location = new System.Drawing.Point(12, 166);
			this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(74, 26);
			this.CmdOK.TabIndex = 8;
			this.CmdOK.Text = "&OK";
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Employee:";
			// 
			// LblEmployee
			// 
			this.LblEmployee.AutoSize = true;
			this.LblEmployee.ForeColor = System.Drawing.Color.RoyalBlue;
			this.LblEmployee.Location = new System.Drawing.Point(72, 15);
			this.LblEmployee.Name = "LblEmployee";
			this.LblEmployee.Size = new System.Drawing.Size(56, 13);
			this.LblEmployee.TabIndex = 1;
			this.LblEmployee.Text = "Employee:";
			// 
			// FrmEditClockIn
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(214, 206);
			this.Controls.Add(this.LblEmployee);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdOK);
			this.Controls.Add(this.TxtPayRate);
			this.Controls.Add(this.DteTimeOut);
			this.Controls.Add(this.DteTimeIn);
			this.Controls.Add(this.LblTimeOut);
			this.Controls.Add(this.LblTimeIn);
			this.Controls.Add(this.LblPayRate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmEditClockIn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Clock In";
			((System.ComponentModel.ISupportInitialize)(this.DteTimeIn.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DteTimeIn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DteTimeOut.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DteTimeOut.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPayRate.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void _LoadForm()
		{
			LblEmployee.Text = _clockIn.EmployeeName;
			TxtPayRate.EditValue = _clockIn.PayRate;
			DteTimeIn.EditValue = _clockIn.TimeIn;
			DteTimeOut.EditValue = _clockIn.TimeOut;
		}

		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			// On invalid input the dialog stays open and nothing is saved.
			if(_IsValid())
			{
				EmployeeClockIn item = _GetClockInFromForm();

				DataLayer dLayer = new DataLayer(_connectionString);
				dLayer.UpdateEmployeeClockIn(item);

				this.DialogResult = DialogResult.OK;
			}
		}

		private EmployeeClockIn _GetClockInFromForm()
		{
			EmployeeClockIn clockIn = new EmployeeClockIn();

			double payRate;			
			// TryParse results are ignored here; unparsable text would leave 0 or
			// DateTime.MinValue, so callers rely on _IsValid passing first.
			double.TryParse(TxtPayRate.Text, out payRate);

			DateTime timeIn;
			DateTime.TryParse(DteTimeIn.Text, out timeIn);

			DateTime timeOut;
			DateTime.TryParse(DteTimeOut.Text,out timeOut);
			
			clockIn.Id=_clockIn.Id;
			clockIn.EmployeeName=_clockIn.EmployeeName;			
			clockIn.PayRate=payRate;
			clockIn.TimeIn=timeIn;
			clockIn.TimeOut=timeOut;
			
			return clockIn;			
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, showing only that message.
		/// </summary>
		private bool _IsValid()
		{
			bool result;
			bool isValid=false;
			double payRate;
			DateTime timeIn, timeOut;			

			isValid = double.TryParse(TxtPayRate.Text,out payRate);
			if(!isValid)
			{
				result=false;
				MessageBox.Show("Payrate contains an invalid value.");
			}
			else
			{
				isValid = DateTime.TryParse(DteTimeIn.Text,out timeIn);
				if(!isValid)
				{
					result=false;
					MessageBox.Show("Time In contains an invalid date.");
				}
				else
				{
					isValid = DateTime.TryParse(DteTimeOut.Text,out timeOut);
					if(!isValid)
					{
						result=false;
						MessageBox.Show("Time Out contains an invalid date.");
					}
					else
					{
						// Equal times pass, e.g. 9:00 in and 9:00 out is valid.
						isValid = ! ( timeIn > timeOut );
						if(!isValid)
						{
							result=false;
							MessageBox.Show("Time In cannot come after Time Out");
						}
						else
							result=true;
					}
				}
			}
			return result;			
		}
	}
}
