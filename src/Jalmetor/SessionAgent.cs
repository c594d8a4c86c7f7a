/*
 * Acts as the client session: it sends and receives through a PacketManager and dispatches
 * incoming messages to listeners by command. The constructor registers the built-in command
 * objects for connect, authentication, socket close, channel list and channel info. Those command
 * objects report back through the internal On* methods. Each On* method first calls the public
 * multicast delegates and then a one-shot callback stored under the request's sequence number,
 * which is removed before it is called. One-shot disconnect callbacks are kept in a queue instead
 * and run in order.
 */
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalmetor.Core.JalmetorModel;
using Jalmetor.Defines.Enums;
using Jalmetor.Interfaces;
using Jalmetor.Network;
using Jalmetor.Network.Message;

namespace Jalmetor {
    public class SessionAgent : PacketDispatcher<SessionAgent, IMessage> {

        /// <summary>
        /// These multicast delegates stay null until AddSessionListener or a caller adds to them,
        /// which is why each call site checks for null.
        /// </summary>
        public DelSessionOnConnect            onConnectListeners;
        public DelSessionOnAuthentication     onAuthenticationListeners;
        public DelSessionOnChannelList        onChannelListListeners;
        public DelSessionOnChannelInfo        onChannelInfoListeners;
        public DelSessionOnDisconnect         onDisconnectListeners;
        public DelSessionOnForceDisconnect    onForceDisconnectListeners;
        public DelSessionOnErrorCommand       onErrorCommandListeners;
        public DelSessionOnErrorCustomCommand onErrorCustomCommandListeners;

        private string accountId;
        private PacketManager packetManager = new PacketManager();

        /// <summary>
        /// Maps a sequence number to a one-shot callback stored as object; each use site casts with
        /// "as", so an entry of another delegate type is removed without being called.
        /// </summary>
        private Dictionary<int, object> instantSessionListeners = new Dictionary<int, object>();
        private Dictionary<int, Action<SessionAgent, Packet>> instantSessionCmdListeners = new Dictionary<int, Action<SessionAgent, Packet>>();

        /// <summary>
        /// Consumed oldest first, one per OnDisconnect call.
        /// </summary>
        private Queue<DelSessionOnDisconnect> instantSessionOnDisconnectListeners = new Queue<DelSessionOnDisconnect>();

        public SessionAgent() {
            // Each one is stored under the message type's short name, the same string the server's
            // packet carries as its command.
            AddListener<Base.InternalConnect>(new Connect());
            AddListener<Base.AuthenticationRes>(new Authentication());
            AddListener<Base.InternalSocketClose>(new InternalSocketClose());
            AddListener<Base.GetChannelListRes>(new GetChannelList());
            AddListener<Base.GetChannelInfoRes>(new GetChannelInfo());
        }

        public string GetAccountId() { return accountId; }

        internal void SetAccountId(string accountId) {
            this.accountId = accountId;
        }

        internal void Receive(JalmetorPacket jalmetorPacket) {
            packetManager.Receive(jalmetorPacket);
        }

        public void Request(Packet packet) {
            // The log shows Communicator.packet_seq as it is read here, before PacketManager
            // handles the request.
            Communicator.lvNetLogger(NetLogLevel.LV3, ("[SessionAgent][Request][seq:" + Communicator.packet_seq.ToString() + "][msg:" + packet.GetCommand() + "]"));
            packetManager.Request(packet);
        }

        public void Send(Packet packet) {
            // A command equal to "ping" in any letter case is sent without a log line.
            if (packet.GetCommand().ToLower() != "ping") {
                Communicator.lvNetLogger(NetLogLevel.LV3, ("[SessionAgent][Send][msg:" + packet.GetCommand() + "]"));
            }
            packetManager.Send(packet);
        }

        public void AddSessionListener(ISessionListener listener) {
            onConnectListeners            += new DelSessionOnConnect(            listener.OnConnect);
            onAuthenticationListeners     += new DelSessionOnAuthentication(     listener.OnAuthentication);
            onChannelListListeners        += new DelSessionOnChannelList(        listener.OnChannelList);
            onChannelInfoListeners        += new DelSessionOnChannelInfo(        listener.OnChannelInfo);
            onDisconnectListeners         += new DelSessionOnDisconnect(         listener.OnDisconnect);
            onForceDisconnectListeners    += new DelSessionOnForceDisconnect(    listener.OnForceDisconnect);
            // These two casts require the listener to also implement ISessionOnErrorCommand and
            // ISessionOnErrorCustomCommand; otherwise they throw InvalidCastException, after the
            // six delegates above have already been added.
            onErrorCommandListeners       += new DelSessionOnErrorCommand(       ((ISessionOnErrorCommand)listener).OnError);
            onErrorCustomCommandListeners += new DelSessionOnErrorCustomCommand( ((ISessionOnErrorCustomCommand)listener).OnError);
            Communicator.lvNetLogger(NetLogLevel.LV4, $"[SessionAgent.AddSessionListener]");
        }

        public void Connect(string ip, int port) {
            Jalmetor.Network.Message.Connect.Request(ip, port);
        }

        public void Authenticate(string deviceId, string accountId, string passwd, Payload inPayload = null) {
            // A null payload is replaced with an empty one, so Authentication.Request always
            // receives a Payload.
            if (inPayload == null) {
                inPayload = new Payload();
            }
            Authentication.Request(deviceId, accountId, passwd, inPayload);
        }

        public void Disconnect() {
            // With no socket there is nothing to close and no disconnect callback is triggered
            // here.
            if (Communicator.socket != null) {
                Communicator.socket.Close();
            }
        }

