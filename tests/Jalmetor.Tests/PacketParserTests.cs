/*
 * Checks that the packet parser rebuilds frames from a byte stream however it is chunked. The same
 * two frames are fed whole, split at every possible point, and one byte at a time, and GetMessage
 * must return both frames in order each time. The assembly attribute turns off parallel test runs,
 * because Communicator and the Connector settings are static.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Jalmetor.Core.JalmetorModel;
using Jalmetor.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalmetor.Tests
{
    public class PacketParserTests
    {
        /// <summary>
        /// Frame layout: one byte holding the header length, then the serialized Base.Header, then
        /// the body. The length fits in one byte only while the header is under 256 bytes.
        /// RuleTests uses this method to inject frames directly.
        /// </summary>
        internal static byte[] Frame(string msgName, int seq, byte[] body)
        {
            var header = new Base.Header { MsgName = msgName, Seq = seq, BodySize = body.Length };
            byte[] head = header.ToByteArray();
            return new[] { (byte)head.Length }.Concat(head).Concat(body).ToArray();
        }

        static List<JalmetorPacket> Drain()
        {
            var packets = new List<JalmetorPacket>();
            JalmetorPacket packet;
            // Reads until GetMessage returns false, so every packet that is complete at this point
            // is collected.
            while (Communicator.packetParser.GetMessage(out packet))
            {
                packets.Add(packet);
            }
            return packets;
        }

        static void AssertFrames(List<JalmetorPacket> packets, byte[] firstBody, byte[] secondBody)
        {
            Assert.Equal(2, packets.Count);
            Assert.Equal("LoginRes", packets[0].getCommand());
            Assert.Equal(7, packets[0].getHeader().BaseHeader.Seq);
            Assert.Equal(firstBody, packets[0].getBytes());
            Assert.Equal("SnapshotRes", packets[1].getCommand());
            Assert.Equal(8, packets[1].getHeader().BaseHeader.Seq);
            Assert.Equal(secondBody, packets[1].getBytes());
        }

        [Fact]
        public void FramesSplitOrMergedAcrossChunksComeOutWholeAndInOrder()
        {
            // A 300-byte body is larger than any single byte can count, so its size must be read
            // from the header's BodySize field, not from the prefix byte.
            byte[] firstBody = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            byte[] secondBody = { 1, 2, 3 };
            byte[] stream = Frame("LoginRes", 7, firstBody).Concat(Frame("SnapshotRes", 8, secondBody)).ToArray();

            // Flushed before each round, so bytes or packets left from the previous round can't
            // mix into this one.
            Communicator.FlushNetworkQueue();
            Communicator.Receive(stream, 0, stream.Length);
            AssertFrames(Drain(), firstBody, secondBody);

            // Each cut from 1 to length − 1 splits the stream somewhere different: inside the
            // prefix byte, the header, the body, or exactly between the two frames.
            for (int cut = 1; cut < stream.Length; cut++)
            {
                Communicator.FlushNetworkQueue();
                Communicator.Receive(stream, 0, cut);
                Communicator.Receive(stream, cut, stream.Length - cut);
                AssertFrames(Drain(), firstBody, secondBody);
            }

            Communicator.FlushNetworkQueue();
            foreach (byte b in stream)
            {
                Communicator.Receive(new[] { b }, 0, 1);
            }
            AssertFrames(Drain(), firstBody, secondBody);
        }
    }
}
