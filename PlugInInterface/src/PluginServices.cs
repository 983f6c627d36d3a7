using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Advantage.Data.Provider;
using MIS.Types;

namespace PlugInInterface
{
	/// <summary>
	/// Finds and loads the plug-ins of MIS and hands each the main connection.
	/// </summary>
	public class PluginServices
	{
		private AdsConnection MainConnection;
		private List<AvailablePlugin> colAvailablePlugins = new List<AvailablePlugin>();

		public PluginServices(AdsConnection mainConnection)
		{
			MainConnection = mainConnection;
		}

		/// <summary>
		/// The plug-ins the last FindPlugins loaded, in the order found.
		/// </summary>
		public List<AvailablePlugin> AvailablePlugins
		{
			get { return colAvailablePlugins; }
		}

		/// <summary>
		/// Loads every assembly (*.dll) in the folder and makes one instance of each public class in it
		/// that implements IPlugin. A file that is not a .NET assembly, or can't be loaded, is passed
		/// over.
		/// </summary>
		public void FindPlugins(string sPath)
		{
			colAvailablePlugins.Clear();

			string[] sFiles = Directory.GetFiles(sPath, "*.dll");
			Array.Sort(sFiles, StringComparer.OrdinalIgnoreCase);

			foreach (string sFile in sFiles)
			{
				Type[] types;
				try
				{
					types = Assembly.LoadFrom(sFile).GetExportedTypes();
				}
				catch (BadImageFormatException)
				{
					continue;
				}
				catch (FileLoadException)
				{
					continue;
				}
				catch (ReflectionTypeLoadException)
				{
					continue;
				}

				foreach (Type pluginType in types)
				{
					if (pluginType.IsAbstract || !typeof(IPlugin).IsAssignableFrom(pluginType))
						continue;

					AvailablePlugin plugin = new AvailablePlugin();
					plugin.AssemblyPath = sFile;
					plugin.Instance = (IPlugin)Activator.CreateInstance(pluginType);
					plugin.Instance.Connection = MainConnection;
					colAvailablePlugins.Add(plugin);
				}
			}
		}
	}
}
