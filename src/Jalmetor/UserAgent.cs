/*
 * A client-side handle for one user. It stamps outgoing requests with its service and sub ids and
 * sends them through its own PacketManager. Incoming packets enter through OnDispatch, which
 * unpacks a MultiMessage into its frames and passes each frame through SingleDispatch to the base
 * class Dispatch. The base dispatcher uses the per-message-type handlers registered in the
 * constructor. The internal On* methods, called from outside this class, first fire the public
 * multicast delegate fields. They then pop any one-shot callback stored under the reply's sequence
 * number. One-shot callbacks are keyed by Communicator.packet_seq right after a request is sent,
 * and a timeout discards them without calling them.
 */
namespace Jalmetor
{
    using System;
	using System.Reflection;
	using System.Collections.Generic;

    using Google.Protobuf;

    using Base;

	using Jalmetor.Interfaces;
	using Jalmetor.Network;
	using Jalmetor.Defines.Enums;
	using Jalmetor.Core.JalmetorModel;
	using Header = Jalmetor.Core.JalmetorModel.Header;
	using Jalmetor.Network.Message;

	/// <summary>
	/// Closes the base dispatcher over UserAgent and IMessage. Parse below is the override that
	/// turns a raw Packet into a protobuf message of the requested type.
	/// </summary>
	public class UserAgent : PacketDispatcher<UserAgent, IMessage>
	{
		/// <summary>
		/// Shape of the one-shot login callback. OnLogin calls it with isRelogin false, an empty
		/// roomId and a null roomPayload. OnRelogin calls it with true and the rejoin data.
		/// </summary>
		public delegate void DelOnLogin(UserAgent user, bool result, Payload Payload, bool isRelogin, string roomId, Payload roomPayload);

		/// <summary>
		/// Both loggers are static and shared by every UserAgent. Their no-op defaults let code
		/// call them before any sink is assigned.
		/// </summary>
		internal static Action<LogLevel, string> logger = (LogLevel level, string s) => { };
		internal static Action<NetLogLevel, string> lvNetLogger = (NetLogLevel level, string log) => { };

		/// <summary>
		/// Stamped on every outgoing packet and used as the default game id by the single-argument
		/// room methods.
		/// </summary>
		string serviceId = null;
		string subId = null;
		/// <summary>
		/// Combined with subId by GetUserId to form the user id.
		/// </summary>
		string accountId = null;

		/// <summary>
		/// Cached combined id, rebuilt by GetUserId only when userIdChanged is set.
		/// </summary>
		string userId = null;

		/// <summary>
		/// Set by SetSubId or SetAccountId only when the value actually changes; cleared once
		/// GetUserId has rebuilt the cache.
		/// </summary>
		bool userIdChanged = false;

		/// <summary>
		/// Written only through SetLogin and read by IsLogind.
		/// </summary>
		bool isLogin = false;

		/// <summary>
		/// AddUserListener appends to these public multicast fields. Each On* method invokes its
		/// field before any one-shot callback runs.
		/// </summary>
		public DelUserOnLogin onLoginListeners;
		public DelUserOnRelogin onReloginListeners;
		public DelUserOnAutoJoinRoom onAutoJoinRoomListeners;
		public DelUserOnCreateRoom onCreateRoomListeners;
		public DelUserOnJoinRoom onJoinRoomListeners;
		public DelUserOnNamedRoomJoin onNamedRoomJoinListeners;
		public DelUserOnLeaveRoom onLeaveRoomListeners;
		public DelUserOnForceLeaveRoom onForceLeaveRoomListeners;
		public DelUserOnMoveChannel onMoveChannelListeners;
		public DelUserOnSnapshot onSnapshotListeners;
		public DelUserOnForceLogout onForceLogoutListeners;
		public DelUserOnErrorCommand onErrorCommandListeners;
		public DelUserOnErrorCustomCommand onErrorCustomCommandListeners;

		public DelUserOnLogout onLogoutListeners;

		PacketManager packetManager = new PacketManager();

		/// <summary>
		/// Holds one-shot callbacks keyed by request sequence number; an entry is removed when its
		/// reply or timeout is handled. Values are stored as object and cast back with as, so a
		/// callback of a different delegate type casts to null and is dropped without being called.
		/// </summary>
		private Dictionary<int, object> instantUserListener = new Dictionary<int, object>();

