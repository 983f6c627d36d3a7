/*
 * Configures, as designer code, the Advantage data adapters and SQL commands for a member's
 * contract, profile, photo, membership, interest and guest-pass tables, plus a context menu and
 * Fitness tab editors.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Media;
using System.Runtime.CompilerServices;
using System.Data.Common;


using SecurityTools;
using MISLib.Utilities;
using Global;
using MLists;
using ItemLists;
using DataListManager = Global;
using DBManager = Global;
using MemberManager = Global;
using Reports;

using Advantage.Data.Provider;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;

namespace MIS
{
public partial class FrmMemberProfile : System.Windows.Forms.Form
{
    /// <summary>
    /// Update and delete commands match rows by the Original ID version, so edited rows are still
    /// found; each select filters by a parameter that must be set before filling.
    /// </summary>
    private void InitializeComponentPart4()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberProfile));
        this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p66", System.Data.DbType.String, 20, "GateWay"));
        this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p67", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
        this.adsDataAdapter1.DeleteCommand = this.adsCommand15;
        this.adsDataAdapter1.InsertCommand = this.adsCommand17;
        this.adsDataAdapter1.SelectCommand = this.adsCommand18;
        this.adsDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ContractDetail", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ContractDetailID", "ContractDetailID"),
                        new System.Data.Common.DataColumnMapping("ContractHeaderID", "ContractHeaderID"),
                        new System.Data.Common.DataColumnMapping("Paid", "Paid"),
                        new System.Data.Common.DataColumnMapping("DatePaid", "DatePaid"),
                        new System.Data.Common.DataColumnMapping("TimePaid", "TimePaid"),
                        new System.Data.Common.DataColumnMapping("LateFee", "LateFee"),
                        new System.Data.Common.DataColumnMapping("LateFeeWaived", "LateFeeWaived"),
                        new System.Data.Common.DataColumnMapping("DueDate", "DueDate")})});
        this.adsDataAdapter1.UpdateCommand = this.adsCommand19;
        // 
        // adsCommand15
        // 
        this.adsCommand15.CommandText = "DELETE FROM [ContractDetail] WHERE ([ContractDetailID] = :p1 )";
        this.adsCommand15.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ContractDetailID", System.Data.DataRowVersion.Original, null));
        // 
        // adsCommand17
        // 
        this.adsCommand17.CommandText = "INSERT INTO [ContractDetail] ([ContractHeaderID], [Paid], [DatePaid], [TimePaid], " +
            "[LateFee], [LateFeeWaived], [DueDate]) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7)" +
            "";
        this.adsCommand17.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ContractHeaderID", System.Data.DataRowVersion.Current, null));
        this.adsCommand17.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Boolean, 1, "Paid"));
        this.adsCommand17.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Date, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DatePaid", System.Data.DataRowVersion.Current, null));
        this.adsCommand17.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Time, -1, System.Data.ParameterDirection.Input, true, ((byte)(12)), ((byte)(3)), "TimePaid", System.Data.DataRowVersion.Current, null));
        this.adsCommand17.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Currency, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "LateFee", System.Data.DataRowVersion.Current, null));
        this.adsCommand17.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Boolean, 1, "LateFeeWaived"));
        this.adsCommand17.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Date, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DueDate", System.Data.DataRowVersion.Current, null));
        // 
        // adsCommand18
        // 
        this.adsCommand18.CommandText = "Select * From ContractDetail Where ContractHeaderID = :ContractHeaderID Order By" +
            " DueDate ";
        this.adsCommand18.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ContractHeaderID", System.Data.DbType.Int32, -1));
        // 
        // adsCommand19
        // 
        this.adsCommand19.CommandText = "UPDATE [ContractDetail] SET [ContractHeaderID] = :p1, [Paid] = :p2, [DatePaid] = " +
            ":p3, [TimePaid] = :p4, [LateFee] = :p5, [LateFeeWaived] = :p6, [DueDate] = :p7 " +
            "WHERE ([ContractDetailID] = :p8 )";
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ContractHeaderID", System.Data.DataRowVersion.Current, null));
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Boolean, 1, "Paid"));
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Date, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DatePaid", System.Data.DataRowVersion.Current, null));
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Time, -1, System.Data.ParameterDirection.Input, true, ((byte)(12)), ((byte)(3)), "TimePaid", System.Data.DataRowVersion.Current, null));
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Currency, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "LateFee", System.Data.DataRowVersion.Current, null));
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Boolean, 1, "LateFeeWaived"));
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Date, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DueDate", System.Data.DataRowVersion.Current, null));
        this.adsCommand19.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ContractDetailID", System.Data.DataRowVersion.Original, null));
        // 
        // adsDataAdapter2
        // 
        this.adsDataAdapter2.DeleteCommand = this.adsCommand20;
        this.adsDataAdapter2.InsertCommand = this.adsCommand21;
        this.adsDataAdapter2.SelectCommand = this.adsCommand22;
        this.adsDataAdapter2.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Members", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MEM_ID", "MEM_ID"),
                        new System.Data.Common.DataColumnMapping("MEM_ID_USER", "MEM_ID_USER"),
                        new System.Data.Common.DataColumnMapping("FAMILY_ID", "FAMILY_ID"),
                        new System.Data.Common.DataColumnMapping("LastName", "LastName"),
                        new System.Data.Common.DataColumnMapping("FirstName", "FirstName"),
                        new System.Data.Common.DataColumnMapping("Middle", "Middle"),
                        new System.Data.Common.DataColumnMapping("Address", "Address"),
                        new System.Data.Common.DataColumnMapping("City", "City"),
                        new System.Data.Common.DataColumnMapping("State", "State"),
                        new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                        new System.Data.Common.DataColumnMapping("BirthDay", "BirthDay"),
                        new System.Data.Common.DataColumnMapping("Sex", "Sex"),
                        new System.Data.Common.DataColumnMapping("Phone", "Phone"),
                        new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                        new System.Data.Common.DataColumnMapping("StartTime", "StartTime"),
                        new System.Data.Common.DataColumnMapping("Comments", "Comments"),
                        new System.Data.Common.DataColumnMapping("Status", "Status"),
                        new System.Data.Common.DataColumnMapping("Balance", "Balance"),
                        new System.Data.Common.DataColumnMapping("UserInfo", "UserInfo"),
                        new System.Data.Common.DataColumnMapping("QBID", "QBID"),
                        new System.Data.Common.DataColumnMapping("AutoDraft", "AutoDraft"),
                        new System.Data.Common.DataColumnMapping("Email", "Email"),
                        new System.Data.Common.DataColumnMapping("LastName2", "LastName2"),
                        new System.Data.Common.DataColumnMapping("FirstName2", "FirstName2"),
                        new System.Data.Common.DataColumnMapping("BirthDay2", "BirthDay2"),
                        new System.Data.Common.DataColumnMapping("Email2", "Email2"),
                        new System.Data.Common.DataColumnMapping("Phone2", "Phone2"),
                        new System.Data.Common.DataColumnMapping("ReferalID", "ReferalID"),
                        new System.Data.Common.DataColumnMapping("EmerContact", "EmerContact"),
                        new System.Data.Common.DataColumnMapping("EmerAddress", "EmerAddress"),
                        new System.Data.Common.DataColumnMapping("EmerCity", "EmerCity"),
                        new System.Data.Common.DataColumnMapping("EmerZip", "EmerZip"),
                        new System.Data.Common.DataColumnMapping("EmerPhone", "EmerPhone"),
                        new System.Data.Common.DataColumnMapping("EmerAltPhone", "EmerAltPhone"),
                        new System.Data.Common.DataColumnMapping("EmerOtherPhone", "EmerOtherPhone"),
                        new System.Data.Common.DataColumnMapping("EmerRelationship", "EmerRelationship"),
                        new System.Data.Common.DataColumnMapping("EmerState", "EmerState"),
                        new System.Data.Common.DataColumnMapping("HeartCondition", "HeartCondition"),
                        new System.Data.Common.DataColumnMapping("Kidney", "Kidney"),
                        new System.Data.Common.DataColumnMapping("BoneJoint", "BoneJoint"),
                        new System.Data.Common.DataColumnMapping("HighCholesterol", "HighCholesterol"),
                        new System.Data.Common.DataColumnMapping("Diabetes", "Diabetes"),
                        new System.Data.Common.DataColumnMapping("BackInjuryPain", "BackInjuryPain"),
                        new System.Data.Common.DataColumnMapping("HighBloodPressure", "HighBloodPressure"),
                        new System.Data.Common.DataColumnMapping("Dizziness", "Dizziness"),
                        new System.Data.Common.DataColumnMapping("OtherConditions", "OtherConditions"),
                        new System.Data.Common.DataColumnMapping("OtherConditionsDesc", "OtherConditionsDesc"),
                        new System.Data.Common.DataColumnMapping("Medications", "Medications"),
                        new System.Data.Common.DataColumnMapping("SocialSecurity", "SocialSecurity"),
                        new System.Data.Common.DataColumnMapping("DriversLicense", "DriversLicense"),
                        new System.Data.Common.DataColumnMapping("BankName", "BankName"),
                        new System.Data.Common.DataColumnMapping("RoutingNumber", "RoutingNumber"),
                        new System.Data.Common.DataColumnMapping("AccountNumber", "AccountNumber"),
                        new System.Data.Common.DataColumnMapping("NameAccount", "NameAccount"),
                        new System.Data.Common.DataColumnMapping("CreditCardNumber", "CreditCardNumber"),
                        new System.Data.Common.DataColumnMapping("CreditCardType", "CreditCardType"),
                        new System.Data.Common.DataColumnMapping("ExpirationDate", "ExpirationDate"),
                        new System.Data.Common.DataColumnMapping("BillType", "BillType"),
                        new System.Data.Common.DataColumnMapping("WeightGoal", "WeightGoal"),
                        new System.Data.Common.DataColumnMapping("BodyFatGoal", "BodyFatGoal"),
                        new System.Data.Common.DataColumnMapping("FitnessGoal", "FitnessGoal"),
                        new System.Data.Common.DataColumnMapping("OtherGoal", "OtherGoal"),
                        new System.Data.Common.DataColumnMapping("Tag", "Tag")})});
        this.adsDataAdapter2.UpdateCommand = this.adsCommand23;
        // 
        // adsCommand20
        // 
        this.adsCommand20.CommandText = "DELETE FROM [Members] WHERE ([MEM_ID] = :p1 )";
        this.adsCommand20.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
        // 
        // adsCommand21
        // 
        this.adsCommand21.CommandText = resources.GetString("adsCommand21.CommandText");
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "FirstName"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 1, "Middle"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 2, "State"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 1, "Sex"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 255, "Comments"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 15, "Status"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 70, "UserInfo"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 20, "QBID"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, "AutoDraft"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 35, "Email"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 35, "LastName2"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.String, 35, "FirstName2"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.String, 35, "Email2"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.String, 15, "Phone2"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 15, "EmerZip"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerPhone"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerAltPhone"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerOtherPhone"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 20, "EmerRelationship"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 2, "EmerState"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, "HeartCondition"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, "Kidney"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, "BoneJoint"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, "HighCholesterol"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, "Diabetes"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, "BackInjuryPain"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, "HighBloodPressure"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, "Dizziness"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, "OtherConditions"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.String, 100, "OtherConditionsDesc"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.String, 100, "Medications"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.String, 15, "SocialSecurity"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.String, 15, "DriversLicense"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.String, 30, "BankName"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 9, "RoutingNumber"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.String, 17, "AccountNumber"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.String, 60, "NameAccount"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.String, 20, "CreditCardNumber"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 20, "CreditCardType"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpirationDate", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillType", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 50, "FitnessGoal"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 50, "OtherGoal"));
        this.adsCommand21.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 50, "Tag"));
        // 
        // adsCommand22
        // 
        this.adsCommand22.CommandText = resources.GetString("adsCommand22.CommandText");
        this.adsCommand22.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
        // 
        // adsCommand23
        // 
        this.adsCommand23.CommandText = resources.GetString("adsCommand23.CommandText");
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "FirstName"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 1, "Middle"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 2, "State"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 1, "Sex"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 255, "Comments"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 15, "Status"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 70, "UserInfo"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 20, "QBID"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, "AutoDraft"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 35, "Email"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 35, "LastName2"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.String, 35, "FirstName2"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.String, 35, "Email2"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.String, 15, "Phone2"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 15, "EmerZip"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerPhone"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerAltPhone"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerOtherPhone"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 20, "EmerRelationship"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 2, "EmerState"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, "HeartCondition"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, "Kidney"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, "BoneJoint"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, "HighCholesterol"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, "Diabetes"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, "BackInjuryPain"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, "HighBloodPressure"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, "Dizziness"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, "OtherConditions"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.String, 100, "OtherConditionsDesc"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.String, 100, "Medications"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.String, 15, "SocialSecurity"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.String, 15, "DriversLicense"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.String, 30, "BankName"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 9, "RoutingNumber"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.String, 17, "AccountNumber"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.String, 60, "NameAccount"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.String, 20, "CreditCardNumber"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 20, "CreditCardType"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpirationDate", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillType", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 50, "FitnessGoal"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 50, "OtherGoal"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 50, "Tag"));
        this.adsCommand23.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
        // 
        // adsDataAdapter3
        // 
        this.adsDataAdapter3.DeleteCommand = this.adsCommand24;
        this.adsDataAdapter3.InsertCommand = this.adsCommand25;
        this.adsDataAdapter3.SelectCommand = this.adsCommand26;
        this.adsDataAdapter3.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberPhoto", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MemberPhoto_ID", "MemberPhoto_ID"),
                        new System.Data.Common.DataColumnMapping("Member_ID", "Member_ID"),
                        new System.Data.Common.DataColumnMapping("Photo", "Photo"),
                        new System.Data.Common.DataColumnMapping("PhotoFinger", "PhotoFinger"),
                        new System.Data.Common.DataColumnMapping("Features", "Features")})});
        this.adsDataAdapter3.UpdateCommand = this.adsCommand27;
        // 
        // adsCommand24
        // 
        this.adsCommand24.CommandText = "DELETE FROM [MemberPhoto] WHERE ([MemberPhoto_ID] = :p1 )";
        this.adsCommand24.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberPhoto_ID", System.Data.DataRowVersion.Original, null));
        // 
        // adsCommand25
        // 
        this.adsCommand25.CommandText = "INSERT INTO [MemberPhoto] ([Member_ID], [Photo], [PhotoFinger], [Features]) VALUE" +
            "S (:p1, :p2, :p3, :p4)";
        this.adsCommand25.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Member_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand25.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, "Photo"));
        this.adsCommand25.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Binary, 2147483647, "PhotoFinger"));
        this.adsCommand25.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Binary, 2147483647, "Features"));
        // 
        // adsCommand26
        // 
        this.adsCommand26.CommandText = "SELECT MemberPhoto_ID, Member_ID, Photo, PhotoFinger, Features FROM MemberPhoto W" +
            "HERE (Member_ID = :MEM_ID)  ";
        this.adsCommand26.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
        // 
        // adsCommand27
        // 
        this.adsCommand27.CommandText = "UPDATE [MemberPhoto] SET [Member_ID] = :p1, [Photo] = :p2, [PhotoFinger] = :p3, [" +
            "Features] = :p4 WHERE ([MemberPhoto_ID] = :p5 )";
        this.adsCommand27.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Member_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand27.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, "Photo"));
        this.adsCommand27.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Binary, 2147483647, "PhotoFinger"));
        this.adsCommand27.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Binary, 2147483647, "Features"));
        this.adsCommand27.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberPhoto_ID", System.Data.DataRowVersion.Original, null));
        // 
        // adsDataAdapter4
        // 
        this.adsDataAdapter4.DeleteCommand = this.adsCommand28;
        this.adsDataAdapter4.InsertCommand = this.adsCommand29;
        this.adsDataAdapter4.SelectCommand = this.adsCommand30;
        this.adsDataAdapter4.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Memberships", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Membership_ID", "Membership_ID"),
                        new System.Data.Common.DataColumnMapping("Mem_ID", "Mem_ID"),
                        new System.Data.Common.DataColumnMapping("CategoryDesc", "CategoryDesc"),
                        new System.Data.Common.DataColumnMapping("Expires", "Expires"),
                        new System.Data.Common.DataColumnMapping("FreezeDays", "FreezeDays"),
                        new System.Data.Common.DataColumnMapping("PriceMembership", "PriceMembership"),
                        new System.Data.Common.DataColumnMapping("Credits", "Credits"),
                        new System.Data.Common.DataColumnMapping("Guest", "Guest")})});
        this.adsDataAdapter4.UpdateCommand = this.adsCommand31;
        this.adsDataAdapter4.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMemberships_RowUpdated);
        // 
        // adsCommand28
        // 
        this.adsCommand28.CommandText = "DELETE FROM [Memberships] WHERE ([Membership_ID] = :p1 )";
        this.adsCommand28.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membership_ID", System.Data.DataRowVersion.Original, null));
        // 
        // adsCommand29
        // 
        this.adsCommand29.CommandText = "INSERT INTO [Memberships] ([Mem_ID], [CategoryDesc], [Expires], [FreezeDays], [Pr" +
            "iceMembership], [Credits], [Guest]) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7)";
        this.adsCommand29.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand29.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "CategoryDesc"));
        this.adsCommand29.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "Expires", System.Data.DataRowVersion.Current, null));
        this.adsCommand29.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FreezeDays", System.Data.DataRowVersion.Current, null));
        this.adsCommand29.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PriceMembership", System.Data.DataRowVersion.Current, null));
        this.adsCommand29.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Credits", System.Data.DataRowVersion.Current, null));
        this.adsCommand29.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, "Guest"));
        // 
        // adsCommand30
        // 
        this.adsCommand30.CommandText = "SELECT Membership_ID, Mem_ID, CategoryDesc, Expires, FreezeDays,PriceMembership,C" +
            "redits,Guest FROM Memberships WHERE (Mem_ID = :MEM_ID)  ";
        this.adsCommand30.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
        // 
        // adsCommand31
        // 
        this.adsCommand31.CommandText = "UPDATE [Memberships] SET [Mem_ID] = :p1, [CategoryDesc] = :p2, [Expires] = :p3, " +
            "[FreezeDays] = :p4, [PriceMembership] = :p5, [Credits] = :p6, [Guest] = :p7 WHE" +
            "RE ([Membership_ID] = :p8 )";
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "CategoryDesc"));
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "Expires", System.Data.DataRowVersion.Current, null));
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FreezeDays", System.Data.DataRowVersion.Current, null));
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PriceMembership", System.Data.DataRowVersion.Current, null));
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Credits", System.Data.DataRowVersion.Current, null));
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, "Guest"));
        this.adsCommand31.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membership_ID", System.Data.DataRowVersion.Original, null));
        // adsCommand32 
        // 
        this.adsCommand32.CommandText = "UPDATE Members SET FAMILY_ID = NULL WHERE MEM_ID = :MEMID";
        this.adsCommand32.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEMID", System.Data.DbType.Int32, -1));
        this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem5});
        this.menuItem3.Index = 0;
        this.menuItem3.Text = "Open";
        this.menuItem3.Click += new System.EventHandler(this.M_Open_Click);
        // 
        // menuItem5
        // 
        this.menuItem5.Index = 1;
        this.menuItem5.Text = "Remove";
        this.menuItem5.Click += new System.EventHandler(this.M_Remove_Click);
        // 
        // adsDataAdapter5
        // 
        this.adsDataAdapter5.DeleteCommand = this.adsCommand33;
        this.adsDataAdapter5.InsertCommand = this.adsCommand34;
        this.adsDataAdapter5.SelectCommand = this.adsCommand35;
        this.adsDataAdapter5.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberInterests", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MemberInterestID", "MemberInterestID"),
                        new System.Data.Common.DataColumnMapping("Mem_ID", "Mem_ID"),
                        new System.Data.Common.DataColumnMapping("Description", "Description")})});
        this.adsDataAdapter5.UpdateCommand = this.adsCommand36;
        this.adsDataAdapter5.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMemberInterests_RowUpdated);
        // 
        // adsCommand33
        // 
        this.adsCommand33.CommandText = "DELETE FROM [MemberInterests] WHERE ([MemberInterestID] = :p1 )";
        this.adsCommand33.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberInterestID", System.Data.DataRowVersion.Original, null));
        // 
        // adsCommand34
        // 
        this.adsCommand34.CommandText = "INSERT INTO [MemberInterests] ([Mem_ID], [Description]) VALUES (:p1, :p2)";
        this.adsCommand34.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand34.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Description"));
        // 
        // adsCommand35
        // 
        this.adsCommand35.CommandText = "SELECT * FROM MemberInterests WHERE (Mem_ID = :MEM_ID)  order by description";
        this.adsCommand35.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
        // 
        // adsCommand36
        // 
        this.adsCommand36.CommandText = "UPDATE [MemberInterests] SET [Mem_ID] = :p1, [Description] = :p2 WHERE ([MemberIn" +
            "terestID] = :p3 )";
        this.adsCommand36.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
        this.adsCommand36.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Description"));
        this.adsCommand36.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberInterestID", System.Data.DataRowVersion.Original, null));
        // 
        // adsCommand38
        // 
        this.adsCommand38.CommandText = "Update Members Set Status = :Status,Balance = :Balance where Mem_ID = :Mem_ID";
        this.adsCommand38.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Status", System.Data.DbType.String, -1));
        this.adsCommand38.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Balance", System.Data.DbType.Double, -1));
        this.adsCommand38.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Mem_ID", System.Data.DbType.Int32, -1));
        // 
        // adsDataAdapter6
        // 
        this.adsDataAdapter6.DeleteCommand = this.adsCommand39;
        this.adsDataAdapter6.InsertCommand = this.adsCommand40;
        this.adsDataAdapter6.SelectCommand = this.adsCommand41;
        this.adsDataAdapter6.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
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
        this.adsDataAdapter6.UpdateCommand = this.adsCommand42;
        this.adsDataAdapter6.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAGuestPasses_RowUpdated);
        // 
        // adsCommand39 
        // 
        this.adsCommand39.CommandText = "DELETE FROM [GuestPasses] WHERE ([GuestPassID] = :p1 )";
        this.adsCommand39.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "GuestPassID", System.Data.DataRowVersion.Original, null));
        // 
        // adsCommand40 
        // 
        this.adsCommand40.CommandText = resources.GetString("adsCommand40.CommandText");
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberID", System.Data.DataRowVersion.Current, null));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateIssued", System.Data.DataRowVersion.Current, null));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateUsed", System.Data.DataRowVersion.Current, null));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, "Voided"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 35, "LastName"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 35, "FirstName"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 75, "Address"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 35, "City"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2, "State"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Zip"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 35, "Email"));
        this.adsCommand40.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
        // 
        // adsCommand41 
        // 
        this.adsCommand41.CommandText = "Select * From GuestPasses Where MemberID = :MemberID";
        this.adsCommand41.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MemberID", System.Data.DbType.Int32, -1));
        // 
        // adsCommand42 
        // 
        this.adsCommand42.CommandText = resources.GetString("adsCommand42.CommandText");
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberID", System.Data.DataRowVersion.Current, null));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateIssued", System.Data.DataRowVersion.Current, null));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DateUsed", System.Data.DataRowVersion.Current, null));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, "Voided"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 35, "LastName"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 35, "FirstName"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 75, "Address"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 35, "City"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2, "State"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Zip"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 35, "Email"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
        this.adsCommand42.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "GuestPassID", System.Data.DataRowVersion.Original, null));
        // 
        // tpFitness
        // 
        this.tpFitness.Appearance.PageClient.BackColor = System.Drawing.Color.PaleGoldenrod;
        this.tpFitness.Appearance.PageClient.Options.UseBackColor = true;
        this.tpFitness.Controls.Add(this.TxtBodyFatGoal);
        this.tpFitness.Controls.Add(this.label37);
        this.tpFitness.Controls.Add(this.lblMeasurements);
        this.tpFitness.Controls.Add(this.TxtWeightGoal);
        this.tpFitness.Controls.Add(this.TxtOtherGoal);
        this.tpFitness.Controls.Add(this.TxtFitnessGoal);
        this.tpFitness.Controls.Add(this.label36);
        this.tpFitness.Controls.Add(this.label35);
        this.tpFitness.Controls.Add(this.label34);
        this.tpFitness.Name = "tpFitness";
        this.tpFitness.Size = new System.Drawing.Size(436, 252);
        this.tpFitness.Text = "Fitness";
        // 
        // TxtBodyFatGoal
        // 
        this.TxtBodyFatGoal.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.TxtBodyFatGoal.Location = new System.Drawing.Point(344, 80);
        this.TxtBodyFatGoal.Name = "TxtBodyFatGoal";
        this.TxtBodyFatGoal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.TxtBodyFatGoal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
        this.TxtBodyFatGoal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
        this.TxtBodyFatGoal.Properties.LookAndFeel.UseWindowsXPTheme = true;
        this.TxtBodyFatGoal.Size = new System.Drawing.Size(75, 20);
        this.TxtBodyFatGoal.TabIndex = 12;
        this.TxtBodyFatGoal.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
        // 
        // label37
        // 
        this.label37.Location = new System.Drawing.Point(264, 82);
        this.label37.Name = "label37";
        this.label37.Size = new System.Drawing.Size(80, 16);
        this.label37.TabIndex = 11;
        this.label37.Text = "Body Fat Goal:";
        this.label37.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // lblMeasurements
        // 
        this.lblMeasurements.AutoSize = true;
        this.lblMeasurements.Location = new System.Drawing.Point(176, 32);
        this.lblMeasurements.Name = "lblMeasurements";
        this.lblMeasurements.Size = new System.Drawing.Size(76, 13);
        this.lblMeasurements.TabIndex = 17;
        this.lblMeasurements.TabStop = true;
        this.lblMeasurements.Text = "Measurements";
        this.lblMeasurements.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMeasurements_LinkClicked);
        // 
        // TxtWeightGoal
        // 
        this.TxtWeightGoal.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.TxtWeightGoal.Location = new System.Drawing.Point(88, 80);
        this.TxtWeightGoal.Name = "TxtWeightGoal";
        this.TxtWeightGoal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.TxtWeightGoal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
        this.TxtWeightGoal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
        this.TxtWeightGoal.Properties.LookAndFeel.UseWindowsXPTheme = true;
        this.TxtWeightGoal.Size = new System.Drawing.Size(75, 20);
        this.TxtWeightGoal.TabIndex = 10;
        this.TxtWeightGoal.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
        // 
        // TxtOtherGoal
        // 
        this.TxtOtherGoal.EditValue = "textEdit2";
        this.TxtOtherGoal.Location = new System.Drawing.Point(88, 192);
        this.TxtOtherGoal.Name = "TxtOtherGoal";
        this.TxtOtherGoal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
        this.TxtOtherGoal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
        this.TxtOtherGoal.Properties.LookAndFeel.UseWindowsXPTheme = true;
        this.TxtOtherGoal.Size = new System.Drawing.Size(336, 20);
        this.TxtOtherGoal.TabIndex = 16;
        this.TxtOtherGoal.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
        // 
        // TxtFitnessGoal
        // 
        this.TxtFitnessGoal.EditValue = "textEdit1";
        this.TxtFitnessGoal.Location = new System.Drawing.Point(88, 136);
        this.TxtFitnessGoal.Name = "TxtFitnessGoal";
        this.TxtFitnessGoal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
        this.TxtFitnessGoal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
    }
}
}
