/*
 * Launches the bundled Java runtime on Barrage.jar from the executable's own folder, with a data
 * folder beside it. A sole --check argument makes it wait and return Java's exit code; otherwise
 * it returns 0 once started. Failures show an error box and return 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class BarrageLauncher
{
    [STAThread]
    private static int Main(string[] args)
    {
        try
        {
            string appDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string jarPath = Path.Combine(appDirectory, "Barrage.jar");
            string javaPath = Path.Combine(appDirectory, "runtime", "bin", "javaw.exe");

            // Both files are checked up front so a missing one is reported in the error box
            // instead of as a failed start.
            if (!File.Exists(jarPath) || !File.Exists(javaPath))
            {
                throw new IOException("Barrage installation is incomplete.");
            }

            string dataDirectory = Path.Combine(appDirectory, "client-home-gpu-20260929");
            // Only exactly one argument equal to --check selects check mode; anything else
            // launches normally.
            string mode = args.Length == 1 && args[0] == "--check" ? " --check" : "";
            ProcessStartInfo startInfo = new ProcessStartInfo(
                javaPath,
                "-Xmx1g \"-Dbarrage.home=" + dataDirectory + "\" -jar \"" + jarPath + "\"" + mode);
            startInfo.WorkingDirectory = appDirectory;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            using (Process process = Process.Start(startInfo))
            {
                if (process == null)
                {
                    throw new IOException("Barrage could not start.");
                }

                // In normal mode the launcher exits at once, leaving Java running.
                if (mode.Length > 0)
                {
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }

            return 0;
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, "Barrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
    }
}
