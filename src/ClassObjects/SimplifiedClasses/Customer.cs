using System.Runtime.Serialization;

namespace LordeVan.Utilities.General.ClassObjects.SimplifiedClasses
{
  /// <summary>
  /// A data contract like its base, which a type without one may not derive from.
  /// </summary>
  [DataContract(Namespace = "")]
  public class Customer : Base.SyradexBase
  {
    [DataMember]
    public int id { get; set; }

    [DataMember]
    public string name { get; set; }

    [DataMember]
    public string phone { get; set; }
  }
}
