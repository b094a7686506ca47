/*
 * Lists OnDemandItem records as one collection: in the Simplified namespace as a data contract,
 * and under an OnDemandItems root for XmlSerializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  [CollectionDataContract(Namespace = "Simplified")]
  [XmlRoot(ElementName = "OnDemandItems")]
  public class OnDemandItems : List<OnDemandItem>
  {
    public OnDemandItems() { }
  }
}
