/*
 * Tests the request rules: timeouts, retries, reply order, sequence-number matching, and the need
 * to authenticate first. Server.Command("mute") is sent in pairs: the first stops the server's
 * replies, and the second, in a finally block where needed, turns them back on so the shared
 * server is not left muted for later tests.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Jalmetor.Network;
using Xunit;

namespace Jalmetor.Tests
{
    /// <summary>Rules the jobs rest on that no job test takes.</summary>
    public class RuleTests : Harness
    {
        [Fact]
        public void OneOffCallback_IsDroppedOnTimeout_AndTheErrorListenersAreTold()
        {
            // A 1-second timeout fires well within Expect's default 5-second wait.
            Connector.defaultReqestTimeout = 1;
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            var results = new List<bool>();
            Server.Command("mute");
            try
            {
                // The one-off callback belongs to a request that will time out. After the retried
                // Logout succeeds, results must still be empty, which shows the callback was
                // dropped, not kept for a later reply.
                user.Logout((u, result) => results.Add(result));
                object[] error = Expect("OnError");
                Assert.Equal(ErrorCode.TIMEOUT, error[0]);
                Assert.Equal(UserCommands.LOGOUT, error[1]);
            }
            finally
            {
                Server.Command("mute");
            }
            user.Logout();
            Expect("OnLogout");
            Assert.Empty(results);
        }

        [Fact]
        public void TimedOutRequest_IsSentAgainWhileRetriesLast()
        {
            Connector.defaultReqestTimeout = 1;
            // With one retry allowed, the request sent while muted gets no answer. The server is
            // unmuted after 0.5 s, before the 1 s timeout, so the resent request is answered and
            // no OnError is raised.
            Connector.defaultRetryCount = 1;
            Connect();
            Authenticate();
            Server.Command("mute");
            session.Request(new Packet(new Base.GetChannelListReq()));
            Pump(0.5);
            Server.Command("mute");
            Assert.Equal(true, Expect("OnChannelList")[0]);
            Assert.DoesNotContain(rec.Calls, c => c.Key == "OnError");
        }

        [Fact]
        public void RequestsWaitForTheReplyInFlight_AndAnswerInOrder()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            // All three requests are sent at once. The second LeaveRoom fails because the user has
            // already left. So the expected results are create, leave true, leave false, in the
            // order sent.
            user.CreateRoom();
            user.LeaveRoom();
            user.LeaveRoom();
            Assert.True(Pump(5, () => rec.Calls.Count == 3));
            Assert.Equal(new[] { "OnCreateRoom", "OnLeaveRoom", "OnLeaveRoom" }, rec.Calls.Select(c => c.Key));
            Assert.Equal(new object[] { true, false }, rec.Calls.Skip(1).Select(c => c.Value[0]));
        }

        [Fact]
        public void ReplyWithASeqNoRequestAwaits_IsIgnored()
        {
            Connect();
            Authenticate();
            var received = new List<string>();
            session.AddListener((SessionAgent s, StringValue m) => received.Add(m.Value));
            // Seq 999 matches no waiting request, so it is dropped. Seq 0 reaches the typed
            // listener.
            foreach (int seq in new[] { 999, 0 })
            {
                byte[] frame = PacketParserTests.Frame("StringValue", seq, new StringValue { Value = "seq " + seq }.ToByteArray());
                Communicator.Receive(frame, 0, frame.Length);
            }
            Assert.True(Pump(2, () => received.Count > 0));
            // The extra 0.2 s of pumping gives the seq 999 frame time to show up if it were
            // delivered late.
            Pump(0.2);
            Assert.Equal(new[] { "seq 0" }, received);
        }

        [Fact]
        public void RequestBeforeAuthentication_Disconnects()
        {
            Connect();
            // Connected but not authenticated. The request makes the library disconnect with this
            // reason, and the extra pumping checks that OnDisconnect comes only once.
            session.Request(new Packet(new Base.GetChannelListReq()));
            Assert.Equal("send GetChannelListReq message but not authenticated", Expect("OnDisconnect")[0]);
            Assert.False(Communicator.IsConnected());
            Pump(0.5);
            Assert.DoesNotContain(rec.Calls, c => c.Key == "OnDisconnect");
        }
    }
}
