/*
 * Sets up the memberships grid as a read-only display, hooks up menu and link-label click
 * handlers, and builds the SQL commands and data adapters for member interests, guest passes,
 * promotion headers and measurements.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using Advantage.Data.Provider;
using MISLib;
using MLists;
using DevExpress.XtraGrid.Repository;
using System.Linq;
using MISLib.Utilities;

namespace MIS
{
	public partial class FrmMemberProfile : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key columns in delete and update WHERE clauses bind to the Original row version, so each
        /// command targets the row as it was loaded, not as it was edited.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberProfile));
            this.m_BillingHistory.Click += new System.EventHandler(this.m_BillingHistory_Click);
            // 
            // m_Settlements
            // 
            this.m_Settlements.Index = 7;
            this.m_Settlements.Text = "Settlements";
            this.m_Settlements.Click += new System.EventHandler(this.m_Settlements_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_PurchaseItems,
            this.M_FamilyMember});
            this.menuItem1.Text = "&Action";
            // 
            // M_PurchaseItems
            // 
            this.M_PurchaseItems.Index = 0;
            this.M_PurchaseItems.Text = "Purchase Items";
            this.M_PurchaseItems.Click += new System.EventHandler(this.M_PurchaseItems_Click);
            // 
            // M_FamilyMember
            // 
            this.M_FamilyMember.Index = 1;
            this.M_FamilyMember.Text = "Add Family Member";
            this.M_FamilyMember.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // CmdPluginMember
            // 
            this.CmdPluginMember.AutoSize = true;
            this.CmdPluginMember.Location = new System.Drawing.Point(38, 0);
            this.CmdPluginMember.Name = "CmdPluginMember";
            this.CmdPluginMember.Size = new System.Drawing.Size(115, 13);
            this.CmdPluginMember.TabIndex = 0;
            this.CmdPluginMember.TabStop = true;
            this.CmdPluginMember.Text = "Additional Member Info";
            this.CmdPluginMember.Visible = false;
            this.CmdPluginMember.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdPluginMember_LinkClicked);
            // 
            // cmdUpdateMembershipHistory
            // 
            this.cmdUpdateMembershipHistory.CommandText = "Update MembershipsHistory Set Expires = :Expires Where Expires = :NewExpires And M" +
    "EM_ID = :Mem_ID";
            this.cmdUpdateMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Expires", System.Data.DbType.DateTime, -1));
            this.cmdUpdateMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("NewExpires", System.Data.DbType.DateTime, -1));
            this.cmdUpdateMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
            // 
            // DAMemberInterests
            // 
            this.DAMemberInterests.DeleteCommand = this.adsCommand1;
            this.DAMemberInterests.InsertCommand = this.adsCommand2;
            this.DAMemberInterests.SelectCommand = this.adsCommand3;
            this.DAMemberInterests.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberInterests", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MemberInterestID", "MemberInterestID"),
                        new System.Data.Common.DataColumnMapping("Mem_ID", "Mem_ID"),
                        new System.Data.Common.DataColumnMapping("Description", "Description")})});
            this.DAMemberInterests.UpdateCommand = this.adsCommand4;
            this.DAMemberInterests.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMemberInterests_RowUpdated);
            // 
            // adsCommand1
            // 
            this.adsCommand1.CommandText = "DELETE FROM [MemberInterests] WHERE ([MemberInterestID] = :p1 )";
            this.adsCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberInterestID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand2
            // 
            this.adsCommand2.CommandText = "INSERT INTO [MemberInterests] ([Mem_ID], [Description]) VALUES (:p1, :p2)";
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Description"));
            // 
            // adsCommand3
            // 
            this.adsCommand3.CommandText = "SELECT * FROM MemberInterests WHERE (Mem_ID = :MEM_ID)  order by description";
            this.adsCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
            // 
            // adsCommand4
            // 
            this.adsCommand4.CommandText = "UPDATE [MemberInterests] SET [Mem_ID] = :p1, [Description] = :p2 WHERE ([MemberInt" +
    "erestID] = :p3 )";
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Description"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberInterestID", System.Data.DataRowVersion.Original, null));
            // 
            // UpdateFamilyStatus
            // 
            this.UpdateFamilyStatus.CommandText = "Update Members Set Status = :Status,Balance = :Balance where Mem_ID = :Mem_ID";
            this.UpdateFamilyStatus.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Status", System.Data.DbType.String, -1));
            this.UpdateFamilyStatus.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Balance", System.Data.DbType.Double, -1));
            this.UpdateFamilyStatus.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Mem_ID", System.Data.DbType.Int32, -1));
            // 
            // DAGuestPasses
            // 
            this.DAGuestPasses.DeleteCommand = this.adsDeleteCommand7;
            this.DAGuestPasses.InsertCommand = this.adsInsertCommand7;
            this.DAGuestPasses.SelectCommand = this.adsSelectCommand7;
            this.DAGuestPasses.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "GuestPasses", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("GuestPassID", "GuestPassID"),
                        new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                        new System.Data.Common.DataColumnMapping("DateIssued", "DateIssued"),
                        new System.Data.Common.DataColumnMapping("DateUsed", "DateUsed"),
                        new System.Data.Common.DataColumnMapping("Voided", "Voided"),
                        new System.Data.Common.DataColumnMapping("LastName", "LastName"),
                        new System.Data.Common.DataColumnMapping("FirstName", "FirstName"),
                        new System.Data.Common.DataColumnMapping("Address", "Address"),
                        new System.Data.Common.DataColumnMapping("City", "City"),
                        new System.Data.Common.DataColumnMapping("State", "State"),
                        new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                        new System.Data.Common.DataColumnMapping("Email", "Email"),
                        new System.Data.Common.DataColumnMapping("Phone", "Phone")})});
            this.DAGuestPasses.UpdateCommand = this.adsUpdateCommand7;
            this.DAGuestPasses.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAGuestPasses_RowUpdated);
            // 
            // adsDeleteCommand7
            // 
            this.adsDeleteCommand7.CommandText = "DELETE FROM [GuestPasses] WHERE ([GuestPassID] = :p1 )";
            this.adsDeleteCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "GuestPassID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand7
            // 
            this.adsInsertCommand7.CommandText = resources.GetString("adsInsertCommand7.CommandText");
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateIssued", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateUsed", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, "Voided"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 35, "LastName"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 35, "FirstName"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 75, "Address"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 35, "City"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2, "State"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Zip"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 35, "Email"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
            // 
            // adsSelectCommand7
            // 
            this.adsSelectCommand7.CommandText = "Select * From GuestPasses Where MemberID = :MemberID";
            this.adsSelectCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MemberID", System.Data.DbType.Int32, -1));
            // 
            // adsUpdateCommand7
            // 
            this.adsUpdateCommand7.CommandText = resources.GetString("adsUpdateCommand7.CommandText");
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateIssued", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateUsed", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, "Voided"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 35, "LastName"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 35, "FirstName"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 75, "Address"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 35, "City"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2, "State"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Zip"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 35, "Email"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "GuestPassID", System.Data.DataRowVersion.Original, null));
            // 
            // CmdReferral
            // 
            this.CmdReferral.CommandText = "select trim(trim(cast(members.MEM_ID_USER as sql_char)) + \' - \' + trim(members.La" +
    "stName) + \', \' + trim(members.FirstName)) as ReferName from members where MEM_ID" +
    " = :ReferalID";
            this.CmdReferral.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ReferalID", System.Data.DbType.Int32, -1));
            // 
            // DARewards
            // 
            this.DARewards.DeleteCommand = this.adsCommand5;
            this.DARewards.InsertCommand = this.adsCommand6;
            this.DARewards.SelectCommand = this.adsCommand7;
            this.DARewards.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "PromotionHeader", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("PromotionHeaderID", "PromotionHeaderID"),
                        new System.Data.Common.DataColumnMapping("Mem_ID", "Mem_ID"),
                        new System.Data.Common.DataColumnMapping("PromotionType", "PromotionType"),
                        new System.Data.Common.DataColumnMapping("RewardID", "RewardID"),
                        new System.Data.Common.DataColumnMapping("Used", "Used")})});
            this.DARewards.UpdateCommand = this.adsCommand8;
            // 
            // adsCommand5
            // 
            this.adsCommand5.CommandText = "DELETE FROM [PromotionHeader] WHERE ([PromotionHeaderID] = :p1)";
            this.adsCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PromotionHeaderID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand6
            // 
            this.adsCommand6.CommandText = "INSERT INTO [PromotionHeader] ([Mem_ID], [PromotionType], [RewardID], [Used]) VALU" +
    "ES (:p1, :p2, :p3, :p4)";
            this.adsCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 10, "PromotionType"));
            this.adsCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RewardID", System.Data.DataRowVersion.Current, null));
            this.adsCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, "Used"));
            // 
            // adsCommand7
            // 
            this.adsCommand7.CommandText = "select * from PromotionHeader Inner Join MembershipsDetail On PromotionHeader.Rewa" +
    "rdID = MembershipsDetail.Memberships_Detail_ID Where Mem_ID = :MemberID and (Used" +
    " = false or Used is null)";
            this.adsCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MemberID", System.Data.DbType.Int32, -1));
            // 
            // adsCommand8
            // 
            this.adsCommand8.CommandText = "UPDATE [PromotionHeader] SET [Mem_ID] = :p1, [PromotionType] = :p2, [RewardID] = :" +
    "p3, [Used] = :p4 WHERE ([PromotionHeaderID] = :p5)";
            this.adsCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 10, "PromotionType"));
            this.adsCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RewardID", System.Data.DataRowVersion.Current, null));
            this.adsCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, "Used"));
            this.adsCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PromotionHeaderID", System.Data.DataRowVersion.Original, null));
            // 
            // lblMemberInterests
            // 
            this.lblMemberInterests.AutoSize = true;
            this.lblMemberInterests.Location = new System.Drawing.Point(539, 9);
            this.lblMemberInterests.Name = "lblMemberInterests";
            this.lblMemberInterests.Size = new System.Drawing.Size(88, 13);
            this.lblMemberInterests.TabIndex = 8;
            this.lblMemberInterests.TabStop = true;
            this.lblMemberInterests.Text = "Member Interests";
            this.lblMemberInterests.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblInterests_LinkClicked);
            // 
            // lblGuestPasses
            // 
            this.lblGuestPasses.AutoSize = true;
            this.lblGuestPasses.Location = new System.Drawing.Point(296, 9);
            this.lblGuestPasses.Name = "lblGuestPasses";
            this.lblGuestPasses.Size = new System.Drawing.Size(88, 13);
            this.lblGuestPasses.TabIndex = 6;
            this.lblGuestPasses.TabStop = true;
            this.lblGuestPasses.Text = "Member Interests";
            this.lblGuestPasses.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblGuestPasses_LinkClicked);
            // 
            // lblRewards
            // 
            this.lblRewards.AutoSize = true;
            this.lblRewards.Location = new System.Drawing.Point(424, 9);
            this.lblRewards.Name = "lblRewards";
            this.lblRewards.Size = new System.Drawing.Size(88, 13);
            this.lblRewards.TabIndex = 7;
            this.lblRewards.TabStop = true;
            this.lblRewards.Text = "Member Interests";
            // 
            // DAMeasurements
            // 
            this.DAMeasurements.DeleteCommand = this.adsCommand9;
            this.DAMeasurements.InsertCommand = this.adsCommand10;
            this.DAMeasurements.SelectCommand = this.adsCommand11;
            this.DAMeasurements.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Measurements", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MeasurementsID", "MeasurementsID"),
                        new System.Data.Common.DataColumnMapping("MEM_ID", "MEM_ID"),
                        new System.Data.Common.DataColumnMapping("Height", "Height"),
                        new System.Data.Common.DataColumnMapping("Weight", "Weight"),
                        new System.Data.Common.DataColumnMapping("PantSize", "PantSize"),
                        new System.Data.Common.DataColumnMapping("ShirtSize", "ShirtSize"),
                        new System.Data.Common.DataColumnMapping("DressSize", "DressSize"),
                        new System.Data.Common.DataColumnMapping("NeckSize", "NeckSize"),
                        new System.Data.Common.DataColumnMapping("BustSize", "BustSize"),
                        new System.Data.Common.DataColumnMapping("UpperAbs", "UpperAbs"),
                        new System.Data.Common.DataColumnMapping("LowerAbs", "LowerAbs"),
                        new System.Data.Common.DataColumnMapping("Hips", "Hips"),
                        new System.Data.Common.DataColumnMapping("Arm", "Arm"),
                        new System.Data.Common.DataColumnMapping("Thigh", "Thigh"),
                        new System.Data.Common.DataColumnMapping("Calf", "Calf"),
                        new System.Data.Common.DataColumnMapping("BodyFat", "BodyFat"),
                        new System.Data.Common.DataColumnMapping("MeasureDate", "MeasureDate")})});
            this.DAMeasurements.UpdateCommand = this.adsCommand12;
            this.DAMeasurements.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMeasurements_RowUpdated);
            // 
            // adsCommand9
            // 
            this.adsCommand9.CommandText = "DELETE FROM [Measurements] WHERE ([MeasurementsID] = :p1 )";
            this.adsCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasurementsID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand10
            // 
            this.adsCommand10.CommandText = resources.GetString("adsCommand10.CommandText");
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Height", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Weight", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "PantSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "ShirtSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "DressSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "NeckSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BustSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "UpperAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "LowerAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Hips", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Arm", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Thigh", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Calf", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFat", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasureDate", System.Data.DataRowVersion.Current, null));
            // 
            // adsCommand11
            // 
            this.adsCommand11.CommandText = "select * from measurements where MEM_ID = :MEM_ID order by MeasureDate DESC";
            this.adsCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
            // 
            // adsCommand12
            // 
            this.adsCommand12.CommandText = resources.GetString("adsCommand12.CommandText");
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Height", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Weight", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "PantSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "ShirtSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "DressSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "NeckSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BustSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "UpperAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "LowerAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Hips", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Arm", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Thigh", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Calf", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFat", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasureDate", System.Data.DataRowVersion.Current, null));
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasurementsID", System.Data.DataRowVersion.Original, null));
            // 
            // CMClear
            // 
            this.CMClear.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2});
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "&Clear";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // ChkLinkToParent
            // 
            this.ChkLinkToParent.Location = new System.Drawing.Point(186, 7);
            this.ChkLinkToParent.Name = "ChkLinkToParent";
            this.ChkLinkToParent.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkLinkToParent.Properties.Appearance.Options.UseBackColor = true;
            this.ChkLinkToParent.Properties.Caption = "Link To Parent";
            this.ChkLinkToParent.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.ChkLinkToParent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkLinkToParent.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkLinkToParent.Size = new System.Drawing.Size(104, 18);
            this.ChkLinkToParent.TabIndex = 5;
            this.ChkLinkToParent.EditValueChanged += new System.EventHandler(this.ChkLinkToParent_EditValueChanged);
            // 
            // GMemberships
            // 
            this.GMemberships.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.GMemberships.ContextMenu = this.CMChangeExpirationDate;
            // 
            // GMemberships.EmbeddedNavigator
            // 
            this.GMemberships.EmbeddedNavigator.Name = "";
            this.GMemberships.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GMemberships.Location = new System.Drawing.Point(16, 369);
            this.GMemberships.LookAndFeel.SkinName = "The Asphalt World";
            this.GMemberships.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.GMemberships.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GMemberships.LookAndFeel.UseWindowsXPTheme = true;
            this.GMemberships.MainView = this.ViewMemberships;
            this.GMemberships.Name = "GMemberships";
            this.GMemberships.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CmdShowRoster});
            this.GMemberships.Size = new System.Drawing.Size(610, 80);
            this.GMemberships.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GMemberships.TabIndex = 12;
            this.GMemberships.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMemberships});
            // 
            // ViewMemberships
            // 
            this.ViewMemberships.Appearance.Empty.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.Empty.Options.UseFont = true;
            this.ViewMemberships.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.EvenRow.Options.UseFont = true;
            this.ViewMemberships.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewMemberships.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewMemberships.Appearance.FocusedCell.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewMemberships.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMemberships.Appearance.FocusedCell.Options.UseFont = true;
            this.ViewMemberships.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMemberships.Appearance.FocusedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewMemberships.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.FocusedRow.Options.UseFont = true;
            this.ViewMemberships.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.GroupRow.Options.UseFont = true;
            this.ViewMemberships.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.HideSelectionRow.Options.UseFont = true;
            this.ViewMemberships.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.OddRow.Options.UseFont = true;
            this.ViewMemberships.Appearance.Preview.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.Preview.Options.UseFont = true;
            this.ViewMemberships.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.Row.Options.UseFont = true;
            this.ViewMemberships.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewMemberships.Appearance.SelectedRow.Options.UseFont = true;
            this.ViewMemberships.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GMembership,
            this.GDescription,
            this.GRate,
            this.GLocker,
            this.GCredits,
            this.GCreditsExpire,
            this.GExpires});
            this.ViewMemberships.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.ViewMemberships.GridControl = this.GMemberships;
            this.ViewMemberships.Name = "ViewMemberships";
            this.ViewMemberships.OptionsBehavior.Editable = false;
            this.ViewMemberships.OptionsCustomization.AllowFilter = false;
            this.ViewMemberships.OptionsCustomization.AllowGroup = false;
            this.ViewMemberships.OptionsCustomization.AllowSort = false;
            this.ViewMemberships.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMemberships.OptionsView.ShowDetailButtons = false;
            this.ViewMemberships.OptionsView.ShowGroupPanel = false;
            this.ViewMemberships.OptionsView.ShowHorzLines = false;
            this.ViewMemberships.OptionsView.ShowIndicator = false;
            this.ViewMemberships.OptionsView.ShowVertLines = false;
            this.ViewMemberships.DoubleClick += new System.EventHandler(this.ViewMemberships_DoubleClick);
            // 
            // GMembership
            // 
            this.GMembership.Caption = "Membership";
            this.GMembership.Name = "GMembership";
            this.GMembership.Visible = true;
            this.GMembership.VisibleIndex = 0;
            this.GMembership.Width = 113;
            // 
            // GDescription
            // 
            this.GDescription.Caption = "Description";
            this.GDescription.Name = "GDescription";
            this.GDescription.Visible = true;
            this.GDescription.VisibleIndex = 1;
            this.GDescription.Width = 137;
            // 
            // GRate
            // 
            this.GRate.AppearanceCell.Options.UseTextOptions = true;
            this.GRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.GRate.AppearanceHeader.Options.UseTextOptions = true;
            this.GRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.GRate.Caption = "Sign In Rate";
            this.GRate.DisplayFormat.FormatString = "C";
            this.GRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GRate.Name = "GRate";
            this.GRate.Visible = true;
            this.GRate.VisibleIndex = 3;
            this.GRate.Width = 67;
            // 
            // GLocker
            // 
            this.GLocker.Caption = "Locker";
            this.GLocker.Name = "GLocker";
            this.GLocker.Visible = true;
            this.GLocker.VisibleIndex = 2;
            this.GLocker.Width = 54;
            // 
            // GCredits
            // 
            this.GCredits.AppearanceCell.Options.UseTextOptions = true;
            this.GCredits.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.GCredits.AppearanceHeader.Options.UseTextOptions = true;
            this.GCredits.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.GCredits.Caption = "Credits";
            this.GCredits.DisplayFormat.FormatString = "0.00";
            this.GCredits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GCredits.Name = "GCredits";
            this.GCredits.Visible = true;
            this.GCredits.VisibleIndex = 4;
            this.GCredits.Width = 44;
            // 
            // GCreditsExpire
            // 
            this.GCreditsExpire.Caption = "Credits Expire";
            this.GCreditsExpire.Name = "GCreditsExpire";
            this.GCreditsExpire.Visible = true;
            this.GCreditsExpire.VisibleIndex = 5;
            this.GCreditsExpire.Width = 83;
            // 
            // GExpires
            // 
            this.GExpires.Caption = "Membership Expires";
            this.GExpires.Name = "GExpires";
            this.GExpires.Visible = true;
            this.GExpires.VisibleIndex = 6;
            this.GExpires.Width = 110;
            // 
            // CmdShowRoster
            // 
            this.CmdShowRoster.AutoHeight = false;
            this.CmdShowRoster.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.CmdShowRoster.Name = "CmdShowRoster";
            // 
            // adsCommand14
            // 
            this.adsCommand14.CommandText = resources.GetString("adsCommand14.CommandText");
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Height", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Weight", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "PantSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "ShirtSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "DressSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "NeckSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BustSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "UpperAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "LowerAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Hips", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Arm", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Thigh", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Calf", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFat", System.Data.DataRowVersion.Current, null));
            this.adsCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasureDate", System.Data.DataRowVersion.Current, null));
            // 
            // adsCommand13
            // 
            this.adsCommand13.CommandText = "DELETE FROM [Measurements] WHERE ([MeasurementsID] = :p1 )";
            this.adsCommand13.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasurementsID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand16
            // 
            this.adsCommand16.CommandText = resources.GetString("adsCommand16.CommandText");
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Height", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Weight", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "PantSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "ShirtSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "DressSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "NeckSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BustSize", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "UpperAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "LowerAbs", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Hips", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Arm", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Thigh", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Calf", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFat", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasureDate", System.Data.DataRowVersion.Current, null));
            this.adsCommand16.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MeasurementsID", System.Data.DataRowVersion.Original, null));
            // 
            // adsUpdateCommand2
            // 
            this.adsUpdateCommand2.CommandText = resources.GetString("adsUpdateCommand2.CommandText");
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "FirstName"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 1, "Middle"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 2, "State"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 1, "Sex"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 255, "Comments"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 15, "Status"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 70, "UserInfo"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 20, "QBID"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, "AutoDraft"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 9, "RoutingNumber"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 17, "AccountNumber"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.String, 35, "Email"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.String, 35, "LastName2"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.String, 35, "FirstName2"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.String, 35, "Email2"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 15, "Phone2"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 15, "DriversLicense"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 60, "EmerContact"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 75, "EmerAddress"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 35, "EmerCity"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerZip"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 15, "EmerPhone"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 15, "EmerAltPhone"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.String, 15, "EmerOtherPhone"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.String, 20, "EmerRelationship"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.String, 2, "EmerState"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, "HeartCondition"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, "Kidney"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, "BoneJoint"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, "HighCholesterol"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, "Diabetes"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, "BackInjuryPain"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.Boolean, 1, "HighBloodPressure"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.Boolean, 1, "Dizziness"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.Boolean, 1, "OtherConditions"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.String, 100, "OtherConditionsDesc"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.String, 100, "Medications"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 15, "SocialSecurity"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.String, 30, "BankName"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.String, 9, "RoutingNumber_1"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.String, 17, "AccountNumber_1"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 60, "NameAccount"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.String, 20, "CreditCardNumber"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.String, 20, "CreditCardType"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpirationDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillType", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 50, "FitnessGoal"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.String, 50, "OtherGoal"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.String, 50, "Tag"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p65", System.Data.DbType.Boolean, 1, "LinkToParent"));
        }
    }
}
