/*
 * List picker that shows each Membership by its Description and returns the chosen description as
 * a string. OK and a double-click on the list both go through _Selected. That method closes the
 * dialog with OK only when _Validated finds a non-empty selected value; otherwise a message box
 * asks for a choice and the dialog stays open. Cancel closes through its preset DialogResult.
 */
namespace Global
{
    using DevExpress.XtraEditors;
    using MISLib.Objects;
    using MISLib.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmSelectMembership : Form
    {
        private PanelControl panelControl1;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private ListBoxControl lbMemberships;
        private System.ComponentModel.IContainer components = null;

        public FrmSelectMembership(List<Membership> memberships)
        {
            this.InitializeComponent();
            this.lbMemberships.DataSource = memberships;
            this.lbMemberships.DisplayMember = "Description";
            this.lbMemberships.ValueMember = "Description";
            // An empty list is disabled, so the user can only cancel; pressing OK then fails
            // validation.
            if (memberships.Count > 0)
            {
                this.lbMemberships.Enabled = true;
            }
            else
            {
                this.lbMemberships.Enabled = false;
            }
        }

        private void _Selected()
        {
            if (this._Validated())
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        private bool _Validated()
        {
            bool flag;
            // ValueMember is Description, so SelectedValue holds that string. A null or non-string
            // value fails the as-cast and counts as empty.
            string selectedValue = this.lbMemberships.SelectedValue as string;
            if (string.IsNullOrEmpty(selectedValue))
            {
                MessageBox.Show("Memberhip cannot be empty. Please select a membership");
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this._Selected();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectMembership));
            this.panelControl1 = new PanelControl();
            this.lbMemberships = new ListBoxControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.panelControl1.BeginInit();
            this.panelControl1.SuspendLayout();
            this.lbMemberships.BeginInit();
            base.SuspendLayout();
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 0xd4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(0x124, 0x36);
            this.panelControl1.TabIndex = 1;
            this.lbMemberships.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbMemberships.Appearance.Options.UseFont = true;
            this.lbMemberships.Dock = DockStyle.Fill;
            this.lbMemberships.Location = new Point(0, 0);
            this.lbMemberships.Name = "lbMemberships";
            this.lbMemberships.Size = new Size(0x124, 0xd4);
            this.lbMemberships.TabIndex = 0;
            this.lbMemberships.DoubleClick += new EventHandler(this.lbMemberships_DoubleClick);
            this.btnOk.Location = new Point(10, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4b, 40);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0xd2, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 40);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x124, 0x10a);
            base.Controls.Add(this.lbMemberships);
            base.Controls.Add(this.panelControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "FrmSelectMembership";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Membership";
            this.panelControl1.EndInit();
            this.panelControl1.ResumeLayout(false);
            this.lbMemberships.EndInit();
            base.ResumeLayout(false);
        }

        private void lbMemberships_DoubleClick(object sender, EventArgs e)
        {
            this._Selected();
        }

        /// <summary>
        /// Passes the selected Description through Format.NCStr; meant to be read after the dialog
        /// returns OK.
        /// </summary>
        public string SelectedMembership
        {
            get
            {
                return Format.NCStr(this.lbMemberships.SelectedValue);
            }
        }
    }
}
