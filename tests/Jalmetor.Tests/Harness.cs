/*
 * Gives the tests a shared base: a Recorder that logs each session and user listener callback, in
 * arrival order, as a name with its arguments, and a Harness that resets the Connector's static
 * settings and opens a fresh session for each test. Nothing runs in the background here: Pump
 * calls Connector.Update in a loop, so replies and callbacks run on the test thread. Expect builds
 * on Pump to wait for one named callback. Connect, Authenticate and LoggedInUser are meant to be
 * called in that order, each asserting success. One StandInServer with channels ch1 and ch2 is
 * created in a static field, so every test class deriving from Harness shares it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GameServer;
using Jalmetor.Network;
using Xunit;

namespace Jalmetor.Tests
{
    /// <summary>
    /// Records every listener call as its name and arguments (the agent left out).
    /// </summary>
    public class Recorder : ISessionListener, ISessionOnErrorCommand, ISessionOnErrorCustomCommand, IUserListener
    {
        /// <summary>
        /// Ordered by arrival, so tests can compare the sequence of names. Values are boxed, so a
        /// result is checked with Assert.Equal(true, args[0]). Expect removes what it matches.
        /// </summary>
        public readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

        /// <summary>
        /// For example, OnLogin(user, true, p) is stored as the name "OnLogin" with the arguments {
        /// true, p }.
        /// </summary>
        void Add(string name, params object[] args) { Calls.Add(new KeyValuePair<string, object[]>(name, args)); }

        public void OnConnect(SessionAgent session, bool result) { Add("OnConnect", result); }
        public void OnAuthentication(SessionAgent session, bool result, Payload payload) { Add("OnAuthentication", result, payload); }
        public void OnChannelList(SessionAgent session, bool result, List<string> channelIdList) { Add("OnChannelList", result, channelIdList); }
        public void OnChannelInfo(SessionAgent session, bool result, List<Payload> channelInfoList) { Add("OnChannelInfo", result, channelInfoList); }
        public void OnDisconnect(SessionAgent session, string reason) { Add("OnDisconnect", reason); }
        public void OnForceDisconnect(SessionAgent session, Payload payload) { Add("OnForceDisconnect", payload); }
        /// <summary>
        /// Both session OnError overloads use the name "OnError". Tests tell them apart by args[1],
        /// which is either a SessionCommands value or the custom message's name as a string.
        /// </summary>
        public void OnError(SessionAgent session, ErrorCode errorCode, SessionCommands commands) { Add("OnError", errorCode, commands); }
        public void OnError(SessionAgent session, ErrorCode errorCode, string command) { Add("OnError", errorCode, command); }
        public void OnLogin(UserAgent user, bool result, Payload payload) { Add("OnLogin", result, payload); }
        public void OnRelogin(UserAgent user, bool result, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload) { Add("OnRelogin", result, payload, isRejoinedRoom, roomId, roomPayload); }
        public void OnAutoJoinRoom(UserAgent user, AutoJoinRoomResultType result, string roomId, Payload payload) { Add("OnAutoJoinRoom", result, roomId, payload); }
        public void OnCreateRoom(UserAgent user, bool result, string roomId, Payload payload) { Add("OnCreateRoom", result, roomId, payload); }
        public void OnJoinRoom(UserAgent user, bool result, string roomId, Payload payload) { Add("OnJoinRoom", result, roomId, payload); }
        public void OnNamedRoomJoin(UserAgent user, bool result, string roomName, Payload payload) { Add("OnNamedRoomJoin", result, roomName, payload); }
        public void OnLeaveRoom(UserAgent user, bool result, string roomId, Payload payload) { Add("OnLeaveRoom", result, roomId, payload); }
        public void OnForceLeaveRoom(UserAgent user, string roomId, Payload payload) { Add("OnForceLeaveRoom", roomId, payload); }
        public void OnMoveChannel(UserAgent user, bool result, Payload payload) { Add("OnMoveChannel", result, payload); }
        public void OnSnapshot(UserAgent user, bool result, Payload payload) { Add("OnSnapshot", result, payload); }
        public void OnForceLogout(UserAgent user, Payload payload) { Add("OnForceLogout", payload); }
        /// <summary>
        /// The user OnError overloads share that name too, so Expect("OnError") returns whichever
        /// error was recorded first, session or user.
        /// </summary>
        public void OnError(UserAgent user, ErrorCode errorCode, UserCommands command) { Add("OnError", errorCode, command); }
        public void OnError(UserAgent user, ErrorCode errorCode, string command) { Add("OnError", errorCode, command); }
        public void OnLogout(UserAgent user, bool result) { Add("OnLogout", result); }
    }

    /// <summary>
    /// Each test gets a new session (the library's state is static, so tests run one at a time)
    /// against one stand-in server on free 127.0.0.1 ports, and leaves the session disconnected.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        /// <summary>
        /// The static initializer runs once, so all tests use this one server. Tests that need to
        /// stop a server call StartServer to get their own.
        /// </summary>
        protected static readonly StandInServer Server = StartServer();
        /// <summary>
        /// Shared by all tests and only changed through Interlocked.Increment, so no two Unique
        /// results are equal.
        /// </summary>
        static int unique;

        protected readonly Recorder rec = new Recorder();
        protected readonly SessionAgent session;

        protected static StandInServer StartServer()
        {
            // Tests don't use the two port arguments. They read the listening ports back from
            // TcpPort and WsPort.
            var server = new StandInServer(0, 0, new[] { "ch1", "ch2" });
            server.Start();
            return server;
        }

        protected Harness()
        {
            // These are static and some tests lower them, so every test resets them before Init.
            // With a retry count of 0, a request that times out is not sent again unless a test
            // raises the count.
            Connector.defaultReqestTimeout = 15;
            Connector.defaultRetryCount = 0;
            Connector.pingInterval = 3;
            Connector.pingDisconnectCount = 5;
            Connector.Init();
            session = Connector.GetSession();
            // The listener is added before any Connect call, so the recorder sees the OnConnect
            // callback.
            session.AddSessionListener(rec);
        }

        public void Dispose()
        {
            // Runs only while a socket is open. It waits up to 3 seconds for the socket to clear
            // so the next test's Connect doesn't find it still open.
            if (Communicator.socket != null)
            {
                session.Disconnect();
                Pump(3, () => Communicator.socket == null);
            }
        }

        /// <summary>
        /// Gives Unique("account") → "account1", "account2", and so on. Unique("") gives a plain
        /// number, which is used as a user id.
        /// </summary>
        protected static string Unique(string prefix) { return prefix + Interlocked.Increment(ref unique); }

        /// <summary>Pumps Connector.Update() until done() or the time is up; returns done().</summary>
        protected static bool Pump(double seconds, Func<bool> done = null)
        {
            var clock = Stopwatch.StartNew();
            // If done is null, the loop runs for the full time and the method returns false. The 5
            // ms sleep paces the loop between Update calls.
            while (clock.Elapsed.TotalSeconds < seconds && (done == null || !done()))
            {
                Connector.Update();
                Thread.Sleep(5);
            }
            // done is checked once more after the loop, so a condition met by the last Update
            // still counts.
            return done != null && done();
        }

        /// <summary>Pumps until the listener call comes; returns its arguments and forgets it.</summary>
        protected object[] Expect(string name, double seconds = 5)
        {
            // On failure, the message lists every recorded callback name, which shows what came
            // instead.
            Assert.True(Pump(seconds, () => rec.Calls.Any(c => c.Key == name)), name + " was not called; calls: " + string.Join(", ", rec.Calls.Select(c => c.Key)));
            var call = rec.Calls.First(c => c.Key == name);
            // Removing the match lets the same name be expected again. It also keeps later
            // DoesNotContain checks from seeing callbacks that were already handled.
            rec.Calls.Remove(call);
            return call.Value;
        }

        protected void Connect(bool webSocket = false, StandInServer server = null)
        {
            server = server ?? Server;
            session.Connect(webSocket ? "ws://127.0.0.1" : "127.0.0.1", webSocket ? server.WsPort : server.TcpPort);
            Assert.Equal(true, Expect("OnConnect")[0]);
        }

        protected string Authenticate(string account = null)
        {
            // A fresh account for each call, so tests don't share account state on the shared
            // server.
            account = account ?? Unique("account");
            session.Authenticate("device", account, "password");
            Assert.Equal(true, Expect("OnAuthentication")[0]);
            return account;
        }

        protected UserAgent LoggedInUser(string service = "game")
        {
            // The user id comes from Unique(""). The listener is attached before Login so OnLogin
            // is recorded. Every user logs in to channel ch1.
            UserAgent user = Connector.CreateUser(service, Unique(""));
            user.AddUserListener(rec);
            user.Login(null, "ch1");
            Assert.Equal(true, Expect("OnLogin")[0]);
            return user;
        }
    }
}
