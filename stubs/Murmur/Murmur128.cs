// Stands in for the Murmur library's 128-bit hash algorithm (assembly "Murmur"), which is not served.
// MurmurHash3_x64_128 written from the published algorithm; the digest is h1 then h2, each as
// 8 little-endian bytes.
using System;
using System.Security.Cryptography;

namespace Murmur
{
    public class Murmur128 : HashAlgorithm
    {
        private const ulong C1 = 0x87c37b91114253d5UL;
        private const ulong C2 = 0x4cf5ad432745937fUL;

        /// <summary>
        /// The seed is fixed at zero in this stub, and the class can be made directly; in the
        /// library, Murmur128 is abstract and the caller chooses the seed.
        /// </summary>
        private const uint Seed = 0;
        private ulong _h1, _h2;
        private long _length;
        private readonly byte[] _tail = new byte[16];
        private int _tailLength;

        public Murmur128()
        {
            HashSizeValue = 128;
            Initialize();
        }

        public override void Initialize()
        {
            _h1 = Seed;
            _h2 = Seed;
            _length = 0;
            _tailLength = 0;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            _length += cbSize;
            var offset = ibStart;
            var end = ibStart + cbSize;

            // Complete a block begun by an earlier call.
            if (_tailLength > 0)
            {
                var take = Math.Min(16 - _tailLength, cbSize);
                Buffer.BlockCopy(array, offset, _tail, _tailLength, take);
                _tailLength += take;
                offset += take;
                if (_tailLength < 16)
                    return;
                Block(_tail, 0);
                _tailLength = 0;
            }

            while (end - offset >= 16)
            {
                Block(array, offset);
                offset += 16;
            }

            _tailLength = end - offset;
            if (_tailLength > 0)
                Buffer.BlockCopy(array, offset, _tail, 0, _tailLength);
        }

        private void Block(byte[] data, int offset)
        {
            var k1 = BitConverter.ToUInt64(data, offset);
            var k2 = BitConverter.ToUInt64(data, offset + 8);

            k1 *= C1; k1 = Rotl(k1, 31); k1 *= C2; _h1 ^= k1;
            _h1 = Rotl(_h1, 27); _h1 += _h2; _h1 = _h1 * 5 + 0x52dce729;

            k2 *= C2; k2 = Rotl(k2, 33); k2 *= C1; _h2 ^= k2;
            _h2 = Rotl(_h2, 31); _h2 += _h1; _h2 = _h2 * 5 + 0x38495ab5;
        }

        protected override byte[] HashFinal()
        {
            ulong h1 = _h1, h2 = _h2;
            ulong k1 = 0, k2 = 0;

            // Tail: bytes 8..15 go into k2, bytes 0..7 into k1, little-endian.
            for (var i = _tailLength - 1; i >= 8; i--)
                k2 = (k2 << 8) | _tail[i];
            if (_tailLength > 8)
            {
                k2 *= C2; k2 = Rotl(k2, 33); k2 *= C1; h2 ^= k2;
            }
            for (var i = Math.Min(_tailLength, 8) - 1; i >= 0; i--)
                k1 = (k1 << 8) | _tail[i];
            if (_tailLength > 0)
            {
                k1 *= C1; k1 = Rotl(k1, 31); k1 *= C2; h1 ^= k1;
            }

            h1 ^= (ulong)_length;
            h2 ^= (ulong)_length;
            h1 += h2;
            h2 += h1;
            h1 = Fmix(h1);
            h2 = Fmix(h2);
            h1 += h2;
            h2 += h1;

            var result = new byte[16];
            Buffer.BlockCopy(BitConverter.GetBytes(h1), 0, result, 0, 8);
            Buffer.BlockCopy(BitConverter.GetBytes(h2), 0, result, 8, 8);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(result, 0, 8);
                Array.Reverse(result, 8, 8);
            }
            return result;
        }

        private static ulong Rotl(ulong x, int r)
        {
            return (x << r) | (x >> (64 - r));
        }

        private static ulong Fmix(ulong k)
        {
            k ^= k >> 33;
            k *= 0xff51afd7ed558ccdUL;
            k ^= k >> 33;
            k *= 0xc4ceb9fe1a85ec53UL;
            k ^= k >> 33;
            return k;
        }
    }
}
