using System;

namespace Mivatix.Gps
{
	/// <summary>
	/// CRC-CCITT is a cyclic redundancy check polynomial (0x1021) which is calculated in accordance to ITU-T V.41.
	/// It is used for error detection in packet radio (AX.25), X.25 and Bluetooth communications among others.
	/// </summary>
	/// <remarks>http://msdn.microsoft.com/en-us/magazine/dd419660.aspx</remarks>
	public class Crc16Ccitt
	{
		/// <summary>
		/// Table entry i is the CRC of byte i fed in most significant bit first. Each byte then
		/// costs one lookup in ComputeChecksum.
		/// </summary>
		private const ushort poly = 0x1021;
		private readonly ushort initialValue;
		private readonly ushort[] table = new ushort[256];
		
		public Crc16Ccitt(InitialCrcValue initialValue)
		{
			this.initialValue = (ushort)initialValue;

			for (int i = 0; i < table.Length; ++i)
			{
				ushort temp = 0, a = (ushort)(i << 8);
				for (int j = 0; j < 8; ++j)
				{
					if (((temp ^ a) & 0x8000) != 0)
					{
						temp = (ushort)((temp << 1) ^ poly);
					}
					else
					{
						temp <<= 1;
					}
					a <<= 1;
				}
				table[i] = temp;
			}
		}
		
		public ushort ComputeChecksum(byte[] bytes, int start, int length)
		{
			ushort crc = initialValue;
			for (int i = start; i < length; ++i)
			{
				unchecked
				{
					// The left shift can exceed 16 bits. The ushort cast drops those high bits.
					crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ bytes[i]]);
				}
			}
			return crc;
		}
		
		public byte[] ComputeChecksumBytes(byte[] bytes)
		{
			// Empty input returns the initial value. BitConverter orders the two bytes by machine
			// endianness.
			ushort crc = ComputeChecksum(bytes, 0, bytes.Length);
			return BitConverter.GetBytes(crc);
		}
	}
}
