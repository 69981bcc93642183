// Stand-in for BinaryStream of the maker's network library, which can't be had here: a growable byte
// buffer, written and then read in order, with only the members that this project calls.
using System;

namespace Selvovan.NetCode.Serialization.Serializers
{
    public class BinaryStream
    {
        private byte[] buffer;

        private int readPosition;

        public BinaryStream()
        {
            buffer = new byte[16];
        }

        /// <summary>
        /// A stream to read the received bytes from.
        /// </summary>
        public BinaryStream(byte[] data)
        {
            buffer = data;
            Length = data.Length;
        }

        /// <summary>
        /// The underlying buffer; only its first Length bytes were written.
        /// </summary>
        public byte[] Buffer => buffer;

        public int Length { get; private set; }

        public void WriteInt(int value)
        {
            if (Length + sizeof(int) > buffer.Length)
            {
                Array.Resize(ref buffer, Math.Max(buffer.Length * 2, Length + sizeof(int)));
            }

            BitConverter.TryWriteBytes(buffer.AsSpan(Length), value);
            Length += sizeof(int);
        }

        public int ReadInt()
        {
            var value = BitConverter.ToInt32(buffer, readPosition);
            readPosition += sizeof(int);
            return value;
        }
    }
}
