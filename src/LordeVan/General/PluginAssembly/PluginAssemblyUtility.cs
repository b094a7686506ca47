using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace LordeVan.General.PluginAssembly
{
	[ComVisible(true)]
	[Guid("D4885CDF-0821-41BD-8CE0-E60B33500735")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public partial class PluginAssemblyUtility : IPluginAssemblyUtility
	{
		/// <summary>
		/// Return list of interfaces implemented by classes within the assembly file.
		/// </summary>
		/// <param name="fileName">Name of the file which may contain interface implementations.</param>
		/// <returns>Interfaces implemented in the assembly, empty when the file does not exist.</returns>
		public string[] getInterfaces(string fileName)
		{
			// Reading the whole file and loading from bytes avoids locking the file on disk.
			List<string> interfaces = new List<string>();
			if (File.Exists(fileName))
			{
				byte[] assemblyBytes = File.ReadAllBytes(fileName);
				interfaces.AddRange(getInterfacesFromBytes(ref assemblyBytes));
			}
			return interfaces.ToArray();
		}

		/// <summary>
		/// Loads the assembly and lists the interfaces implemented by its classes.
		/// </summary>
		/// <param name="assemblyBytes">Raw assembly image.</param>
		/// <returns>Full names of the interfaces, each once.</returns>
		public string[] getInterfacesFromBytes(ref byte[] assemblyBytes)
		{
			Assembly assembly = Assembly.Load(assemblyBytes);
			if (assembly == null)
			{
				throw new Exception("GetInterfacesFromBytes, Failed to load assembly");
			}

			return GetTypesLoaded(assembly)
				.Where(type => type.IsClass)
				.SelectMany(type => type.GetInterfaces())
				.Select(type => type.FullName)
				.Distinct()
				.ToArray();
		}

		/// <summary>
		/// Returns the types of the assembly that could be loaded.
		/// </summary>
		/// <param name="assembly">Assembly to inspect.</param>
		/// <returns>All loadable types of the assembly.</returns>
		public static Type[] GetTypesLoaded(Assembly assembly)
		{
			// Lets one unloadable type in a plugin leave the rest of its types usable.
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				// Types that failed to load appear as null entries in ex.Types and are filtered
				// out here.
				return ex.Types.Where(t => t != null).ToArray();
			}
		}

		/// <summary>
		/// Retrieves settings defined by the developer.
		/// </summary>
		/// <param name="fileName">Name of the file which may contain a GetSettings implementation.</param>
		/// <returns>Default settings as xml, empty when the file does not exist or defines none.</returns>
		public string getDefaultSettings(string fileName)
		{
			string settings = string.Empty;
			if (File.Exists(fileName))
			{
				byte[] assemblyBytes = File.ReadAllBytes(fileName);
				settings = getDefaultSettingsFromBytes(ref assemblyBytes);
			}
			return settings;
		}

		/// <summary>
		/// Loads the assembly and serializes the settings returned by the first GetSettings type's GetDefaultSettings method.
		/// </summary>
		/// <param name="assemblyBytes">Raw assembly image.</param>
		/// <returns>Default settings as xml, empty when none are defined.</returns>
		public string getDefaultSettingsFromBytes(ref byte[] assemblyBytes)
		{
			string settings = string.Empty;
			// Loads the image into the current AppDomain. It cannot be unloaded, so each call adds
			// another copy. Invalid images throw BadImageFormatException before the null check is
			// reached.
			Assembly assembly = Assembly.Load(assemblyBytes);
			if (assembly == null)
			{
				throw new Exception("GetDefaultSettingsFromBytes, Failed to load assembly");
			}

			List<Type> types = new List<Type>();
			types.AddRange(GetTypesLoaded(assembly));

			foreach (Type type in types)
			{
				// Matches on the simple name, so a class named GetSettings in any namespace
				// qualifies.
				if (!type.Name.Equals("GetSettings"))
				{
					continue;
				}

				Type settingsType = assembly.GetType(type.FullName);
				if (settingsType == null)
				{
					continue;
				}

				MethodInfo method = settingsType.GetMethod("GetDefaultSettings");
				if (method == null)
				{
					continue;
				}

				// Requires a public parameterless constructor, or a MissingMethodException is
				// thrown.
				object instance = Activator.CreateInstance(type);
				if (instance == null)
				{
					continue;
				}

				// The method's result must be exactly appSettings; any other return type throws
				// InvalidCastException.
				appSettings defaults = (appSettings)method.Invoke(instance, new object[0]);
				if (defaults == null)
				{
					continue;
				}

				using (StringWriter writer = new StringWriter())
				{
					XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
					// The empty prefix-to-namespace pair keeps the xmlns:xsi and xmlns:xsd
					// declarations out of the output.
					namespaces.Add("", "");
					// appSettings carries the same root name, and this constructor's serializer is
					// cached by the framework, so repeated calls build no new assembly.
					XmlSerializer serializer = new XmlSerializer(typeof(appSettings));
					serializer.Serialize(writer, defaults, namespaces);
					settings = writer.ToString();
				}
				// Only the first GetSettings type that yields settings is used.
				break;
			}

			return settings;
		}
	}
}
