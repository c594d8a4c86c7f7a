/*
 * Integration tests that drive UserAgent against a live server through the Harness base class.
 * Each test connects, authenticates and gets logged-in users, issues a user command, then waits
 * with Expect for the named callback and checks its argument array by position. The positional
 * indexes therefore pin down the parameter order each listener receives. Some tests swap static
 * hooks on Connector or send console commands through Server to trigger events that the server
 * starts.
 */
using System.Collections.Generic;
using Google.Protobuf.WellKnownTypes;
using Xunit;

namespace Jalmetor.Tests
{
    public class UserJobTests : Harness
    {
        [Fact]
        public void CreateUser_GetUser_GetUsers_RegisterUser_UserId_AndASubIdTooLongForTheHeaderLengthByte()
        {
            var registered = new List<UserAgent>();
            // registerUser is a static hook, so every user the connector registers is recorded
            // here, and the finally block puts back a no-op so that later tests are not affected.
            Connector.registerUser = u => registered.Add(u);
            try
            {
                Connect();
                string account = Authenticate();
                string sub = Unique("");
                UserAgent user = Connector.CreateUser("game", sub);
                // A second CreateUser with the same service and sub id returns the same instance
                // without registering again, which is why registered ends up holding exactly one
                // user.
                Assert.Same(user, Connector.CreateUser("game", sub));
                Assert.Same(user, Connector.GetUser("game", sub));
                Assert.Contains(user, Connector.GetUsers());
                Assert.Equal(new[] { user }, registered);
                // The user id joins the authenticated account and the sub id with a colon, so
                // account "a1" and sub "x" give "a1:x".
                Assert.Equal(account + ":" + sub, user.GetUserId());

                // A header of 256 bytes does not fit the frame's one-byte header length.
                var header = new Base.Header { MsgName = "StringValue", Service = "game", BodySize = 3 };
                // The sub id's length is 253 minus the size of a header without it, so the header
                // grows past what one length byte can hold once the sub id is added.
                UserAgent longSub = Connector.CreateUser("game", new string('s', 253 - header.CalculateSize()));
                // Send refuses the oversize frame by throwing a plain Exception with this exact
                // message.
                Assert.Equal("PacketSizeOverException", Assert.Throws<System.Exception>(() => longSub.Send(new Packet(new StringValue { Value = "x" }))).Message);
            }
            finally
            {
                Connector.registerUser = u => { };
            }
        }

        [Fact]
        public void Login_ReloginBackInTheRoom_AndLoginUnderAnotherServiceIsAnError()
        {
            Connect();
            string account = Authenticate();
            UserAgent user = LoggedInUser();
            Assert.True(user.IsLogind());
            user.CreateRoom();
            // Index 1 of the OnCreateRoom arguments is the new room's id, which is kept for the
            // relogin check below.
            string roomId = (string)Expect("OnCreateRoom")[1];

            UserAgent other = Connector.CreateUser("other-game", Unique(""));
            other.AddUserListener(rec);
            // The connection is already logged in under "game", so a login for "other-game" fails
            // with OnError, giving the error code first and the rejected command second.
            other.Login(null, "ch1");
            object[] error = Expect("OnError");
            Assert.Equal(ErrorCode.LOGINED_OTHER_SERVICE, error[0]);
            Assert.Equal(UserCommands.LOGIN, error[1]);

            // After a drop and reconnect with the same account, logging in the existing user
            // yields OnRelogin instead of OnLogin, because the user was still in a room.
            session.Disconnect();
            Expect("OnDisconnect");
            Connect();
            Authenticate(account);
            user.Login(null, "ch1");
            // args[3] is the room the user is back in, and args[4] carries a JoinRoomRes packet
            // naming the same room.
            object[] args = Expect("OnRelogin");
            Assert.Equal(true, args[0]);
            Assert.Equal(true, args[2]);
            Assert.Equal(roomId, args[3]);
            var rejoin = Base.JoinRoomRes.Parser.ParseFrom(((Payload)args[4]).getPacket("JoinRoomRes").GetBytes());
            Assert.Equal(roomId, rejoin.RoomId);
            Assert.True(user.IsLogind());
        }

        [Fact]
        public void Logout_AndLogoutWithCallback()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            user.Logout();
            Assert.Equal(true, Expect("OnLogout")[0]);
            Assert.False(user.IsLogind());
            // Logging out while already logged out is not an error: OnLogout reports false.
            user.Logout();
            Assert.Equal(false, Expect("OnLogout")[0]);

            user.Login(null, "ch1");
            Expect("OnLogin");
            var results = new List<bool>();
            // The callback overload still raises OnLogout. Pump gives the callback time to run,
            // and it must fire exactly once with true.
            user.Logout((u, result) => results.Add(result));
            Assert.Equal(true, Expect("OnLogout")[0]);
            Pump(0.3);
            Assert.Equal(new[] { true }, results);
        }

        [Fact]
        public void CreateRoom_AndAgainWhileInARoomIsAnError()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            // The "Map" packet sent with the create request comes back unchanged in args[2].
            user.CreateRoom(new Payload().add(new Packet("Map", new byte[] { 3 })));
            object[] args = Expect("OnCreateRoom");
            Assert.Equal(true, args[0]);
            Assert.False(string.IsNullOrEmpty((string)args[1]));
            Assert.Equal(new byte[] { 3 }, ((Payload)args[2]).getPacket("Map").GetBytes());

