using System.IO;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class FileSystemUtilityTests
    {
        private readonly string folder = TestFolders.NewFolder();

        [Fact]
        public void WrittenFilesReadBack()
        {
            string text = Path.Combine(folder, "a.txt"), bytes = Path.Combine(folder, "b.bin");

            FileSystemUtility.WriteStringToNewFile(text, "longer text first");
            // The shorter second write must replace the whole file, leaving nothing of the longer
            // first text.
            FileSystemUtility.WriteStringToNewFile(text, "manifest");
            FileSystemUtility.WriteBytesToNewFile(bytes, new byte[] { 0, 255, 7 });

            Assert.Equal("manifest", FileSystemUtility.ReadEntireFile(text));
            Assert.Equal(new byte[] { 0, 255, 7 }, FileSystemUtility.ReadEntireFileBytes(bytes));
        }

        [Fact]
        public void ReadingAMissingFileThrows()
        {
            string missing = Path.Combine(folder, "none.txt");

            // A missing file throws FileNotFoundException, not an empty result.
            Assert.Throws<FileNotFoundException>(() => FileSystemUtility.ReadEntireFile(missing));
            Assert.Throws<FileNotFoundException>(() => FileSystemUtility.ReadEntireFileBytes(missing));
        }
    }
}
