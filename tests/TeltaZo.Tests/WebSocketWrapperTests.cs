using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TeltaZo;
using WebSocketSharp;
using WebSocketSharp.Server;
using Xunit;

namespace TeltaZo.Tests
{
    public class WebSocketWrapperTests : IDisposable
    {
        /// <summary>Sends every text or binary message back as it came.</summary>
        public class Echo : WebSocketBehavior
        {
            protected override void OnMessage(MessageEventArgs e)
            {
                if (e.IsText) Send(e.Data); else Send(e.RawData);
            }
        }

        readonly int port = FreePort();
        readonly WebSocketServer server;

        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own server on its own port.
        /// </summary>
        public WebSocketWrapperTests()
        {
            server = new WebSocketServer(IPAddress.Loopback, port, false);
            server.AddWebSocketService<Echo>("/echo");
            server.Start();
        }

        public void Dispose()
        {
            // Some tests stop the server themselves, so a second Stop is skipped.
            if (server.IsListening) server.Stop();
        }

        static int FreePort()
        {
            // Port 0 lets the OS pick an unused port, which is released for the server to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        string Url => "ws://127.0.0.1:" + port + "/echo";

        [Fact]
        public void TextAndBytesAreEchoedThroughOnMessage()
        {
            var received = new BlockingCollection<string>();
            using (var ws = WebSocketWrapper.Create(Url).OnMessage((w, text) => received.Add(text)).Connect())
            {
                ws.SendMessage("hello");
                Assert.True(received.TryTake(out var first, 5000));
                // The echo comes back as a binary frame, yet it still reaches the text callback,
                // decoded as UTF-8.
                ws.SendBytes(Encoding.UTF8.GetBytes("bytes"));
                Assert.True(received.TryTake(out var second, 5000));
                Assert.Equal(new[] { "hello", "bytes" }, new[] { first, second });
            }
        }

        [Fact]
        public async Task ReceiveMessageWaitsForTheReply()
        {
            int onMessage = 0;
            using (var ws = WebSocketWrapper.Create(Url).OnMessage((w, text) => onMessage++).Connect())
            {
                Task<string> reply = Task.Run(() => ws.ReceiveMessage());
                // Lets ReceiveMessage start waiting first, so the echo goes to it and not to
                // OnMessage, as the last assertion checks.
                Thread.Sleep(200);
                ws.SendMessage("ping");
                Assert.Same(reply, await Task.WhenAny(reply, Task.Delay(5000)));
                Assert.Equal("ping", await reply);
                Assert.Equal(0, onMessage);
            }
        }

        [Fact]
        public void ServerCloseRaisesOnDisconnect()
        {
            var disconnected = new ManualResetEventSlim();
            using (var ws = WebSocketWrapper.Create(Url).OnDisconnect(w => disconnected.Set()).Connect())
            {
                server.Stop();
                Assert.True(disconnected.Wait(5000));
            }
        }

        [Fact]
        public void ConnectWithNoServerThrows()
        {
            server.Stop();
            // A newly picked free port has no listener, so the connect fails.
            var ex = Assert.Throws<Exception>(() => WebSocketWrapper.Create("ws://127.0.0.1:" + FreePort() + "/echo").Connect());
            Assert.Equal("Could not connect to websocket server.", ex.Message);
        }

        [Fact]
        public void BackToBackSendsArriveWholeAndInOrder()
        {
            // Each 3000-byte message spans several 1024-byte receives, so pieces of consecutive
            // messages would show up if they mixed.
            string first = new string('a', 3000), second = new string('b', 3000);
            var received = new BlockingCollection<string>();
            using (var ws = WebSocketWrapper.Create(Url).OnMessage((w, t) => received.Add(t)).Connect())
            {
                ws.SendMessage(first);
                ws.SendMessage(second);
                ws.SendBytes(Encoding.UTF8.GetBytes(first));
                ws.SendBytes(Encoding.UTF8.GetBytes(second));
                var echoed = new string[4];
                for (int i = 0; i < 4; i++)
                    Assert.True(received.TryTake(out echoed[i], 5000));
                Assert.Equal(new[] { first, second, first, second }, echoed);
            }
        }

        [Fact]
        public void DisposeDuringASendDropsItSilently()
        {
            int disconnects = 0;
            var ws = WebSocketWrapper.Create(Url).OnDisconnect(w => disconnects++).Connect();
            // Large enough that the send is likely still under way when Dispose runs.
            ws.SendMessage(new string('a', 100000));
            ws.Dispose();
            // Leaves time for a late disconnect callback to fire.
            Thread.Sleep(1000);
            Assert.Equal(0, disconnects);
        }

        [Fact]
        public void CharactersSplitBetweenReceivesArriveWhole()
        {
            // after one byte, every 1024-byte chunk ends in the middle of an "é"
            string text = "a" + new string('é', 2499);
            var received = new BlockingCollection<string>();
            using (var ws = WebSocketWrapper.Create(Url).OnMessage((w, t) => received.Add(t)).Connect())
            {
                ws.SendMessage(text);
                Assert.True(received.TryTake(out var echoed, 5000));
                Assert.Equal(text, echoed);
            }
        }
    }
}
