/*
 * Enumerates whether a status code applies to parcels, to orders, or to both.
 */
namespace LordeVan.Utilities.General.ClassObjects
{
    public enum StatusCodeType
    {
        Parcel,
        Order,
        Both
    }
}
