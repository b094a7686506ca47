/*
 * Runs /bin/sh through ShellUtility.RunShellCommand and checks a command that finishes within its
 * timeout and one that is stopped when its timeout passes.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class ShellUtilityTests
    {
        [Fact]
        public void CommandThatFinishesInTimeHasItsEffect()
        {
            string file = Path.Combine(TestFolders.NewFolder(), "done.txt");

            Assert.True(ShellUtility.RunShellCommand("/bin/sh", "-c \"echo done > '" + file + "'\"", 10000));

            Assert.Equal("done", File.ReadAllText(file).Trim());
        }

        [Fact]
        public void CommandThatOutlastsTheTimeoutIsKilled()
        {
            string folder = TestFolders.NewFolder();
            var watch = Stopwatch.StartNew();

            ShellUtility.RunShellCommand("/bin/sh", "-c \"sleep 2; touch late\"", folder, 200, false);

            Assert.True(watch.ElapsedMilliseconds < 1900);
            // Waiting past the script's two-second sleep shows the process was killed: had it
            // lived, touch would have created the file in its working folder.
            System.Threading.Thread.Sleep(2500);
            Assert.False(File.Exists(Path.Combine(folder, "late")));
        }
    }
}
