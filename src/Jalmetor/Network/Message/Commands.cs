/*
 * Client-side handlers for server responses and notices. Each Receive parses the protobuf body
 * from the packet bytes; when a response carries ResultCode.Error it calls OnError with the
 * header's error code and the command enum, otherwise it passes the header seq, a success flag and
 * the converted payload to a SessionAgent or UserAgent callback. Some classes also start work:
 * Authentication.Request and PingPong.Send build outgoing packets through the session agent,
 * Connect.Request opens or reuses the socket, and InternalSocketClose.Request logs users out
 * locally and feeds a synthetic close packet to the session agent. Connect and InternalSocketClose
 * call Communicator.Clear, which resets the shared connection state that Communicator holds.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using Base;
using Jalmetor.Core.JalmetorModel;
using Jalmetor.Defines;
using Jalmetor.Defines.Enums;
using Jalmetor.Interfaces;

namespace Jalmetor.Network.Message
{
    public class Authentication : ICmd<SessionAgent>
    {
        /// <summary>
        /// Request writes the last credentials and payload here; no member of this class clears
        /// them.
        /// </summary>
        public static string accountId;
        public static string passwd;
        public static string deviceId;
        public static Payload payload;

        public Authentication()
        {
        }

        /// <summary>
        /// Each chained assignment writes the argument into both the request and the matching
        /// static field; payload must be non-null because values() is called on it.
        /// </summary>
        public static void Request(string deviceId, string accountId, string passwd, Payload payload)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Authentication][Request] Called");

            AuthenticationReq authenticationReq = new AuthenticationReq();
            authenticationReq.AccountId = Authentication.accountId = accountId;
            authenticationReq.Password = Authentication.passwd = passwd;
            authenticationReq.DeviceId = Authentication.deviceId = deviceId;
            authenticationReq.Payload.Add(PayloadConverter.convert(payload.values()));
            Authentication.payload = payload;

            Connector.GetSessionAgent().Request(new Packet(authenticationReq));
        }

        public void Receive(SessionAgent session, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Authentication][Receive] Called");
            AuthenticationRes authenticationRes = AuthenticationRes.Parser.ParseFrom(packet.getPacket().GetBytes());
            // The result is stored before the error check, so an Error response also leaves
            // IsAuthenticate false, because only True counts as authenticated.
            Communicator._authenciateResult = authenticationRes.ResultCode;

            if (authenticationRes.ResultCode == ResultCode.Error)
            {
                session.OnError(packet.getHeader().GetHeaderErrorCode(), SessionCommands.AUTHENTICATE);
                return;
            }

            // The account id is set for any non-error result, and any code other than True is
            // reported to OnAuthentication as a failure.
            session.SetAccountId(authenticationRes.AccountId);
            session.OnAuthentication(
                packet.getHeader().BaseHeader.Seq,
                authenticationRes.ResultCode == ResultCode.True,
                new Payload().addAll(PayloadConverter.convert(authenticationRes.Payload)));
        }
    }

    public class AutoJoinRoom : ICmd<UserAgent>
    {
        public AutoJoinRoom()
        {
        }

        /// <summary>
        /// AutoJoinRoom response: error codes go to OnError; otherwise the numeric ResultType is
        /// cast straight to AutoJoinRoomResultType and passed with the room id.
        /// </summary>
        public void Receive(UserAgent user, JalmetorPacket jalmetorPacket)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[AutoJoinRoom][Receive] Called");
            AutoJoinRoomRes autoJoinRoomRes = AutoJoinRoomRes.Parser.ParseFrom(jalmetorPacket.getBytes());
            if (autoJoinRoomRes.ResultCode == ResultCode.Error)
            {
                user.OnError(jalmetorPacket.getHeader().GetHeaderErrorCode(), UserCommands.AUTOJOIN_ROOM);
                return;
            }

            // The enum takes the wire number as is, so its members must match the server's
            // numbering.
            AutoJoinRoomResultType resultType = (AutoJoinRoomResultType)autoJoinRoomRes.ResultType;
            Jalmetor.Core.JalmetorModel.Header header = jalmetorPacket.getHeader();
            user.OnAutoJoinRoom(header.BaseHeader.Seq,
                resultType,
                autoJoinRoomRes.RoomId,
                new Payload().addAll(PayloadConverter.convert(autoJoinRoomRes.Payload)));
        }
    }

    public class Connect : ICmd<SessionAgent>
    {
        public Connect()
        {
        }

        /// <summary>
        /// Reports the current socket state as an InternalConnect, so reusing an open socket
        /// reaches Connect.Receive through the same path as a fresh connect; the socket is
        /// dereferenced without a null check.
        /// </summary>
        public static void Connected()
        {
            InternalConnect internalConnect = new InternalConnect();
            if (Communicator.socket.IsConnected())
            {
                internalConnect.Result = true;
            }
            else
            {
                internalConnect.Result = false;
            }

            Connector.GetSessionAgent().Receive(new JalmetorPacket(internalConnect));
        }

        /// <summary>
        /// Every call, even one that reuses an open socket, gets a new connect_seq, e.g. -1 becomes
        /// -2 before the connect starts.
        /// </summary>
        public static void Request(string ip, int port)
        {
            Communicator.connect_seq--;
            Communicator.lvNetLogger(NetLogLevel.LV4, "[ReqConnect] Called");
            Communicator.lvNetLogger(NetLogLevel.LV4, "[SELRATRA Server IP >> " + ip + "] [ Port >> " + port + "]");
            if (!Communicator.IsConnected())
            {
                // A leftover socket that is not connected is closed before being replaced, so its
                // handlers are detached first.
                if (Communicator.socket != null)
                {
                    Communicator.socket.Close();
                }

                Communicator.socket = new Jalmetor.Core.JalmetorModels.JalmetorSocket();
                Communicator.socket.Connect(ip, port);
            }
            else
            {
                // Already connected: report success at once instead of opening a second socket.
                Connected();
            }
        }

        /// <summary>
        /// On failure the session hears OnConnect false first, then Clear closes the socket and
        /// resets the shared state.
        /// </summary>
        public void Receive(SessionAgent session, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Connect][Receive] Called");
            var res = InternalConnect.Parser.ParseFrom(packet.getPacket().GetBytes());
            if (res.Result == true)
            {
                session.OnConnect(Communicator.connect_seq, true);
            }
            else
            {
                session.OnConnect(Communicator.connect_seq, false);
                Communicator.Clear();
            }
        }
    }

    public class CreateRoom : ICmd<UserAgent>
    {
        public CreateRoom()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[CreateRoom][Receive] Called");
            CreateRoomRes createRoomRes = CreateRoomRes.Parser.ParseFrom(packet.getBytes());
            if (createRoomRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.CREATE_ROOM);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            // The room id and payload are passed whether the result is True or False; only Error
            // takes the OnError path.
            user.OnCreateRoom(header.Seq,
                createRoomRes.ResultCode == ResultCode.True,
                createRoomRes.RoomId,
                new Payload().addAll(PayloadConverter.convert(createRoomRes.Payload)));
        }
    }

    public class ForceLeaveRoom : ICmd<UserAgent>
    {
        public ForceLeaveRoom()
        {
        }

        /// <summary>
        /// There is no ResultCode check: every parsed message goes to OnForceLeaveRoom.
        /// </summary>
        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[ForceLeaveRoom][Receive] Called");
            ForceLeaveRoomRecv forceLeaveRoomRecv = ForceLeaveRoomRecv.Parser.ParseFrom(packet.getBytes());
            Base.Header header = packet.getHeader().BaseHeader;
            user.OnForceLeaveRoom(header.Seq,
                forceLeaveRoomRecv.RoomId,
                new Payload().addAll(PayloadConverter.convert(forceLeaveRoomRecv.Payload)));
        }
    }

    public class ForceLogout : ICmd<UserAgent>
    {
        public ForceLogout()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[ForceLogout][Receive] Called");
            ForceLogoutNoti forceLogoutNoti = ForceLogoutNoti.Parser.ParseFrom(packet.getBytes());
            // The login flag is cleared before the callback, so OnForceLogout handlers already see
            // the user as logged out.
            user.SetLogin(false);
            user.OnForceLogout(packet.getHeader().BaseHeader.Seq,
                new Payload().addAll(PayloadConverter.convert(forceLogoutNoti.Payload)));
        }
    }

    internal class GetChannelInfo : ICmd<SessionAgent>
    {
        public GetChannelInfo()
        {
        }

        /// <summary>
        /// Each element of the response's Payload field becomes its own Payload, so the list has
        /// one entry per element, and it is empty when the field is empty.
        /// </summary>
        public void Receive(SessionAgent session, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[GetChannelInfo][Receive] Called");
            GetChannelInfoRes getChannelInfoRes = GetChannelInfoRes.Parser.ParseFrom(packet.getBytes());
            if (getChannelInfoRes.ResultCode == ResultCode.Error)
            {
                session.OnError(packet.getHeader().GetHeaderErrorCode(), SessionCommands.CHANNEL_INFO);
                return;
            }

            List<Payload> payloads = new List<Payload>();

            foreach (Base.Payload payload in getChannelInfoRes.Payload)
            {
                payloads.Add(new Payload().add(PayloadConverter.convert(payload)));
            }

            session.OnChannelInfo(packet.getHeader().BaseHeader.Seq,
                getChannelInfoRes.ResultCode == ResultCode.True, payloads);
        }
    }

    public class GetChannelList : ICmd<SessionAgent>
    {
        public GetChannelList()
        {
        }

        public void Receive(SessionAgent session, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[GetChannelList][Receive] Called");
            GetChannelListRes getChannelListRes = GetChannelListRes.Parser.ParseFrom(packet.getBytes());
            if (getChannelListRes.ResultCode == ResultCode.Error)
            {
                session.OnError(packet.getHeader().GetHeaderErrorCode(), SessionCommands.CHANNEL_LIST);
                return;
            }

            // The channel names are copied into a new List, so the callback gets a list separate
            // from the protobuf message.
            session.OnChannelList(packet.getHeader().BaseHeader.Seq,
                getChannelListRes.ResultCode == ResultCode.True,
                new List<string>(getChannelListRes.ChannelList));
        }
    }

    public class InternalSocketClose : ICmd<SessionAgent>
    {
        public InternalSocketClose()
        {
        }

        /// <summary>
        /// Every user is marked logged out first, then a Base.InternalSocketClose carrying the
        /// reason goes to the session agent, whose handler is this class's Receive.
        /// </summary>
        public static void Request(string reason)
        {
            foreach (UserAgent user in Connector.GetUsers())
            {
                user.SetLogin(false);
            }

            SessionAgent sa = Connector.GetSessionAgent();
            var internalSocketClose = new Base.InternalSocketClose();
            internalSocketClose.Reason = reason;
            sa.Receive(new JalmetorPacket(internalSocketClose));
        }

        public void Receive(SessionAgent session, JalmetorPacket packet)
        {
            // Clear runs before the session is notified, so OnDisconnect handlers already see a
            // closed, unauthenticated client. A socket still open raises Closed in Clear, which
            // queues a second close for this same disconnect; the flush after it drops that one.
            Communicator.Clear();
            Communicator.FlushNetworkQueue();
            Communicator.lvNetLogger(NetLogLevel.LV4, "[CloseSocket][Receive] Called");
            // The packet was built before Clear ran, so the parser reset in Clear and the flush do
            // not affect reading the reason here.
            Base.InternalSocketClose internalSocketClose =
                Base.InternalSocketClose.Parser.ParseFrom(packet.getBytes());
            session.OnDisconnect(packet.getHeader().BaseHeader.Seq, internalSocketClose.Reason);
        }
    }

    public class JoinRoom : ICmd<UserAgent>
    {
        public JoinRoom()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[JoinRoom][Receive] Called");
            JoinRoomRes joinRoomRes = JoinRoomRes.Parser.ParseFrom(packet.getBytes());
            if (joinRoomRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.JOIN_ROOM);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            // Success is ResultCode True; on False the room id and payload are still passed to
            // OnJoinRoom.
            user.OnJoinRoom(header.Seq,
                joinRoomRes.ResultCode == ResultCode.True,
                joinRoomRes.RoomId,
                new Payload().addAll(PayloadConverter.convert(joinRoomRes.Payload)));
        }
    }

    public class LeaveRoom : ICmd<UserAgent>
    {
        public LeaveRoom()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[LeaveRoom][Receive] Called");
            LeaveRoomRes leaveRoomRes = LeaveRoomRes.Parser.ParseFrom(packet.getBytes());
            if (leaveRoomRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LEAVE_ROOM);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            // Same shape as JoinRoom: Error goes to OnError, and any other code yields a success
            // flag, room id and payload.
            user.OnLeaveRoom(header.Seq,
                leaveRoomRes.ResultCode == ResultCode.True,
                leaveRoomRes.RoomId,
                new Payload().addAll(PayloadConverter.convert(leaveRoomRes.Payload)));
        }
    }

    public class Login : ICmd<UserAgent>
    {
        public Login()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Login][Receive] Called");
            LoginRes loginRes = LoginRes.Parser.ParseFrom(packet.getPacket().GetBytes());
            if (loginRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LOGIN);
                return;
            }

            // The login flag follows the result: True sets it, and any other non-error code clears
            // it.
            user.SetLogin(loginRes.ResultCode == ResultCode.True);
            Base.Header header = packet.getHeader().BaseHeader;
            Payload payload = new Payload().addAll(PayloadConverter.convert(loginRes.Payload));
            if (loginRes.ResultCode == ResultCode.True)
            {
                if (loginRes.IsRelogined == true)
                {
                    // The rejoin data reaches OnRelogin as a Payload holding one Packet built from
                    // RoomCommand and RoomRejoinPayload.
                    Payload packets = new Payload().add(
                        new Packet(loginRes.RoomCommand, loginRes.RoomRejoinPayload));
                    user.OnRelogin(header.Seq, true, payload, loginRes.IsRelogined, loginRes.RejoinedRoomId, packets);
                }
                else
                {
                    user.OnLogin(header.Seq, true, payload);
                }
            }
            else
            {
                user.OnLogin(header.Seq, false, payload);
            }
        }
    }

    public class Logout : ICmd<UserAgent>
    {
        public Logout()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Logout][Receive] Called");
            LogoutRes logoutRes = LogoutRes.Parser.ParseFrom(packet.getPacket().GetBytes());
            if (logoutRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LOGOUT);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            // Only a True result clears the login flag; a False result leaves the user's login
            // state unchanged.
            if (logoutRes.ResultCode == ResultCode.True)
            {
                user.SetLogin(false);
                user.OnLogout(header.Seq, true);
            }
            else
            {
                user.OnLogout(header.Seq, false);
            }
        }
    }

    public class MoveChannel : ICmd<UserAgent>
    {
        public MoveChannel()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[MoveChannel][Receive] Called");
            MoveChannelRes moveChannelRes = MoveChannelRes.Parser.ParseFrom(packet.getBytes());
            if (moveChannelRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.MOVE_CHANNEL);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            user.OnMoveChannel(header.Seq,
                moveChannelRes.ResultCode == ResultCode.True,
                new Payload().addAll(PayloadConverter.convert(moveChannelRes.Payload)));
        }
    }

    public class MoveChannelNotice : ICmd<UserAgent>
    {
        public MoveChannelNotice()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[MoveChannelNotice][Receive] Called");
            MoveChannelNoti moveChannelNoti = MoveChannelNoti.Parser.ParseFrom(packet.getBytes());
            Base.Header header = packet.getHeader().BaseHeader;
            // The success flag is always true for this notice, which reuses the OnMoveChannel
            // callback with its own seq and payload.
            user.OnMoveChannel(header.Seq,
                true,
                new Payload().addAll(PayloadConverter.convert(moveChannelNoti.Payload)));
        }
    }

    public class NamedAutoJoinRoom : ICmd<UserAgent>
    {
        public NamedAutoJoinRoom()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[NamedAutoJoinRoom][Receive] Called");
            NamedAutoJoinRoomRes namedAutoJoinRoomRes = NamedAutoJoinRoomRes.Parser.ParseFrom(packet.getBytes());
            if (namedAutoJoinRoomRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.NAMED_AUTOJOIN_ROOM);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            // Reported through OnNamedRoomJoin with the success flag, the room id and the
            // converted payload.
            user.OnNamedRoomJoin(header.Seq,
                namedAutoJoinRoomRes.ResultCode == ResultCode.True,
                namedAutoJoinRoomRes.RoomId,
                new Payload().addAll(PayloadConverter.convert(namedAutoJoinRoomRes.Payload)));
        }
    }

    /// <summary>
    /// Registered in Communicator.Init for Pong, so Dispatch and Timeout reach it before any user
    /// or session routing.
    /// </summary>
    public class PingPong : IJalmetorCmd
    {
        public PingPong()
        {
        }

        public static void Send()
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Ping][Request] Called");
            Ping ping = new Ping();
            // Sent with Send rather than Request, and Send only increments nothing itself;
            // SendPing does the counting.
            Connector.GetSessionAgent().Send(new Packet(ping));
        }

        /// <summary>
        /// Only logs: the missed-ping count is reset in Communicator.Receive as soon as any data
        /// arrives, not here.
        /// </summary>
        public void Receive(JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Pong][Receive] Called");
        }

        /// <summary>
        /// Empty on purpose for this flow: a missing pong is detected by expectPongCnt in
        /// TimeoutCheck, not by request timeouts.
        /// </summary>
        public void OnTimeout(RequestObject request)
        {
        }
    }

    public class SnapShot : ICmd<UserAgent>
    {
        public SnapShot()
        {
        }

        public void Receive(UserAgent user, JalmetorPacket packet)
        {
            Communicator.lvNetLogger(NetLogLevel.LV4, "[Snapshot][Receive] Called");
            SnapshotRes snapshotRes = SnapshotRes.Parser.ParseFrom(packet.getBytes());
            if (snapshotRes.ResultCode == ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.SNAPSHOT);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            // Error goes to OnError; any other code is reported as a success flag with the
            // converted payload.
            user.OnSnapshot(header.Seq,
                snapshotRes.ResultCode == ResultCode.True,
                new Payload().addAll(PayloadConverter.convert(snapshotRes.Payload)));
        }
    }
}
