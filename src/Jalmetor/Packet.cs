/*
 * Holds one message: a command name and its raw bytes, plus a target service and sub id, request
 * settings, an uncompressed-size marker, and a priority and index pair used for ordering. A packet
 * can be built from a byte array, a protobuf ByteString or a protobuf message; for a message, its
 * short type name becomes the command. Setters return the same instance so calls can be chained.
 * CompareTo sorts packets by priority first and then by index.
 */
using Google.Protobuf;
using System;

namespace Jalmetor
{
    public class Packet : IComparable<Packet> {

        private string command;
        private Byte[] buf;
    
        private string serviceId = ""; // 요청 대상 서비스 ID
        private string subId    = "";  // 요청 대상 서비스 내부식별자
    
        private int reqTimeout = 0; // 응답 타임아웃
        private int retryCount = 0; // 요청 재시도 횟수
        private int unCompressSize = 0; // 압축된 Packet의 압축되기 전의 원본데이터 사이즈. 0은 압축되지 않은 상태.
        /// <summary>
        /// Lower values sort first in CompareTo.
        /// </summary>
        private int priority = 0;
        /// <summary>
        /// Position within a received batch, assigned by PayloadConverter; CompareTo reads it only
        /// when two priorities are equal.
        /// </summary>
        private int index = 0;

        public Packet(string command, Byte[] buffer) {
            this.command = command;
            this.buf = buffer;
        }

        public Packet(string command, ByteString buffer) {
            this.command = command;
            // ToByteArray copies the bytes, so later changes to the ByteString do not reach this
            // packet.
            this.buf = buffer.ToByteArray();
        }

        public Packet(IMessage message) {
            // The short type name becomes the command, which is the key PacketDispatcher looks up
            // when the packet comes back in.
            this.command = GetMsgCmd(message);
            // The buffer is sized exactly to the serialized length, so the message fills it with
            // no trailing bytes.
            this.buf = new Byte[message.CalculateSize()];
            CodedOutputStream output = new CodedOutputStream(buf);
            message.WriteTo(output);
        }

        public int CompareTo(Packet other) {
            // Example: (priority 2, index 0) against (priority 1, index 5) returns 1, so the
            // priority-1 packet sorts first; two priority-1 packets with indexes 3 and 5 return
            // -1.
            if (this.priority == other.getPriority()) {
                return this.index.CompareTo(other.index);
            } else if (this.priority < other.getPriority()) {
                return -1;
            } else {
                return 1;
            }
        }
    
        public static string GetMsgCmd(IMessage message) {
            if (message != null) {
                return message.GetType().Name;
            }
            // A null message yields an empty command.
            return "";
        }
        
        public static string GetMsgCmd<T>() where T : IMessage {
            // Gives the name without needing an instance; it equals GetMsgCmd(message) only when
            // the message's runtime type is exactly T.
            return typeof(T).Name;
        }
    
        /// <summary>
        /// Decodes in place and returns this. Only a positive uncompressed size triggers it, and
        /// the size is then reset, so the next typed listener parses the decoded bytes as they are.
        /// </summary>
        public Packet decompress() {
            if (this.unCompressSize > 0) {
                // LZ4 decoding is told the exact output length, and the compressed array is
                // replaced by the decoded one.
                this.buf = LZ4.LZ4Codec.Decode(this.buf, 0, this.buf.Length, this.unCompressSize);
                this.unCompressSize = 0;
            }
            return this;
        }
    
        public bool isCompress() {
            return this.unCompressSize > 0;
        }
    
        public string GetCommand() {
            return command;
        }
    
        public Byte[] GetBytes() {
            return buf;
        }
    
        public int GetTimeout() {
            return reqTimeout;
        }
    
        public int GetRetryCount() {
            return retryCount;
        }
    
        public int getUnCompressSize() {
            return unCompressSize;
        }
    
        public Packet setUncompressSize(int size) {
            // Any positive size marks the bytes as compressed; zero or a negative value leaves
            // them to be read as they are.
            this.unCompressSize = size;
            return this;
        }
    
        public int getPriority() {
            return priority;
        }
    
        public Packet setPriority(int priority) {
            this.priority = priority;
            return this;
        }
        
        public Packet setIndex(int index) {
            this.index = index;
            return this;
        }
    
        public string GetService() { return this.serviceId; }
        internal Packet SetServiceId(string serviceId) {
            this.serviceId = serviceId;
            return this;
        }

        public string GetSubId() { return this.subId; }
        internal Packet SetSubId(string subId) {
            this.subId = subId;
            return this;
        }
    }
}
