/*
 * Serializes a list of add entries under the root element appSettings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LordeVan.General.PluginAssembly
{
	[XmlRoot(ElementName = "appSettings")]
	public class appSettings : List<add> { }
}
