/*
 * Lists OnDemandOrder records, written in the Simplified namespace as a data contract and under an
 * OnDemandOrders root by XmlSerializer; each order nests its own parcels, items, drivers and
 * notes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  [CollectionDataContract(Namespace = "Simplified")]
  [XmlRoot(ElementName = "OnDemandOrders")]
  public class OnDemandOrders : List<OnDemandOrder>
  {
    public OnDemandOrders() { }
  }
}
