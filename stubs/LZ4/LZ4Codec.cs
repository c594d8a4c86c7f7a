// Stand-in for the lz4net package, which no package source here serves: it keeps the one member
// the library calls, LZ4.LZ4Codec.Decode, and hands the work to K4os.Compression.LZ4.
using System;

namespace LZ4
{
    public static class LZ4Codec
    {
        /// <summary>
        /// Decodes a raw LZ4 block into a new array of exactly outputLength bytes.
        /// </summary>
        public static byte[] Decode(byte[] input, int inputOffset, int inputLength, int outputLength)
        {
            byte[] output = new byte[outputLength];
            int decoded = K4os.Compression.LZ4.LZ4Codec.Decode(input, inputOffset, inputLength, output, 0, outputLength);
            if (decoded != outputLength)
            {
                throw new ArgumentException("LZ4 block does not decode to " + outputLength + " bytes");
            }
            return output;
        }
    }
}
