/*
 * Lists OnDemandDriver records as one collection: in the Simplified namespace as a data contract,
 * and under an OnDemandDrivers root for XmlSerializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  [CollectionDataContract(Namespace = "Simplified")]
  [XmlRoot(ElementName = "OnDemandDrivers")]
  public class OnDemandDrivers : List<OnDemandDriver>
  {
    public OnDemandDrivers() { }
  }
}
