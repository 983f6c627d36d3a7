#pragma warning disable 1591
namespace MIS
{
    public partial class FrmMemberProfile : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberProfile));
            this.adsDeleteCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
            this.adsInsertCommand2.CommandText = resources.GetString("adsInsertCommand2.CommandText");
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "FirstName"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 1, "Middle"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 50, "State"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 1, "Sex"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 255, "Comments"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 15, "Status"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 70, "UserInfo"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 20, "QBID"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.String, 35, "Email"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 35, "LastName2"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 35, "FirstName2"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.String, 35, "Email2"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.String, 15, "Phone2"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.String, 15, "DriversLicense"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 15, "EmerZip"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerPhone"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerAltPhone"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerOtherPhone"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 20, "EmerRelationship"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 2, "EmerState"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, "HeartCondition"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, "Kidney"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, "BoneJoint"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, "HighCholesterol"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, "Diabetes"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, "BackInjuryPain"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, "HighBloodPressure"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, "Dizziness"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, "OtherConditions"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.String, 100, "OtherConditionsDesc"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.String, 100, "Medications"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.String, 15, "SocialSecurity"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 50, "FitnessGoal"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.String, 50, "OtherGoal"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.String, 50, "Tag"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.Boolean, 1, "LinkToParent"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 20, "GateWay"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RateID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.String, 40, "BillAddress"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BarTabDay", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.String, 36, "WebPassword"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 20, "BarCode"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "AccessControlId", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.Boolean, 1, "ChangePassword"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "BillingRateOverride", System.Data.DataRowVersion.Current, null));
            this.adsSelectCommand2.CommandText = "SELECT * From Members Where MEM_ID = :MEM_ID";
            this.adsSelectCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.String, -1));
            this.adsUpdateCommand8.CommandText = resources.GetString("adsUpdateCommand8.CommandText");
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "FirstName"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 1, "Middle"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 50, "State"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 1, "Sex"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 255, "Comments"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 15, "Status"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 70, "UserInfo"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 20, "QBID"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.String, 35, "Email"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 35, "LastName2"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 35, "FirstName2"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.String, 35, "Email2"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.String, 15, "Phone2"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.String, 15, "DriversLicense"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 15, "EmerZip"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerPhone"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerAltPhone"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerOtherPhone"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 20, "EmerRelationship"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 2, "EmerState"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, "HeartCondition"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, "Kidney"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, "BoneJoint"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, "HighCholesterol"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, "Diabetes"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, "BackInjuryPain"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, "HighBloodPressure"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, "Dizziness"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, "OtherConditions"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.String, 100, "OtherConditionsDesc"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.String, 100, "Medications"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.String, 15, "SocialSecurity"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 50, "FitnessGoal"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.String, 50, "OtherGoal"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.String, 50, "Tag"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.Boolean, 1, "LinkToParent"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 20, "GateWay"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RateID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.String, 40, "BillAddress"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BarTabDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.String, 36, "WebPassword"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 20, "BarCode"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "AccessControlId", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.Boolean, 1, "ChangePassword"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "BillingRateOverride", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
            this.DAFamilyMembers.DeleteCommand = this.adsDeleteCommand3;
            this.DAFamilyMembers.InsertCommand = this.adsInsertCommand3;
            this.DAFamilyMembers.SelectCommand = this.adsSelectCommand3;
            this.DAFamilyMembers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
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
            this.DAFamilyMembers.UpdateCommand = this.adsUpdateCommand3;
            this.adsDeleteCommand3.CommandText = "DELETE FROM [Members] WHERE ([MEM_ID] = :p1 )";
            this.adsDeleteCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
            this.adsInsertCommand3.CommandText = resources.GetString("adsInsertCommand3.CommandText");
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "FirstName"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 1, "Middle"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 2, "State"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 1, "Sex"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 255, "Comments"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 15, "Status"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 70, "UserInfo"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 20, "QBID"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, "AutoDraft"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 35, "Email"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 35, "LastName2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.String, 35, "FirstName2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.String, 35, "Email2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.String, 15, "Phone2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 15, "EmerZip"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerPhone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerAltPhone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerOtherPhone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 20, "EmerRelationship"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 2, "EmerState"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, "HeartCondition"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, "Kidney"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, "BoneJoint"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, "HighCholesterol"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, "Diabetes"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, "BackInjuryPain"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, "HighBloodPressure"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, "Dizziness"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, "OtherConditions"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.String, 100, "OtherConditionsDesc"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.String, 100, "Medications"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.String, 15, "SocialSecurity"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.String, 15, "DriversLicense"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.String, 30, "BankName"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 9, "RoutingNumber"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.String, 17, "AccountNumber"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.String, 60, "NameAccount"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.String, 20, "CreditCardNumber"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 20, "CreditCardType"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpirationDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillType", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 50, "FitnessGoal"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 50, "OtherGoal"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 50, "Tag"));
            this.adsSelectCommand3.CommandText = resources.GetString("adsSelectCommand3.CommandText");
            this.adsSelectCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
            this.adsUpdateCommand3.CommandText = resources.GetString("adsUpdateCommand3.CommandText");
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "FirstName"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 1, "Middle"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 2, "State"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 1, "Sex"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Phone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 255, "Comments"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 15, "Status"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 70, "UserInfo"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 20, "QBID"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, "AutoDraft"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 35, "Email"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 35, "LastName2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.String, 35, "FirstName2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.String, 35, "Email2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.String, 15, "Phone2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 15, "EmerZip"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerPhone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerAltPhone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerOtherPhone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 20, "EmerRelationship"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 2, "EmerState"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, "HeartCondition"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, "Kidney"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, "BoneJoint"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, "HighCholesterol"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, "Diabetes"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, "BackInjuryPain"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, "HighBloodPressure"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, "Dizziness"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, "OtherConditions"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.String, 100, "OtherConditionsDesc"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.String, 100, "Medications"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.String, 15, "SocialSecurity"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.String, 15, "DriversLicense"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.String, 30, "BankName"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 9, "RoutingNumber"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.String, 17, "AccountNumber"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.String, 60, "NameAccount"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.String, 20, "CreditCardNumber"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 20, "CreditCardType"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpirationDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillType", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 50, "FitnessGoal"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 50, "OtherGoal"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 50, "Tag"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
            this.DAMemberships.DeleteCommand = this.adsDeleteCommand4;
            this.DAMemberships.InsertCommand = this.adsInsertCommand4;
            this.DAMemberships.SelectCommand = this.adsSelectCommand4;
            this.DAMemberships.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Memberships", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Membership_ID", "Membership_ID"),
                        new System.Data.Common.DataColumnMapping("Mem_ID", "Mem_ID"),
                        new System.Data.Common.DataColumnMapping("CategoryDesc", "CategoryDesc"),
                        new System.Data.Common.DataColumnMapping("Expires", "Expires"),
                        new System.Data.Common.DataColumnMapping("FreezeDays", "FreezeDays"),
                        new System.Data.Common.DataColumnMapping("PriceMembership", "PriceMembership"),
                        new System.Data.Common.DataColumnMapping("Credits", "Credits"),
                        new System.Data.Common.DataColumnMapping("Guest", "Guest"),
                        new System.Data.Common.DataColumnMapping("SignInRate", "SignInRate"),
                        new System.Data.Common.DataColumnMapping("CreditsExpire", "CreditsExpire"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("IsLocker", "IsLocker"),
                        new System.Data.Common.DataColumnMapping("AssignedLocker", "AssignedLocker")})});
            this.DAMemberships.UpdateCommand = this.adsUpdateCommand4;
            this.DAMemberships.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMemberships_RowUpdated);
            this.adsDeleteCommand4.CommandText = "DELETE FROM [Memberships] WHERE ([Membership_ID] = :p1)";
            this.adsDeleteCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membership_ID", System.Data.DataRowVersion.Original, null));
            this.adsInsertCommand4.CommandText = resources.GetString("adsInsertCommand4.CommandText");
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "CategoryDesc"));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "Expires", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FreezeDays", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PriceMembership", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Credits", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, "Guest"));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "SignInRate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "CreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 75, "Description"));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Boolean, 1, "IsLocker"));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 10, "AssignedLocker"));
            this.adsSelectCommand4.CommandText = "SELECT Membership_ID, Mem_ID, CategoryDesc, Expires, FreezeDays,PriceMembership,Cr" +
