// Stand-in for the BlakeSharp library (not served by a package registry): BLAKE-256 (14 rounds),
// written from the published BLAKE specification (Aumasson, Henzen, Meier, Phan: "SHA-3 proposal BLAKE").
using System;
using System.Security.Cryptography;

namespace BlakeSharp
{
	public sealed class Blake256 : HashAlgorithm
	{
		static readonly uint[] IV = {
			0x6A09E667, 0xBB67AE85, 0x3C6EF372, 0xA54FF53A, 0x510E527F, 0x9B05688C, 0x1F83D9AB, 0x5BE0CD19 };

		static readonly uint[] C = {
			0x243F6A88, 0x85A308D3, 0x13198A2E, 0x03707344, 0xA4093822, 0x299F31D0, 0x082EFA98, 0xEC4E6C89,
			0x452821E6, 0x38D01377, 0xBE5466CF, 0x34E90C6C, 0xC0AC29B7, 0xC97C50DD, 0x3F84D5B5, 0xB5470917 };

		static readonly int[,] Sigma = {
			{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 },
			{ 14, 10, 4, 8, 9, 15, 13, 6, 1, 12, 0, 2, 11, 7, 5, 3 },
			{ 11, 8, 12, 0, 5, 2, 15, 13, 10, 14, 3, 6, 7, 1, 9, 4 },
			{ 7, 9, 3, 1, 13, 12, 11, 14, 2, 6, 5, 10, 4, 0, 15, 8 },
			{ 9, 0, 5, 7, 2, 4, 10, 15, 14, 1, 11, 12, 6, 8, 3, 13 },
			{ 2, 12, 6, 10, 0, 11, 8, 3, 4, 13, 7, 5, 15, 14, 1, 9 },
			{ 12, 5, 1, 15, 14, 13, 4, 10, 0, 7, 6, 3, 9, 2, 8, 11 },
			{ 13, 11, 7, 14, 12, 1, 3, 9, 5, 0, 15, 4, 8, 6, 2, 10 },
			{ 6, 15, 14, 9, 11, 3, 0, 8, 12, 2, 13, 7, 1, 4, 10, 5 },
			{ 10, 2, 8, 4, 7, 6, 1, 5, 15, 11, 9, 14, 3, 12, 13, 0 } };

		readonly uint[] h = new uint[8];
		readonly uint[] m = new uint[16];
		readonly uint[] v = new uint[16];
		readonly byte[] buffer = new byte[64];
		int bufferLength;
		ulong bitCount;

		public Blake256()
		{
			HashSizeValue = 256;
			Initialize();
		}

		public override void Initialize()
		{
			Array.Copy(IV, h, 8);
			bufferLength = 0;
			bitCount = 0;
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			while (cbSize > 0)
			{
				if (bufferLength == 64)
				{
					bitCount += 512;
					Compress(buffer, bitCount);
					bufferLength = 0;
				}
				int n = Math.Min(64 - bufferLength, cbSize);
				Buffer.BlockCopy(array, ibStart, buffer, bufferLength, n);
				bufferLength += n;
				ibStart += n;
				cbSize -= n;
			}
		}

		protected override byte[] HashFinal()
		{
			ulong total = bitCount + (ulong)bufferLength * 8;
			if (bufferLength == 64)
			{
				Compress(buffer, total);
				bufferLength = 0;
			}
			// Padding: a 1 bit, zeros up to 447 bits mod 512, a 1 bit, then the 64-bit message length.
			// The counter of a block that holds no message bits is 0.
			ulong counter = bufferLength == 0 ? 0 : total;
			Array.Clear(buffer, bufferLength, 64 - bufferLength);
			buffer[bufferLength] = 0x80;
			if (bufferLength > 55)
			{
				Compress(buffer, counter);
				Array.Clear(buffer, 0, 64);
				counter = 0;
			}
			buffer[55] |= 0x01;
			for (int i = 0; i < 8; i++)
				buffer[56 + i] = (byte)(total >> (56 - 8 * i));
			Compress(buffer, counter);

			byte[] result = new byte[32];
			for (int i = 0; i < 8; i++)
			{
				result[4 * i] = (byte)(h[i] >> 24);
				result[4 * i + 1] = (byte)(h[i] >> 16);
				result[4 * i + 2] = (byte)(h[i] >> 8);
				result[4 * i + 3] = (byte)h[i];
			}
			return result;
		}

		void Compress(byte[] block, ulong counter)
		{
			for (int i = 0; i < 16; i++)
				m[i] = (uint)(block[4 * i] << 24 | block[4 * i + 1] << 16 | block[4 * i + 2] << 8 | block[4 * i + 3]);
			uint t0 = (uint)counter, t1 = (uint)(counter >> 32);
			for (int i = 0; i < 8; i++)
				v[i] = h[i];
			// The salt is zero: v8..v11 are c0..c3.
			for (int i = 0; i < 4; i++)
				v[8 + i] = C[i];
			v[12] = t0 ^ C[4];
			v[13] = t0 ^ C[5];
			v[14] = t1 ^ C[6];
			v[15] = t1 ^ C[7];
			for (int r = 0; r < 14; r++)
			{
				int s = r % 10;
				G(s, 0, 0, 4, 8, 12);
				G(s, 1, 1, 5, 9, 13);
				G(s, 2, 2, 6, 10, 14);
				G(s, 3, 3, 7, 11, 15);
				G(s, 4, 0, 5, 10, 15);
				G(s, 5, 1, 6, 11, 12);
				G(s, 6, 2, 7, 8, 13);
				G(s, 7, 3, 4, 9, 14);
			}
			for (int i = 0; i < 8; i++)
				h[i] ^= v[i] ^ v[i + 8];
		}

		void G(int s, int i, int a, int b, int c, int d)
		{
			int x = Sigma[s, 2 * i], y = Sigma[s, 2 * i + 1];
			v[a] += v[b] + (m[x] ^ C[y]);
			v[d] = Rotr(v[d] ^ v[a], 16);
			v[c] += v[d];
			v[b] = Rotr(v[b] ^ v[c], 12);
			v[a] += v[b] + (m[y] ^ C[x]);
			v[d] = Rotr(v[d] ^ v[a], 8);
			v[c] += v[d];
			v[b] = Rotr(v[b] ^ v[c], 7);
		}

		static uint Rotr(uint x, int n)
		{
			return (x >> n) | (x << (32 - n));
		}
	}
}
