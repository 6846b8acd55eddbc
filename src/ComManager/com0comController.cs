/*
 * Drives the com0com setupc.exe command-line tool to list, create and remove virtual serial port
 * pairs, and turns its text output into results. InstallPath finds the install directory in the
 * registry and caches it. ExecSetupC starts setupc from that directory, keeps the UI responsive
 * while it runs, and sends its output to the handler set through SetUpdateLogHandler and to the
 * log. It throws Com0ComExecFailed on a nonzero exit or any other failure. The handler must be set
 * before any command runs, because ExecSetupC invokes it directly and every command would
 * otherwise end in Com0ComExecFailed. GetBusyNames turns failures into null, while GetList,
 * Install and Remove let the exception through.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;

namespace ComManager
{
    internal class Com0ComExecFailed : ApplicationException
    {
        public Com0ComExecFailed() 
        { }
    }

    internal class Com0ComInstallFailed : ApplicationException
    {
        public Com0ComInstallFailed()
        { }
    }


    /// <summary>
    /// Interaction with com0com
    /// </summary>
    internal static class Com0ComController
    {


        static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private const string COM0COM_REG_KEY = @"SOFTWARE\com0com";
        private const string EXE_FILE_NAME = "setupc.exe";

        /// <summary>
        /// Cached install directory, where null means not yet found; if neither registry key
        /// supplies a value it stays null and the lookup runs again on every access.
        /// </summary>
        private static string installDir = null;

        public delegate void UpdateLog_Delegate(string text);


        static UpdateLog_Delegate updateLogHandler;

        public static void SetUpdateLogHandler(UpdateLog_Delegate val)
        {
            updateLogHandler = val;
        }



        /// <summary>
        /// Determines the com0com install path
        /// </summary>
        public static string InstallPath
        {
            get
            {
                if (installDir == null)
                {
                    RegistryKey key;
                    using (key = Registry.LocalMachine.OpenSubKey(COM0COM_REG_KEY))
                    {
                        if (key != null)
                            installDir = (string)key.GetValue("Install_Dir", installDir);
                    }
                    // This key is read after the com0com key, so its com0comPath wins when both
                    // exist; each GetValue passes the current value as the default, so a missing
                    // value keeps the earlier result.
                    using (key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\proconX\SeripToolkit"))
                    {
                        if (key != null)
                            installDir = (string)key.GetValue("com0comPath", installDir);
                    }
                    log.Info("Path=" + installDir);
                }
                return installDir;
            }
        }

        /// <summary>
        /// Runs setupc with the given command
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns>The output of setupc</returns>
        private static string ExecSetupC(string cmd)
        {
            Process prs = new Process();

            prs.StartInfo.Arguments = cmd;
            prs.StartInfo.WorkingDirectory = InstallPath;
            prs.StartInfo.FileName = Path.Combine(prs.StartInfo.WorkingDirectory, EXE_FILE_NAME);
            prs.StartInfo.CreateNoWindow = true;
            prs.StartInfo.UseShellExecute = false;
            prs.StartInfo.RedirectStandardOutput = true;

            log.DebugFormat("Exec {0} {1}", EXE_FILE_NAME, prs.StartInfo.Arguments);

            try
            {
                if (prs.Start())
                {
                    // The output is read while setupc runs, so a large output cannot fill the pipe
                    // buffer and keep setupc from finishing.
                    Task<string> reading = prs.StandardOutput.ReadToEndAsync();
                    // setupc runs on the calling UI thread's watch, so the message loop is pumped
                    // every 100 ms to keep the form responsive until the process exits.
                    while (!prs.HasExited)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    // Result waits for the read to reach end of output; the exit code is taken
                    // here because Close in the finally block releases the process.
                    string output = reading.Result;
                    int exitCode = prs.ExitCode;
                    updateLogHandler.Invoke(output);
                    if (log.IsDebugEnabled)
                        log.DebugFormat("Exitcode={0}:\n{1}", exitCode, output);
                    else
                        log.Info(output);
                    if (exitCode == 0)
                        return output;
                }
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Error("Exception:\n", ex);
            }
            finally
            {
                prs.Close();
            }
            // Reached when the process did not start, exited with a nonzero code, or threw,
            // including a failure inside the log handler.
            throw new Com0ComExecFailed();
        }

        public static string[] GetBusyNames()
        {
            try
            {
                // Splits only on line feeds, so a carriage return before a line feed stays at the
                // end of its entry.
                return ExecSetupC("busynames *").Split('\n');
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.Error("Exception:\n", ex);
            }

            // Null tells callers the query failed, as opposed to an empty result.
            return null;
        }

        public static string GetList()
        {
            return ExecSetupC("--detail-prms list");
        }

        public static int Install(string portName)
        {
            // Matches a CNCA line whose PortName is the requested name, followed on the next line
            // by a CNCB line with PortName=- and HiddenMode=yes; each group captures a one to
            // three digit pair index. For COM5, output lines "CNCA3 PortName=COM5" and "CNCB3
            // PortName=-,HiddenMode=yes" give 3 and 3.
            const string regPrms = @"\s*CNCA([0-9]|[0-9][0-9]|[0-9][0-9][0-9]) PortName={0}.*\n\s*CNCB([0-9]|[0-9][0-9]|[0-9][0-9][0-9]) PortName=-.*,HiddenMode=yes.*\n";

            const string cmd =
@"install PortName={0} PortName=-,HiddenMode=yes";

            // Strips whitespace, double quotes and commas so the name cannot break into extra
            // setupc arguments or parameters; null becomes empty, and "COM 5," becomes "COM5".
            string safeName = Regex.Replace(portName ?? "", @"[\s"",]", "");
            string input = string.Format(cmd, safeName);
            string s = ExecSetupC(input);


            string pattern = string.Format(regPrms, safeName);
            Regex re = new Regex(pattern, RegexOptions.Multiline);

            Match match = re.Match(s);
            if (match.Success && match.Groups.Count == 3)
            {
                int n1 = Convert.ToInt32(match.Groups[1].Value);
                int n2 = Convert.ToInt32(match.Groups[2].Value);
                // Only a pair whose two sides carry the same index is accepted; that index is the
                // value Remove expects.
                if (n1 == n2 && n1 >= 0)
                    return n1;
            }
            throw new Com0ComInstallFailed();
        }

        /// <summary>
        /// The index is the pair number returned by Install.
        /// </summary>
        public static void Remove(int index)
        {
            string input = string.Format("remove {0}", index);
            ExecSetupC(input);
        }
        
    }

}
