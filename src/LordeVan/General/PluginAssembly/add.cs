/*
 * Models one appSettings entry written as the XML attributes key, value, comment and required, and
 * exposes it to COM under a fixed GUID.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace LordeVan.General.PluginAssembly
{
	[GuidAttribute("C2E4B784-8D43-41EF-B678-9624FEE34573")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class add
	{
		/// <summary>
		/// Defaults to empty strings and not required, so serializing a fresh entry writes all four
		/// attributes.
		/// </summary>
		public add()
		{
			Key = string.Empty;
			Value = string.Empty;
			Comment = string.Empty;
			Required = false;
		}

		public add(string key,string value,string comment = "",bool required = false)
		{
			Key = key;
			Value = value;
			Comment = comment;
			Required = required;
		}

		[XmlAttribute("key")]
		public string Key { get; set; }

		[XmlAttribute("value")]
		public string Value { get; set; }

		[XmlAttribute("comment")]
		public string Comment { get; set; }

		[XmlAttribute("required")]
		public bool Required { get; set; }
	}
}
