using System.IO;

namespace DuplicateLandeza
{
    /// <summary>
    /// The CRC-32 of ZIP archives (polynomial 0xEDB88320), folded one byte at a time, so that a
    /// file's CRC can be compared with the CRC that an archive stores for an entry.
    /// </summary>
    internal static class Crc
    {
        internal const uint CRC_SEED = 0;

        private static readonly uint[] table = MakeTable();

        private static uint[] MakeTable()
        {
            uint[] t = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                t[n] = c;
            }
            return t;
        }

        /// <summary>
        /// Folds one byte into a finished CRC and returns the finished CRC of the longer input.
        /// </summary>
        internal static uint getCRC(uint crcValue, long value)
        {
            uint c = ~crcValue;
            c = table[(c ^ (uint)value) & 0xFF] ^ (c >> 8);
            return ~c;
        }
    }

    /// <summary>
    /// Reads a stream in blocks and hands it out one byte at a time.
    /// </summary>
    internal class ByteBuffer
    {
        private readonly Stream stream;
        private readonly byte[] block;
        private int count;
        private int position;

        internal ByteBuffer(Stream stream, int blockSize)
        {
            this.stream = stream;
            block = new byte[blockSize];
        }

        /// <summary>
        /// Returns the next byte (0 to 255), or -1 at the end of the stream.
        /// </summary>
        internal long getULong()
        {
            if (position == count)
            {
                count = stream.Read(block, 0, block.Length);
                position = 0;
                if (count <= 0)
                {
                    count = 0;
                    return -1;
                }
            }
            return block[position++];
        }
    }
}
