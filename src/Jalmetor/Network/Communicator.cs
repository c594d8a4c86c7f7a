/*
 * Static hub joining the socket, the packet parser, internal handlers and the session and user
 * agents. Raw bytes enter through Receive, which resets the ping counter and feeds the parser;
 * Receiver drains parsed packets and routes each to the UserAgent matched by its header, or else
 * to the session. Sender, Dispatcher, TimeoutCheck and FlushNetworkQueue call replaceable static
 * delegates, so the outer loop that calls them sets the order of work; Dispatcher also drains
 * exceptions queued by Error. The authentication result, ping bookkeeping, parser and socket are
 * shared static state that Clear resets together. Init fills the name-to-enum tables, so command
 * lookups find nothing until it has run.
 */
using System;
using System.Collections.Generic;
using Base;
using Google.Protobuf;
using System.Collections.Concurrent;
using SuperSocket.ClientEngine;
using Jalmetor.Core.JalmetorModel;
using Jalmetor.Core.JalmetorModels;
using Jalmetor.Defines.Enums;
using Jalmetor.Interfaces;
using Jalmetor.Network.Message;
using WebSocket4Net;

namespace Jalmetor.Network
{
    public class Communicator
    {
        /// <summary>
        /// Every delegate starts as an empty lambda (onDisconnect excepted), so calling one before
        /// it is assigned does nothing instead of throwing a null reference.
        /// </summary>
        internal static Action<LogLevel, string> logger = (LogLevel level, string s) => { };
        internal static Action<NetLogLevel, string> lvNetLogger = (NetLogLevel level, string log) => { };
        internal static Action<RequestObject> onTimedOut = (RequestObject ro) => { };
        /// <summary>
        /// DefaultDisconnect feeds a synthetic InternalSocketClose to the session agent, which
        /// clears the connection and reports OnDisconnect.
        /// </summary>
        internal static Action<string> onDisconnect = DefaultDisconnect;
        internal static Action<Payload> onForceDisconnect = (Payload payload) => { };

        /// <summary>
        /// Per-step hooks run by Sender, Dispatcher, FlushNetworkQueue and TimeoutCheck; with the
        /// defaults those steps only do their own extra work.
        /// </summary>
        internal static Action senderAction = () => { };
        internal static Action dispatchAction = () => { };
        internal static Action flushNetworkQAction = () => { };
        internal static Action timeoutAction = () => { };

        /// <summary>
        /// Connect.Request decrements connect_seq before each attempt, so the first attempt reports
        /// seq -2, the next -3, and so on.
        /// </summary>
        internal static int connect_seq = -1;
        internal static int packet_seq = 0;

        /// <summary>
        /// Unix seconds of the last ping; starting at 0 makes the first authenticated SendPing send
        /// at once.
        /// </summary>
        static long lastSend = 0;
        /// <summary>
        /// Pings sent since any data last arrived; Receive zeroes it and TimeoutCheck compares it
        /// with Connector.pingDisconnectCount.
        /// </summary>
        internal static int expectPongCnt = 0;

        /// <summary>
        /// FlushNetworkQueue swaps in a new parser, so bytes buffered in the old one are no longer
        /// read.
        /// </summary>
        internal static PacketParser packetParser = new PacketParser();

        public static bool IsConnected()
        {
            // Clear sets socket to null, so after Clear this reports false without touching any
            // socket.
            if (socket == null)
            {
                return false;
            }
            return socket.IsConnected();
        }

        /// <summary>
        /// Written by Authentication.Receive and reset to False by Clear; pings and the ping
        /// timeout act only while it equals True.
        /// </summary>
        public static ResultCode _authenciateResult = ResultCode.False;
        internal static JalmetorSocket socket = null;

        /// <summary>
        /// Error only enqueues; the exception is handled later when Dispatcher drains the queue,
        /// and the concurrent queue lets enqueue and drain run on different threads.
        /// </summary>
        static ConcurrentQueue<Exception> _exceptionQueue = new ConcurrentQueue<Exception>();

        internal static void Error(Exception e)
        {
            _exceptionQueue.Enqueue(e);
        }

        /// <summary>
        /// For each queued exception: log it, then report a failed connect if the socket never
        /// finished its connect setup, or a disconnect if it did.
        /// </summary>
        internal static void DispatchError()
        {
            Exception exception;
            while (_exceptionQueue.TryDequeue(out exception))
            {
                logger(LogLevel.Error, "Socket Exception" + exception.ToString());

                if (socket == null)
                {
                    // Returning here leaves any later exceptions in the queue for the next
                    // Dispatcher call.
                    return;
                }

                if (socket.IsSocketConnectInit() == false)
                {
                    // A synthetic InternalConnect with Result false goes through the same path as
                    // a real connect result, so Connect.Receive reports OnConnect false and calls
                    // Clear.
                    InternalConnect connect = new InternalConnect();
                    connect.Result = false;
                    Connector.GetSessionAgent().Receive(new JalmetorPacket(connect));
                }
                else
                {
                    onDisconnect(exception.Message);
                }
            }
        }

