/*
 * Collects OnDemandOrderNote records as a data contract list in the Simplified namespace, with no
 * XmlRoot name set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LordeVan.Utilities.General.Simplified
{
  [CollectionDataContract(Namespace = "Simplified")]
  public class OnDemandOrderNotes : List<OnDemandOrderNote>
  {
    public OnDemandOrderNotes() { }
  }
}
