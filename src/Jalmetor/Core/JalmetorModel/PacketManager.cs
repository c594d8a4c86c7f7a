/*
 * Frames outgoing messages and makes sure only one request waits for a reply at a time. Request
 * queues a sequenced message. Sender, driven through Communicator, sends the next one only when no
 * reply is pending, and records it in sendRequest. Receive runs on the receive side: it matches a
 * reply's sequence against sendRequest, clears the slot and queues the packet. Dispatch later
 * hands queued packets to Communicator.CallHandler on the main thread. Timeout resends or expires
 * the pending request, and FlushQueue drops all pending state.
 */
using System;
using System.Collections.Concurrent;
using SuperSocket.ClientEngine;
using Google.Protobuf;
using Jalmetor.Defines.Enums;

namespace Jalmetor.Core.JalmetorModel
{
    public class PacketManager
    {
        /// <summary>
        /// The header length travels in a single byte, so a header can be at most 255 bytes.
        /// </summary>
        internal const int MAX_HEADER_SIZE = 255;

        /// <summary>
        /// The one request awaiting its reply. Null means Sender may send the next queued request.
        /// </summary>
        RequestObject sendRequest;
        ConcurrentQueue<RequestObject> sendQueue = new ConcurrentQueue<RequestObject>();
        ConcurrentQueue<JalmetorPacket> recvQueue = new ConcurrentQueue<JalmetorPacket>();
        /// <summary>
        /// Log lines built in Receive and printed later by Dispatch, so Receive does no logging of
        /// its own.
        /// </summary>
        ConcurrentQueue<string> recvQueueMsg = new ConcurrentQueue<string>();

        /// <summary>
        /// Each instance subscribes its methods to Communicator's static actions, so every instance
        /// created adds another set of handlers.
        /// </summary>
        public PacketManager()
        {
            Jalmetor.Network.Communicator.senderAction += Sender;
            Jalmetor.Network.Communicator.dispatchAction += Dispatch;
            Jalmetor.Network.Communicator.flushNetworkQAction += FlushQueue;
            Jalmetor.Network.Communicator.timeoutAction += Timeout;
        }

        #region send

        /// <summary>
        /// 서버 요청
        /// </summary>
        internal void Request(Packet packet)
        {
            Request(packet.GetCommand(), packet.GetBytes(), packet.GetService(), packet.GetSubId(), packet.GetTimeout(), packet.GetRetryCount(), packet.getUnCompressSize());
        }

        internal void Send(Packet packet)
        {
            SendPacket(packet.GetCommand(), packet.GetBytes(), packet.GetService(), packet.GetSubId(), packet.getUnCompressSize());
        }

        internal bool IsLoggedIn()
        {
            return true;
        }

        void Request(string msgName, byte[] rawData, string service, string subId, int timeout, int retryCount, int unCompressSize)
        {
            if (CheckState(msgName) == false)
            {
                return;
            }


            // Zero means use the default. For example, Request(..., timeout: 0, retryCount: 0)
            // becomes a 15-second timeout with 0 retries under Connector's defaults.
            if (timeout == 0)
            {
                timeout = Connector.defaultReqestTimeout;
            }

            if (retryCount == 0)
            {
                retryCount = Connector.defaultRetryCount;
            }

            // Each request takes the next value of the shared counter. Receive later matches the
            // reply against this sequence.
            int seq = ++Jalmetor.Network.Communicator.packet_seq;

            RequestObject reqObject = MakeRequestObject(msgName, rawData, service, subId, timeout, retryCount, unCompressSize, seq);
            // The request is only queued here, and it goes out when Sender finds no reply pending.
            AddSendQueue(reqObject);

            Jalmetor.Network.Communicator.lvNetLogger(Jalmetor.Defines.Enums.NetLogLevel.LV2, "[PacketManager][Request][" + reqObject.header.MsgName + "] [" + reqObject.sendTime.ToLongTimeString() + "]");
        }

        // 서버 요청이 아닌 Send
        void SendPacket(string msgName, byte[] rawData, string service, string subId, int unCompressSize)
        {
            if (CheckState(msgName) == false)
            {
                return;
            }

            // Sequence 0 and no timeout make this a one-way send. It skips the queue and is never
            // recorded as awaiting a reply.
            RequestObject reqObject = MakeRequestObject(msgName, rawData, service, subId, 0, 0, unCompressSize, 0);
            Send(reqObject);
            // Ping traffic is left out of the logs.
            if (msgName.ToLower() == "ping")
            {
                return;
            }

            Jalmetor.Network.Communicator.lvNetLogger(Jalmetor.Defines.Enums.NetLogLevel.LV2, "[PacketManager][Send][" + reqObject.header.MsgName + "] [" + reqObject.sendTime.ToLongTimeString() + "]");
            Jalmetor.Network.Communicator.lvNetLogger(Jalmetor.Defines.Enums.NetLogLevel.LV1, "[SND] >> [service:" + reqObject.header.Service + "] [seq:" + reqObject.header.Seq + "] [msgName:" + reqObject.header.MsgName + "]");
        }

