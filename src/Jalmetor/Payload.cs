/*
 * Payload groups packets by command, at most one per command. PayloadConverter maps packets to and
 * from the protobuf Base.Payload wire message, carrying the command, bytes and priority. When
 * converting incoming payloads, it numbers the packets by position so that ones with equal
 * priority keep their arrival order when sorted.
 */
using System.Collections.Generic;

namespace Jalmetor
{
    public class Payload {

        private IDictionary<string, Packet> payloads = new Dictionary<string, Packet>();

        public Payload() { 

        }

        public Payload add(Packet packet) {
            // Dictionary.Add throws ArgumentException when the command is already present.
            payloads.Add(packet.GetCommand(), packet);
            return this;
        }

        public Payload addAll(ICollection<Packet> packets) {
            foreach(var packet in packets) {
                // A duplicate command throws part way through, leaving the earlier packets added.
                add(packet);
            }
            return this;
        }

        public Packet getPacket(string command) {
            Packet packet = null;
            // An unknown command leaves the out value null, so the caller gets null.
            payloads.TryGetValue(command, out packet);
            return packet;
        }

        public ICollection<Packet> values() {
            return payloads.Values;
        }   
    }
   
    internal class PayloadConverter {

        public static Base.Payload convert(Packet packet) {
            return new Base.Payload() {
                Command = packet.GetCommand(),
                Data = Google.Protobuf.ByteString.CopyFrom(packet.GetBytes()),
                Priority = packet.getPriority()
            };
        }

        public static IEnumerable<Base.Payload> convert(ICollection<Packet> packets) {
            var result = new List<Base.Payload>();
            foreach (var packet in packets) {
                result.Add(convert(packet));
            }
            return result;
        }

        public static Packet convert(Base.Payload payload) {
            // The new packet keeps the default uncompressed size of 0, empty service and sub ids,
            // and index 0 until the batch overload numbers it.
            return new Packet(payload.Command, payload.Data).setPriority(payload.Priority);
        }

        public static ICollection<Packet> convert(IEnumerable<Base.Payload> payloads) {
            var res = new List<Packet>();
            var index = 0;
            foreach (var payload in payloads) {
                // The index follows enumeration order: 0 for the first payload, 1 for the next,
                // and so on.
                res.Add(convert(payload).setIndex(index++));
            }
            return res;
        }
    }
}
