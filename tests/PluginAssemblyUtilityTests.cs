/*
 * Uses the test assembly itself as a plug-in file for PluginAssemblyUtility. Two classes implement
 * IDispatchPlugin, and GetSettings returns the default settings that the utility is expected to
 * write out as appSettings XML. Each test also checks that a path to a file that does not exist
 * gives an empty result.
 */
using System.IO;
using System.Linq;
using LordeVan.General.PluginAssembly;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    /// <summary>
    /// The test assembly serves as the plug-in: it implements IDispatchPlugin and has a GetSettings
    /// class, as a plug-in of the dispatch system would.
    /// </summary>
    public interface IDispatchPlugin { }

    public class SamplePlugin : IDispatchPlugin { }

    /// <summary>
    /// A second implementer makes the interface appear on two types, which getInterfaces must still
    /// report only once.
    /// </summary>
    public class OtherSamplePlugin : IDispatchPlugin { }

    public class GetSettings
    {
        public appSettings GetDefaultSettings()
        {
            return new appSettings { new add("host", "127.0.0.1", "FTP host", true), new add("retries", "3") };
        }
    }

    public class PluginAssemblyUtilityTests
    {
        private readonly string plugin = typeof(SamplePlugin).Assembly.Location;

        [Fact]
        public void GetInterfacesListsEachImplementedInterfaceOnce()
        {
            var utility = new PluginAssemblyUtility();

            // This Assert.Single overload checks that the given name occurs exactly once in the
            // list, not that the list has one item.
            Assert.Single(utility.getInterfaces(plugin), typeof(IDispatchPlugin).FullName);
            Assert.Empty(utility.getInterfaces(Path.Combine(TestFolders.NewFolder(), "none.dll")));
        }

        [Fact]
        public void GetDefaultSettingsWritesTheEntriesAsAppSettings()
        {
            var utility = new PluginAssemblyUtility();

            string xml = utility.getDefaultSettings(plugin);

            Assert.Contains("<appSettings>", xml);
            Assert.Contains("<add key=\"host\" value=\"127.0.0.1\" comment=\"FTP host\" required=\"true\" />", xml);
            // The two-argument add form ends up with an empty comment and required set to false.
            Assert.Contains("<add key=\"retries\" value=\"3\" comment=\"\" required=\"false\" />", xml);
            Assert.DoesNotContain("xmlns", xml);
            Assert.Equal(string.Empty, utility.getDefaultSettings(Path.Combine(TestFolders.NewFolder(), "none.dll")));
        }
    }
}