        bool CheckState(string msgName)
        {
            // While disconnected, a message is dropped with a warning rather than queued.
            if (Jalmetor.Network.Communicator.IsConnected() == false)
            {
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Warn, "Not Connected NGT Server. Need Connection For Request : msgName=" + msgName);
                return false;
            }

            if (IsLoggedIn() == false && msgName != "LoginReq" && msgName != "AuthenticationReq" && msgName != "Ping")
            {
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Warn, "Communicator.SendPacket Error : game message before Login-done : sendMsg =" + msgName);
                return false;
            }

            return true;
        }

        RequestObject MakeRequestObject(string msgName, byte[] rawData, string service, string subId, int reqTimeout, int retryCount, int unCompressSize, int seq)
        {
            // BodySize is taken from the body array, and the receiving parser uses it to find
            // where the frame ends.
            Base.Header header = new Base.Header()
            {
                MsgName = msgName,
                Service = service,
                Seq = seq,
                Subid = subId,
                Timeout = reqTimeout,
                BodySize = rawData.Length,
                UncompressSize = unCompressSize
            };

            byte[] byteHeader = PacketParser.Serialize(header);
            // Headers larger than one length byte can express are rejected with an exception.
            if (byteHeader.Length > MAX_HEADER_SIZE)
            {
                throw new Exception("PacketSizeOverException");
            }

            // 패킷 구조 = 헤더크기(1 바이트)+ 헤더 + 바디
            byte[] byteSend = new byte[1 + byteHeader.Length + rawData.Length];
            // For example, a 40-byte header and a 100-byte body give a 141-byte frame: byte 0
            // holds 40, bytes 1 to 40 hold the header, and bytes 41 to 140 hold the body.
            byteSend[0] = (byte)byteHeader.Length;
            System.Buffer.BlockCopy(byteHeader, 0, byteSend, 1, byteHeader.Length);
            System.Buffer.BlockCopy(rawData, 0, byteSend, 1 + byteHeader.Length, rawData.Length);

            return new RequestObject(header, byteSend, reqTimeout, retryCount);
        }

        public void AddSendQueue(RequestObject reqObject)
        {
            this.sendQueue.Enqueue(reqObject);
        }

        /// <summary>
        /// Resends the pending request each time its timeout passes. After the last retry times
        /// out, it reports the request through Communicator.Timeout and frees the slot.
        /// </summary>
        public void Timeout()
        {
            // The receive thread clears sendRequest when the reply comes, so it is read once here.
            RequestObject request = sendRequest;
            if (request == null)
                return;

            if (Jalmetor.Network.Communicator.IsConnected() == false)
            {
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Error, "Not Connected NGT Server. Need Connection For Request.");
                return;
            }

            // The expiry check comes before the resend check, so an exhausted request is reported
            // instead of sent again.
            if (request.IsExpired())
            {
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Warn, "[Timeout] " + request.header.MsgName + " is Expired!");
                Jalmetor.Network.Communicator.Timeout(request);
                // Clearing the slot lets Sender move on to the next queued request.
                sendRequest = null;
                return;
            }

            if (request.IsTimeout())
            {
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Warn, "[Timeout] " + request.header.MsgName + ". retry " + request.GetSendCount());
                // The retry resends the same frame with the same sequence, and Send increments its
                // send count.
                this.Send(request);
            }
        }

        public void FlushQueue()
        {
            // The queues are replaced rather than emptied, which drops everything waiting. Log
            // lines in recvQueueMsg are kept.
            sendRequest = null;
            sendQueue = new ConcurrentQueue<RequestObject>();
            recvQueue = new ConcurrentQueue<JalmetorPacket>();
        }
        #endregion


        #region recv

        /// <summary>
        /// 수신
        /// </summary>
        /// 메인쓰레드
        public void Dispatch()
        {
            // Pending log lines are printed first, so they appear before the handlers for the same
            // packets run.
            string msgQueue;
            while (recvQueueMsg.TryDequeue(out msgQueue))
            {
                Jalmetor.Network.Communicator.lvNetLogger(Jalmetor.Defines.Enums.NetLogLevel.LV1, msgQueue);
            }

            // 수신된 패킷 처리
            JalmetorPacket jalmetorPkt;
            // Drains everything queued so far, so one Dispatch call can run several handlers.
            while (recvQueue.TryDequeue(out jalmetorPkt))
            {

                string msgName = jalmetorPkt.getCommand();

                if (msgName.ToLower() != "pong")
                {
                    Jalmetor.Network.Communicator.lvNetLogger(NetLogLevel.LV2, string.Format("[PacketManager][Dispatch] [{0}]", msgName));
                }

                Jalmetor.Network.Communicator.CallHandler(jalmetorPkt);
            }
        }

        /// <summary>
        /// Packets with sequence 0 pass straight to recvQueue. A packet with a nonzero sequence is
        /// kept only if it answers the pending request.
        /// </summary>
        public void Receive(JalmetorPacket jalmetorPacket)
        {
            var header = jalmetorPacket.getHeader().BaseHeader;

            // prints
            if (header.MsgName.ToLower() != "pong")
            {
                recvQueueMsg.Enqueue("[RCV] << [service:" + header.Service + "] [seq:" + header.Seq + "] [msg:" + header.MsgName + "]");
            }

            // 응답패킷 처리
            if (header.Seq != 0)
            {
                // Read once, as Timeout and FlushQueue clear it on the main thread.
                RequestObject request = sendRequest;
                // req-client 가 없음 => 예상에 없던 서버->클라 응답이거나 왜 오류 -> 무시함.
                if (request == null)
                {
                    recvQueueMsg.Enqueue("[RCV] << this un-awaited packet will be ignored. msg:" + header.MsgName);
                    return;
                }

                // seq 없거나 수신된 req-seq가 요청하던 패킷의 seq 이면 response 수신 종료
                if ((header.Seq > 0 && request.header.Seq == header.Seq))
                {
                    sendRequest = null;
                }
                else // 예상에 없던 서버->클라 응답(seq=-1)
                {
                    recvQueueMsg.Enqueue("[RCV] << this un-awaited packet will be ignored. msg:" + header.MsgName);
                    return;
                }
            }

            //recvQueue에 추가
            this.recvQueue.Enqueue(jalmetorPacket);
        }

        #endregion

        #region packetSender
        /// <summary>
        /// At most one message leaves per call, and none leaves while a reply is pending, so
        /// requests go out strictly one after another.
        /// </summary>
        public void Sender()
        {
            // 전송용 패킷이 없거나 현재 또 다른 packet으로 응답 대기중일 때는 처리하지 않고 return
            if (sendRequest != null || !Jalmetor.Network.Communicator.IsConnected())
            {
                return;
            }


            // 전송용 패킷이 없으면 return
            RequestObject req = null;
            if (false == sendQueue.TryDequeue(out req))
            {
                return;
            }

            // AuthenticateReq 없이 패킷 전송 시도하면 Disconnect
            if (!Jalmetor.Network.Communicator.IsAuthenticate()
                && !req.getCommand().Equals(Packet.GetMsgCmd<Base.AuthenticationReq>()))
            {
                // The dequeued message is not put back, so it is lost after this disconnect.
                Jalmetor.Network.Communicator.onDisconnect(string.Format("send {0} message but not authenticated",
                    req.getCommand()));
                return;
            }


            // step-1. 클라이언트 패킷 전송
            bool sendSuccess = Send(req);

            // request-packet일 경우 현재 요청중인 패킷으로 설정
            if (sendSuccess && req.IsRequest())
            {
                // Only a request sent without error takes the slot. A one-way send, or a failed
                // send, leaves it empty.
                sendRequest = req;
                Jalmetor.Network.Communicator.lvNetLogger(NetLogLevel.LV1, "[REQ] >> [service:" + req.header.Service + "] [seq:" + req.header.Seq + "] [msg:" + req.header.MsgName + "]");
            }
        }

        bool Send(RequestObject request)
        {
            bool sendSuccess = false;
            try
            {
                // The timestamp and send count are updated before sending, so a failed attempt
                // still counts against the retries.
                request.SetSendTimestamp();
                Jalmetor.Network.Communicator.socket.Send(request.byteSend);
                sendSuccess = true;
            }
            catch (System.Net.Sockets.SocketException e)
            {
                // Socket and disposed-object errors are logged and turned into a disconnect, and
                // the method returns false. Any other exception is not caught here.
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Error, "[SocketException] Communicator.Sender SocketErrorCode=" + e.SocketErrorCode + ", Exception=" + e);
                string msg = "Communicator.Sender exception : " + e;
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Error, "[Send Error] SendQueue.Enqueue [" + request.getCommand() + ":" + msg + "]");
                Jalmetor.Network.Communicator.onDisconnect(e.Message);
            }
            catch (System.ObjectDisposedException e)
            {
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Error, "[SocketException] Communicator.Sender ObjectDisposedException :" + e);
                string msg = "Communicator.Sender exception : " + e;
                Jalmetor.Network.Communicator.logger(Jalmetor.Defines.Enums.LogLevel.Error, "[Send Error] SendQueue.Enqueue [" + request.getCommand() + ":" + msg + "]");
                Jalmetor.Network.Communicator.onDisconnect(e.Message);
            }
            return sendSuccess;
        }

        #endregion
    }
}
