using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using Xunit;

namespace ComManager.Tests
{
    public class RedirectorTests
    {
        private readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();
        private readonly ConcurrentQueue<Redirector.Hub4ComState> states = new ConcurrentQueue<Redirector.Hub4ComState>();

        public RedirectorTests()
        {
            StandIns.Clear();
        }

        private void Start(Redirector redirector)
        {
            redirector.Start((sender, state) => states.Enqueue(state), (sender, text) => log.Enqueue(text));
        }

        [Fact]
        public void TcpClientConnectsThenStops()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Redirector redirector = StandIns.NewPort("COM5");
            redirector.IpAddress = "127.0.0.1";
            redirector.IpPort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            Start(redirector);
            TcpClient peer = listener.AcceptTcpClient();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.CONNECTED);
            peer.Close();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.IDLE);
            redirector.StopRedir();
            StandIns.WaitFor(() => redirector.State == Redirector.Hub4ComState.STOPPED);
            listener.Stop();
            Assert.Equal(new[] {
                Redirector.Hub4ComState.STARTING_HUB4COM, Redirector.Hub4ComState.IDLE, Redirector.Hub4ComState.CONNECTING,
                Redirector.Hub4ComState.CONNECTED, Redirector.Hub4ComState.IDLE, Redirector.Hub4ComState.STOPPED }, states.ToArray());
        }
    }
}