		object userData;

		/// <summary>
		/// Registers one handler object per incoming protobuf message type with the base
		/// dispatcher, covering server notices as well as replies.
		/// </summary>
		public UserAgent ()
		{
			AddListener<LoginRes>(new Login());
			AddListener<CreateRoomRes>(new CreateRoom());
			AddListener<JoinRoomRes>(new JoinRoom());
			AddListener<AutoJoinRoomRes>(new AutoJoinRoom());
			AddListener<LeaveRoomRes>(new LeaveRoom());
			AddListener<SnapshotRes>(new SnapShot());
			AddListener<MoveChannelRes>(new MoveChannel());
			AddListener<MoveChannelNoti>(new MoveChannelNotice());
			AddListener<NamedAutoJoinRoomRes>(new NamedAutoJoinRoom());
			AddListener<LogoutRes>(new Logout());
			AddListener<ForceLogoutNoti>(new ForceLogout());
			AddListener<ForceLeaveRoomRecv>(new ForceLeaveRoom());
		}

		internal void SetServiceId(string serviceId){
			this.serviceId = serviceId;
		}

		/// <summary>
		/// Comparing first means that setting the same sub id again keeps the cached user id valid.
		/// </summary>
		internal void SetSubId(string subId){
			if (this.subId != subId) {
				this.subId = subId;
				userIdChanged = true;
			}
		}

		internal void SetAccountId(string accountId){
			if (this.accountId != accountId) {
				this.accountId = accountId;
				userIdChanged = true;
			}
		}

		public string GetServiceId(){
			return serviceId;
		}

		public string GetSubId(){
			return subId;
		}

		public string GetAccountId(){
			return accountId;
		}

		/// <summary>
		/// Rebuilds the cache lazily: an empty subId gives accountId alone, otherwise the result is
		/// accountId:subId. For example, account "a1" with sub "s2" gives "a1:s2". Until an id
		/// changes, the method returns null.
		/// </summary>
		public string GetUserId(){
			if (userIdChanged) {
				if (subId.Length == 0) {
					userId = accountId;
				} else {
					userId = accountId + ":" + subId;
				}

				userIdChanged = false;
			}

			return userId;
		}

		internal void AddInstantUserHandler(int prevSeq, object action){
			// Stores the callback only when the sequence counter has moved past prevSeq, which
			// means a request was numbered after prevSeq was read. The callback is then keyed by
			// the current counter: prevSeq 41 with the counter at 42 stores it under 42. A null
			// action is never stored.
			if (Communicator.packet_seq > prevSeq && action != null) {
				// Dictionary.Add throws if a callback is already stored under this sequence
				// number.
				this.instantUserListener.Add (Communicator.packet_seq, action);
			}
		}

		/// <summary>
		/// Stamps the service and sub id before handing the packet to the PacketManager, so every
		/// request carries this user's identity.
		/// </summary>
		public void Request(Packet packet){
			packet.SetServiceId (serviceId);
			packet.SetSubId (subId);

			Communicator.lvNetLogger (NetLogLevel.LV3, "[UserAgent][Request][seq:" + Communicator.packet_seq + "][msg:" + packet.GetCommand() + "]");

			packetManager.Request (packet);
		}

		/// <summary>
		/// Same stamping as Request, but the packet goes through packetManager.Send and is logged
		/// without a sequence number.
		/// </summary>
		public void Send(Packet packet){
			packet.SetServiceId (serviceId);
			packet.SetSubId (subId);
			Communicator.lvNetLogger (NetLogLevel.LV3, "[UserAgent][Send][msg:" + packet.GetCommand() + "]");

			packetManager.Send (packet);
		}

		/// <summary>
		/// Creates a room, with this user's service id as the game id.
		/// </summary>
		public void CreateRoom(Payload payload = null)
		{
			CreateRoom (GetServiceId (), payload);
		}

