/*
 * Value type carrying one CAN frame in either direction: identifier, message kind, payload with
 * its length, capture time.
 */
using System;

namespace Mivatix.Can
{
    public struct CanFrame
    {
        public CanMsgType Type { get; set; }
        public uint ID { get; set; }
        public TimeSpan TimeStamp { get; set; }
        public byte DLC { get; set; }
        public byte[] Data { get; set; }
        public DirectionType Direction { get; set; }
    }
}
