// Stand-in for com0com's setupc.exe. The com0com driver is a device and is not rebuilt: the port
// pairs are kept in pairs.txt beside this program, one "index name" line each, and each installed
// port gets a link named like it to /dev/ptmx in the same folder, which SerialPort can open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Setupc
{
    internal static class Program
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string PairsFile = Path.Combine(Dir, "pairs.txt");

        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        private static int Main(string[] args)
        {
            bool detail = args.Length > 0 && args[0] == "--detail-prms";
            string[] cmd = detail ? args.Skip(1).ToArray() : args;
            SortedDictionary<int, string> pairs = Load();

            if (cmd.Length == 1 && cmd[0] == "list")
            {
                foreach (var pair in pairs)
                {
                    Console.WriteLine("       CNCA{0} PortName={1}", pair.Key, pair.Value);
                    Console.WriteLine("       CNCB{0} PortName={1},HiddenMode=yes", pair.Key, detail ? "CNCB" + pair.Key : "-");
                }
                return 0;
            }
            if (cmd.Length == 2 && cmd[0] == "busynames")
            {
                // Only the names of the pairs kept here are matched. com0com's setupc also reports
                // names taken by other ports on the system.
                var pattern = new Regex("^" + Regex.Escape(cmd[1]).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
                foreach (string name in pairs.Values.Where(n => pattern.IsMatch(n)))
                {
                    Console.WriteLine(name);
                }
                return 0;
            }
            // Only this exact B-side parameter string is accepted here, while com0com's setupc
            // takes other parameter lists too. Any other install call therefore falls through to
            // the invalid-command reply.
            if (cmd.Length == 3 && cmd[0] == "install" && cmd[1].StartsWith("PortName=") && cmd[2] == "PortName=-,HiddenMode=yes")
            {
                string name = cmd[1].Substring("PortName=".Length);
                if (name.Length == 0 || pairs.Values.Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
                {
                    Console.WriteLine("Port name {0} is already in use or not valid", name);
                    return 1;
                }
                int index = 0;
                while (pairs.ContainsKey(index))
                {
                    index++;
                }
                if (symlink("/dev/ptmx", Path.Combine(Dir, name)) != 0)
                {
                    Console.WriteLine("Can't create port {0} (error {1})", name, Marshal.GetLastWin32Error());
                    return 1;
                }
                pairs.Add(index, name);
                Save(pairs);
                Console.WriteLine("       CNCA{0} PortName={1}", index, name);
                Console.WriteLine("       CNCB{0} PortName=-,HiddenMode=yes", index);
                return 0;
            }
            int removeIndex;
            if (cmd.Length == 2 && cmd[0] == "remove" && int.TryParse(cmd[1], out removeIndex))
            {
                if (!pairs.ContainsKey(removeIndex))
                {
                    Console.WriteLine("No port pair CNCA{0}/CNCB{0}", removeIndex);
                    return 1;
                }
                File.Delete(Path.Combine(Dir, pairs[removeIndex]));
                pairs.Remove(removeIndex);
                Save(pairs);
                Console.WriteLine("Removed CNCA{0} CNCB{0}", removeIndex);
                return 0;
            }
            Console.WriteLine("Invalid command: {0}", string.Join(" ", args));
            return 1;
        }

        private static SortedDictionary<int, string> Load()
        {
            var pairs = new SortedDictionary<int, string>();
            if (File.Exists(PairsFile))
            {
                foreach (string line in File.ReadAllLines(PairsFile))
                {
                    string[] fields = line.Split(' ');
                    pairs.Add(int.Parse(fields[0]), fields[1]);
                }
            }
            return pairs;
        }

        private static void Save(SortedDictionary<int, string> pairs)
        {
            File.WriteAllLines(PairsFile, pairs.Select(p => p.Key + " " + p.Value));
        }
    }
}
