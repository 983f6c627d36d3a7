/*
 * Wraps the system's sc tool: each call runs sc once with the given arguments, captures its
 * standard output and returns its exit code. RemoveService queries the service first and stops
 * when it is absent; otherwise it stops and then deletes it. InstallService registers pgd.exe from
 * the current working directory to start automatically, then starts it. Any other nonzero code
 * becomes an exception that carries the code and sc's trimmed output. getRunningPgsInfo looks up
 * processes by the service name and writes lookup errors into its text instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace ActivationWizard
{
    /// <summary>
    /// The licence-manager service (pgd, which reads pgd.conf beside it): installed, removed and
    /// queried through the system's own service tool (sc on Windows). A system without one can't
    /// hold the service: installing fails with a message that MainForm reports, and there is nothing
    /// to remove.
    /// </summary>
    public static class Services
    {
        private const string serviceName = "pgd";
        private const string serviceFile = "pgd.exe";

        static bool hasServiceManager()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT;
        }

        public static void RemoveService()
        {
            if (!hasServiceManager())
                return;

            string output;

            // 1060: the service is not installed, so there is nothing to remove.
            if (sc("query " + serviceName, out output) == 1060)
                return;

            // The stop's exit code is ignored, so a service that is already stopped still goes on
            // to be deleted.
            sc("stop " + serviceName, out output);

            int code = sc("delete " + serviceName, out output);
            if (code != 0)
                throw new Exception("sc delete " + serviceName + " failed (" + code + "): " + output.Trim());
        }

        public static void InstallService()
        {
            // The path follows the working directory at call time, not the folder of the running
            // executable.
            string file = Path.Combine(Directory.GetCurrentDirectory(), serviceFile);

            if (!hasServiceManager())
                throw new Exception("License manager service can't be installed: this system has no Windows service manager.");

            if (!File.Exists(file))
                throw new Exception("License manager service can't be installed: file not found " + file);

            string output;
            // sc reads "binPath=" and "start=" as option names followed by a space. The quotes
            // keep a path that contains spaces as one value.
            int code = sc("create " + serviceName + " binPath= \"" + file + "\" start= auto", out output);
            if (code != 0)
                throw new Exception("sc create " + serviceName + " failed (" + code + "): " + output.Trim());

            code = sc("start " + serviceName, out output);
            if (code != 0)
                throw new Exception("License manager service installed, but it did not start (" + code + "): " + output.Trim());
        }

        /// <summary>
        /// The running licence-manager processes for the support report.
        /// </summary>
        public static string getRunningPgsInfo()
        {
            StringBuilder result = new StringBuilder("Running pgs:\n");

            try
            {
                Process[] pgs = Process.GetProcessesByName(serviceName);

                if (pgs.Length == 0)
                    return result.Append("No pgs are running!\n").ToString();

                foreach (Process pg in pgs)
                {
                    string file;
                    // MainModule can throw for a process the caller may not inspect. That entry
                    // gets a placeholder and the loop goes on.
                    try { file = pg.MainModule.FileName; }
                    catch (Exception) { file = "(path not readable)"; }

                    result.AppendFormat("{0} (PID {1}): {2}\n", pg.ProcessName, pg.Id, file);
                }
            }
            catch (Exception e)
            {
                result.Append("Error retrieving data. " + e.Message + "\n");
            }

            return result.ToString();
        }

        static int sc(string prms, out string output)
        {
            Process proc = new Process();

            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.FileName = "sc";
            proc.StartInfo.Arguments = prms;

            proc.Start();

            // Output is read to the end before waiting, so sc can't stall on a full output pipe
            // while this waits for it to exit.
            output = proc.StandardOutput.ReadToEnd();
            proc.WaitForExit(30000);

            return proc.ExitCode;
        }
    }
}
