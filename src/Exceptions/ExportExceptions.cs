/*
 * Declares an internal class with no members, visible only within this assembly.
 */
namespace LordeVan.Utilities.General.Exceptions
{
    class ExportExceptions
    {
    }
}
