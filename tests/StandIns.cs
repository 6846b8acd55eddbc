using System;
using System.IO;
using Microsoft.Win32;

namespace ComManager.Tests
{
    /// <summary>
    /// Installs the setupc and hub4com stand-ins into a fresh folder and points a fresh Mono
    /// registry at it, as the start command does, before any test reads the registry.
    /// </summary>
    internal static class StandIns
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "ComManager.Tests." + Guid.NewGuid().ToString("N"));

        static StandIns()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(bin, "setupc.exe"), Path.Combine(Dir, "setupc.exe"));
            File.Copy(Path.Combine(bin, "hub4com.exe"), Path.Combine(Dir, "hub4com.exe"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\com0com").SetValue("Install_Dir", Dir);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\alreNix\SeripToolkit").SetValue("hub4comPath", Dir);
            Com0ComController.SetUpdateLogHandler(text => { });
        }

        public static void Init()
        {
        }
    }
}
