/*
 * Defines the client-side vocabulary for session and user events. It holds enums for commands,
 * auto-join outcomes and error codes. Each event has a delegate paired with a one-method interface
 * of the same signature. The pairing lets UserAgent.AddUserListener add an implementing object's
 * methods straight onto its multicast delegate fields. Callbacks registered for a single request
 * are stored as objects and cast back to these delegate types when the reply is handled.
 * IUserListener and ISessionListener bundle the single-event interfaces so that one object can
 * take every event.
 */
namespace Jalmetor
{
    using System.Collections.Generic;

    /// <summary>
    /// Numbers match Base.AutoJoinResultType one for one: 0, 1 and 2.
    /// </summary>
    public enum AutoJoinRoomResultType
    {
        CREATE = 0,

        JOIN = 1,

        NOT_FOUND = 2
    }

    /// <summary>
    /// Mirrors Base.ErrorCode for 0–3 and adds TIMEOUT at -1, which UserAgent.OnTimeout passes to
    /// the error listeners. The negative value keeps it apart from the shared codes.
    /// </summary>
    public enum ErrorCode
    {
        TIMEOUT = -1,

        UNKNOWN = 0,

        LOGINED_OTHER_SERVICE = 1,

        ROOM_DOES_NOT_EXIST = 2,

        ALEADY_JOINED_ROOM = 3
    }

    /// <summary>
    /// Names the session request that failed when passed to ISessionOnErrorCommand.OnError.
    /// </summary>
    public enum SessionCommands
    {
        CONNECT = 0,

        AUTHENTICATE = 1,

        CHANNEL_LIST = 2,

        CHANNEL_INFO = 3

    }

    /// <summary>
    /// Names the user request in IUserOnErrorCommand.OnError, including timeouts raised by
    /// UserAgent.OnTimeout. Requests identified by message name instead go through the
    /// custom-command variant.
    /// </summary>
    public enum UserCommands
    {
        LOGIN = 0,

        CREATE_ROOM = 1,

        JOIN_ROOM = 2,

        AUTOJOIN_ROOM = 3,

        NAMED_AUTOJOIN_ROOM = 4,

        LEAVE_ROOM = 5,

        MOVE_CHANNEL = 6,

        SNAPSHOT = 7,

        LOGOUT =8
    }

    /// <summary>
    /// Each delegate has exactly the parameter list of the interface method that follows it, so
    /// that method converts directly to the delegate when subscribing.
    /// </summary>
    public delegate void DelSessionOnConnect(SessionAgent session, bool result);
    public interface ISessionOnConnect
    {
        void OnConnect(SessionAgent session, bool result);
    }

    public delegate void DelSessionOnAuthentication(SessionAgent session, bool result, Payload payload);
    public interface ISessionOnAuthentication
    {
        void OnAuthentication(SessionAgent session, bool result, Payload payload);
    }

    public delegate void DelSessionOnChannelList(SessionAgent session, bool result, List<string> channelIdList);
    public interface ISessionOnChannelList
    {
        void OnChannelList(SessionAgent session, bool result, List<string> channelIdList);
    }

    public delegate void DelSessionOnChannelInfo(SessionAgent session, bool result, List<Payload> channelInfoList);
    public interface ISessionOnChannelInfo
    {
        void OnChannelInfo(SessionAgent session, bool result, List<Payload> channelInfoList);
    }

    /// <summary>
    /// Disconnect carries a reason string instead of a result flag.
    /// </summary>
    public delegate void DelSessionOnDisconnect(SessionAgent session, string reason);
    public interface ISessionOnDisconnect
    {
        void OnDisconnect(SessionAgent session, string reason);
    }

    public delegate void DelSessionOnForceDisconnect(SessionAgent session, Payload payload);
    public interface ISessionOnForceDisconnect
    {
        void OnForceDisconnect(SessionAgent session, Payload payload);
    }

    /// <summary>
    /// Both session error interfaces name their method OnError and differ only in taking a
    /// SessionCommands value or a command string. An object implementing both gets two overloads.
    /// </summary>
    public delegate void DelSessionOnErrorCommand(SessionAgent session, ErrorCode errorCode, SessionCommands commands);
    public interface ISessionOnErrorCommand
    {
        void OnError(SessionAgent session, ErrorCode errorCode, SessionCommands commands);
    }

    public delegate void DelSessionOnErrorCustomCommand(SessionAgent session, ErrorCode errorCode, string command);
    public interface ISessionOnErrorCustomCommand
    {
        void OnError(SessionAgent session, ErrorCode errorCode, string command);
    }

    /// <summary>
    /// Broadcast login event. The one-shot login callback uses UserAgent.DelOnLogin instead, which
    /// has extra relogin parameters.
    /// </summary>
    public delegate void DelUserOnLogin(UserAgent user,bool result, Payload payload);
    public interface IUserOnLogin
    {
        void OnLogin(UserAgent user, bool result, Payload payload);
    }

