using System;

namespace Mivatix.Can.Resources.MIVATIX_USBCAN
{
        /// <summary>
        /// CRC-16-CCITT (initial value 0) of the USB-CAN packets, as Mivatix.Gps computes it for SBF. As in SBF, the
        /// checksum sits in bytes 2 and 3 of a packet (little-endian) and covers everything from byte 4 to its end.
        /// </summary>
        public static class crc
        {
                private const int CRC_OFFSET = 4;
                private static readonly Mivatix.Gps.Crc16Ccitt ccitt = new Mivatix.Gps.Crc16Ccitt(Mivatix.Gps.InitialCrcValue.Zeros);

                public static ushort Compute16CCITT(byte[] buf, int length)
                {
                        return ccitt.ComputeChecksum(buf, 0, length);
                }

                public static bool IsValid(byte[] packet)
                {
                        if (packet.Length < CRC_OFFSET)
                                return false;
                        return ccitt.ComputeChecksum(packet, CRC_OFFSET, packet.Length) == BitConverter.ToUInt16(packet, 2);
                }
        }
}
