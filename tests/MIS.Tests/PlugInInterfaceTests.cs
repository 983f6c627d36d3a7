using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantage.Data.Provider;
using Microsoft.CSharp;
using PlugInInterface;
using Xunit;

namespace MIS.Tests
{
    public class PlugInInterfaceTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "CUSTOM-" + Guid.NewGuid().ToString("N"));

        public PlugInInterfaceTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AnEmptyFolderHoldsNoPlugin()
        {
            var services = new PluginServices(new AdsConnection());
            services.FindPlugins(folder);
            Assert.Empty(services.AvailablePlugins);
        }

        [Fact]
        public void APluginAssemblyIsLoadedAndOtherFilesPassedOver()
        {
            Build(folder, "ClubReport", "REPORT");
            File.WriteAllBytes(Path.Combine(folder, "native.dll"), new byte[] { 0x7f, 0x45, 0x4c, 0x46, 0, 0, 0, 0 });

            var connection = new AdsConnection();
            var services = new PluginServices(connection);
            services.FindPlugins(folder);

            var plugin = Assert.Single(services.AvailablePlugins);
            Assert.Equal("REPORT", plugin.Instance.TypePlugin);
            Assert.Equal("Club report", plugin.Instance.MainInterface.Text);
            Assert.Same(connection, plugin.Instance.Connection);
        }

        [Fact]
        public void AMemberInfoPluginIsLoadedAtTheStart()
        {
            // frmMain reads the plug-in's fields from the MemberInfo table, which holds none but
            // its two keys in a new database. The plug-in leaves the CUSTOM folder (which other
            // test runs share) before the start's lock is let go.
            string custom = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "CUSTOM");
            MisFixture.Run(mis =>
            {
                File.Delete(Path.Combine(custom, "MemberInfoPlugin.dll"));
                Assert.False(mis.Main.bInitFailed, mis.Said);
                Assert.Empty(mis.Main.PluginArrayFields);
            }, beforeStart: mis =>
            {
                Build(custom, "MemberInfoPlugin", "MEMBERINFO");
                // A database made before the MemberInfo table: the start's update scripts make it.
                using (AdsConnection conn = mis.OpenFile())
                    new AdsCommand("DROP TABLE MemberInfo", conn).ExecuteNonQuery();
            });
        }

        /// <summary>Compiles a plug-in of the type (a window titled "Club report") and a class that is none into folder/name.dll.</summary>
        static void Build(string folder, string name, string type)
        {
            string source = @"
using System.Windows.Forms;
using Advantage.Data.Provider;
public class " + name + @" : PlugInInterface.IPlugin
{
    Form form = new Form { Text = ""Club report"" };
    public string TypePlugin { get { return """ + type + @"""; } }
    public Form MainInterface { get { return form; } }
    public AdsConnection Connection { get; set; }
}
public class NotAPlugin { }";
            Directory.CreateDirectory(folder);
            var options = new CompilerParameters(new[]
            {
                "System.dll", "System.Data.dll", typeof(Form).Assembly.Location, typeof(IPlugin).Assembly.Location, typeof(AdsConnection).Assembly.Location,
            }, Path.Combine(folder, name + ".dll"));
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.False(built.Errors.HasErrors, string.Join("\n", built.Errors.Cast<CompilerError>()));
        }
    }
}
