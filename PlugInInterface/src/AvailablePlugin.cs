using PlugInInterface;

namespace MIS.Types
{
	/// <summary>
	/// A plug-in that PluginServices found and loaded.
	/// </summary>
	public class AvailablePlugin
	{
		private IPlugin myInstance = null;
		private string myAssemblyPath = "";

		public IPlugin Instance
		{
			get { return myInstance; }
			set { myInstance = value; }
		}

		/// <summary>
		/// The file the plug-in was loaded from.
		/// </summary>
		public string AssemblyPath
		{
			get { return myAssemblyPath; }
			set { myAssemblyPath = value; }
		}
	}
}