		/// <summary>
		/// Creates a room for the given game.
		/// </summary>
		/// <param name="gameId">Game identifier.</param>
		/// <param name="payload">Payload.</param>
		public void CreateRoom(String gameId, Payload payload = null)
		{
			Communicator.lvNetLogger (NetLogLevel.LV4, string.Format("{0},{1} [CreateRoom][Request] Called", GetServiceId(), GetUserId()));

			// A null payload becomes an empty Payload so that payload.values() can be converted
			// unconditionally; the other request methods follow the same pattern.
			if (payload == null) {
				payload = new Payload ();
			}

			var message = new CreateRoomReq();
			message.GameId = gameId;
			// The converted entries are appended to the message's repeated Payload field.
			message.Payload.Add(PayloadConverter.convert(payload.values()));

			Request (new Packet(message));
		}

		/// <summary>
		/// Leaves the room.
		/// </summary>
		public void LeaveRoom(Payload payload = null)
		{
			Communicator.lvNetLogger (NetLogLevel.LV4, string.Format("{0},{1} [LeaveRoom][Request] Called", GetServiceId(), GetUserId()));

			if (payload == null) {
				payload = new Payload ();
			}

			var message = new LeaveRoomReq();
			message.Payload.Add (PayloadConverter.convert(payload.values()));
			Request (new Packet (message));
		}

		public Boolean IsLogind() {
			return isLogin;
		}

		public void AutoJoinRoom(bool isCreateRoomIfNotJoinRoom, Payload payload = null)
		{
			// Defaults the game id to the service id, like the other short overloads.
			AutoJoinRoom (isCreateRoomIfNotJoinRoom, GetServiceId(), payload);
		}

		/// <summary>
		/// Joins a room of the game, or creates one when none is found and isCreateRoomIfNotJoinRoom
		/// is true.
		/// </summary>
		/// <param name="isCreateRoomIfNotJoinRoom">Whether a room is created when none can be joined.</param>
		/// <param name="payload">Payload.</param>
		public void AutoJoinRoom(bool isCreateRoomIfNotJoinRoom, string gameId, Payload payload = null)
		{
			Communicator.lvNetLogger (NetLogLevel.LV4, string.Format("{0},{1} [AutoJoinRoom][Request][{2}] Called", GetServiceId(), GetUserId(), isCreateRoomIfNotJoinRoom));

			if (payload == null) {
				payload = new Payload ();
			}

			var message = new AutoJoinRoomReq();
			message.Create = isCreateRoomIfNotJoinRoom;
			message.GameId = gameId;
			message.Payload.Add(PayloadConverter.convert(payload.values()));
			Request(new Packet(message));
		}

		public void NamedRoomJoin(string roomName, Payload payload = null){
			NamedRoomJoin (GetServiceId (), roomName, payload);
		}

		/// <summary>
		/// Joins the room of the given name.
		/// </summary>
		/// <param name="roomName">Room name.</param>
		/// <param name="payload">Payload.</param>
		public void NamedRoomJoin(string gameId, string roomName, Payload payload = null){
			Communicator.lvNetLogger (NetLogLevel.LV4, string.Format("{0},{1} [NamedAutoJoinRoom][Request] Called", GetServiceId(), GetUserId()));
			if (payload == null) {
				payload = new Payload ();
			}

			var message = new NamedAutoJoinRoomReq();
			message.GameId = gameId;
			message.Name = roomName;
			message.Payload.Add(PayloadConverter.convert(payload.values()));
			Request(new Packet(message));
		}

		public void JoinRoom(string roomId, Payload payload = null){
			JoinRoom (GetServiceId (), roomId, payload);
		}

		/// <summary>
		/// Joins the room.
		/// </summary>
		/// <param name="roomId">Room identifier.</param>
		/// <param name="payload">Payload.</param>
		public void JoinRoom(string gameId, string roomId, Payload payload = null)
		{
			Communicator.lvNetLogger (NetLogLevel.LV4, string.Format("{0},{1} [JoinRoom][Request] Called", GetServiceId(), GetUserId()));
			if (payload == null) {
				payload = new Payload ();
			}

			var message = new JoinRoomReq();
			message.GameId = gameId;
			message.RoomId = roomId;
			message.Payload.Add(PayloadConverter.convert(payload.values()));
			Request(new Packet(message));
		}