            // A user who is already in a room cannot create another; the error names CREATE_ROOM
            // as the failed command.
            user.CreateRoom();
            object[] error = Expect("OnError");
            Assert.Equal(ErrorCode.ALEADY_JOINED_ROOM, error[0]);
            Assert.Equal(UserCommands.CREATE_ROOM, error[1]);
        }

        [Fact]
        public void JoinRoom_AndAnUnknownRoomIsAnError()
        {
            Connect();
            Authenticate();
            UserAgent owner = LoggedInUser();
            owner.CreateRoom();
            string roomId = (string)Expect("OnCreateRoom")[1];

            // A second user joins the owner's room by its id, and OnJoinRoom echoes that id in
            // args[1].
            UserAgent guest = LoggedInUser();
            guest.JoinRoom(roomId);
            object[] args = Expect("OnJoinRoom");
            Assert.Equal(true, args[0]);
            Assert.Equal(roomId, args[1]);

            LoggedInUser().JoinRoom("no-such-room");
            object[] error = Expect("OnError");
            Assert.Equal(ErrorCode.ROOM_DOES_NOT_EXIST, error[0]);
            Assert.Equal(UserCommands.JOIN_ROOM, error[1]);
        }

        [Fact]
        public void AutoJoinRoom_NotFoundThenCreateThenJoin()
        {
            Connect();
            Authenticate();
            // A unique game id keeps rooms left over from other tests from matching the automatic
            // join.
            string gameId = Unique("game");
            UserAgent first = LoggedInUser();
            // With false and no room for this game the result is NOT_FOUND; the same call with
            // true creates a room.
            first.AutoJoinRoom(false, gameId);
            Assert.Equal(AutoJoinRoomResultType.NOT_FOUND, Expect("OnAutoJoinRoom")[0]);
            first.AutoJoinRoom(true, gameId);
            object[] created = Expect("OnAutoJoinRoom");
            Assert.Equal(AutoJoinRoomResultType.CREATE, created[0]);

            LoggedInUser().AutoJoinRoom(false, gameId);
            object[] joined = Expect("OnAutoJoinRoom");
            Assert.Equal(AutoJoinRoomResultType.JOIN, joined[0]);
            // The later user is placed in the room the first user created, so both results carry
            // the same room id.
            Assert.Equal(created[1], joined[1]);
        }

        [Fact]
        public void NamedRoomJoin_SameNameSameRoom()
        {
            Connect();
            Authenticate();
            string gameId = Unique("game");
            LoggedInUser().NamedRoomJoin(gameId, "lobby");
            object[] first = Expect("OnNamedRoomJoin");
            Assert.Equal(true, first[0]);
            LoggedInUser().NamedRoomJoin(gameId, "lobby");
            object[] second = Expect("OnNamedRoomJoin");
            Assert.Equal(true, second[0]);
            // The same game id and room name resolve to one room for both users.
            Assert.Equal(first[1], second[1]);
        }

        [Fact]
        public void LeaveRoom_AndAgainWhenInNoRoom()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            user.CreateRoom();
            string roomId = (string)Expect("OnCreateRoom")[1];
            user.LeaveRoom();
            object[] args = Expect("OnLeaveRoom");
            Assert.Equal(true, args[0]);
            Assert.Equal(roomId, args[1]);
            user.LeaveRoom();
            // Leaving when in no room reports false rather than raising OnError.
            Assert.Equal(false, Expect("OnLeaveRoom")[0]);
        }

        [Fact]
        public void MoveChannel_AndAPushedMove()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            user.MoveChannel("ch2");
            Assert.Equal(true, Expect("OnMoveChannel")[0]);
            user.MoveChannel("no-such-channel");
            Assert.Equal(false, Expect("OnMoveChannel")[0]);
            // A move pushed by the server reaches the client through the same OnMoveChannel
            // callback as a requested move.
            Server.Command("movechannel ch1");
            Assert.Equal(true, Expect("OnMoveChannel")[0]);
        }

        [Fact]
        public void Snapshot_FramesInPriorityOrderThenTheReply()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            user.Snapshot();
            // Outside a room, Snapshot reports false.
            Assert.Equal(false, Expect("OnSnapshot")[0]);

            var order = new List<string>();
            user.AddListener<StringValue>((UserAgent u, StringValue m) => order.Add("StringValue " + m.Value));
            user.AddListener<Int32Value>((UserAgent u, Int32Value m) => order.Add("Int32Value " + m.Value));
            user.AddListener<BoolValue>((UserAgent u, BoolValue m) => order.Add("BoolValue " + m.Value));
            user.onSnapshotListeners += (u, result, payload) => order.Add("OnSnapshot " + result);
            user.CreateRoom();
            Expect("OnCreateRoom");
            // Packets are dispatched in ascending priority order, and equal priorities keep the
            // order they were added, so Int32Value comes before BoolValue. All of them arrive
            // before the OnSnapshot listener runs.
            user.Snapshot(new Payload()
                .add(new Packet(new StringValue { Value = "last" }).setPriority(2))
                .add(new Packet(new Int32Value { Value = 1 }).setPriority(1))
                .add(new Packet(new BoolValue { Value = true }).setPriority(1)));
            Expect("OnSnapshot");
            Assert.Equal(new[] { "Int32Value 1", "BoolValue True", "StringValue last", "OnSnapshot True" }, order);
        }

        [Fact]
        public void ServerPushes_ForceLeaveRoomAndForceLogout()
        {
            Connect();
            Authenticate();
            UserAgent user = LoggedInUser();
            user.CreateRoom();
            string roomId = (string)Expect("OnCreateRoom")[1];
            Server.Command("forceleave");
            // A forced leave reports the room id at index 0, and a forced logout leaves the user
            // no longer logged in.
            Assert.Equal(roomId, Expect("OnForceLeaveRoom")[0]);
            Server.Command("forcelogout");
            Expect("OnForceLogout");
            Assert.False(user.IsLogind());
        }
    }
}
