/*
 * Pairs a Header with a Packet body. The command name comes either from the message itself through
 * Packet.GetMsgCmd, or from a header that was already parsed.
 */
using Google.Protobuf;

namespace Jalmetor.Core.JalmetorModel
{
    public class JalmetorPacket
    {
        private Header header;
        private Packet packet;

        public JalmetorPacket(Google.Protobuf.IMessage message)
        {
            this.header = new Header(Jalmetor.Packet.GetMsgCmd(message));
            this.packet = new Packet(message);
        }

        public JalmetorPacket(Header header, Packet packet)
        {
            this.header = header;
            this.packet = packet;
        }

        public Header getHeader()
        {
            return this.header;
        }

        public string getCommand()
        {
            return this.header.Command;
        }

        public byte[] getBytes()
        {
            return this.packet.GetBytes();
        }

        public Packet getPacket()
        {
            return this.packet;
        }
    }
}
