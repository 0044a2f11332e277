using System;

namespace Mivatix.Can.Resources.MIVATIX_USBCAN
{
        /// <summary>
        /// CRC-16-CCITT (polynomial 0x1021, initial value 0, no reflection) of the USB-CAN packets. As in SBF, the
        /// checksum sits in bytes 2 and 3 of a packet (little-endian) and covers everything from byte 4 to its end.
        /// </summary>
        public static class crc
        {
                private const int CRC_OFFSET = 4;

                public static ushort Compute16CCITT(byte[] buf, int length)
                {
                        ushort crc = 0;
                        for (int i = 0; i < length; i++)
                        {
                                crc ^= (ushort)(buf[i] << 8);
                                for (int bit = 0; bit < 8; bit++)
                                        crc = (ushort)((crc & 0x8000) != 0 ? (crc << 1) ^ 0x1021 : crc << 1);
                        }
                        return crc;
                }

                public static bool IsValid(byte[] packet)
                {
                        if (packet.Length < CRC_OFFSET)
                                return false;
                        byte[] covered = new byte[packet.Length - CRC_OFFSET];
                        Array.Copy(packet, CRC_OFFSET, covered, 0, covered.Length);
                        return Compute16CCITT(covered, covered.Length) == BitConverter.ToUInt16(packet, 2);
                }
        }
}
