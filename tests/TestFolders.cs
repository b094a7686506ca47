using System;
using System.IO;

namespace LordeVan.Utilities.General.Tests
{
    internal static class TestFolders
    {
        /// <summary>
        /// A new empty folder under the temp folder.
        /// </summary>
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "lordevan-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