    /// <summary>
    /// Adds the relogin outcome as isRejoinedRoom, roomId and roomPayload; UserAgent.OnRelogin
    /// forwards these unchanged to its listeners.
    /// </summary>
    public delegate void DelUserOnRelogin(UserAgent user, bool result, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload);
    public interface IUserOnRelogin
    {
        void OnRelogin(UserAgent user, bool result, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload);
    }

    /// <summary>
    /// result is the three-way AutoJoinRoomResultType rather than a bool.
    /// </summary>
    public delegate void DelUserOnAutoJoinRoom(UserAgent user, AutoJoinRoomResultType result, string roomId, Payload payload);
    public interface IUserOnAutoJoinRoom
    {
        void OnAutoJoinRoom(UserAgent user, AutoJoinRoomResultType result, string roomId, Payload payload);
    }

    public delegate void DelUserOnCreateRoom(UserAgent user, bool result, string roomId, Payload payload);
    public interface IUserOnCreateRoom
    {
        void OnCreateRoom(UserAgent user, bool result, string roomId, Payload payload);
    }

    public delegate void DelUserOnJoinRoom(UserAgent user, bool result, string roomId, Payload payload);
    public interface IUserOnJoinRoom
    {
        void OnJoinRoom(UserAgent user, bool result, string roomId, Payload payload);
    }

    /// <summary>
    /// Carries the room name, not a room id; UserAgent.OnNamedRoomJoin passes it through as given.
    /// </summary>
    public delegate void DelUserOnNamedRoomJoin(UserAgent user, bool result, string roomName, Payload payload);
    public interface IUserOnNamedRoomJoin
    {
        void OnNamedRoomJoin(UserAgent user, bool result, string roomName, Payload payload);
    }

    public delegate void DelUserOnLeaveRoom(UserAgent user, bool result, string roomId, Payload payload);
    public interface IUserOnLeaveRoom
    {
        void OnLeaveRoom(UserAgent user, bool result, string roomId, Payload payload);
    }

    /// <summary>
    /// The force events here and in DelUserOnForceLogout have no result flag. In UserAgent only the
    /// broadcast listeners hear them, never a seq-keyed one-shot callback.
    /// </summary>
    public delegate void DelUserOnForceLeaveRoom(UserAgent user, string roomId, Payload payload);
    public interface IUserOnForceLeaveRoom
    {
        void OnForceLeaveRoom(UserAgent user, string roomId, Payload payload);
    }

    public delegate void DelUserOnMoveChannel(UserAgent user, bool result, Payload payload);
    public interface IUserOnMoveChannel
    {
        void OnMoveChannel(UserAgent user, bool result, Payload payload);
    }

    public delegate void DelUserOnSnapshot(UserAgent user, bool result, Payload payload);
    public interface IUserOnSnapshot
    {
        void OnSnapshot(UserAgent user, bool result, Payload payload);
    }

    public delegate void DelUserOnForceLogout(UserAgent user, Payload payload);
    public interface IUserOnForceLogout
    {
        void OnForceLogout(UserAgent user, Payload payload);
    }

    /// <summary>
    /// Timeouts arrive here as ErrorCode.TIMEOUT together with the UserCommands value passed to
    /// UserAgent.OnTimeout.
    /// </summary>
    public delegate void DelUserOnErrorCommand(UserAgent user, ErrorCode errorCode, UserCommands command);
    public interface IUserOnErrorCommand
    {
        void OnError(UserAgent user, ErrorCode errorCode, UserCommands command);
    }

    /// <summary>
    /// Receives timeouts for requests identified by message name rather than by UserCommands.
    /// </summary>
    public delegate void DelUserOnErrorCustomCommand(UserAgent user, ErrorCode errorCode, string command);
    public interface IUserOnErrorCustomCommand
    {
        void OnError(UserAgent user, ErrorCode errorCode, string command);
    }

    /// <summary>
    /// DelUserOnLogout is also the type that Logout(onLogout) stores as a one-shot callback, which
    /// UserAgent.OnLogout casts back.
    /// </summary>
    public delegate void DelUserOnLogout(UserAgent user, bool result);
    public interface IUserOnLogout{
        void OnLogout(UserAgent user, bool result);
    }

    /// <summary>
    /// Every session event that AddSessionListener hooks; the two error interfaces are cast there,
    /// not inherited here.
    /// </summary>
    public interface ISessionListener : ISessionOnConnect, ISessionOnAuthentication, ISessionOnChannelList,
        ISessionOnChannelInfo, ISessionOnDisconnect, ISessionOnForceDisconnect
    {
    }

    /// <summary>
    /// Every user event that AddUserListener hooks.
    /// </summary>
    public interface IUserListener : IUserOnLogin, IUserOnRelogin, IUserOnAutoJoinRoom, IUserOnCreateRoom,
        IUserOnJoinRoom, IUserOnNamedRoomJoin, IUserOnLeaveRoom, IUserOnForceLeaveRoom, IUserOnMoveChannel,
        IUserOnSnapshot, IUserOnForceLogout, IUserOnErrorCommand, IUserOnErrorCustomCommand, IUserOnLogout
    {
    }
}
