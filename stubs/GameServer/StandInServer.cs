// Part of the stand-in game server (see Program.cs): listeners, connections and the rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Base;
using Google.Protobuf;

namespace GameServer
{
    public class StandInServer
    {
        class User
        {
            public string Account, Service, Subid, Channel, RoomId = "";
            public bool LoggedIn;
            public Connection Connection;
        }

        class Room
        {
            public string Id, GameId, Name;
            public List<User> Members = new List<User>();
        }

        readonly object state = new object();
        readonly string[] channels;
        readonly List<User> users = new List<User>();
        readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
        readonly List<Connection> connections = new List<Connection>();
        readonly TcpListener tcpListener, wsListener;
        int roomCount;
        bool muted;

        public int TcpPort { get { return ((IPEndPoint)tcpListener.LocalEndpoint).Port; } }
        public int WsPort { get { return ((IPEndPoint)wsListener.LocalEndpoint).Port; } }

        /// <summary>Port 0 takes a free port; TcpPort and WsPort tell which after Start.</summary>
        public StandInServer(int tcpPort, int wsPort, string[] channels)
        {
            this.channels = channels;
            tcpListener = new TcpListener(IPAddress.Loopback, tcpPort);
            wsListener = new TcpListener(IPAddress.Loopback, wsPort);
        }

        public void Start()
        {
            tcpListener.Start();
            wsListener.Start();
            Task.Run(() => Accept(tcpListener, false));
            Task.Run(() => Accept(wsListener, true));
        }

        /// <summary>Stops listening and closes every connection.</summary>
        public void Stop()
        {
            tcpListener.Stop();
            wsListener.Stop();
            lock (state)
            {
                foreach (var connection in connections.ToList())
                {
                    connection.Close();
                }
            }
        }