        /// <summary>
        /// Internal handlers; Dispatch and Timeout check it before any user or session routing, and
        /// Init registers only PingPong for Pong.
        /// </summary>
        static JalmetorMessageHandler msgHandler = new JalmetorMessageHandler();

        /// <summary>
        /// Keyed by protobuf message type name; Timeout uses them to report a typed command enum
        /// instead of the raw name.
        /// </summary>
        static Dictionary<string, SessionCommands> SessionCommandsDict = new Dictionary<string, SessionCommands>();
        static Dictionary<string, UserCommands> UserCommandsDict = new Dictionary<string, UserCommands>();

        static void DefaultDisconnect(string reason)
        {
            Message.InternalSocketClose.Request(reason);
        }

        internal static void Init()
        {
            // Clearing before adding lets Init run more than once without Dictionary.Add throwing
            // on a duplicate key.
            SessionCommandsDict.Clear();
            SessionCommandsDict.Add(typeof(InternalConnect).Name, SessionCommands.CONNECT);
            SessionCommandsDict.Add(typeof(AuthenticationReq).Name, SessionCommands.AUTHENTICATE);
            SessionCommandsDict.Add(typeof(GetChannelListReq).Name, SessionCommands.CHANNEL_LIST);
            SessionCommandsDict.Add(typeof(GetChannelInfoReq).Name, SessionCommands.CHANNEL_INFO);

            UserCommandsDict.Clear();
            UserCommandsDict.Add(typeof(LoginReq).Name, UserCommands.LOGIN);
            UserCommandsDict.Add(typeof(CreateRoomReq).Name, UserCommands.CREATE_ROOM);
            UserCommandsDict.Add(typeof(JoinRoomReq).Name, UserCommands.JOIN_ROOM);
            UserCommandsDict.Add(typeof(AutoJoinRoomReq).Name, UserCommands.AUTOJOIN_ROOM);
            UserCommandsDict.Add(typeof(NamedAutoJoinRoomReq).Name, UserCommands.NAMED_AUTOJOIN_ROOM);
            UserCommandsDict.Add(typeof(LeaveRoomReq).Name, UserCommands.LEAVE_ROOM);
            UserCommandsDict.Add(typeof(MoveChannelReq).Name, UserCommands.MOVE_CHANNEL);
            UserCommandsDict.Add(typeof(SnapshotReq).Name, UserCommands.SNAPSHOT);
            UserCommandsDict.Add(typeof(LogoutReq).Name, UserCommands.LOGOUT);

            msgHandler.AddHandler(Packet.GetMsgCmd<Pong>(), new PingPong());
        }

        public static long UnixTimeNow()
        {
            // The cast truncates to whole seconds, e.g. 1.9 seconds past a second boundary counts
            // as 1.
            System.TimeSpan timeSpan = System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0);
            return (long)timeSpan.TotalSeconds;
        }

        /// <summary>
        /// Sends only while authenticated with a nonzero interval. With interval 5 and lastSend
        /// 100: at 104 nothing is sent; at 105 a ping goes out, lastSend becomes 105 and
        /// expectPongCnt rises by one.
        /// </summary>
        internal static void SendPing() 
        {
            if (IsAuthenticate())
            {
                if (Connector.pingInterval == 0)
                {
                    return;
                }
                long curr = UnixTimeNow();
                if ((curr - lastSend) >= Connector.pingInterval)
                {
                    PingPong.Send();
                    lastSend = curr;
                    expectPongCnt++;
                }
            }
        }

        public static bool IsAuthenticate()
        {
            return _authenciateResult == ResultCode.True;
        }

        public static void Sender()
        {
            senderAction();
        }

        public static void Receive(byte[] data, int offset, int count)
        {
            // Any arriving data, not only a Pong, counts as a reply, so the ping timeout measures
            // pings sent with nothing received in between.
            expectPongCnt = 0;
            packetParser.Receive(data, offset, count);
        }

