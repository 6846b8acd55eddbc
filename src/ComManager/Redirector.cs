/*
 * Each instance pairs a com0com virtual serial port pair with a TCP or telnet endpoint, bridged by
 * an external hub4com process. Update rebuilds the shared static list from the com0com pair
 * listing. It creates an instance for each new pair index, which loads that pair's settings from
 * the registry, and it drops pairs that are no longer listed. Start turns the instance's fields
 * into a hub4com command line and launches the process with its output redirected; OutputHandler
 * moves the state from the lines it prints, and ExitHandler sets the final state. Start must run
 * before any state change, because it installs the handlers that SetState and the output handlers
 * call.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.IO;

namespace ComManager
{
    public class Redirector
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // registry keys used by com0com
        const string COM0COM_REG_KEY = "System\\CurrentControlSet\\Services\\com0com";
        const string COM0COM_PARA_REG_SUB_KEY = "Parameters";
        /// <summary>
        /// The GUID suffix gives each assembly its own settings subkey under the com0com service
        /// key; each pair's settings live in a child key named "CNCB" plus the pair index.
        /// </summary>
        static private string REDIRECTOR_REG_SUB_KEY = "RedirConfig." + AssemblyInfo.Guid;

        const string PROC_NAME = "hub4com";
        const string EXE_FILE_NAME = "hub4com.exe";

        /// <summary>
        /// Start maps each mode to a pin2con filter on port 0. ALWAYS adds no filter, DTR_HI adds
        /// the filter without a --connect option, and the other modes pass cts, dcd, ri or break.
        /// </summary>
        public enum ConnectMode
        {
            ALWAYS,
            DTR_HI,
            RTS_HI,
            OUT1_HI,
            OUT2_HI,
            BREAK
        }
        public enum ConnectMap
        {
            NONE,
            DSR,
            CTS,
            DCD,
            RI
        }
        /// <summary>
        /// An instance begins as STOPPED, moves to STARTING_HUB4COM once the process starts, and
        /// then follows hub4com's output among IDLE, CONNECTING and CONNECTED; ExitHandler ends in
        /// STOPPED or FAILED.
        /// </summary>
        public enum Hub4ComState
        {
            FAILED,
            STOPPED,
            STARTING_HUB4COM,
            IDLE,
            CONNECTING,
            CONNECTED
        }

        /// <summary>
        /// The client modes pass address:port to hub4com, while the server modes pass only the
        /// port; the telnet modes also add a telnet filter on port 1.
        /// </summary>
        public enum OperatingMode
        {
            TCP_SERVER,
            TCP_CLIENT,
            TELNET_SERVER,
            TELNET_CLIENT
        }

        // Redirector list
        static private Dictionary<string, Redirector> redirectorList = new Dictionary<string, Redirector>();
        /// <summary>
        /// Keyed by the pair index as a decimal string, such as "3"; Update is the only code shown
        /// that adds or removes entries.
        /// </summary>
        public static Dictionary<string, Redirector> List { get { return redirectorList; } }

        // Log delegate
        public delegate void UpdateLog_Delegate(Redirector sender, string text);

        // State change delegate
        public delegate void UpdateStatus_Delegate(Redirector sender, Hub4ComState newState);

        private int index;
        public int Index { get { return index; } }
        public string PortNameA { get { return portNameA; } }
        public string PortNameB { get { return portNameB; } }
        public Hub4ComState State { get { return state; } }
        public string EthernetInterface { get { return ethernetInterface; } set { ethernetInterface = value; } }
        public string IpAddress { get { return peerIpAddress; } set { peerIpAddress = value; } }
        public string IpPort { get { return ipPort; } set { ipPort = value; } }
        private string portNameA;
        private string portNameB;
        private Hub4ComState state = Hub4ComState.STOPPED;
        /// <summary>
        /// Update sets this on every entry before it reads the com0com listing, and clears it for
        /// each pair it finds; entries still marked afterwards are removed.
        /// </summary>
        private bool orphaned = false;
        private Process hub4com;
        public ConnectMode connectMode = ConnectMode.ALWAYS;
        public ConnectMap connectMap;
        public string ethernetInterface = "";
        public string peerIpAddress = "169.254.0.10";
        public string ipPort = "23";
        public OperatingMode operatingMode = OperatingMode.TCP_CLIENT;
        /// <summary>
        /// Passed as --reconnect only in the client modes, and only when it is greater than zero.
        /// </summary>
        public int reconnectDelay = 3;
        public bool rfc2217Enabled;
        /// <summary>
        /// Passed as --keep-active only in the telnet modes, and only when it is greater than zero.
        /// </summary>
        public int keepActiveTime;
        public bool autoStart;
        private UpdateStatus_Delegate updateStatusHandler;
        private UpdateLog_Delegate updateLogHandler;

        private static string installDir = null;
        /// <summary>
        /// The path is cached only once a value has been found. If the key or the value is missing,
        /// installDir stays null, so the next call reads the registry and logs again.
        /// </summary>
        public static string InstallPath
        {
            get
            {
                if (installDir == null)
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\alreNix\\SeripToolkit"))
                    {
                        if (key != null)
                        {
                            installDir = (string)key.GetValue("hub4comPath", installDir);
                        }
                    }
                    log.Info("Path=" + installDir);
                }
                return installDir;
            }
        }

        /// <summary>
        /// The key must be a decimal string, because Convert.ToInt32 throws on anything else.
        /// CreateSubKey makes the settings key if it is missing, and each setting is read with the
        /// field's current value as its default.
        /// </summary>
        private Redirector(string key)
        {
            index = Convert.ToInt32(key);
            portNameA = string.Format("CNCA{0}", index);
            portNameB = string.Format("CNCB{0}", index);
            using (RegistryKey regKey = Registry.LocalMachine.CreateSubKey(string.Format("{0}\\{1}\\CNCB{2}", COM0COM_REG_KEY, REDIRECTOR_REG_SUB_KEY, index)))
            {
                if (regKey != null)
                {
                    ethernetInterface = (string)regKey.GetValue("EthernetInterface", ethernetInterface);
                    peerIpAddress = (string)regKey.GetValue("IpAddress", peerIpAddress);
                    ipPort = (string)regKey.GetValue("IpPort", ipPort);
                    try
                    {
                        // A DWORD value comes back as an int, and a missing value returns the int
                        // default, so Convert.ToString covers both before int.Parse; a parse
                        // failure leaves the field unchanged.
                        reconnectDelay = int.Parse(Convert.ToString(regKey.GetValue("ReconnectDelay", reconnectDelay)));
                    }
                    catch
                    { }

                    try
                    {
                        keepActiveTime = int.Parse(Convert.ToString(regKey.GetValue("KeepActiveTime", keepActiveTime)));
                    }
                    catch
                    { }

                    try
                    {
                        // When the value is missing, GetValue returns the enum default, the string
                        // cast throws, and the empty catch keeps the default; the bool and enum
                        // reads below rely on this same fallback.
                        operatingMode = (OperatingMode)Enum.Parse(typeof(OperatingMode), (string)regKey.GetValue("OperatingMode", operatingMode));
                    }
                    catch
                    { }

                    try
                    {
                        rfc2217Enabled = bool.Parse((string)regKey.GetValue("Rfc2217Enabled", rfc2217Enabled));
                    }
                    catch
                    { }

                    try
                    {
                        connectMode = (ConnectMode)Enum.Parse(typeof(ConnectMode), (string)regKey.GetValue("ConnectMode", connectMode));
                    }
                    catch
                    { }

                    try
                    {
                        connectMap = (ConnectMap)Enum.Parse(typeof(ConnectMap), (string)regKey.GetValue("ConnectMap", connectMap));
                    }
                    catch
                    { }

                    try
                    {
                        autoStart = bool.Parse((string)regKey.GetValue("AutoStart", autoStart));
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Kills a still-running hub4com when the instance is collected; the
        /// InvalidOperationException is logged only when debug logging is on.
        /// </summary>
        ~Redirector()
        {
            try
            {
                if (hub4com != null && !hub4com.HasExited)
                {
                    hub4com.Kill();
                }
            }
            catch (InvalidOperationException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Error("Exception:\n", ex);
                }
            }
        }

        public override string ToString()
        {
            return portNameA;
        }

        /// <summary>
        /// Opens the key for writing but does not create it, so nothing is saved when the key is
        /// missing. The int fields are stored as DWORDs and the others as text such as "TCP_CLIENT"
        /// or "True", which is the form the constructor parses back.
        /// </summary>
        public void SaveSettings()
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(string.Format("{0}\\{1}\\CNCB{2}", COM0COM_REG_KEY, REDIRECTOR_REG_SUB_KEY, index), true))
            {
                try
                {
                    if (regKey != null)
                    {
                        regKey.SetValue("OperatingMode", operatingMode);
                        regKey.SetValue("ReconnectDelay", reconnectDelay);
                        regKey.SetValue("KeepActiveTime", keepActiveTime);
                        regKey.SetValue("Rfc2217Enabled", rfc2217Enabled);
                        regKey.SetValue("ConnectMode", connectMode);
                        regKey.SetValue("ConnectMap", connectMap);
                        regKey.SetValue("IpAddress", peerIpAddress);
                        regKey.SetValue("IpPort", ipPort);
                        regKey.SetValue("EthernetInterface", ethernetInterface);
                        regKey.SetValue("AutoStart", autoStart);
                    }
                }
                catch (Exception ex)
                {
                    if (log.IsDebugEnabled)
                    {
                        log.Error("Exception:\n", ex);
                    }
                }
            }
        }


        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so Update checks ContainsKey before it calls
        /// this.
        /// </summary>
        private static Redirector Create(string key)
        {
            Redirector redirector = new Redirector(key);
            redirectorList.Add(key, redirector);
            return redirector;
        }

        public static int Install(string portName)
        {
            return Com0ComController.Install(portName);
        }

        /// <summary>
        /// A missing key is skipped, so the other keys are still deleted.
        /// </summary>
        public static void Remove(int index)
        {
            Com0ComController.Remove(index);

            // Any failure other than a missing key stops the remaining deletions, and it is logged
            // only when debug logging is on.
            try
            {
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(string.Format("{0}\\{1}\\CNCB{2}", COM0COM_REG_KEY, REDIRECTOR_REG_SUB_KEY, index), false);
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(string.Format("{0}\\{1}\\CNCA{2}", COM0COM_REG_KEY, COM0COM_PARA_REG_SUB_KEY, index), false);
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(string.Format("{0}\\{1}\\CNCB{2}", COM0COM_REG_KEY, COM0COM_PARA_REG_SUB_KEY, index), false);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Error("Exception:\n", ex);
                }
            }
        }

        /// <summary>
        /// Only a real change reaches the handler, so OutputHandler may report IDLE on several
        /// lines in a row without firing the handler again.
        /// </summary>
        private void SetState(Hub4ComState newState)
        {
            // The field changes before the handler runs, so a handler that reads State sees the
            // new value; updateStatusHandler is null until Start has run, so calling SetState
            // earlier throws.
            if (newState != this.state)
            {
                state = newState;
                updateStatusHandler(this, newState);
            }
        }

        public static void Update()
        {
            foreach (KeyValuePair<string, Redirector> item in redirectorList)
            {
                item.Value.orphaned = true;
            }

            #region update from com0com
            // The pattern expects each CNCA line to be followed directly by its CNCB line. Group 1
            // is the index and group 2 is the A port name; the B values are matched but not used.
            // For example, "CNCA3 PortName=COM5,..." gives key "3" and portNameA "COM5", which
            // replaces the "CNCA3" set by the constructor.
            string pattern = "\\s*CNCA(\\d{1,3}) PortName=(\\w+),?.*\n" +
                             "\\s*CNCB(\\d{1,3}) PortName=(\\w+),?.*\n";
            string com0comList = Com0ComController.GetList();
            Regex reg = new Regex(pattern, RegexOptions.Multiline);
            // Get the matches
            MatchCollection matches = reg.Matches(com0comList);
            foreach (Match match in matches)
            {
                int index = Convert.ToInt32(match.Groups[1].Value);
                string portNameA = match.Groups[2].Value;
                string key = index.ToString();
                if (!redirectorList.ContainsKey(key))
                {
                    Create(key);
                }
                redirectorList[key].portNameA = portNameA;
                redirectorList[key].orphaned = false;
            }

            // The keys are copied first, because removing entries while enumerating the dictionary
            // throws InvalidOperationException.
            string[] keys = new string[redirectorList.Keys.Count];
            redirectorList.Keys.CopyTo(keys, 0);
            foreach (string key in keys)
            {
                if (redirectorList[key].orphaned)
                {
                    redirectorList.Remove(key);
                }
            }
            #endregion
        }

        public void Start(UpdateStatus_Delegate updateHandler, UpdateLog_Delegate updateLogHandler)
        {
            this.updateStatusHandler = updateHandler;
            this.updateLogHandler = updateLogHandler;

            hub4com = new Process();
            switch (connectMode)
            {
                case ConnectMode.DTR_HI:
                    hub4com.StartInfo.Arguments += " --create-filter=pin2con --add-filters=0:pin2con";
                    break;
                case ConnectMode.RTS_HI:
                    hub4com.StartInfo.Arguments += " --create-filter=pin2con:--connect=cts --add-filters=0:pin2con";
                    break;
                case ConnectMode.OUT1_HI:
                    hub4com.StartInfo.Arguments += " --create-filter=pin2con:--connect=dcd --add-filters=0:pin2con";
                    break;
                case ConnectMode.OUT2_HI:
                    hub4com.StartInfo.Arguments += " --create-filter=pin2con:--connect=ri --add-filters=0:pin2con";
                    break;
                case ConnectMode.BREAK:
                    hub4com.StartInfo.Arguments += " --create-filter=pin2con:--connect=break --add-filters=0:pin2con";
                    break;
            }
            // The \\.\ prefix is the Win32 device path form, which lets the CNCB port be opened by
            // name.
            hub4com.StartInfo.Arguments += string.Format(" \\\\.\\{0}", portNameB);

            if (!string.IsNullOrEmpty(ethernetInterface))
            {
                hub4com.StartInfo.Arguments += string.Format(" --interface={0}", ethernetInterface);
            }

            switch (operatingMode)
            {
                case OperatingMode.TELNET_CLIENT:
                    if (reconnectDelay > 0)
                    {
                        hub4com.StartInfo.Arguments += string.Format(" --reconnect={0}", reconnectDelay);
                    }
                    // The telnet options are quoted after "telnet:", so they reach hub4com as one
                    // filter argument, separated by spaces: "telnet:--keep-active=N --comport=c".
                    hub4com.StartInfo.Arguments += " --create-filter=telnet:\"";
                    // When neither option is set, the filter gets an empty quoted option string,
                    // telnet:"".
                    if (keepActiveTime > 0)
                    {
                        hub4com.StartInfo.Arguments += string.Format("--keep-active={0} ", keepActiveTime);
                    }
                    if (rfc2217Enabled)
                    {
                        hub4com.StartInfo.Arguments += "--comport=c";
                    }
                    hub4com.StartInfo.Arguments += "\" --add-filters=1:telnet";
                    hub4com.StartInfo.Arguments += " --use-driver=tcp";
                    hub4com.StartInfo.Arguments += string.Format(" {0}:{1}", peerIpAddress, ipPort);
                    break;
                case OperatingMode.TCP_CLIENT:
                    if (reconnectDelay > 0)
                    {
                        hub4com.StartInfo.Arguments += string.Format(" --reconnect={0}", reconnectDelay);
                    }
                    hub4com.StartInfo.Arguments += " --use-driver=tcp";
                    hub4com.StartInfo.Arguments += string.Format(" {0}:{1}", peerIpAddress, ipPort);
                    break;
                case OperatingMode.TELNET_SERVER:
                    hub4com.StartInfo.Arguments += " --create-filter=telnet:\"";
                    if (keepActiveTime > 0)
                    {
                        hub4com.StartInfo.Arguments += string.Format("--keep-active={0} ", keepActiveTime);
                    }
                    if (rfc2217Enabled)
                    {
                        // The server form passes "s" where the client form passes "c"; the rest of
                        // the telnet filter is built the same way.
                        hub4com.StartInfo.Arguments += "--comport=s";
                    }
                    hub4com.StartInfo.Arguments += "\" --add-filters=1:telnet";
                    hub4com.StartInfo.Arguments += " --use-driver=tcp";
                    hub4com.StartInfo.Arguments += string.Format(" {0}", ipPort);
                    break;
                case OperatingMode.TCP_SERVER:
                    hub4com.StartInfo.Arguments += " --use-driver=tcp";
                    hub4com.StartInfo.Arguments += string.Format(" {0}", ipPort);
                    break;
            }

            // If InstallPath is null, Path.Combine throws ArgumentNullException before any process
            // is started.
            hub4com.StartInfo.WorkingDirectory = InstallPath;
            hub4com.StartInfo.FileName = Path.Combine(hub4com.StartInfo.WorkingDirectory, EXE_FILE_NAME);

            hub4com.StartInfo.CreateNoWindow = true;
            hub4com.StartInfo.ErrorDialog = false;
            // UseShellExecute must be false for output redirection, and EnableRaisingEvents is
            // needed for Exited to fire.
            hub4com.StartInfo.UseShellExecute = false;
            hub4com.StartInfo.RedirectStandardOutput = true;
            hub4com.StartInfo.RedirectStandardError = true;
            hub4com.EnableRaisingEvents = true;

            hub4com.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
            hub4com.ErrorDataReceived += new DataReceivedEventHandler(ErrorHandler);
            hub4com.Exited += new EventHandler(ExitHandler);

            // Start returns false when no new process is started; only a true result moves the
            // state to STARTING_HUB4COM and begins the line reads.
            if (hub4com.Start())
            {
                // The state is set before the output is read, so hub4com's first lines find it.
                SetState(Hub4ComState.STARTING_HUB4COM);
                hub4com.BeginOutputReadLine();
                hub4com.BeginErrorReadLine();

                if (log.IsDebugEnabled)
                {
                    log.DebugFormat("Exec {0} {1}", EXE_FILE_NAME, hub4com.StartInfo.Arguments);
                }
                else
                {
                    log.InfoFormat("{0} {1}", PROC_NAME, hub4com.StartInfo.Arguments);
                }

                // The log handler receives the full command line, prefixed with the process name
                // rather than the executable path.
                updateLogHandler(this, string.Format("{0} {1}", PROC_NAME, hub4com.StartInfo.Arguments));
            }
            else
            {
                SetState(Hub4ComState.FAILED);

                log.Error("Exec failed!");
                updateLogHandler(this, "<error>Exec failed!");
            }
        }

        public static bool IsCleanupRequired()
        {
            // This counts every process named hub4com on the machine, including ones this class
            // did not start.
            return Process.GetProcessesByName(PROC_NAME).Length > 0;
        }

        /// <summary>
        /// All matching processes are killed first and only then awaited, so they end together
        /// rather than each one waiting in turn.
        /// </summary>
        public static void DoCleanup()
        {
            Process[] processes = Process.GetProcessesByName(PROC_NAME);
            foreach (Process hub4com in processes)
            {
                hub4com.Kill();
            }

            foreach (Process hub4com in processes)
            {
                hub4com.WaitForExit();
            }
        }

        /// <summary>
        /// HasExited throws InvalidOperationException when no process was ever started, and the
        /// catch absorbs it. After the kill, ExitHandler reports the end: STOPPED normally, or
        /// FAILED if the port had not yet been reported open.
        /// </summary>
        public void StopRedir()
        {
            try
            {
                if (hub4com != null && !hub4com.HasExited)
                {
                    log.Info("Terminating ...");
                    updateLogHandler(this, "Terminating...");

                    hub4com.Kill();
                }
            }
            catch (InvalidOperationException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Error("Exception:\n", ex);
                }
            }
        }

        /// <summary>
        /// Runs once per output line on a background thread; a null Data marks the end of the
        /// stream and is ignored. Each line is checked against every test, and the patterns are
        /// unanchored, so they match anywhere in the line. For example, "TCP(1): Connected" gives
        /// CONNECTED, and "TCP(1): Disconnected" gives IDLE.
        /// </summary>
        private void OutputHandler(object sendingProcess, DataReceivedEventArgs e)
        {
            string reConnect = "TCP\\([0-9]*\\): Connect\\(.*\\) ...";
            string reConnected = "TCP\\([0-9]*\\): Connected";
            string reDisConnected = "TCP\\([0-9]*\\): Disconnected";
            string reClosed = "TCP\\([0-9]*\\): Close\\(.*\\) - OK";

            // Collect the hub4com output.
            if (!String.IsNullOrEmpty(e.Data))
            {
                log.Info(e.Data);
                updateLogHandler(this, e.Data);

                #region Normal flow
                // This matches hub4com's report that the CNCB port opened, such as
                // Open("\\.\CNCB3") - OK, and it is the step that moves the state out of
                // STARTING_HUB4COM.
                if (e.Data.StartsWith("Open(\"\\\\.\\CNCB") && e.Data.EndsWith("- OK"))
                {
                    SetState(Hub4ComState.IDLE);
                }

                if (e.Data.StartsWith("Connect("))
                {
                    SetState(Hub4ComState.CONNECTING);
                }

                if (Regex.Match(e.Data, reConnect).Success)
                {
                    SetState(Hub4ComState.CONNECTING);
                }

                if (e.Data == "Connected")
                {
                    SetState(Hub4ComState.CONNECTED);
                }

                if (Regex.Match(e.Data, reConnected).Success)
                {
                    SetState(Hub4ComState.CONNECTED);
                }

                if (Regex.Match(e.Data, reDisConnected).Success)
                {
                    SetState(Hub4ComState.IDLE);
                }

                if (e.Data.StartsWith("Close("))
                {
                    SetState(Hub4ComState.IDLE);
                }

                if (Regex.Match(e.Data, reClosed).Success)
                {
                    SetState(Hub4ComState.IDLE);
                }
                #endregion
            }
        }


        /// <summary>
        /// Error lines carry the same "&lt;error&gt;" prefix that Start uses for a failed launch.
        /// </summary>
        private void ErrorHandler(object sendingProcess, DataReceivedEventArgs e)
        {
            // Collect the hub4com error output.
            if (!String.IsNullOrEmpty(e.Data))
            {
                log.Error(e.Data);
                updateLogHandler(this, "<error>" + e.Data);
            }
        }

        private void ExitHandler(object sender, EventArgs e)
        {
            // Waits until the last output line has been handled, so none can change the state
            // after the exit is reported.
            ((Process)sender).WaitForExit();
            log.Info("Terminated.");
            updateLogHandler(this, "Terminated.");

            // A process that ends while still STARTING_HUB4COM never reported its port open, so
            // the state becomes FAILED; an exit from IDLE, CONNECTING or CONNECTED gives STOPPED.
            if (state == Hub4ComState.STARTING_HUB4COM)
            {
                SetState(Hub4ComState.FAILED);
            }
            else
            {
                SetState(Hub4ComState.STOPPED);
            }
        }
    }
}