        internal void OnConnect(int seq, bool result) {
            if (onConnectListeners != null) {
                // Multicast listeners run before the one-shot callback for this sequence number.
                onConnectListeners(this, result);
            }

            if (instantSessionListeners.ContainsKey(seq)) {
                var onConnect = instantSessionListeners[seq] as DelSessionOnConnect;
                // The entry is removed before the call, so it is gone even if the callback throws.
                instantSessionListeners.Remove(seq);

                if (onConnect != null) {
                    onConnect(this, result);
                }
            }
        }

        internal void OnAuthentication(int seq, bool result, Payload payload) {
            // 인증 시 UAID 정보 갱신
            Connector.UpdateUserAccountID();

            if (onAuthenticationListeners != null) {
                // The account id update above runs before any listener, so listeners see the
                // refreshed value.
                onAuthenticationListeners(this, result, payload);
            }

            if (instantSessionListeners.ContainsKey(seq)) {
                var onAuthentication = instantSessionListeners[seq] as DelSessionOnAuthentication;
                instantSessionListeners.Remove(seq);

                if (onAuthentication != null) {
                    onAuthentication(this, result, payload);
                }
            }
        }

        internal void OnChannelList(int seq, bool result, List<string> channelIdList) {
            if (onChannelListListeners != null) {
                onChannelListListeners(this, result, channelIdList);
            }

            if (instantSessionListeners.ContainsKey(seq)) {
                var onChannelList = instantSessionListeners[seq] as DelSessionOnChannelList;
                instantSessionListeners.Remove(seq);

                if (onChannelList != null) {
                    onChannelList(this, result, channelIdList);
                }
            }
        }

        internal void OnChannelInfo(int seq, bool result, List<Payload> channelInfoList) {
            if (onChannelInfoListeners != null) {
                onChannelInfoListeners(this, result, channelInfoList);
            }

            if (instantSessionListeners.ContainsKey(seq)) {
                var onChannelInfo = instantSessionListeners[seq] as DelSessionOnChannelInfo;
                instantSessionListeners.Remove(seq);

                if (onChannelInfo != null) {
                    onChannelInfo(this, result, channelInfoList);
                }
            }
        }

        internal void OnDisconnect(int seq, string reason) {
            if (onDisconnectListeners != null) {
                onDisconnectListeners(this, reason);
            }

            if (instantSessionOnDisconnectListeners.Count > 0) {
                // Disconnect callbacks are matched by order, not by seq: each call dequeues and
                // runs only the oldest queued one.
                var onDisconnect = instantSessionOnDisconnectListeners.Dequeue();
                if (onDisconnect != null) {
                    onDisconnect(this, reason);
                }
            }
        }

        internal void OnError(ErrorCode errorCode, SessionCommands commands) {
            if (onErrorCommandListeners != null) {
                onErrorCommandListeners(this, errorCode, commands);
            }
        }

        /// <summary>
        /// Timeouts of built-in session commands go to the error-command listeners; the pending
        /// one-shot callback is dropped without being called.
        /// </summary>
        internal void OnTimeout(int seq, SessionCommands commands) {
            if (onErrorCommandListeners != null) {
                onErrorCommandListeners(this, ErrorCode.TIMEOUT, commands);
            }
            if (instantSessionListeners.ContainsKey(seq)) {
                instantSessionListeners.Remove(seq);
            }
        }

        /// <summary>
        /// Timeouts of other messages are reported by name to the custom-error listeners; the
        /// one-shot callback is dropped in the same way.
        /// </summary>
        internal void OnTimeout(int seq, string msgName) {
            if (onErrorCustomCommandListeners != null) {
                onErrorCustomCommandListeners(this, ErrorCode.TIMEOUT, msgName);
            }
            if (instantSessionListeners.ContainsKey(seq)) {
                instantSessionListeners.Remove(seq);
            }
        }

        public override IMessage Parse(Type type, Packet packet) {
            // The type must expose a static Parser property, as generated protobuf message classes
            // do; otherwise parser is null and the next line throws.
            PropertyInfo parser = type.GetProperty("Parser");
            MessageParser message = (MessageParser)parser.GetValue(null, null);

            // Compressed bytes are decoded first. Because decompress resets the size, later
            // listeners parse the decoded buffer without decoding it again.
            return message.ParseFrom(packet.isCompress() ? packet.decompress().GetBytes() : packet.GetBytes());
        }

        internal void OnDispatch(JalmetorPacket packet) {
            Communicator.lvNetLogger(NetLogLevel.LV3, "[SessionAgent][OnDispatch][seq:" + packet.getHeader().BaseHeader.Seq.ToString() + "][Msg:" + packet.getCommand() + "]");

            // Registered listeners run before the one-shot command callback below.
            Dispatch(this, packet);

            // TargetSeq에 대한 즉시실행 리스너를 삭제한 다음 호출한다.
            var targetSeq = packet.getHeader().BaseHeader.Seq;
            if (instantSessionListeners.ContainsKey(targetSeq)) {
                // Only an Action<SessionAgent, Packet> stored under this seq is called here. The
                // entry is removed whatever its type, so an OnConnect callback stored under the
                // same seq would be dropped without being called.
                var cmdListener = instantSessionListeners[targetSeq] as Action<SessionAgent, Packet>;
                instantSessionListeners.Remove(targetSeq);

                if (cmdListener != null) {
                    cmdListener(this, packet.getPacket());
                }
            }
        }
    } // ClassEnd
} // Namespace-End
