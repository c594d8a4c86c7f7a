/*
 * Runs each session job end to end against the StandInServer: connecting over TCP and WebSocket,
 * authentication, channel list and channel info, three ways of ending a connection, keep-alive
 * pings, request timeouts, and custom-message listeners. Failure cases check both the callback's
 * result and the Communicator state flags. Several tests connect again at the end, which shows the
 * session can be reused after a failure or disconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Google.Protobuf.WellKnownTypes;
using GameServer;
using Jalmetor.Network;
using Xunit;

namespace Jalmetor.Tests
{
    public class SessionJobTests : Harness
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ConnectOverTcpAndWebSocket_AndToAPortWhereNothingListens(bool webSocket)
        {
            Connect(webSocket);
            Assert.True(Communicator.IsConnected());
            session.Disconnect();
            Expect("OnDisconnect");

            // Opening and then stopping a listener on port 0 gives a local port that nothing
            // listens on. A connect attempt there must give OnConnect(false) and no OnDisconnect.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            session.Connect(webSocket ? "ws://127.0.0.1" : "127.0.0.1", closedPort);
            Assert.Equal(false, Expect("OnConnect")[0]);
            Assert.False(Communicator.IsConnected());
            Pump(0.5);
            Assert.DoesNotContain(rec.Calls, c => c.Key == "OnDisconnect");

            Connect(webSocket);
        }

        [Fact]
        public void Authenticate_GivesTheAccountToSessionAndUsers_AndARefusedAccountFails()
        {
            Connect();
            UserAgent user = Connector.CreateUser("game", Unique(""));
            string account = Unique("account");
            // The auth payload carries a Token packet. The test expects the same bytes back in the
            // reply payload.
            session.Authenticate("device", account, "password", new Payload().add(new Packet("Token", new byte[] { 7 })));
            object[] args = Expect("OnAuthentication");
            Assert.Equal(true, args[0]);
            Assert.Equal(new byte[] { 7 }, ((Payload)args[1]).getPacket("Token").GetBytes());
            Assert.Equal(account, session.GetAccountId());
            // The user was created before authentication, but it still receives the account id.
            Assert.Equal(account, user.GetAccountId());
            Assert.True(Communicator.IsAuthenticate());

            // An empty account is refused, and the authenticated flag goes back to false.
            session.Authenticate("device", "", "password");
            Assert.Equal(false, Expect("OnAuthentication")[0]);
            Assert.False(Communicator.IsAuthenticate());
        }

        [Fact]
        public void ChannelList()
        {
            Connect();
            Authenticate();
            session.Request(new Packet(new Base.GetChannelListReq { ServiceId = "game" }));
            object[] args = Expect("OnChannelList");
            Assert.Equal(true, args[0]);
            Assert.Equal(new List<string> { "ch1", "ch2" }, args[1]);
        }

        [Fact]
        public void ChannelInfo_OnePayloadPerChannel()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            session.Request(new Packet(new Base.GetChannelInfoReq { ServiceId = "game" }));
            object[] args = Expect("OnChannelInfo");
            Assert.Equal(true, args[0]);
            var infos = (List<Payload>)args[1];
            Assert.Equal(2, infos.Count);
            // The ch1 entry is a UTF-8, comma-separated list of user ids, and the logged-in user
            // must be in it.
            Assert.Contains(user.GetUserId(), Encoding.UTF8.GetString(infos[0].getPacket("ch1").GetBytes()).Split(','));
            Assert.NotNull(infos[1].getPacket("ch2"));

            // An unknown channel id gives a failed result.
            session.Request(new Packet(new Base.GetChannelInfoReq { ServiceId = "game", ChannelId = "nowhere" }));
            Assert.Equal(false, Expect("OnChannelInfo")[0]);
        }

        /// <summary>
        /// Checks a clean end: exactly one OnDisconnect with the reason "Disconnected", the user
        /// logged out, and the session neither authenticated nor connected.
        /// </summary>
        void AssertDisconnected(UserAgent user)
        {
            Assert.Equal("Disconnected", Expect("OnDisconnect")[0]);
            Pump(0.5);
            Assert.DoesNotContain(rec.Calls, c => c.Key == "OnDisconnect");
            Assert.False(user.IsLogind());
            Assert.False(Communicator.IsAuthenticate());
            Assert.False(Communicator.IsConnected());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DisconnectCloseSocketAndServerClosing_EachEndInOneOnDisconnect(bool webSocket)
        {
            // The client's Disconnect, Connector.CloseSocket, and the server stopping. Each one
            // runs against its own new server, so stopping it leaves the shared Server running.
            var ways = new Action<StandInServer>[] { s => session.Disconnect(), s => Connector.CloseSocket(), s => s.Stop() };
            foreach (var way in ways)
            {
                StandInServer server = StartServer();
                Connect(webSocket, server);
                Authenticate();
                UserAgent user = LoggedInUser();
                way(server);
                AssertDisconnected(user);
                server.Stop();
            }
            Connect(webSocket);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void KeepAlive_PongsKeepTheSession_ASilentServerEndsIt(bool webSocket)
        {
            // With pings every 1 and a disconnect count of 2, 4 seconds of pumping must keep the
            // session alive while pongs arrive. Once muted, the disconnect must come within
            // Expect's 5 seconds.
            Connector.pingInterval = 1;
            Connector.pingDisconnectCount = 2;
            Connect(webSocket);
            Authenticate();
            UserAgent user = LoggedInUser();
            Pump(4);
            Assert.True(Communicator.IsAuthenticate());
            Assert.DoesNotContain(rec.Calls, c => c.Key == "OnDisconnect");

            Server.Command("mute");
            try
            {
                AssertDisconnected(user);
            }
            finally
            {
                Server.Command("mute");
            }
            Connect(webSocket);
        }

        [Fact]
        public void RequestTimeout_ReportsTheCommandOrTheCustomMessageName()
        {
            Connector.defaultReqestTimeout = 1;
            Connect();
            Authenticate();
            Server.Command("mute");
            try
            {
                session.Request(new Packet(new Base.GetChannelListReq()));
                object[] args = Expect("OnError");
                Assert.Equal(ErrorCode.TIMEOUT, args[0]);
                Assert.Equal(SessionCommands.CHANNEL_LIST, args[1]);

                // A custom message has no command value, so its timeout is reported through the
                // string OnError overload with the message's name.
                session.Request(new Packet(new StringValue { Value = "hello" }));
                args = Expect("OnError");
                Assert.Equal(ErrorCode.TIMEOUT, args[0]);
                Assert.Equal("StringValue", args[1]);
            }
            finally
            {
                Server.Command("mute");
            }
            // Confirms the timed-out channel list request produced no reply callback of its own.
            Assert.DoesNotContain(rec.Calls, c => c.Key == "OnChannelList");
        }

        [Fact]
        public void CustomMessages_TypedAndPacketListeners_CompressedReplies_RemoveListener_ATypeOfTheSameName()
        {
            Connect();
            Authenticate();
            var typed = new List<string>();
            var packets = new List<string>();
            Action<SessionAgent, StringValue> onTyped = (s, message) => typed.Add(message.Value);
            Action<SessionAgent, StringValue> onTypedToo = (s, message) => typed.Add("too " + message.Value);
            session.AddListener(onTyped);
            session.AddListener(onTypedToo);
            // A packet listener for StringValue receives the raw Packet, not the parsed message.
            session.AddListener<StringValue>((SessionAgent s, Packet packet) => packets.Add(packet.GetCommand()));

            // This 220-character text gives the long reply that the test's name calls compressed.
            string longText = string.Concat(Enumerable.Repeat("compressed ", 20));
            session.Request(new Packet(new StringValue { Value = longText }));
            // Typed listeners fire in the order they were added. The packet listener fires once
            // per message.
            Assert.True(Pump(5, () => typed.Count == 2 && packets.Count == 1));
            Assert.Equal(new[] { longText, "too " + longText }, typed);

            Action<SessionAgent, SameName.StringValue> onSameName = (s, message) => typed.Add("same name");
            // This type's short name is StringValue too. Adding and removing its listener must
            // leave the real StringValue listeners in place.
            session.AddListener(onSameName);
            session.RemoveListener(onSameName);
            session.RemoveListener(onTyped);
            // Send, not Request, but the echo still reaches the listeners. After onTyped is
            // removed, only onTypedToo records the text.
            session.Send(new Packet(new StringValue { Value = "short" }));
            Assert.True(Pump(5, () => packets.Count == 2));
            Assert.Equal(new[] { longText, "too " + longText, "too short" }, typed);
        }
    }

    /// <summary>
    /// Holds a second message type named StringValue that lives outside
    /// Google.Protobuf.WellKnownTypes.
    /// </summary>
    public static class SameName
    {
        /// <summary>A message type from another namespace whose short name is StringValue.</summary>
        public class StringValue : Google.Protobuf.IMessage
        {
            /// <summary>
            /// The members are minimal. The type is only used to register and remove a listener,
            /// never to send or parse a message.
            /// </summary>
            public Google.Protobuf.Reflection.MessageDescriptor Descriptor => null;
            public int CalculateSize() => 0;
            public void MergeFrom(Google.Protobuf.CodedInputStream input) { }
            public void WriteTo(Google.Protobuf.CodedOutputStream output) { }
        }
    }
}
