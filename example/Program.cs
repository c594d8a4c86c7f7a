// A short example of a game using Jalmetor: run it against a game server (or the stand-in in
// stubs/GameServer) with the address and port on its command line, e.g. 127.0.0.1 7100 or
// ws://127.0.0.1 7101.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Jalmetor;

class Example : ISessionListener, ISessionOnErrorCommand, ISessionOnErrorCustomCommand, IUserListener
{
    /// <summary>
    /// Set only by Print, which every listener method below calls. Step clears it before each
    /// action and polls it, so any callback, success or error, ends the current wait.
    /// </summary>
    static bool answered;

    /// <summary>
    /// The callback text lands on the same console line, after the "what -&gt; " prefix that Step
    /// wrote with Console.Write.
    /// </summary>
    static void Print(string call)
    {
        Console.WriteLine(call);
        answered = true;
    }

    /// <summary>Does one step, then pumps Connector.Update() until a listener is called.</summary>
    static void Step(string what, Action action)
    {
        Console.Write(what + " -> ");
        answered = false;
        action();
        // The 10-second limit counts from when the action returns. Each pass sleeps 10 ms, so at
        // most about a thousand Update calls are made before "no answer" is printed.
        var clock = Stopwatch.StartNew();
        while (!answered && clock.Elapsed.TotalSeconds < 10)
        {
            Connector.Update();
            Thread.Sleep(10);
        }
        if (!answered)
        {
            Console.WriteLine("no answer");
        }
    }

    static void Main(string[] args)
    {
        string address = args.Length > 0 ? args[0] : "127.0.0.1";
        int port = args.Length > 1 ? int.Parse(args[1]) : 7100;
        // Prints every library log line as "[level] text".
        Connector.logger = (level, text) => Console.WriteLine("[" + level + "] " + text);
        Connector.Init();

        // One instance listens on the session and, from the Login step on, on the user, so all
        // callbacks share the static answered flag.
        var listener = new Example();
        SessionAgent session = Connector.GetSession();
        session.AddSessionListener(listener);
        // Stays null until the Login step assigns it. The later lambdas read this captured
        // variable when they run, not when they are built, so they see the UserAgent created
        // there.
        UserAgent user = null;

        // Steps run strictly in this order and none checks the previous result, so a failed or
        // unanswered Connect still lets every later step be attempted.
        Step("Connect " + address + ":" + port, () => session.Connect(address, port));
        Step("Authenticate", () => session.Authenticate("example-device", "player1", "secret"));
        Step("Channel list", () => session.Request(new Packet(new Base.GetChannelListReq { ServiceId = "game" })));
        Step("Login", () =>
        {
            user = Connector.CreateUser("game", "1");
            user.AddUserListener(listener);
            user.Login(null, "ch1");
        });
        Step("CreateRoom", () => user.CreateRoom());
        // Sends a single packet named "Score" whose body is one byte, 42.
        Step("Snapshot", () => user.Snapshot(new Payload().add(new Packet("Score", new byte[] { 42 }))));
        Step("LeaveRoom", () => user.LeaveRoom());
        Step("Logout", () => user.Logout());
        Step("Disconnect", () => session.Disconnect());
    }

    public void OnConnect(SessionAgent session, bool result) { Print("OnConnect(" + result + ")"); }
    public void OnAuthentication(SessionAgent session, bool result, Payload payload) { Print("OnAuthentication(" + result + ", account " + session.GetAccountId() + ")"); }
    /// <summary>
    /// string.Join throws ArgumentNullException if channelIdList is null.
    /// </summary>
    public void OnChannelList(SessionAgent session, bool result, List<string> channelIdList) { Print("OnChannelList(" + result + ", " + string.Join(",", channelIdList) + ")"); }
    public void OnChannelInfo(SessionAgent session, bool result, List<Payload> channelInfoList) { Print("OnChannelInfo(" + result + ", " + channelInfoList.Count + " channels)"); }
    public void OnDisconnect(SessionAgent session, string reason) { Print("OnDisconnect(" + reason + ")"); }
    public void OnForceDisconnect(SessionAgent session, Payload payload) { Print("OnForceDisconnect"); }
    /// <summary>
    /// Both OnError overloads, the one taking a commands enum and the one taking a string, mark the
    /// step answered. An error therefore ends the wait instead of running into the timeout.
    /// </summary>
    public void OnError(SessionAgent session, ErrorCode errorCode, SessionCommands commands) { Print("session OnError(" + errorCode + ", " + commands + ")"); }
    public void OnError(SessionAgent session, ErrorCode errorCode, string command) { Print("session OnError(" + errorCode + ", " + command + ")"); }

    public void OnLogin(UserAgent user, bool result, Payload payload) { Print("OnLogin(" + result + ", user " + user.GetUserId() + ")"); }
    public void OnRelogin(UserAgent user, bool result, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload) { Print("OnRelogin(" + result + ", room " + roomId + ")"); }
    public void OnAutoJoinRoom(UserAgent user, AutoJoinRoomResultType result, string roomId, Payload payload) { Print("OnAutoJoinRoom(" + result + ", " + roomId + ")"); }
    public void OnCreateRoom(UserAgent user, bool result, string roomId, Payload payload) { Print("OnCreateRoom(" + result + ", " + roomId + ")"); }
    public void OnJoinRoom(UserAgent user, bool result, string roomId, Payload payload) { Print("OnJoinRoom(" + result + ", " + roomId + ")"); }
    public void OnNamedRoomJoin(UserAgent user, bool result, string roomName, Payload payload) { Print("OnNamedRoomJoin(" + result + ", " + roomName + ")"); }
    public void OnLeaveRoom(UserAgent user, bool result, string roomId, Payload payload) { Print("OnLeaveRoom(" + result + ", " + roomId + ")"); }
    public void OnForceLeaveRoom(UserAgent user, string roomId, Payload payload) { Print("OnForceLeaveRoom(" + roomId + ")"); }
    public void OnMoveChannel(UserAgent user, bool result, Payload payload) { Print("OnMoveChannel(" + result + ")"); }
    public void OnSnapshot(UserAgent user, bool result, Payload payload) { Print("OnSnapshot(" + result + ")"); }
    public void OnForceLogout(UserAgent user, Payload payload) { Print("OnForceLogout"); }
    public void OnError(UserAgent user, ErrorCode errorCode, UserCommands command) { Print("user OnError(" + errorCode + ", " + command + ")"); }
    public void OnError(UserAgent user, ErrorCode errorCode, string command) { Print("user OnError(" + errorCode + ", " + command + ")"); }
    public void OnLogout(UserAgent user, bool result) { Print("OnLogout(" + result + ")"); }
}
