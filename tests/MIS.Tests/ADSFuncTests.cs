using System;
using System.Data;
using ADSFunc;
using Advantage.Data.Provider;
using Microsoft.Win32;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// 010_ADSFunc's connection dialog: the database it is pointed at is opened and kept in the
    /// registry (HKLM\SOFTWARE\MIS, which Mono keeps under /etc/mono/registry) for the next start.
    /// The test puts back whatever the key held before.
    /// </summary>
    public class ADSFuncTests
    {
        [Fact]
        public void ConnectionDialogOpensTheDatabaseAndKeepsItsPathAndServerType()
        {
            // Mono shares one handle per key, and the dialog closes its own: each step opens the key anew.
            bool existed;
            object oldPath, oldType;
            using (RegistryKey mis = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MIS"))
            {
                existed = mis.ValueCount > 0 || mis.SubKeyCount > 0;
                oldPath = mis.GetValue("DBPath");
                oldType = mis.GetValue("DBServerType");
                mis.SetValue("DBPath", "/nowhere/MIS.add");
                mis.DeleteValue("DBServerType", false);
            }
            try
            {
                using (TestDatabase db = new TestDatabase())
                using (AdsConnection main = db.Open())
                {
                    using (FrmAdsConnect form = new FrmAdsConnect(main, "", true))
                    {
                        form.Show();
                        DevExpress.XtraEditors.ButtonEdit path = MisFixture.Field<DevExpress.XtraEditors.ButtonEdit>(form, "TxtDictionaryPath");
                        DevExpress.XtraEditors.ComboBoxEdit type = MisFixture.Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "CmbServerType");
                        // What the registry held, and LOCAL where it names no server type.
                        Assert.Equal("/nowhere/MIS.add", path.Text);
                        Assert.Equal("LOCAL", type.Text);

                        path.Text = db.FilePath;
                        type.SelectedIndex = 0;
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(form, "CmdUse").PerformClick();
                        Assert.True(form.IsDisposed || !form.Visible);
                    }
                    Assert.Equal(ConnectionState.Open, main.State);
                    Assert.Contains("Data Source=" + db.FilePath + ";", main.ConnectionString);
                    using (AdsCommand users = new AdsCommand("Select Count(*) From Users", main))
                        Assert.Equal(1, Convert.ToInt32(users.ExecuteScalar()));
                }

                using (RegistryKey saved = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MIS"))
                {
                    Assert.EndsWith("MIS.add", (string)saved.GetValue("DBPath"));
                    Assert.Equal("LOCAL", saved.GetValue("DBServerType"));
                }
            }
            finally
            {
                if (!existed)
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\MIS", false);
                else
                    using (RegistryKey mis = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MIS"))
                    {
                        Restore(mis, "DBPath", oldPath);
                        Restore(mis, "DBServerType", oldType);
                    }
            }
        }

        static void Restore(RegistryKey key, string name, object value)
        {
            if (value == null)
                key.DeleteValue(name, false);
            else
                key.SetValue(name, value);
        }
    }
}