"edits,Guest,SignInRate,CreditsExpire,Description,IsLocker,AssignedLocker FROM Mem" +
"berships WHERE (Mem_ID = :MEM_ID)  ";
            this.adsSelectCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
            this.adsUpdateCommand4.CommandText = resources.GetString("adsUpdateCommand4.CommandText");
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_ID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "CategoryDesc"));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "Expires", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FreezeDays", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PriceMembership", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Credits", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, "Guest"));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "SignInRate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "CreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 75, "Description"));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Boolean, 1, "IsLocker"));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 10, "AssignedLocker"));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membership_ID", System.Data.DataRowVersion.Original, null));
            this.UpdateFamily.CommandText = "UPDATE Members SET FAMILY_ID = NULL WHERE MEM_ID = :MEMID";
            this.UpdateFamily.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEMID", System.Data.DbType.Int32, -1));
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_File,
            this.M_View,
            this.menuItem1});
            // 
            // M_File
            // 
            this.M_File.Index = 0;
            this.M_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.M_DeleteMembership,
            this.menuItem7,
            this.m_ResetWebPassword,
            this.menuItem9,
            this.M_Exit});
            this.M_File.Text = "&File";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "New Membership";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click_1);
            // 
            // M_DeleteMembership
            // 
            this.M_DeleteMembership.Index = 1;
            this.M_DeleteMembership.Text = "Delete Membership";
            this.M_DeleteMembership.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 2;
            this.menuItem7.Text = "-";
            // 
            // m_ResetWebPassword
            // 
            this.m_ResetWebPassword.Index = 3;
            this.m_ResetWebPassword.Text = "Reset Web Password";
            this.m_ResetWebPassword.Click += new System.EventHandler(this.m_ResetWebPassword_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 4;
            this.menuItem9.Text = "-";
            // 
            // M_Exit
            // 
            this.M_Exit.Index = 5;
            this.M_Exit.Text = "E&xit";
            this.M_Exit.Click += new System.EventHandler(this.M_Exit_ItemClick);
            // 
            // M_View
            // 
            this.M_View.Index = 1;
            this.M_View.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_MemberLog,
            this.M_MemberSignIns,
            this.M_MembershipHistory,
            this.M_PurchaseHistory,
            this.M_Invoices,
            this.MContractInfo,
            this.m_BillingHistory,
            this.m_Settlements});
            this.M_View.Text = "&View";
            // 
            // M_MemberLog
            // 
            this.M_MemberLog.Index = 0;
            this.M_MemberLog.Text = "Member Log";
            this.M_MemberLog.Click += new System.EventHandler(this.M_MemberLog_ItemClick);
            // 
            // M_MemberSignIns
            // 
            this.M_MemberSignIns.Index = 1;
            this.M_MemberSignIns.Text = "Member Sign-Ins";
            this.M_MemberSignIns.Click += new System.EventHandler(this.M_MemberSignIns_ItemClick);
            // 
            // M_MembershipHistory
            // 
            this.M_MembershipHistory.Index = 2;
            this.M_MembershipHistory.Text = "Membership History";
            this.M_MembershipHistory.Click += new System.EventHandler(this.M_MembershipHistory_ItemClick);
            // 
            // M_PurchaseHistory
            // 
            this.M_PurchaseHistory.Index = 3;
            this.M_PurchaseHistory.Text = "Purchase History";
            this.M_PurchaseHistory.Click += new System.EventHandler(this.M_PurchaseHistory_ItemClick);
            // 
            // M_Invoices
            // 
            this.M_Invoices.Index = 4;
            this.M_Invoices.Text = "Invoices";
            this.M_Invoices.Click += new System.EventHandler(this.M_Invoices_Click);
            // 
            // MContractInfo
            // 
            this.MContractInfo.Index = 5;
            this.MContractInfo.Text = "Contract Info";
            this.MContractInfo.Visible = false;
            // 
            // m_BillingHistory
            // 
            this.m_BillingHistory.Index = 6;
            this.m_BillingHistory.Text = "Billing History";
        }
    }
}
#pragma warning restore 1591
