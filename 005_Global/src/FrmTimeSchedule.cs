/*
 * A modal dialog for editing one schedule slot: its class name, start and end times, walk-in rate,
 * credits to deduct, instructor and accepted memberships. The constructor fills the instructor
 * lookup with employees and loads the editors from its arguments. After the OK or Cancel button
 * closes the dialog, the caller reads the results from the read-only properties. Membership links
 * work differently: Add and Remove write to the database at once through DataLayer, so Cancel does
 * not undo them. Both then reload the list through _RefreshMembershipSchedules, which also sets
 * MembershipSchedules.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Advantage.Data.Provider;
using MISLib;
using MISLib.Objects;
using MISLib.Utilities;

namespace Global {
    public class FrmTimeSchedule : Form {
        private DataSet _mainDataSet = null;
        /// <summary>
        /// Holds the calendar day of fromDate. StartDate and EndDate take their date from here and
        /// only the time of day from the editors.
        /// </summary>
        private DateTime _holdDate;
        private MembershipSchedules _membershipSchedules = null;
        private string _connectionString;
        private int _scheduleId;
        private DevExpress.XtraEditors.TimeEdit DFrom;
        private Label label1;
        private Label label2;
        private DevExpress.XtraEditors.TimeEdit DTo;
        private Label label3;
        private DevExpress.XtraEditors.SpinEdit txtWalkInRate;
        private AdsCommand adsInsertCommand3;
        private AdsCommand adsDeleteCommand3;
        private AdsCommand adsUpdateCommand3;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SimpleButton CmdOK;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        private Label label4;
        private DevExpress.XtraEditors.LookUpEdit cmbEmployees;
        private Label label5;
        private DevExpress.XtraEditors.ListBoxControl lcMemberships;
        private LinkLabel lnkAdd;
        private LinkLabel lnkRemove;
        private Label label6;
        private DevExpress.XtraEditors.TextEdit txtClass;
        private Label label7;
        private DevExpress.XtraEditors.SpinEdit TxtCreditsToDeduct;
        private System.ComponentModel.IContainer components;

        public FrmTimeSchedule(DataSet mainDataSet, string connectionString, string title,
            DateTime fromDate, DateTime toDate, double walkInRate, int empId, int scheduleId,
            bool newAppointment,string className,double creditToDeduct) {
            InitializeComponent();
            var employeeDl = new MISLib.Employee.DataLayer(connectionString);
            var employees = employeeDl.GetEmployees();
            cmbEmployees.Properties.DataSource = employees;
            cmbEmployees.Properties.DisplayMember = "EmployeeDisplay";
            cmbEmployees.Properties.ValueMember = "EmployeeId";

            _mainDataSet = mainDataSet;
            _scheduleId = scheduleId;
            _connectionString = connectionString;
            Text = title;
            DFrom.EditValue = fromDate;
            DTo.EditValue = toDate;
            txtWalkInRate.EditValue = walkInRate;
            TxtCreditsToDeduct.EditValue = creditToDeduct;
            cmbEmployees.EditValue = empId;
            txtClass.Text = className;
            _holdDate = fromDate;

            // An existing schedule loads its membership links. For a new appointment the
            // membership controls are disabled, so MembershipSchedules stays null.
            if (!newAppointment)
                _RefreshMembershipSchedules();
            else {
                lnkAdd.Enabled = false;
                lnkRemove.Enabled = false;
                lcMemberships.Enabled = false;
            }

        }

        public MembershipSchedules MembershipSchedules {
            get { return _membershipSchedules; }
        }

        public DateTime StartDate {
            get {

                // Joins _holdDate's short date with DFrom's long time and parses the text in the
                // current culture. For example, 17 Jul 2006 with DFrom at 9:30 gives 17 Jul 2006
                // 09:30:00. If parsing fails, TryParse leaves d at DateTime.MinValue and that
                // value is returned.
                DateTime d;
                var strD = String.Format("{0} {1}",
                    _holdDate.ToShortDateString(),
                    Convert.ToDateTime(DFrom.EditValue).ToLongTimeString());
                DateTime.TryParse(strD, out d);
                return d;
            }
        }

        public DateTime EndDate {
            get {
                // Built the same way as StartDate on the same day. If DTo is earlier than DFrom,
                // the result comes before StartDate, since nothing rolls the date forward.
                DateTime d;
                var strD = String.Format("{0} {1}",
                    _holdDate.ToShortDateString(),
                    Convert.ToDateTime(DTo.EditValue).ToLongTimeString());
                DateTime.TryParse(strD, out d);
                return d;
            }
        }

        public double WalkInRate {
            get { return Format.NCDbl(txtWalkInRate.EditValue); }
        }

        public double CreditDeduction {
            get { return Format.NCDbl(TxtCreditsToDeduct.EditValue); }
        }

        public int EmpId {
            get { return Format.NCInt(cmbEmployees.EditValue); }
        }

        public string Class {
            get { return Format.NCStr(txtClass.Text); }
        }

        public string EmpName {
            get {
                // Finds the lookup row whose key matches EmpId. Returns an empty string when no
                // row matches or the row is not an Employee.
                var emp = cmbEmployees.Properties.GetDataSourceRowByKeyValue(EmpId) as Employee;
                return emp == null ? string.Empty : emp.EmployeeName;
            }
        }

        protected override void Dispose(bool disposing) {
            // base.Dispose releases the child controls in Controls, while components holds
            // non-control parts such as defaultLookAndFeel1.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (FrmTimeSchedule));
            DFrom = new DevExpress.XtraEditors.TimeEdit();
            DTo = new DevExpress.XtraEditors.TimeEdit();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            txtWalkInRate = new DevExpress.XtraEditors.SpinEdit();
            adsDeleteCommand3 = new AdsCommand();
            adsInsertCommand3 = new AdsCommand();
            adsUpdateCommand3 = new AdsCommand();
            defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
            CmdOK = new DevExpress.XtraEditors.SimpleButton();
            CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            label4 = new Label();
            cmbEmployees = new DevExpress.XtraEditors.LookUpEdit();
            label5 = new Label();
            lcMemberships = new DevExpress.XtraEditors.ListBoxControl();
            lnkAdd = new LinkLabel();
            lnkRemove = new LinkLabel();
            label6 = new Label();
            txtClass = new DevExpress.XtraEditors.TextEdit();
            label7 = new Label();
            TxtCreditsToDeduct = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize) (DFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (DTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (txtWalkInRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (cmbEmployees.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (lcMemberships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (txtClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (TxtCreditsToDeduct.Properties)).BeginInit();
            SuspendLayout();

            DFrom.EditValue = new DateTime(2006, 7, 17, 0, 0, 0, 0);
            DFrom.Location = new System.Drawing.Point(16, 71);
            DFrom.Name = "DFrom";
            DFrom.Properties.Buttons.AddRange(new[] {
                                                        new DevExpress.XtraEditors.Controls.EditorButton()
                                                    });
            DFrom.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            DFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            DFrom.Properties.LookAndFeel.UseWindowsXPTheme = true;
            DFrom.Size = new System.Drawing.Size(128, 20);
            DFrom.TabIndex = 3;

            DTo.EditValue = new DateTime(2006, 7, 17, 0, 0, 0, 0);
            DTo.Location = new System.Drawing.Point(184, 71);
            DTo.Name = "DTo";
            DTo.Properties.Buttons.AddRange(new[] {
                                                      new DevExpress.XtraEditors.Controls.EditorButton()
                                                  });
            DTo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            DTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            DTo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            DTo.Size = new System.Drawing.Size(128, 20);
            DTo.TabIndex = 5;

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(16, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 13);
            label1.TabIndex = 2;
            label1.Text = "Start";

            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(186, 55);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(26, 13);
            label2.TabIndex = 4;
            label2.Text = "End";

            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(18, 102);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 13);
            label3.TabIndex = 6;
            label3.Text = "Walk In Rate";

            txtWalkInRate.EditValue = new decimal(new int[] {
                                                                0,
                                                                0,
                                                                0,
                                                                0
                                                            });
            txtWalkInRate.Location = new System.Drawing.Point(16, 117);
            txtWalkInRate.Name = "txtWalkInRate";
            txtWalkInRate.Properties.Buttons.AddRange(new[] {
                                                                new DevExpress.XtraEditors.Controls.EditorButton()
                                                            });
            txtWalkInRate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            txtWalkInRate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            txtWalkInRate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            txtWalkInRate.Size = new System.Drawing.Size(72, 20);
            txtWalkInRate.TabIndex = 7;

            defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;

            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.Location = new System.Drawing.Point(14, 328);
            CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            CmdOK.Name = "CmdOK";
            CmdOK.Size = new System.Drawing.Size(56, 23);
            CmdOK.TabIndex = 16;
            CmdOK.Text = "&OK";

            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.Location = new System.Drawing.Point(254, 328);
            CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new System.Drawing.Size(56, 23);
            CmdCancel.TabIndex = 17;
            CmdCancel.Text = "&Cancel";

            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(17, 145);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(51, 13);
            label4.TabIndex = 10;
            label4.Text = "Instructor";

            cmbEmployees.Location = new System.Drawing.Point(16, 161);
            cmbEmployees.Name = "cmbEmployees";
            cmbEmployees.Properties.Buttons.AddRange(new[] {
                                                               new DevExpress.XtraEditors.Controls.EditorButton(
                                                                   DevExpress.XtraEditors.Controls.ButtonPredefines.
                                                                       Combo)
                                                           });
            cmbEmployees.Properties.Columns.AddRange(
                new[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EmployeeNumber", "Employee #", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EmployeeName", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None) });
            cmbEmployees.Properties.NullText = "";
            cmbEmployees.Size = new System.Drawing.Size(296, 20);
            cmbEmployees.TabIndex = 11;

            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(16, 192);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(118, 13);
            label5.TabIndex = 12;
            label5.Text = "Memberships Accepted";

            lcMemberships.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lcMemberships.Appearance.Options.UseFont = true;
            lcMemberships.Location = new System.Drawing.Point(16, 207);
            lcMemberships.Name = "lcMemberships";
            lcMemberships.Size = new System.Drawing.Size(294, 108);
            lcMemberships.TabIndex = 15;

            lnkAdd.AutoSize = true;
            lnkAdd.Location = new System.Drawing.Point(230, 192);
            lnkAdd.Name = "lnkAdd";
            lnkAdd.Size = new System.Drawing.Size(26, 13);
            lnkAdd.TabIndex = 13;
            lnkAdd.TabStop = true;
            lnkAdd.Text = "Add";
            lnkAdd.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkAdd_LinkClicked);

            lnkRemove.AutoSize = true;
            lnkRemove.Location = new System.Drawing.Point(263, 192);
            lnkRemove.Name = "lnkRemove";
            lnkRemove.Size = new System.Drawing.Size(47, 13);
            lnkRemove.TabIndex = 14;
            lnkRemove.TabStop = true;
            lnkRemove.Text = "Remove";
            lnkRemove.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkRemove_LinkClicked);

            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(16, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(32, 13);
            label6.TabIndex = 0;
            label6.Text = "Class";

            txtClass.Location = new System.Drawing.Point(16, 25);
            txtClass.Name = "txtClass";
            txtClass.Properties.MaxLength = 25;
            txtClass.Size = new System.Drawing.Size(296, 20);
            txtClass.TabIndex = 1;

            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(186, 102);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(93, 13);
            label7.TabIndex = 8;
            label7.Text = "Credits To Deduct";

            TxtCreditsToDeduct.EditValue = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0
                                                                 });
            TxtCreditsToDeduct.Location = new System.Drawing.Point(184, 117);
            TxtCreditsToDeduct.Name = "TxtCreditsToDeduct";
            TxtCreditsToDeduct.Properties.Buttons.AddRange(new[] {
                                                                     new DevExpress.XtraEditors.Controls.EditorButton()
                                                                 });
            TxtCreditsToDeduct.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            TxtCreditsToDeduct.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            TxtCreditsToDeduct.Properties.LookAndFeel.UseWindowsXPTheme = true;
            TxtCreditsToDeduct.Size = new System.Drawing.Size(72, 20);
            TxtCreditsToDeduct.TabIndex = 9;

            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(326, 357);
            Controls.Add(TxtCreditsToDeduct);
            Controls.Add(label7);
            Controls.Add(txtClass);
            Controls.Add(label6);
            Controls.Add(lcMemberships);
            Controls.Add(label5);
            Controls.Add(cmbEmployees);
            Controls.Add(label4);
            Controls.Add(CmdCancel);
            Controls.Add(CmdOK);
            Controls.Add(txtWalkInRate);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(DTo);
            Controls.Add(DFrom);
            Controls.Add(lnkAdd);
            Controls.Add(lnkRemove);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "FrmTimeSchedule";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Time Schedule";
            ((System.ComponentModel.ISupportInitialize) (DFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (DTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (txtWalkInRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (cmbEmployees.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (lcMemberships)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (txtClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (TxtCreditsToDeduct.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void lnkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Only memberships not yet in this schedule are offered, so this dialog cannot add the
            // same membership twice. The insert happens as soon as the selection is confirmed.
            var mDl = new DataLayer(_connectionString);
            var memberships = mDl.GetMembershipNotInSchedule(_scheduleId);
            var f = new FrmSelectMembership(memberships);
            if (f.ShowDialog() == DialogResult.OK) {
                var mSchedule = new MembershipSchedule {
                                                           ScheduleId = _scheduleId,
                                                           Membership = f.SelectedMembership
                                                       };
                mDl.InsertMembershipSchedule(mSchedule);
                _RefreshMembershipSchedules();
            }
        }

        private void _RefreshMembershipSchedules() {
            var mDl = new DataLayer(_connectionString);
            var mSchedules = mDl.GetMembershipScheduleBySchedule(_scheduleId);
            _membershipSchedules = mSchedules;
            // The list shows each link's Membership. Its Id is the value that
            // lnkRemove_LinkClicked passes to DeleteMembershipSchedule.
            lcMemberships.DataSource = mSchedules;
            lcMemberships.DisplayMember = "Membership";
            lcMemberships.ValueMember = "Id";
        }

        private void lnkRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            int id;
            // Nothing happens when there is no selection or the selected value is not an integer.
            // After the warning is confirmed, the link is deleted at once, whatever the dialog's
            // final result.
            if (lcMemberships.SelectedValue != null && Int32.TryParse(lcMemberships.SelectedValue.ToString(), out id))
                if (MessageBox.Show("About To Remove Selected Membership", "Remove",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                    var mDl = new DataLayer(_connectionString);
                    mDl.DeleteMembershipSchedule(id);
                    _RefreshMembershipSchedules();
                }
        }
    }
}
