/*
 * Runs BarrageLauncher under mono with --check in a fresh folder holding a copy of the
 * barrage-game tree and returns its exit code. The test expects 0 with the tree whole and 2 with
 * one folder removed.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace barrage.Tests
{
    public class LauncherTests
    {
        private static int Check(bool withHome)
        {
            // The stand-in game laid next to the launcher, as an install has it.
            var dir = Paths.NewFolder();
            var game = Path.Combine(Paths.Root, "stubs", "barrage-game");
            // The trailing /. makes cp -a copy the folder's contents, hidden files included, into
            // dir rather than into a subfolder.
            Process.Start("cp", $"-a \"{game}/.\" \"{dir}\"").WaitForExit();
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "BarrageLauncher.exe"),
                Path.Combine(dir, "BarrageLauncher.exe"));
            // Removing this folder is the one change between the two runs.
            if (!withHome) Directory.Delete(Path.Combine(dir, "client-home-gpu-20260929"), true);

            var launcher = Process.Start(new ProcessStartInfo("mono", $"\"{dir}/BarrageLauncher.exe\" --check")
                {UseShellExecute = false});
            launcher.WaitForExit();
            return launcher.ExitCode;
        }

        [Fact]
        public void CheckPassesTheGamesExitCodeThrough()
        {
            Assert.Equal(0, Check(true));
            Assert.Equal(2, Check(false));
        }
    }
}
