namespace LordeVan.Utilities.General.ClassObjects.SimplifiedClasses
{
  /// <summary>
  /// This type carries no DataContract attribute, so it is serialized by the default public-member
  /// rules for its properties.
  /// </summary>
  public class Customer : Base.SyradexBase
  {
    public int id { get; set; }

    public string name { get; set; }

    public string phone { get; set; }
  }
}
