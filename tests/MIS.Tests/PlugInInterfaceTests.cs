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
            const string source = @"
using System.Windows.Forms;
using Advantage.Data.Provider;
public class ClubReport : PlugInInterface.IPlugin
{
    Form form = new Form { Text = ""Club report"" };
    public string TypePlugin { get { return ""REPORT""; } }
    public Form MainInterface { get { return form; } }
    public AdsConnection Connection { get; set; }
}
public class NotAPlugin { }";
            var options = new CompilerParameters(new[]
            {
                "System.dll", "System.Data.dll", typeof(Form).Assembly.Location, typeof(IPlugin).Assembly.Location, typeof(AdsConnection).Assembly.Location,
            }, Path.Combine(folder, "ClubReport.dll"));
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.False(built.Errors.HasErrors, string.Join("\n", built.Errors.Cast<CompilerError>()));
            File.WriteAllBytes(Path.Combine(folder, "native.dll"), new byte[] { 0x7f, 0x45, 0x4c, 0x46, 0, 0, 0, 0 });

            var connection = new AdsConnection();
            var services = new PluginServices(connection);
            services.FindPlugins(folder);

            var plugin = Assert.Single(services.AvailablePlugins);
            Assert.Equal("REPORT", plugin.Instance.TypePlugin);
            Assert.Equal("Club report", plugin.Instance.MainInterface.Text);
            Assert.Same(connection, plugin.Instance.Connection);
        }
    }
}