        async Task Accept(TcpListener listener, bool webSocket)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(webSocket ? (Connection)new WsConnection(client) : new TcpConnection(client)));
            }
        }

        async Task Serve(Connection connection)
        {
            lock (state)
            {
                connections.Add(connection);
            }
            var buffer = new MemoryStream();
            try
            {
                await connection.Open();
                byte[] chunk;
                while ((chunk = await connection.Read()) != null)
                {
                    buffer.Write(chunk, 0, chunk.Length);
                    byte[] data = buffer.ToArray();
                    int used = 0;
                    while (data.Length - used > 0 && data.Length - used > data[used])
                    {
                        int headerSize = data[used];
                        Header header = Header.Parser.ParseFrom(data, used + 1, headerSize);
                        int frameSize = 1 + headerSize + header.BodySize;
                        if (data.Length - used < frameSize)
                        {
                            break;
                        }
                        byte[] body = new byte[header.BodySize];
                        Array.Copy(data, used + 1 + headerSize, body, 0, body.Length);
                        used += frameSize;
                        lock (state)
                        {
                            if (!muted)
                            {
                                Handle(connection, header, body);
                            }
                        }
                    }
                    buffer = new MemoryStream();
                    buffer.Write(data, used, data.Length - used);
                }
            }
            catch (Exception)
            {
                // The peer went away or sent what is no frame: the connection ends.
            }
            lock (state)
            {
                connections.Remove(connection);
                // A user in a room is kept, logged out, so that its next login is a relogin.
                users.RemoveAll(u => u.Connection == connection && u.RoomId.Length == 0);
                foreach (var user in users.Where(u => u.Connection == connection))
                {
                    user.LoggedIn = false;
                    user.Connection = null;
                }
            }
            connection.Close();
        }

        /// <summary>Console commands; returns what was done.</summary>
        public string Command(string line)
        {
            string[] words = line.Split(' ');
            lock (state)
            {
                switch (words[0])
                {
                    case "forcelogout":
                        var loggedIn = users.Where(u => u.LoggedIn).ToList();
                        foreach (var user in loggedIn)
                        {
                            LeaveRoom(user);
                            user.LoggedIn = false;
                            Push(user, new ForceLogoutNoti());
                        }
                        return "forced logout of " + loggedIn.Count + " user(s)";
                    case "forceleave":
                        var inRoom = users.Where(u => u.LoggedIn && u.RoomId.Length > 0).ToList();
                        foreach (var user in inRoom)
                        {
                            string roomId = user.RoomId;
                            LeaveRoom(user);
                            Push(user, new ForceLeaveRoomRecv { RoomId = roomId });
                        }
                        return "forced " + inRoom.Count + " user(s) out of their room";
                    case "movechannel":
                        if (words.Length < 2 || !channels.Contains(words[1]))
                        {
                            return "usage: movechannel ID, ID one of " + string.Join(",", channels);
                        }
                        var moved = users.Where(u => u.LoggedIn).ToList();
                        foreach (var user in moved)
                        {
                            user.Channel = words[1];
                            Push(user, new MoveChannelNoti { ChannelId = words[1] });
                        }
                        return "moved " + moved.Count + " user(s) to " + words[1];
                    case "mute":
                        muted = !muted;
                        return muted ? "muted: answering nothing" : "answering again";
                    default:
                        return "commands: forcelogout, forceleave, movechannel ID, mute, quit";
                }
            }
        }

        void Push(User user, IMessage message)
        {
            if (user.Connection != null)
            {
                Send(user.Connection, new Header { MsgName = message.GetType().Name, Service = user.Service, Subid = user.Subid }, message.ToByteArray());
            }
        }

        static void Send(Connection connection, Header header, byte[] body)
        {
            header.BodySize = body.Length;
            byte[] head = header.ToByteArray();
            byte[] frame = new byte[1 + head.Length + body.Length];
            frame[0] = (byte)head.Length;
            head.CopyTo(frame, 1);
            body.CopyTo(frame, 1 + head.Length);
            try
            {
                connection.Write(frame);
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is WebSocketException || e is ObjectDisposedException)
            {
            }
        }

        void Reply(Connection connection, Header request, IMessage message, ErrorCode error = ErrorCode.Unknown)
        {
            Send(connection, new Header { MsgName = message.GetType().Name, Seq = request.Seq, Service = request.Service, Subid = request.Subid, ErrorCode = error }, message.ToByteArray());
        }

        User FindUser(Connection connection, Header header)
        {
            return users.FirstOrDefault(u => u.Account == connection.Account && u.Service == header.Service && u.Subid == header.Subid);
        }

        void LeaveRoom(User user)
        {
            Room room;
            if (rooms.TryGetValue(user.RoomId, out room))
            {
                room.Members.Remove(user);
                if (room.Members.Count == 0)
                {
                    rooms.Remove(room.Id);
                }
            }
            user.RoomId = "";
        }

        Room CreateRoom(User user, string roomId, string gameId, string name)
        {
            var room = new Room { Id = roomId.Length > 0 ? roomId : "room-" + ++roomCount, GameId = gameId, Name = name };
            rooms[room.Id] = room;
            JoinRoom(user, room);
            return room;
        }

        static void JoinRoom(User user, Room room)
        {
            room.Members.Add(user);
            user.RoomId = room.Id;
        }

        void Handle(Connection connection, Header header, byte[] body)
        {
            User user = FindUser(connection, header);
            bool inRoom = user != null && user.LoggedIn && user.RoomId.Length > 0;
            switch (header.MsgName)
            {
                case "Ping":
                    Send(connection, new Header { MsgName = "Pong" }, new byte[0]);
                    break;
                case "AuthenticationReq":
                    var auth = AuthenticationReq.Parser.ParseFrom(body);
                    var authRes = new AuthenticationRes { ResultCode = auth.AccountId.Length == 0 ? ResultCode.False : ResultCode.True, AccountId = auth.AccountId };
                    authRes.Payload.Add(auth.Payload);
                    connection.Account = auth.AccountId;
                    Reply(connection, header, authRes);
                    break;
                case "GetChannelListReq":
                    var listRes = new GetChannelListRes();
                    listRes.ChannelList.Add(channels);
                    Reply(connection, header, listRes);
                    break;
                case "GetChannelInfoReq":
                    var info = GetChannelInfoReq.Parser.ParseFrom(body);
                    var infoRes = new GetChannelInfoRes();
                    var asked = info.ChannelId.Length == 0 ? channels : channels.Where(c => c == info.ChannelId).ToArray();
                    infoRes.ResultCode = asked.Length == 0 ? ResultCode.False : ResultCode.True;
                    foreach (var channel in asked)
                    {
                        var here = users.Where(u => u.LoggedIn && u.Channel == channel).Select(u => u.Account + ":" + u.Subid);
                        infoRes.Payload.Add(new Base.Payload { Command = channel, Data = ByteString.CopyFromUtf8(string.Join(",", here)) });
                    }
                    Reply(connection, header, infoRes);
                    break;
                case "LoginReq":
                    Login(connection, header, user, LoginReq.Parser.ParseFrom(body));
                    break;
                case "LogoutReq":
                    var logoutRes = new LogoutRes { ResultCode = user != null && user.LoggedIn ? ResultCode.True : ResultCode.False, Id = header.Subid };
                    if (logoutRes.ResultCode == ResultCode.True)
                    {
                        LeaveRoom(user);
                        users.Remove(user);
                    }
                    Reply(connection, header, logoutRes);
                    break;
                case "CreateRoomReq":
                    var create = CreateRoomReq.Parser.ParseFrom(body);
                    var createRes = new CreateRoomRes();
                    createRes.Payload.Add(create.Payload);
                    if (inRoom)
                    {
                        Reply(connection, header, new CreateRoomRes { ResultCode = ResultCode.Error }, ErrorCode.AleadyJoinedRoom);
                    }
                    else if (user == null || !user.LoggedIn || rooms.ContainsKey(create.RoomId))
                    {
                        createRes.ResultCode = ResultCode.False;
                        Reply(connection, header, createRes);
                    }
                    else
                    {
                        createRes.RoomId = CreateRoom(user, create.RoomId, create.GameId, null).Id;
                        Reply(connection, header, createRes);
                    }
                    break;
                case "JoinRoomReq":
                    var join = JoinRoomReq.Parser.ParseFrom(body);
                    var joinRes = new JoinRoomRes { RoomId = join.RoomId };
                    joinRes.Payload.Add(join.Payload);
                    Room room;
                    if (inRoom)
                    {
                        Reply(connection, header, new JoinRoomRes { ResultCode = ResultCode.Error }, ErrorCode.AleadyJoinedRoom);
                    }
                    else if (!rooms.TryGetValue(join.RoomId, out room) || room.GameId != join.GameId)
                    {
                        Reply(connection, header, new JoinRoomRes { ResultCode = ResultCode.Error }, ErrorCode.RoomDoesNotExist);
                    }
                    else if (user == null || !user.LoggedIn)
                    {
                        joinRes.ResultCode = ResultCode.False;
                        Reply(connection, header, joinRes);
                    }
                    else
                    {
                        JoinRoom(user, room);
                        Reply(connection, header, joinRes);
                    }
                    break;
                case "AutoJoinRoomReq":
                    var auto = AutoJoinRoomReq.Parser.ParseFrom(body);
                    var autoRes = new AutoJoinRoomRes();
                    autoRes.Payload.Add(auto.Payload);
                    AutoJoin(connection, header, user, inRoom, auto.GameId, null, auto.Create, autoRes, (code, type, roomId) => { autoRes.ResultCode = code; autoRes.ResultType = type; autoRes.RoomId = roomId; });
                    break;
                case "NamedAutoJoinRoomReq":
                    var named = NamedAutoJoinRoomReq.Parser.ParseFrom(body);
                    var namedRes = new NamedAutoJoinRoomRes();
                    namedRes.Payload.Add(named.Payload);
                    AutoJoin(connection, header, user, inRoom, named.GameId, named.Name, true, namedRes, (code, type, roomId) => { namedRes.ResultCode = code; namedRes.ResultType = type; namedRes.RoomId = roomId; });
                    break;
                case "LeaveRoomReq":
                    var leave = LeaveRoomReq.Parser.ParseFrom(body);
                    var leaveRes = new LeaveRoomRes { ResultCode = inRoom ? ResultCode.True : ResultCode.False, RoomId = inRoom ? user.RoomId : "" };
                    leaveRes.Payload.Add(leave.Payload);
                    if (inRoom)
                    {
                        LeaveRoom(user);
                    }
                    Reply(connection, header, leaveRes);
                    break;
                case "MoveChannelReq":
                    var move = MoveChannelReq.Parser.ParseFrom(body);
                    bool known = user != null && user.LoggedIn && channels.Contains(move.ChannelId);
                    var moveRes = new MoveChannelRes { ResultCode = known ? ResultCode.True : ResultCode.False, ChannelId = move.ChannelId };
                    moveRes.Payload.Add(move.Payload);
                    if (known)
                    {
                        user.Channel = move.ChannelId;
                    }
                    Reply(connection, header, moveRes);
                    break;
                case "SnapshotReq":
                    var snapshot = SnapshotReq.Parser.ParseFrom(body);
                    if (!inRoom)
                    {
                        Reply(connection, header, new SnapshotRes { ResultCode = ResultCode.False });
                        break;
                    }
                    var multi = new MultiMessage { Reply = new Base.Payload { Command = "SnapshotRes", Data = new SnapshotRes { ResultCode = ResultCode.True }.ToByteString() } };
                    multi.Payload.Add(snapshot.Payload);
                    Reply(connection, header, multi);
                    break;
                default:
                    // A message of the game's own goes back as it came; a long one LZ4-compressed.
                    if (body.Length > 64)
                    {
                        header.UncompressSize = body.Length;
                        byte[] block = new byte[K4os.Compression.LZ4.LZ4Codec.MaximumOutputSize(body.Length)];
                        body = block.Take(K4os.Compression.LZ4.LZ4Codec.Encode(body, 0, body.Length, block, 0, block.Length)).ToArray();
                    }
                    Send(connection, header, body);
                    break;
            }
        }

        void Login(Connection connection, Header header, User user, LoginReq login)
        {
            var res = new LoginRes { Id = login.Id };
            res.Payload.Add(login.Payload);
            string channel = login.ChannelId.Length == 0 ? channels[0] : login.ChannelId;
            if (!channels.Contains(channel))
            {
                res.ResultCode = ResultCode.False;
                Reply(connection, header, res);
                return;
            }
            if (users.Any(u => u.LoggedIn && u.Account == connection.Account && u.Service != header.Service))
            {
                Reply(connection, header, new LoginRes { ResultCode = ResultCode.Error }, ErrorCode.LoginedOtherService);
                return;
            }
            if (user == null)
            {
                user = new User { Account = connection.Account, Service = header.Service, Subid = header.Subid };
                users.Add(user);
            }
            else if (!user.LoggedIn && user.RoomId.Length > 0)
            {
                res.IsRelogined = true;
                res.RejoinedRoomId = user.RoomId;
                res.RoomCommand = "JoinRoomRes";
                res.RoomRejoinPayload = new JoinRoomRes { RoomId = user.RoomId }.ToByteString();
            }
            user.LoggedIn = true;
            user.Channel = channel;
            user.Connection = connection;
            Reply(connection, header, res);
        }

        void AutoJoin(Connection connection, Header header, User user, bool inRoom, string gameId, string name, bool create, IMessage res, Action<ResultCode, AutoJoinResultType, string> set)
        {
            if (inRoom)
            {
                set(ResultCode.Error, AutoJoinResultType.Create, "");
                Reply(connection, header, res, ErrorCode.AleadyJoinedRoom);
                return;
            }
            Room room = rooms.Values.FirstOrDefault(r => r.GameId == gameId && r.Name == name);
            if (user == null || !user.LoggedIn)
            {
                set(ResultCode.False, AutoJoinResultType.NotFound, "");
            }
            else if (room != null)
            {
                JoinRoom(user, room);
                set(ResultCode.True, AutoJoinResultType.Join, room.Id);
            }
            else if (create)
            {
                set(ResultCode.True, AutoJoinResultType.Create, CreateRoom(user, "", gameId, name).Id);
            }
            else
            {
                set(ResultCode.False, AutoJoinResultType.NotFound, "");
            }
            Reply(connection, header, res);
        }

        abstract class Connection
        {
            protected readonly TcpClient client;
            protected readonly NetworkStream stream;
            public string Account = "";

            protected Connection(TcpClient client)
            {
                this.client = client;
                stream = client.GetStream();
            }

            public virtual Task Open() { return Task.CompletedTask; }

            /// <summary>The next bytes received, or null once the peer has closed.</summary>
            public abstract Task<byte[]> Read();

            public abstract void Write(byte[] frame);

            public virtual void Close() { client.Close(); }
        }

        class TcpConnection : Connection
        {
            readonly byte[] buffer = new byte[8192];

            public TcpConnection(TcpClient client) : base(client) { }

            public override async Task<byte[]> Read()
            {
                int read = await stream.ReadAsync(buffer, 0, buffer.Length);
                return read == 0 ? null : buffer.Take(read).ToArray();
            }

            public override void Write(byte[] frame)
            {
                lock (stream)
                {
                    stream.Write(frame, 0, frame.Length);
                }
            }
        }

        class WsConnection : Connection
        {
            WebSocket webSocket;

            public WsConnection(TcpClient client) : base(client) { }

            /// <summary>The HTTP upgrade to a WebSocket on the path /jalmetor (RFC 6455).</summary>
            public override async Task Open()
            {
                var request = new StringBuilder();
                var one = new byte[1];
                while (!request.ToString().EndsWith("\r\n\r\n"))
                {
                    if (await stream.ReadAsync(one, 0, 1) == 0)
                    {
                        throw new IOException("closed during the handshake");
                    }
                    request.Append((char)one[0]);
                }
                string[] lines = request.ToString().Split("\r\n");
                string key = lines.Where(l => l.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(18).Trim()).FirstOrDefault();
                if (!lines[0].StartsWith("GET /jalmetor ") || key == null)
                {
                    byte[] notFound = Encoding.ASCII.GetBytes("HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n\r\n");
                    stream.Write(notFound, 0, notFound.Length);
                    throw new IOException("not a WebSocket request for /jalmetor");
                }
                string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
                stream.Write(response, 0, response.Length);
                webSocket = WebSocket.CreateFromStream(stream, true, null, TimeSpan.Zero);
            }

            public override async Task<byte[]> Read()
            {
                var message = new MemoryStream();
                var buffer = new byte[8192];
                WebSocketReceiveResult result;
                do
                {
                    result = await webSocket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        lock (webSocket)
                        {
                            webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait();
                        }
                        return null;
                    }
                    message.Write(buffer, 0, result.Count);
                } while (!result.EndOfMessage);
                return message.ToArray();
            }

            public override void Write(byte[] frame)
            {
                lock (webSocket)
                {
                    webSocket.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
                }
            }

            public override void Close()
            {
                if (webSocket != null && webSocket.State == WebSocketState.Open)
                {
                    try
                    {
                        lock (webSocket)
                        {
                            webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(1000);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                base.Close();
            }
        }
    }
}
