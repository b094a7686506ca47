/*
 * Declares a COM-visible contract with a fixed GUID. It reads interface names and default settings
 * from an assembly. The assembly is given either as a file path or as a byte array passed by
 * reference, and each query has an overload for each form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LordeVan.Utilities.General.ClassObjects;
using LordeVan.Utilities.General;

namespace LordeVan.General.PluginAssembly
{
    [ComVisible(true)]
    [Guid("2C267614-A40C-476E-BCE0-715B326B5AD2")]
    interface IPluginAssemblyUtility
    {
        String[] getInterfaces(String fileName);
        String[] getInterfacesFromBytes(ref Byte[] assemblyBytes);
        String  getDefaultSettings(String fileName);
        String  getDefaultSettingsFromBytes(ref Byte[] assemblyBytes);
    }
}