		/// <summary>
		/// Asks for a snapshot of this user.
		/// </summary>
		/// <param name="payload">Payload.</param>
		public void Snapshot(Payload payload = null) {
			Communicator.lvNetLogger (NetLogLevel.LV4, "[Snapshot][Request] Called");
			if (payload == null) {
				payload = new Payload ();
			}

			var message = new SnapshotReq();
			message.Payload.Add(PayloadConverter.convert(payload.values()));
			Request(new Packet(message));
		}

		/// <summary>
		/// Moves the channel.
		/// </summary>
		/// <param name="channelId">Channel identifier.</param>
		/// <param name="payload">Payload.</param>
		public void MoveChannel(string channelId, Payload payload = null) {
			Communicator.lvNetLogger (NetLogLevel.LV4, "[MoveChannel][Request] Called");

			if (payload == null) {
				payload = new Payload ();
			}

			var message = new MoveChannelReq();
			message.ChannelId = channelId;
			message.Payload.Add (PayloadConverter.convert(payload.values()));
			Request (new Packet (message));
		}


		public void Login(Payload payload = null, string channelId = "", string lobbyId = ""){
			Communicator.lvNetLogger (NetLogLevel.LV4, "[Login][Request] Called");
			if (payload == null) {
				payload = new Payload ();
			}

			var message = new LoginReq();
			// The login id is the raw subId, not the combined GetUserId value. lobbyId is carried
			// in NodeId, and both optional ids default to empty strings.
			message.Id = subId;
			message.ChannelId = channelId;
			message.NodeId = lobbyId;

			message.Payload.Add(PayloadConverter.convert(payload.values()));
			Request(new Packet(message));
		}

		/// <summary>
		/// Only sets the flag; nothing in this class calls it.
		/// </summary>
		internal void SetLogin(bool isLogined){
			isLogin = isLogined;
		}

		public void Logout() {
			Communicator.lvNetLogger (NetLogLevel.LV4, "[Logout][Request] Called");
			var message = new LogoutReq ();
			// Identifies the user by subId, as Login does.
			message.Id = subId;
			Request(new Packet(message));
		}

		public void Logout(DelUserOnLogout onLogout) {
			// prevSeq must be read before Logout() sends, so that AddInstantUserHandler can see
			// the counter move and key onLogout to that request. If it were read afterwards, the
			// check would fail and the callback would not be stored.
			int prevSeq = Communicator.packet_seq;
			Logout ();
			AddInstantUserHandler (prevSeq, onLogout);
		}

		//======================Internal runtine=======================
		internal void Receive(JalmetorPacket jalmetorPacket){
			// Forwards raw incoming packets to the same PacketManager that sends this user's
			// requests.
			this.packetManager.Receive (jalmetorPacket);
		}
			
		public void AddUserListener(IUserListener listener){
			// Each listener method is added to its matching field, so adding the same object twice
			// makes every event fire twice for it. The two OnError methods bind by the parameter
			// types of onErrorCommandListeners and onErrorCustomCommandListeners.
			this.onLoginListeners += listener.OnLogin;
			this.onReloginListeners += listener.OnRelogin;
			this.onAutoJoinRoomListeners += listener.OnAutoJoinRoom;
			this.onCreateRoomListeners += listener.OnCreateRoom;
			this.onJoinRoomListeners += listener.OnJoinRoom;
			this.onNamedRoomJoinListeners += listener.OnNamedRoomJoin;
			this.onLeaveRoomListeners += listener.OnLeaveRoom;
			this.onForceLeaveRoomListeners += listener.OnForceLeaveRoom;
			this.onMoveChannelListeners += listener.OnMoveChannel;
			this.onSnapshotListeners += listener.OnSnapshot;
			this.onForceLogoutListeners += listener.OnForceLogout;
			this.onErrorCommandListeners += listener.OnError;
			this.onErrorCustomCommandListeners += listener.OnError;
			this.onLogoutListeners += listener.OnLogout;

			Communicator.lvNetLogger (NetLogLevel.LV4, string.Format("[UserAgent.AddUserListener]"));
		}

