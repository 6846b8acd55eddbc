/*
 * Exercises Redirector end to end: each test installs a pair through StandIns.NewPort, sets the
 * redirector's fields, starts it with callbacks that record every state change and log line, then
 * polls State with StandIns.WaitFor until the expected state is reached. The constructor runs
 * before every test, so each test begins with no pairs installed. The checks cover the state
 * sequence of a TCP client and a TCP server, failure when the pair is gone, the hub4com command
 * line built for each mode, how Update treats removed pairs, and the registry settings round trip
 * and removal.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using Xunit;

namespace ComManager.Tests
{
    public class RedirectorTests
    {
        /// <summary>
        /// Filled by the callbacks passed in Start; a ConcurrentQueue keeps enqueue order and needs
        /// no lock, whichever thread the callbacks run on.
        /// </summary>
        private readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();
        private readonly ConcurrentQueue<Redirector.Hub4ComState> states = new ConcurrentQueue<Redirector.Hub4ComState>();

        public RedirectorTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test and
            // removes pairs and hub4com processes left by an earlier one.
            StandIns.Clear();
        }

        private void Start(Redirector redirector)
        {
            // The first callback receives each state change and the second each log text; the
            // tests later assert on both queues.
            redirector.Start((sender, state) => states.Enqueue(state), (sender, text) => log.Enqueue(text));
        }

        [Fact]
        public void TcpClientConnectsThenStops()
        {
            // Port 0 lets the system pick a free loopback port, which is read back from
            // LocalEndpoint so the redirector connects to this listener.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Redirector redirector = StandIns.NewPort("COM5");
            redirector.IpAddress = "127.0.0.1";
            redirector.IpPort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            Start(redirector);
            // Blocks until the redirector's connection arrives. Closing peer later drops the link,
            // which should return the state to IDLE without stopping the redirector.
            TcpClient peer = listener.AcceptTcpClient();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.CONNECTED);
            peer.Close();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.IDLE);
            redirector.StopRedir();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.STOPPED);
            listener.Stop();
            // IDLE is expected twice: once after hub4com starts and again after the peer
            // disconnects. STOPPED comes only after StopRedir.
            Assert.Equal(new[] {
                Redirector.Hub4ComState.STARTING_HUB4COM, Redirector.Hub4ComState.IDLE, Redirector.Hub4ComState.CONNECTING,
                Redirector.Hub4ComState.CONNECTED, Redirector.Hub4ComState.IDLE, Redirector.Hub4ComState.STOPPED }, states.ToArray());
        }
    
        [Fact]
        public void TcpServerConnectsWhenAClientDoes()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            redirector.operatingMode = Redirector.OperatingMode.TCP_SERVER;
            // FreePort returns a port nothing listens on, so the redirector in server mode can
            // bind it; the client connects only after IDLE is reported.
            redirector.IpPort = StandIns.FreePort().ToString();
            Start(redirector);
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.IDLE);
            var client = new TcpClient("127.0.0.1", int.Parse(redirector.IpPort));
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.CONNECTED);
            client.Close();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.IDLE);
            redirector.StopRedir();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.STOPPED);
        }

        [Fact]
        public void HubEndingBeforeItsOpenLineFails()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            // Removing the pair before Start leaves hub4com nothing to open, so the run should end
            // in FAILED with a log line starting <error>Open(.
            Com0ComController.Remove(redirector.Index);
            Start(redirector);
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.FAILED);
            Assert.Contains(log, line => line.StartsWith("<error>Open("));
        }

        /// <summary>
        /// Each case pairs a mode, connect mode, keep-active time and RFC 2217 flag with the
        /// expected hub4com arguments, where {0} is the pair index and {1} the port. For example,
        /// TELNET_CLIENT with DTR_HI, 30 and true yields a pin2con filter with no --connect option
        /// and a telnet filter with --keep-active=30 --comport=c.
        /// </summary>
        [Theory]
        [InlineData(Redirector.OperatingMode.TCP_CLIENT, Redirector.ConnectMode.ALWAYS, 0, false,
            @" \\.\CNCB{0} --reconnect=3 --use-driver=tcp 127.0.0.1:{1}")]
        [InlineData(Redirector.OperatingMode.TCP_SERVER, Redirector.ConnectMode.RTS_HI, 0, false,
            @" --create-filter=pin2con:--connect=cts --add-filters=0:pin2con \\.\CNCB{0} --use-driver=tcp {1}")]
        [InlineData(Redirector.OperatingMode.TELNET_CLIENT, Redirector.ConnectMode.DTR_HI, 30, true,
            @" --create-filter=pin2con --add-filters=0:pin2con \\.\CNCB{0} --reconnect=3 --create-filter=telnet:""--keep-active=30 --comport=c"" --add-filters=1:telnet --use-driver=tcp 127.0.0.1:{1}")]
        [InlineData(Redirector.OperatingMode.TELNET_SERVER, Redirector.ConnectMode.BREAK, 0, true,
            @" --create-filter=pin2con:--connect=break --add-filters=0:pin2con \\.\CNCB{0} --create-filter=telnet:""--comport=s"" --add-filters=1:telnet --use-driver=tcp {1}")]
        public void CommandLineFollowsTheModes(Redirector.OperatingMode mode, Redirector.ConnectMode connectMode, int keepActive, bool rfc2217, string arguments)
        {
            Redirector redirector = StandIns.NewPort("COM5");
            redirector.operatingMode = mode;
            redirector.connectMode = connectMode;
            redirector.keepActiveTime = keepActive;
            redirector.rfc2217Enabled = rfc2217;
            redirector.IpAddress = "127.0.0.1";
            redirector.IpPort = StandIns.FreePort().ToString();
            Start(redirector);
            // The >= compares enum order, so any state from IDLE onward ends the wait; in client
            // modes nothing listens on the port, so the state may move past IDLE.
            StandIns.WaitFor(() => redirector.State >= Redirector.Hub4ComState.IDLE);
            redirector.StopRedir();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.STOPPED);
            Assert.Contains("hub4com " + string.Format(arguments, redirector.Index, redirector.IpPort), log);
        }

        [Fact]
        public void UpdateKeepsListedPairsAndDropsGoneOnes()
        {
            Redirector kept = StandIns.NewPort("COM5");
            Redirector gone = StandIns.NewPort("COM6");
            // Only the pair of gone is removed, so Update must keep the same kept object under its
            // index string and drop the entry for gone.
            Com0ComController.Remove(gone.Index);
            Redirector.Update();
            Assert.Same(kept, Redirector.List[kept.Index.ToString()]);
            Assert.False(Redirector.List.ContainsKey(gone.Index.ToString()));
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            Redirector saved = StandIns.NewPort("COM5");
            saved.operatingMode = Redirector.OperatingMode.TELNET_SERVER;
            saved.connectMode = Redirector.ConnectMode.OUT1_HI;
            saved.connectMap = Redirector.ConnectMap.DCD;
            saved.reconnectDelay = 45;
            saved.keepActiveTime = 600;
            saved.rfc2217Enabled = true;
            saved.autoStart = true;
            saved.IpAddress = "127.0.0.1";
            saved.IpPort = "2217";
            saved.EthernetInterface = "127.0.0.1";
            saved.SaveSettings();

            // Clearing List forces Update to build new objects, so the values checked below come
            // from the saved settings, and NotSame confirms a fresh instance.
            Redirector.List.Clear();
            Redirector.Update();
            Redirector read = Redirector.List[saved.Index.ToString()];
            Assert.NotSame(saved, read);
            Assert.Equal(Redirector.OperatingMode.TELNET_SERVER, read.operatingMode);
            Assert.Equal(Redirector.ConnectMode.OUT1_HI, read.connectMode);
            Assert.Equal(Redirector.ConnectMap.DCD, read.connectMap);
            Assert.Equal(45, read.reconnectDelay);
            Assert.Equal(600, read.keepActiveTime);
            Assert.True(read.rfc2217Enabled);
            Assert.True(read.autoStart);
            Assert.Equal("127.0.0.1", read.IpAddress);
            Assert.Equal("2217", read.IpPort);
            Assert.Equal("127.0.0.1", read.EthernetInterface);
        }

        [Fact]
        public void RemoveClearsTheSettingsKey()
        {
            Redirector redirector = StandIns.NewPort("COM5");
            // The per-pair settings key sits under the com0com service key, scoped by the assembly
            // GUID and named CNCB plus the index; installing the pair creates it.
            string key = string.Format(@"System\CurrentControlSet\Services\com0com\RedirConfig.{0}\CNCB{1}", AssemblyInfo.Guid, redirector.Index);
            Assert.NotNull(Registry.LocalMachine.OpenSubKey(key));
            Redirector.Remove(redirector.Index);
            Assert.Null(Registry.LocalMachine.OpenSubKey(key));
        }
    }
}
