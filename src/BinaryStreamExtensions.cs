/*
 * Copies the first Length bytes of a BinaryStream's Buffer into a new array of exactly that size,
 * so any spare capacity beyond Length is left out.
 */
using System;
using Selvovan.NetCode.Serialization.Serializers;

namespace Selvovan.Standoff.Core
{
    public static class BinaryStreamExtensions
    {
        public static byte[] ToArray(this BinaryStream binaryStream)
        {
            var array = new byte[binaryStream.Length];
            Array.Copy(binaryStream.Buffer, array, array.Length);
            return array;
        }
    }
}
