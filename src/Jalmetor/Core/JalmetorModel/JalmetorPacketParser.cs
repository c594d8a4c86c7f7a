/*
 * PacketParser reassembles incoming frames and queues them for GetMessage. Each frame is one
 * length byte, then a serialized Base.Header of that length, then a body of header.BodySize bytes.
 * Receive appends bytes to a buffer and parses every complete frame it holds. A partial frame
 * stays buffered until more bytes arrive. RequestObject holds one framed outgoing message along
 * with its send count and timing, which PacketManager uses for retries and expiry.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using SuperSocket.ClientEngine;
using Google.Protobuf;

namespace Jalmetor.Core.JalmetorModel
{
    class PacketParser
    {
        public const int PACKET_HEADER_SIZE = 256;

        private ConcurrentQueue<JalmetorPacket> msgQueue_ = new ConcurrentQueue<JalmetorPacket>();
        /// <summary>
        /// Holds the bytes that have been received but not yet parsed. It is replaced with a new
        /// stream after each complete frame.
        /// </summary>
        private MemoryStream memStream = new MemoryStream();

        public PacketParser()
        {
        }

        public static byte[] Serialize(IMessage msg)
        {
            // The buffer is sized exactly by CalculateSize, so WriteTo fills it completely.
            byte[] byteMsg = new byte[msg.CalculateSize()];
            Google.Protobuf.CodedOutputStream stream = new Google.Protobuf.CodedOutputStream(byteMsg);
            msg.WriteTo(stream);
            return byteMsg;
        }

        public void Receive(byte[] data, int offset, int count)
        {
            memStream.Write(data, offset, count);
            ReceiveInternal(memStream);

        }

        void ReceiveInternal(MemoryStream stream)
        {
            if (stream.CanRead)
            {
                // The first byte gives the header length, from 0 to 255.
                int headerSize = stream.GetBuffer()[0];

                if (headerSize > PACKET_HEADER_SIZE)
                {
                    throw new Exception("header_size over!!! - " + headerSize);
                }

                int streamLength = (int)stream.Length;
                if (headerSize > streamLength - 1)
                {
                    // header 데이터가 아직 도착하지 않음.
                    return;
                }

                // Only the header bytes are parsed here. The body is copied out raw once its full
                // length is present.
                Base.Header header = Base.Header.Parser.ParseFrom(Google.Protobuf.ByteString.CopyFrom(stream.GetBuffer(), 1, headerSize));
                if (header.BodySize < 0 || header.BodySize > int.MaxValue - 1 - headerSize)
                {
                    throw new Exception("body_size invalid!!! - " + header.BodySize);
                }

                // For example, with a header of 20 bytes and a body of 100 bytes, packetSize is
                // 121. With 150 bytes buffered, the 29 bytes left over are moved into a new stream
                // and parsed as the start of the next frame.
                int packetSize = 1 + headerSize + header.BodySize;
                if (packetSize > streamLength)
                {
                    // body 부분이 아직 도착하지 않음.
                    return;
                }

                var body = new byte[header.BodySize];
                Array.Copy(stream.GetBuffer(), (1 + headerSize), body, 0, header.BodySize);

                // 패킷 수신 성공!, 결과 큐에 패킷 추가          
                msgQueue_.Enqueue(new JalmetorPacket(new Header(header), new Packet(header.MsgName, body).setUncompressSize(header.UncompressSize)));

                // 남은 데이터 정리
                memStream = new MemoryStream();

                // 패킷의 길이(packetSize)보다 버퍼 안에 데이터가 더 많은 경우 다음 패킷도 파싱해본다
                if (streamLength > packetSize)
                {
                    memStream.Write(stream.GetBuffer(),
                        packetSize, (int)stream.Length - packetSize);
                    ReceiveInternal(memStream);
                }
            }
        }

        public bool GetMessage(out JalmetorPacket jalmetorPacket)
        {
            return msgQueue_.TryDequeue(out jalmetorPacket);
        }
    }


    public class RequestObject
    {
        public Base.Header header;
        public byte[] byteSend;

        int sendCount = 0;
        int retryCount = 0;

        public int timeoutSecond = 0;

        public DateTime sendTime = DateTime.MinValue;

        /// <summary>
        /// A timeout of 0 disables IsTimeout.
        /// </summary>
        public RequestObject(Base.Header header, byte[] byteSend, int timeout = 0, int retryCount = 0)
        {
            this.header = header;
            this.byteSend = byteSend;
            this.timeoutSecond = timeout;
            this.retryCount = retryCount;
        }

        public int GetSendCount()
        {
            return sendCount;
        }

        /// <summary>
        /// The request expires only after all retries have been sent, or right away when retryCount
        /// is 0, and then only once timeoutSecond has passed since the last send. For example, with
        /// retryCount 2 and a 15-second timeout, there are three sends in total, and the request
        /// expires 15 seconds after the third.
        /// </summary>
        public bool IsExpired()
        {
            if (sendCount > retryCount || retryCount == 0)
            {
                return (DateTime.Now.Subtract(sendTime).TotalSeconds >= timeoutSecond);
            }
            return false;
        }

        /// <summary>
        /// Called before every send attempt, including retries, so sendCount counts attempts, not
        /// successful sends.
        /// </summary>
        public void SetSendTimestamp()
        {
            this.sendCount++;
            this.sendTime = DateTime.Now;
        }

        public string getCommand()
        {
            return header.MsgName;
        }

        public bool IsTimeout()
        {
            if (timeoutSecond == 0)
            {
                return false;
            }

            return (DateTime.Now.Subtract(sendTime).TotalSeconds >= timeoutSecond);
        }

        public bool IsRequest()
        {
            // A sequence of 0 marks a one-way send that nobody waits for a reply to.
            return (header.Seq != 0);
        }
    }
}