        public static void Receiver()
        {
            // While disconnected nothing is drained, so already parsed messages stay in the parser
            // until a flush replaces it.
            if (IsConnected() == false)
            {
                return;
            }
            JalmetorPacket jalmetorPacket;
            while (packetParser.GetMessage(out jalmetorPacket))
            {
                // Null packets and headers are logged and skipped so one bad message does not stop
                // the rest of the queue.
                if (jalmetorPacket == null)
                {
                    logger(LogLevel.Error, "Communicator.Receiver Error : packetParser.GetMessage() return null.");
                    continue;
                }

                Jalmetor.Core.JalmetorModel.Header header = jalmetorPacket.getHeader();
                if (header == null)
                {
                    logger(LogLevel.Error, "Communicator.Receiver Error : jalmetorPacket.getHeader() return null.");
                    continue;
                }

                // A header that maps to a known user goes to that UserAgent; everything else goes
                // to the session.
                UserAgent user = Connector.GetUser(header.BaseHeader);
                if (user != null)
                {
                    user.Receive(jalmetorPacket);
                }
                else
                {
                    SessionAgent session = Connector.GetSession();
                    if (session == null)
                    {
                        logger(LogLevel.Error, "Communicator.Receiver Error : Connector.GetSession() return null.");
                        continue;
                    }
                    session.Receive(jalmetorPacket);
                }
            }
        }

        public static void Dispatcher()
        {
            dispatchAction();
            DispatchError();
        }

        public static void TimeoutCheck()
        {
            timeoutAction();

            // Example: with pingDisconnectCount 3, the fourth ping sent without any data arriving
            // makes expectPongCnt 4, which exceeds 3 and triggers Clear.
            if (IsAuthenticate() && expectPongCnt > Connector.pingDisconnectCount)
            {
                lvNetLogger(NetLogLevel.LV1, "Ping Timeout Disconnect");
                Communicator.Clear();
            }
        }

        /// <summary>
        /// Priority: an internal handler registered for the command, then the user matched by the
        /// header, then the session.
        /// </summary>
        static void Dispatch(string command, JalmetorPacket packet)
        {
            Base.Header header = packet.getHeader().BaseHeader;
            if (msgHandler.Contain(command))
            {
                msgHandler.Dispatch(command, packet);
            }
            else
            {
                UserAgent user = Connector.GetUser(header);
                if (user != null)
                {
                    user.OnDispatch(packet);
                }
                else
                {
                    Connector.GetSession().OnDispatch(packet);
                }
            }
        }

        public static void CallHandler(JalmetorPacket packet)
        {
            Base.Header header = packet.getHeader().BaseHeader;
            string command = packet.getCommand();
            // Packets whose header has no BaseHeader are dropped without notice; getHeader itself
            // must not return null here.
            if (header != null)
            {
                Dispatch(command, packet);
            }
        }

        internal static bool IsUserCommand(string command)
        {
            return UserCommandsDict.ContainsKey(command);
        }

        internal static UserCommands GetUserCommand(string command)
        {
            return UserCommandsDict[command];
        }

        internal static bool IsSessionCommand(string command)
        {
            return SessionCommandsDict.ContainsKey(command);
        }

        internal static SessionCommands GetSessionCommand(string command)
        {
            return SessionCommandsDict[command];
        }

        /// <summary>
        /// Mirrors Dispatch: internal handler first, then the matched user, then the session;
        /// commands named in the tables are reported as enums, others by their raw type name.
        /// </summary>
        public static void Timeout(RequestObject requestObject)
        {
            Base.Header header = requestObject.header;
            string command = requestObject.getCommand();
            UserAgent user = Connector.GetUser(header);
            if (msgHandler.Contain(command))
            {
                msgHandler.OnTimeout(requestObject);
            }
            else if (user != null)
            {
                if (IsUserCommand(command))
                {
                    user.OnTimeout(header.Seq, GetUserCommand(command));
                }
                else
                {
                    user.OnTimeout(header.Seq, command);
                }
            }
            else
            {
                if (IsSessionCommand(command))
                {
                    Connector.GetSession().OnTimeout(header.Seq, GetSessionCommand(command));
                }
                else
                {
                    Connector.GetSession().OnTimeout(header.Seq, command);
                }
            }
        }

        /// <summary>
        /// Runs the flush hook, then replaces the parser so no partial frame from the old
        /// connection carries over.
        /// </summary>
        public static void FlushNetworkQueue()
        {
            lvNetLogger(NetLogLevel.LV1, "FlushNetworkQueue");
            flushNetworkQAction();

            packetParser = new PacketParser();
        }

        /// <summary>
        /// Resets ping and authentication state before flushing and closing, then drops the socket
        /// reference so IsConnected reports false from here on.
        /// </summary>
        internal static void Clear()
        {
            expectPongCnt = 0;
            _authenciateResult = ResultCode.False;
            lvNetLogger(NetLogLevel.LV1, "Clear");
            FlushNetworkQueue();
            if (socket != null)
            {
                socket.Close();
                socket = null;
            }
        }
    }
}