		internal void OnLogin(int seq, bool result, Payload payload){
			// Broadcast listeners run first. The one-shot callback is then removed from the map
			// before it is invoked, so it runs at most once even if it sends another request.
			if (this.onLoginListeners != null) {
				this.onLoginListeners (this, result, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				// Login callbacks must be stored as DelOnLogin; any other delegate type casts to
				// null and is discarded here.
				DelOnLogin handler = this.instantUserListener [seq] as DelOnLogin;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, payload, false, "", null);
				}
			}
		}

		internal void OnRelogin(int seq, bool result, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload){
			if (this.onReloginListeners != null) {
				this.onReloginListeners (this, result, payload, isRejoinedRoom, roomId, roomPayload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				// Uses the same DelOnLogin callback as OnLogin, but passes isRelogin true and the
				// rejoin data.
				DelOnLogin handler = this.instantUserListener [seq] as DelOnLogin;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, payload, true, roomId, roomPayload);
				}
			}
		}

		internal void OnAutoJoinRoom(int seq, AutoJoinRoomResultType result, string roomId, Payload payload){
			if (this.onAutoJoinRoomListeners != null) {
				this.onAutoJoinRoomListeners (this, result, roomId, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnAutoJoinRoom handler = this.instantUserListener [seq] as DelUserOnAutoJoinRoom;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, roomId, payload);
				}
			}
		}

		internal void OnCreateRoom(int seq, bool result, string roomId, Payload payload){
			if (this.onCreateRoomListeners != null) {
				this.onCreateRoomListeners (this, result, roomId, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnCreateRoom handler = this.instantUserListener [seq] as DelUserOnCreateRoom;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, roomId, payload);
				}
			}
		}

		internal void OnJoinRoom(int seq, bool result, string roomId, Payload payload){
			if (this.onJoinRoomListeners != null) {
				this.onJoinRoomListeners (this, result, roomId, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnJoinRoom handler = this.instantUserListener [seq] as DelUserOnJoinRoom;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, roomId, payload);
				}
			}
		}

		internal void OnNamedRoomJoin(int seq, bool result, string roomName, Payload payload){
			if (this.onNamedRoomJoinListeners != null) {
				this.onNamedRoomJoinListeners (this, result, roomName, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnNamedRoomJoin handler = this.instantUserListener [seq] as DelUserOnNamedRoomJoin;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, roomName, payload);
				}
			}
		}

		internal void OnLeaveRoom(int seq, bool result, string roomId, Payload payload){
			if (this.onLeaveRoomListeners != null) {
				this.onLeaveRoomListeners (this, result, roomId, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnLeaveRoom handler = this.instantUserListener [seq] as DelUserOnLeaveRoom;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, roomId, payload);
				}
			}
		}

		internal void OnForceLeaveRoom(int seq, string roomId, Payload payload){
			// Force notices reach only the broadcast listeners. seq is accepted, but no one-shot
			// callback is looked up or removed; OnForceLogout below does the same.
			if (this.onForceLeaveRoomListeners != null) {
				this.onForceLeaveRoomListeners (this, roomId, payload);
			}
		}

		internal void OnMoveChannel(int seq, bool result, Payload payload){
			if (this.onMoveChannelListeners != null) {
				this.onMoveChannelListeners (this, result, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnMoveChannel handler = this.instantUserListener [seq] as DelUserOnMoveChannel;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, payload);
				}
			}
		}

		internal void OnSnapshot(int seq, bool result, Payload payload){
			if (this.onSnapshotListeners != null) {
				this.onSnapshotListeners (this, result, payload);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnSnapshot handler = this.instantUserListener [seq] as DelUserOnSnapshot;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result, payload);
				}
			}
		}

		internal void OnForceLogout(int seq, Payload payload){
			if (this.onForceLogoutListeners != null) {
				this.onForceLogoutListeners (this, payload);
			}
		}

		internal void OnError(ErrorCode errorCode, UserCommands command){
			// Takes no seq, so no one-shot callback is consumed; only the error listeners hear
			// about it.
			if (this.onErrorCommandListeners != null) {
				this.onErrorCommandListeners (this, errorCode, command);
			}
		}

		/// <summary>
		/// Reports ErrorCode.TIMEOUT to the error listeners, then removes the one-shot callback
		/// without calling it. A caller of Logout(onLogout) therefore gets no callback when the
		/// request times out.
		/// </summary>
		internal void OnTimeout(int seq, UserCommands command){
			if (this.onErrorCommandListeners != null) {
				this.onErrorCommandListeners (this, ErrorCode.TIMEOUT, command);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				this.instantUserListener.Remove (seq);
			}
		}

		/// <summary>
		/// Variant for requests named by message rather than by UserCommands; it notifies the
		/// custom-command error listeners instead.
		/// </summary>
		internal void OnTimeout(int seq, string msgName){
			if (this.onErrorCustomCommandListeners != null) {
				this.onErrorCustomCommandListeners (this, ErrorCode.TIMEOUT, msgName);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				this.instantUserListener.Remove (seq);
			}
		}

		internal void OnLogout(int seq, bool result){
			if (this.onLogoutListeners != null) {
				this.onLogoutListeners (this, result);
			}

			if (this.instantUserListener.ContainsKey (seq)) {
				DelUserOnLogout handler = this.instantUserListener [seq] as DelUserOnLogout;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, result);
				}
			}
		}

		//======================PacketDispatcher=========================
		public override IMessage Parse(Type type, Packet packet){
			// Uses reflection to read the static Parser property that Google.Protobuf message
			// classes expose, so type must be such a class. A compressed packet is decompressed
			// before its bytes are parsed.
			return ((MessageParser)type.GetProperty ("Parser").GetValue (null, null)).ParseFrom (packet.isCompress () ? packet.decompress ().GetBytes () : packet.GetBytes ()) ;
		}

		internal void OnDispatch(JalmetorPacket packet){
			// A MultiMessage is unpacked into its frames; any other command is dispatched as a
			// single packet.
			if(!MultiDispatch(packet)){
				SingleDispatch (packet);
			}
		}

		void SingleDispatch(JalmetorPacket packet){
			Communicator.lvNetLogger(NetLogLevel.LV3, "[UserAgent][SingleDispatch][seq:"+packet.getHeader().BaseHeader.Seq+"][msg:"+packet.getCommand()+"]");
			// The base dispatcher runs first. After it, the one-shot map is checked for an
			// Action<UserAgent, Packet> under the packet's sequence number.
			Dispatch (this, packet);

			int seq = packet.getHeader ().BaseHeader.Seq;
			if (this.instantUserListener.ContainsKey (seq)) {
				// Any entry still under this seq is removed here even if it is another delegate
				// type. In that case the cast yields null and the entry is not called.
				Action<UserAgent, Packet> handler = this.instantUserListener [seq] as Action<UserAgent, Packet>;
				this.instantUserListener.Remove (seq);

				if (handler != null) {
					handler (this, packet.getPacket());
				}
			}
		}

		bool MultiDispatch(JalmetorPacket packet){
			// Recognises a batch by comparing the command string with the MultiMessage type name.
			if (!packet.getCommand ().Equals (typeof (MultiMessage).Name)) {
				return false;
			}

			Packet packetFrame = packet.getPacket ();

			MultiMessage message = MultiMessage.Parser.ParseFrom(packetFrame.GetBytes());

			if (message.Reply != null) {
				Communicator.lvNetLogger (NetLogLevel.LV3, string.Format ("[UserAgent][MultiDispatch][seq:{0}][msg:{1}]", packet.getHeader().BaseHeader.Seq, message.Reply.Command));
			}

			// The batch's Payload field is converted into inner packets, which are sorted by
			// Packet's own ordering before they are dispatched.
			List<Packet> packetFrameList = (List<Packet>)PayloadConverter.convert(message.Payload);

			packetFrameList.Sort();

			foreach (Packet decodeframe in packetFrameList) {
				// Each inner frame gets a new header built from its command alone, then goes
				// through SingleDispatch as if it had arrived by itself.
				SingleDispatch (new JalmetorPacket (new Header(decodeframe.GetCommand()), decodeframe));
			}

			if (message.Reply != null) {
				// The Reply, if present, is dispatched last, after all payload frames.
				SingleDispatch (new JalmetorPacket (new Header(message.Reply.Command), PayloadConverter.convert(message.Reply)));
			}

			// Returning true stops OnDispatch from also dispatching the outer MultiMessage as a
			// single packet.
			return true;
		}
	}
}
