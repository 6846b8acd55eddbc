using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComManager.Tests
{
    /// <summary>
    /// Installs the setupc and hub4com stand-ins into a fresh folder and points a fresh Mono
    /// registry at it, as the start command does, before any test reads the registry. The folder
    /// is also the current directory, where SerialPort looks for the ports' links.
    /// </summary>
    internal static class StandIns
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "ComManager.Tests." + Guid.NewGuid().ToString("N"));

        static StandIns()
        {
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(Bin, "setupc.exe"), Path.Combine(Dir, "setupc.exe"));
            File.Copy(Path.Combine(Bin, "hub4com.exe"), Path.Combine(Dir, "hub4com.exe"));
            Directory.SetCurrentDirectory(Dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\com0com").SetValue("Install_Dir", Dir);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\alreNix\SeripToolkit").SetValue("hub4comPath", Dir);
        }

        /// <summary>
        /// Installs a pair named portName and returns its redirector.
        /// </summary>
        public static Redirector NewPort(string portName)
        {
            int index = Redirector.Install(portName);
            Redirector.Update();
            return Redirector.List[index.ToString()];
        }

        /// <summary>
        /// Removes every pair and ends every hub4com, so each test starts with none.
        /// </summary>
        public static void Clear()
        {
            Com0ComController.SetUpdateLogHandler(text => { });
            Redirector.DoCleanup();
            Redirector.Update();
            foreach (Redirector redirector in Redirector.List.Values)
            {
                Redirector.Remove(redirector.Index);
            }
            Redirector.Update();
        }

        /// <summary>
        /// A loopback port that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Pumps the message loop until the condition holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
