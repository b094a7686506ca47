/*
 * Holds one parcel assignment record as a data contract with no XML namespace, built on the shared
 * base type. Every member is required, so deserializing fails when any element is absent, while
 * the nullable members accept a nil element.
 */
using System;
using System.Runtime.Serialization;

namespace LordeVan.Utilities.General
{
  /// <summary>
  /// Represents the assignment of a parcel to an order
  /// </summary>
  [DataContract(Namespace = "")]
  public class ParcelAssignment : ClassObjects.Base.SyradexBase
  {
    /// <summary>
    /// Without Order values, these members are written after the base type's members in ordinal
    /// name order, so Comment and CreatedBy come before odrType, parcelID and pkid.
    /// </summary>
    [DataMember(IsRequired = true)]
    public int pkid { get; set; }

    /// <summary>
    /// Unlike the members below, this and pkid are not nullable, so an unset value is written as 0.
    /// </summary>
    [DataMember(IsRequired = true)]
    public byte odrType { get; set; }

    [DataMember(IsRequired = true)]
    public byte? Type { get; set; }

    [DataMember(IsRequired = true)]
    public decimal? OrderId { get; set; }

    [DataMember(IsRequired = true)]
    public int? parcelID { get; set; }

    [DataMember(IsRequired = true)]
    public DateTime? CreatedWhen { get; set; }

    [DataMember(IsRequired = true)]
    public int? CreationType { get; set; }

    [DataMember(IsRequired = true)]
    public DateTime? ScannedWhen { get; set; }

    [DataMember(IsRequired = true)]
    public string Comment { get; set; }

    [DataMember(IsRequired = true)]
    public byte? ManualScan { get; set; }

    [DataMember(IsRequired = true)]
    public string ExceptionId { get; set; }

    [DataMember(IsRequired = true)]
    public int? ExpectedStopScanSeq { get; set; }

    [DataMember(IsRequired = true)]
    public int? RemotePAPKID { get; set; }

    [DataMember(IsRequired = true)]
    public bool? RemoteExported { get; set; }

    [DataMember(IsRequired = true)]
    public DateTime? UpdatedWhen { get; set; }

    [DataMember(IsRequired = true)]
    public string UpdatedBy { get; set; }

    [DataMember(IsRequired = true)]
    public string CreatedBy { get; set; }
  }
}
