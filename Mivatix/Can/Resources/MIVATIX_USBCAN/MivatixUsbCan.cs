/*
 * Drives a USB-to-CAN adapter through the FTDI D2XX library. Initialize picks and opens one device
 * channel, configures the serial link, sends an open command, then starts a background receive
 * thread and a 500 ms bus-load timer. Packets in both directions start with a 6-byte header (sync
 * word, checksum, type id, total length) followed by a type-specific body, and the nested structs
 * convert between these packets and CanFrame or device state. The background loop polls for bytes,
 * lets Parse split and dispatch them, and in the same pass sends one frame from the ring buffer
 * that Transmit fills, gated by the device's flow-control state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;

using FTD2XX_NET;

namespace Mivatix.Can.Resources.MIVATIX_USBCAN
{
        public class MivatixUsbCan : ICanHardware
        {
              /// <summary>
              /// Header layout: sync word at bytes 0–1, checksum at 2–3, type id at 4 and total
              /// packet length at 5; the body starts at offset 6, which is why several decoders
              /// read data[6] directly.
              /// </summary>
              private const int SBF_HEADER_LEN = 6;
              /// <summary>
              /// The checksum covers bytes from this offset to the end of the packet, that is the
              /// type id, the length byte and the body, but not the sync word or the checksum
              /// itself; for a 7-byte command packet that is 3 bytes.
              /// </summary>
              private const int CRC_OFFSET = 4;

              /// <summary>
              /// Frame body prefix: 2 bytes low ID half, 2 bytes high ID half and 1 specs byte
              /// holding type and DLC; CAN data follows at offset 5.
              /// </summary>
              private const int FRAME_HEADER_LENGTH = 5;
              /// <summary>
              /// 5-byte prefix plus up to 8 data bytes; received FRAME bodies are always copied at
              /// this full size.
              /// </summary>
              private const int FRAME_LEN = 13;
              /// <summary>
              /// 2-byte millisecond timestamp, 4-byte ID, 1 specs byte and up to 8 data bytes.
              /// </summary>
              private const int FRAME_TS_LEN = 15;
              private const int COMMAND_LEN = 1;
              /// <summary>
              /// One status byte followed by a 16-bit error count.
              /// </summary>
              private const int STATUS_LEN = 3;
              /// <summary>
              /// One hardware version byte followed by a 16-bit firmware version.
              /// </summary>
              private const int VERSION_LEN = 3;
              private const int FLOW_CONTROL_LEN = 1;

              /// <summary>
              /// Serial rate programmed into the FTDI chip; it is separate from the CAN Baudrate
              /// given to Initialize, which only feeds the bus-load figure and Reset.
              /// </summary>
              private const uint BAUDRATE_FTDI_CHIP = 1250000;
              
              /// <summary>
              /// BitConverter writes this as 0x24 then 0x40 on a little-endian host; Parse rebuilds
              /// the word from the two bytes in that order to find packet starts.
              /// </summary>
              private const int SYNC = 0x4024;
              /// <summary>
              /// Slots in the transmit ring; in steady state one slot stays free to tell full from
              /// empty, so at most 199 frames wait.
              /// </summary>
              private const int TX_BUFFER_SIZE = 200;
              private static int notReadyExcess = 0;

              /// <summary>
              /// Value of the type byte at header offset 4; Parse checks it with Enum.IsDefined and
              /// skips values outside 1–6 as bare 6-byte headers.
              /// </summary>
              private enum _UsbCanIdType : byte
              {
                      FRAME = 0x1,
                      FRAME_TS = 0x2,
                      COMMAND = 0x3,
                      STATUS = 0x4,
                      VERSION = 0x5,
                      FLOW_CONTROL = 0x6
              }

              /// <summary>
              /// Value found in body byte 6 of a flow-control packet; only 0 lets frames be queued
              /// and sent.
              /// </summary>
              private enum _UsbCanFlowControlFlags
              {
                      FLOW_READY = 0,
                      FLOW_NOT_READY = 1
              }

              /// <summary>
              /// Sync, checksum and id have private getters, so only ToByteArray can read them.
              /// Packet builders serialize the header twice: first with checksum 0 so the id and
              /// length bytes sit in place for the checksum, then again to write the computed
              /// checksum.
              /// </summary>
              private struct HeaderBlock_t
              {
                      public ushort sync { private get; set; } // 2 bytes
                      public ushort crc { private get; set; } // 2 bytes
                      public _UsbCanIdType id { private get; set; } // 1 byte
                      public byte length { get; set; } // 1 byte

                      public byte[] ToByteArray()
                      {
                              byte[] bytes = new byte[6];

                              // BitConverter follows host byte order; on a little-endian host the
                              // low byte comes first, which is the order Parse expects.
                              byte[] temp = BitConverter.GetBytes(sync);
                              Array.Copy(temp, 0, bytes, 0, 2);
                              temp = BitConverter.GetBytes(crc);
                              Array.Copy(temp, 0, bytes, 2, 2);
                              bytes[4] = (byte)id;
                              bytes[5] = length;

                              return bytes;
                      }

                      public void FromByteArray(byte[] data)
                      {
                              sync = BitConverter.ToUInt16(data, 0);
                              this.crc = BitConverter.ToUInt16(data, 2);
                              id = (_UsbCanIdType)data[4];
                              length = data[5];
                      }
              }

              /// <summary>
              /// Converts between a CanFrame and its 5+DLC byte body; the private properties are
              /// only scratch values reused by each call.
              /// </summary>
              private struct UsbCanFrame_t
              {
                      private ushort lsb_id { get; set; } // 2 bytes
                      private ushort msb_id { get; set; } // 2 bytes
                      private byte specs { get; set; } // 1 byte
                      private byte[] bytes { get; set; } // max 8 bytes

                      public byte[] ToByteArray(CanFrame frame)
                      {
                              byte[] result = new byte[frame.DLC + FRAME_HEADER_LENGTH];

                              // Example: ID 0x18FF1234 gives lsb_id 0x1234 and msb_id 0x18FF,
                              // written as 34 12 FF 18 on a little-endian host.
                              lsb_id = (ushort)(frame.ID & 0xFFFF);
                              byte[] temp = BitConverter.GetBytes(lsb_id);
                              Array.Copy(temp,0,result,0,2);

                              msb_id = (ushort)((frame.ID & 0xFFFF0000)>>16);
                              temp = BitConverter.GetBytes(msb_id);
                              Array.Copy(temp, 0, result, 2, 2);

                              // Bits 4–5 carry the frame type and bits 0–3 the DLC; & binds
                              // tighter than |, so the 0x30 mask applies to the shifted type only.
                              // Example: a type with value 1 and DLC 8 gives 0x10 | 0x08 = 0x18.
                              specs = (byte)((0 | (((byte)frame.Type) << 4)  & 0x30)  | (frame.DLC & 0x0F));
                              result[4] = specs;

                              // This clamp runs after the result is sized and specs is built, so
                              // it only shortens the copy. Example: DLC 8 with a 3-byte Data gives
                              // a 13-byte result whose specs still says 8 and whose bytes 8–12
                              // stay zero.
                              if (frame.DLC > frame.Data.Length)
                              {
                                      frame.DLC = (byte)frame.Data.Length;
                              }

                              Array.Copy(frame.Data, 0, result, FRAME_HEADER_LENGTH, frame.DLC);

                              return result;
                      }

                      public CanFrame FromByteArray(byte[] data)
                      {
                              // A fresh 8-byte array per call keeps received frames from sharing a
                              // data array; bytes past DLC stay zero.
                              bytes = new byte[8];

                              lsb_id = BitConverter.ToUInt16(data, 0);
                              msb_id = BitConverter.ToUInt16(data, 2);
                              specs = data[4];

                              CanFrame frame = new CanFrame();
                              frame.ID = (((uint)msb_id) << 16) | (uint)lsb_id;
                              // DLC is the low nibble, 0–15; a value above 8 makes the copy below
                              // overrun both the 8-byte array and the 13-byte input, and
                              // Array.Copy throws.
                              frame.DLC = (byte)(specs & 0x0F);
                              frame.Type = (CanMsgType)((specs & 0x30) >> 4);

                              Array.Copy(data, FRAME_HEADER_LENGTH, bytes, 0, frame.DLC);
                              frame.Data = bytes;

                              return frame;
                      }
              }

              /// <summary>
              /// Wraps the frame body in the 6-byte header: Parse uses ToCanFrame for FRAME packets
              /// and writeCANdata uses FromCanFrame for outgoing ones.
              /// </summary>
              private struct UsbCanFrameBlock_t
              {
                      private UsbCanFrame_t _usbCanFrame;
              
                      public CanFrame ToCanFrame(byte[] data)
                      {
                              byte[] canFrameData = new byte[FRAME_LEN];
                              // Always copies 13 bytes from offset 6, so data must hold at least
                              // 19 bytes whatever the DLC; the body decoder then keeps only DLC
                              // data bytes.
                              Array.Copy(data, SBF_HEADER_LEN, canFrameData, 0, FRAME_LEN);
                              CanFrame frame = _usbCanFrame.FromByteArray(canFrameData);

                              return frame;
                      }

                      public byte[] FromCanFrame(CanFrame frame)
                      {
                              // Total packet length, also stored in the header. Example: DLC 8
                              // gives 6 + 5 + 8 = 19 bytes, of which the checksum covers 19 − 4 =
                              // 15.
                              byte data_length = (byte)(SBF_HEADER_LEN + FRAME_HEADER_LENGTH + frame.DLC);
                              byte crc_length = (byte)(data_length - CRC_OFFSET);
                              byte[] data = new byte[data_length];
                              byte[] crc_bytes = new byte[crc_length];
                              HeaderBlock_t header = new HeaderBlock_t();

                              header.sync = SYNC;
                              header.id = _UsbCanIdType.FRAME;
                              header.length = (byte)(data_length);

                              _usbCanFrame = new UsbCanFrame_t();
                              // The header goes in first, with checksum 0, so bytes 4 and 5 (id
                              // and length) are present when the checksum range is copied out.
                              Array.Copy(header.ToByteArray(), 0, data, 0, SBF_HEADER_LEN);
                              Array.Copy(_usbCanFrame.ToByteArray(frame), 0, data, SBF_HEADER_LEN, header.length - SBF_HEADER_LEN);

                              Array.Copy(data, CRC_OFFSET, crc_bytes, 0, crc_length); // from LENGTH_INDEX till end of data
                              // Checksum over type id, length and body, computed by
                              // crc.Compute16CCITT; Parse checks received packets with
                              // crc.IsValid.
                              header.crc = crc.Compute16CCITT(crc_bytes, crc_length);

                              // Re-serializing rewrites bytes 0–5 with the same sync, id and
                              // length plus the filled checksum; without this step the packet
                              // would carry checksum 0.
                              Array.Copy(header.ToByteArray(), 0, data, 0, SBF_HEADER_LEN);

                              return data;
                      }
                      
              }

              /// <summary>
              /// Timestamped frame body: timestamp at 0–1, ID halves at 2–5, specs at 6, data from
              /// 7.
              /// </summary>
              private struct UsbCanFrameTs_t
              {
                      private ushort ts { get; set; } // 2 bytes
                      private ushort lsb_id { get; set; } // 2 bytes
                      private ushort msb_id { get; set; } // 2 bytes
                      private byte specs { get; set; } // 1 byte
                      private byte[] bytes { get; set; } // max 8 bytes

                      public byte[] ToByteArray()
                      {
                              byte[] result = new byte[FRAME_TS_LEN];
                              byte[] temp = BitConverter.GetBytes(ts);
                              Array.Copy(temp, 0, result, 0, 2);
                              temp = BitConverter.GetBytes(lsb_id);
                              Array.Copy(temp, 0, result, 2, 2);
                              temp = BitConverter.GetBytes(msb_id);
                              Array.Copy(temp, 0, result, 4, 2);
                              result[6] = specs;

                              int length = specs & 0x0F;
                              Array.Copy(bytes, 0, result, 7, length);

                              return result;
                      }

                      public CanFrame FromByteArray(byte[] data)
                      {
                              // Device timestamp in milliseconds, 0 to 65,535.
                              ts = BitConverter.ToUInt16(data, 0);
                              lsb_id = BitConverter.ToUInt16(data, 2);
                              msb_id = BitConverter.ToUInt16(data, 4);
                              specs = data[6];

                              int length = specs & 0x0F;
                              bytes = new byte[8];
                              Array.Copy(data, 7, bytes, 0, length);

                              CanFrame frame = new CanFrame();
                              frame.ID = (((uint)msb_id) << 16) | (uint)lsb_id;
                              frame.DLC = (byte)(specs & 0x0F);
                              // The type uses mask 0x70, three bits (0–7), one bit wider than the
                              // 0x30 mask in UsbCanFrame_t.
                              frame.Type = (CanMsgType)((specs & 0x70) >> 4);
                              frame.Data = bytes;
                              // Example: ts 1500 gives 1500 × 10,000 = 15,000,000 ticks, i.e. 1.5
                              // s; the multiplication is done in long, so it cannot overflow.
                              // handleCanFrame later replaces this value with host time.
                              frame.TimeStamp = new System.TimeSpan((long)(ts * TimeSpan.TicksPerMillisecond)); // One tick corresponds to 100 nanoseconds, so a tick is 1/10000 of a millisecond

                              return frame;
                      }
              }

              /// <summary>
              /// Parse uses ToCanFrame for FRAME_TS packets.
              /// </summary>
              private struct UsbCanFrameTsBlock_t
              {
                      private UsbCanFrameTs_t UsbCanFrameTs;
                      public CanFrame ToCanFrame(byte[] data)
                      {
                              byte[] canFrameTsData = new byte[FRAME_TS_LEN];
                              // Copies a fixed 15 bytes from offset 6, so the packet must be at
                              // least 21 bytes long.
                              Array.Copy(data, SBF_HEADER_LEN, canFrameTsData, 0, FRAME_TS_LEN);
                              CanFrame frame = UsbCanFrameTs.FromByteArray(canFrameTsData);

                              return frame;
                      }

                      public byte[] FromCanFrame(CanFrame Frame)
                      {
                              byte[] data = new byte[SBF_HEADER_LEN + FRAME_TS_LEN];
                              // Checksum range for a 21-byte packet: 6 − 4 + 15 = 17 bytes from
                              // offset 4.
                              byte[] crc_bytes = new byte[SBF_HEADER_LEN - CRC_OFFSET + FRAME_TS_LEN];
                              HeaderBlock_t header = new HeaderBlock_t();

                              header.sync = SYNC;
                              header.id = _UsbCanIdType.FRAME_TS;
                              header.length = (byte)(SBF_HEADER_LEN + FRAME_TS_LEN);
                              Array.Copy(header.ToByteArray(), 0, data, 0, SBF_HEADER_LEN);
                              Array.Copy(UsbCanFrameTs.ToByteArray(), 0, data, SBF_HEADER_LEN, FRAME_TS_LEN);

                              Array.Copy(data, CRC_OFFSET, crc_bytes, 0, SBF_HEADER_LEN - CRC_OFFSET + FRAME_TS_LEN); // from LENGTH_INDEX till end of data
                              header.crc = crc.Compute16CCITT(crc_bytes, SBF_HEADER_LEN - CRC_OFFSET + FRAME_TS_LEN);

                              Array.Copy(header.ToByteArray(), 0, data, 0, SBF_HEADER_LEN);

                              return data;
                      }
              }

              /// <summary>
              /// Command packet: 7 bytes, header plus one flag byte with Open in bit 0, Timestamp
              /// in bit 1, Flush in bit 2, SendStatus in bit 3 and SendVersion in bit 4.
              /// </summary>
              private struct UsbCanCommandBlock_t
              {
                      public bool Open { get; set; }
                      public bool Timestamp { get; set; }
                      public bool Flush { get; set; }
                      public bool SendStatus { get; set; }
                      public bool SendVersion { get; set; }

                      public byte[] ToByteArray()
                      {
                              
                              HeaderBlock_t header = new HeaderBlock_t();

                              header.sync = SYNC;
                              header.id = _UsbCanIdType.COMMAND;
                              header.length = (byte)(SBF_HEADER_LEN + COMMAND_LEN);
                              byte[] packet = new byte[header.length];
                              byte[] crcbytes = new byte[SBF_HEADER_LEN - CRC_OFFSET + COMMAND_LEN];
                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);

                              // Convert.ToByte turns a bool into 0 or 1. Example: Initialize sets
                              // all five flags, giving 0x1F; Terminate sets only Flush, giving
                              // 0x04.
                              int temp = Convert.ToByte(Open);
                              temp |= Convert.ToByte(Timestamp) << 1;
                              temp |= Convert.ToByte(Flush) << 2;
                              temp |= Convert.ToByte(SendStatus) << 3;
                              temp |= Convert.ToByte(SendVersion) << 4;

                              // Index 6 is the first body byte, right after the 6-byte header.
                              packet[6] = (byte)temp;

                              Array.Copy(packet, CRC_OFFSET, crcbytes, 0, SBF_HEADER_LEN - CRC_OFFSET + COMMAND_LEN); // from LENGTH_INDEX till end of data
                              header.crc = crc.Compute16CCITT(crcbytes, SBF_HEADER_LEN - CRC_OFFSET + COMMAND_LEN);

                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);

                              return packet;
                      }

                      /// <summary>
                      /// Decodes the same bit layout from byte 6; the packet length byte is not
                      /// consulted.
                      /// </summary>
                      public void FromByteArray(byte[] data)
                      {
                              byte temp = data[6];
                              Open = Convert.ToBoolean(temp & 1);
                              Timestamp = Convert.ToBoolean((temp & 2) >> 1);
                              Flush = Convert.ToBoolean((temp & 4) >> 2);
                              SendStatus = Convert.ToBoolean((temp & 8) >> 3);
                              SendVersion = Convert.ToBoolean((temp & 16) >> 4);
                      }
              }

              /// <summary>
              /// Holds the latest device status: status bits are ORed in from each STATUS packet
              /// and cleared on read, errCount is replaced.
              /// </summary>
              private struct UsbCanStatusBlock_t
              {
                      private byte status;
                      public ushort errCount;

                      /// <summary>
                      /// Read-and-clear: HardwareStatus calls this on the field itself, not a copy,
                      /// so each read resets status to 0 and a second read returns "0" until
                      /// another STATUS packet arrives.
                      /// </summary>
                      public byte GetLastStatus()
                      {
                              byte temp = status;
                              status = 0;
                              return temp;
                      }

                      public byte[] ToByteArray()
                      {
                              HeaderBlock_t header = new HeaderBlock_t();
                              
                              header.sync = SYNC;
                              header.id = _UsbCanIdType.STATUS;
                              header.length = (byte)(SBF_HEADER_LEN + STATUS_LEN);

                              byte[] crcbytes = new byte[SBF_HEADER_LEN - CRC_OFFSET + STATUS_LEN];
                              byte[] packet = new byte[header.length];

                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);
                              packet[6] = status;

                              Array.Copy(packet, CRC_OFFSET, crcbytes, 0, SBF_HEADER_LEN - CRC_OFFSET + STATUS_LEN);
                              header.crc = crc.Compute16CCITT(crcbytes, SBF_HEADER_LEN - CRC_OFFSET + STATUS_LEN);

                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);

                              return packet;
                      }

                      public void FromByteArray(byte[] data)
                      {
                              // ORing lets bits from several packets accumulate until
                              // GetLastStatus clears them. Example: packets carrying 0x01 then
                              // 0x04 leave 0x05.
                              status |= data[SBF_HEADER_LEN];

                              // The error count starts right after the one status byte
                              // (COMMAND_LEN serves as that byte's size here); a packet of only 7
                              // bytes leaves the previous errCount in place.
                              if (data.Length > SBF_HEADER_LEN + COMMAND_LEN)
                              {
                                      errCount = BitConverter.ToUInt16(data, SBF_HEADER_LEN + COMMAND_LEN);
                              }
                      }
              }

              /// <summary>
              /// Tracks the device's last flow-control message. The default flags value is 0,
              /// FLOW_READY, so Transmit and writeCANdata send before any flow-control packet
              /// arrives.
              /// </summary>
              private struct UsbCanFlowControlBlock_t
              {
                      private _UsbCanFlowControlFlags flags;

                      public bool IsFlowControlReady()
                      {
                              // Only exactly 0 counts as ready; the raw byte is stored, so any
                              // other value blocks queuing and sending until a 0 arrives.
                              return (flags == _UsbCanFlowControlFlags.FLOW_READY);
                      }

                      public byte[] ToByteArray()
                      {
                              HeaderBlock_t header = new HeaderBlock_t();
                              
                              header.sync = SYNC;
                              header.id = _UsbCanIdType.STATUS;
                              header.length = (byte)(SBF_HEADER_LEN + FLOW_CONTROL_LEN);

                              byte[] crcbytes = new byte[SBF_HEADER_LEN - CRC_OFFSET + FLOW_CONTROL_LEN];
                              byte[] packet = new byte[header.length];

                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);
                              packet[6] = (byte)flags;

                              Array.Copy(packet, CRC_OFFSET, crcbytes, 0, SBF_HEADER_LEN - CRC_OFFSET + FLOW_CONTROL_LEN);
                              header.crc = crc.Compute16CCITT(crcbytes, SBF_HEADER_LEN - CRC_OFFSET + FLOW_CONTROL_LEN);

                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);

                              return packet;
                      }

                      public void FromByteArray(byte[] data)
                      {
                              // The raw byte is cast without a range check.
                              flags = (_UsbCanFlowControlFlags)data[6];

                              if (flags == _UsbCanFlowControlFlags.FLOW_NOT_READY)
                              {
                                      // notReadyExcess counts how many more not-ready than ready
                                      // flow-control messages have been seen; it is static and
                                      // shared by all instances.
                                      notReadyExcess++;
                              }
                              else
                              {
                                      // Every value other than 1 decrements, including values that
                                      // IsFlowControlReady treats as not ready.
                                      notReadyExcess--;
                              }
                      }
              }

              /// <summary>
              /// Holds the hardware byte and packed firmware word reported by the device;
              /// SoftwareVersion unpacks the latter.
              /// </summary>
              private struct UsbCanVersionBlock_t
              {
                      public byte hwVersion;
                      public ushort swVersion;

                      public byte[] ToByteArray()
                      {
                              HeaderBlock_t header = new HeaderBlock_t();
                              
                              header.sync = SYNC;
                              header.id = _UsbCanIdType.VERSION;
                              header.length = (byte)(VERSION_LEN);

                              byte[] crcbytes = new byte[SBF_HEADER_LEN - CRC_OFFSET + VERSION_LEN];
                              byte[] packet = new byte[SBF_HEADER_LEN + VERSION_LEN];

                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);

                              packet[6] = hwVersion;
                              Array.Copy(BitConverter.GetBytes(swVersion), 0, packet, SBF_HEADER_LEN + COMMAND_LEN, sizeof(ushort)/sizeof(byte));

                              Array.Copy(packet, CRC_OFFSET, crcbytes, 0, SBF_HEADER_LEN - CRC_OFFSET + VERSION_LEN);
                              header.crc = crc.Compute16CCITT(crcbytes, SBF_HEADER_LEN - CRC_OFFSET + VERSION_LEN);

                              Array.Copy(header.ToByteArray(), 0, packet, 0, SBF_HEADER_LEN);

                              return packet;
                      }

                      public void FromByteArray(byte[] data)
                      {
                              hwVersion = data[SBF_HEADER_LEN];

                              // The firmware word is read only when the packet is exactly 9 bytes;
                              // any other length gives 0, which SoftwareVersion shows as 0.0.0.
                              if (data.Length == SBF_HEADER_LEN + VERSION_LEN)
                              {
                                      swVersion = BitConverter.ToUInt16(data, SBF_HEADER_LEN + COMMAND_LEN);
                              }
                              else
                              {
                                      swVersion = 0;
                              }
                      }
              }
              
              /// <summary>
              /// Per-type state filled by Parse. These are mutable struct fields, so method calls
              /// on them change the stored value in place, which GetLastStatus and the
              /// FromByteArray calls depend on.
              /// </summary>
              private UsbCanCommandBlock_t UsbCanCommandBlock;
              private UsbCanFrameBlock_t UsbCanFrameBlock;
              private UsbCanFrameTsBlock_t UsbCanFrameTsBlock;
              private UsbCanStatusBlock_t UsbCanStatusBlock;
              private UsbCanVersionBlock_t UsbCanVersionBlock;
              private UsbCanFlowControlBlock_t UsbFlowControlBlock;

              /// <summary>
              /// Loop flag of the receive thread: cleared by Initialize before the thread starts,
              /// set by Terminate to end it.
              /// </summary>
              private bool done;
              /// <summary>
              /// Bit counts collected between bus-load ticks; the timer turns them into Busload and
              /// zeroes them every 500 ms.
              /// </summary>
              private uint receivedBits;
              private uint transmittedBits;

              private Thread rxThread;
              /// <summary>
              /// Received bytes not yet consumed by Parse, including any partial packet at the end.
              /// </summary>
              private byte[] rxBuffer;

              private readonly System.Timers.Timer tmrBusLoadUpdate;
              private readonly List<CanFrame> canFrameBuffer;
              
              /// <summary>
              /// Each index names the last slot written or consumed and starts at −1; equal values
              /// mean nothing is pending. Transmit alone moves ptrTxWrite and writeCANdata alone
              /// moves ptrTxRead.
              /// </summary>
              private int ptrTxRead;
              private int ptrTxWrite;
              /// <summary>
              /// Number of frames Transmit refused because the ring was full.
              /// </summary>
              private int transmitBufferOverflow;
              private CanFrame[] transmitBuffer;

              private readonly FTDI myFtdiDevice;
              private FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList;
              private uint ftdiDeviceCount;
              private FTDI.FT_STATUS ftStatus; // Result of each D2XX call


              public event MessageEventHandler DiagnosticMessage;
              public event EventHandler HardwareStatusChanged;

              public bool Initialized { get; private set; }

              public uint Busload { get; private set; }
              public uint RxCount { get; private set; }
              public uint TxCount { get; private set; }
              public uint ErrorCount { get; private set; }

              public DateTime StartTime { get; private set; }
              public TimeSpan TimeOnline { get { return DateTime.Now - StartTime; } }

              public bool HighSpeedMode { get; set; }

              public byte Channel { get; private set; }
              public uint Baudrate { get; private set; }

              public FrameType CanFrameType { get; private set; }

              public CanFrameReceived CanFrameReceived { get; set; }
              public bool BufferingCanFrames { get; set; }
              /// <summary>
              /// Drains the collected frames: returns them as an array and empties the list, or
              /// returns null (not an empty array) when nothing was collected. The lock is the same
              /// one the receive thread takes when adding.
              /// </summary>
              public CanFrame[] FrameBuffer
              {
                      get
                      {
                              Monitor.Enter(this.canFrameBuffer);
                              CanFrame[] frameBuffer = null;

                              if (this.canFrameBuffer.Count > 0)
                              {
                                      frameBuffer = this.canFrameBuffer.ToArray();
                                      this.canFrameBuffer.Clear();
                              }

                              Monitor.Exit(this.canFrameBuffer);
                              return frameBuffer;
                      }
              }

              /// <summary>
              /// Reading this property clears the stored status, see GetLastStatus.
              /// </summary>
              public string HardwareStatus { get { return this.UsbCanStatusBlock.GetLastStatus().ToString(); } }
              public string HardwareVersionInfo { get { return string.Format("HW:{0} FW:{1}", this.HardwareVersion, this.SoftwareVersion.ToString(3)); } }
              public byte HardwareVersion { get { return this.UsbCanVersionBlock.hwVersion; } }
              /// <summary>
              /// Unpacks the 16-bit firmware word as major nibble, minor nibble and patch byte.
              /// Example: 0x1203 gives 1.2.3; the patch can range 0–255 while major and minor range
              /// 0–15.
              /// </summary>
              public Version SoftwareVersion
              {
                      get
                      {
                              byte fwMajor = (byte)((UsbCanVersionBlock.swVersion & 0xF000) >> 12);
                              byte fwMinor = (byte)((UsbCanVersionBlock.swVersion & 0x0F00) >> 8);
                              byte fwPatch = (byte)((UsbCanVersionBlock.swVersion & 0x00FF) >> 0);
                              return new Version(fwMajor, fwMinor, fwPatch);
                      }
              }

              /// <summary>
              /// Only prepares objects: no device is opened, and the bus-load timer is configured
              /// but not started.
              /// </summary>
              public MivatixUsbCan()
              {
                      this.CanFrameType = FrameType.STANDARD;
                      this.canFrameBuffer = new List<CanFrame>();
                      this.myFtdiDevice = new FTDI();
                      this.ftdiDeviceCount = 0;
                      this.ftStatus = FTDI.FT_STATUS.FT_OK;
                      this.tmrBusLoadUpdate = new System.Timers.Timer();
                      this.tmrBusLoadUpdate.Interval = 500;
                      this.tmrBusLoadUpdate.Elapsed += this.tmrBusLoadUpdate_Tick;
                      this.UsbCanCommandBlock = new UsbCanCommandBlock_t();
                      this.UsbCanFrameBlock = new UsbCanFrameBlock_t();
                      this.UsbCanFrameTsBlock = new UsbCanFrameTsBlock_t();
                      this.UsbCanStatusBlock = new UsbCanStatusBlock_t();
                      this.UsbCanVersionBlock = new UsbCanVersionBlock_t();
              }

              private void tmrBusLoadUpdate_Tick(object sender, ElapsedEventArgs e)
              {
                      // Bits in a 500 ms window divided by the bits the bus can carry in that
                      // window, scaled so 10,000 means 100.00 %. Example: 125,000 bits at Baudrate
                      // 500,000 gives 125,000 × 10,000 / 250,000 = 5,000, i.e. 50.00 %. Baudrate
                      // must be at least 2 or the divisor is zero.
                      this.Busload = (uint)((ulong)(this.receivedBits + this.transmittedBits)*10000 / (this.Baudrate / 2));
                      this.receivedBits = 0;
                      this.transmittedBits = 0;
              }

              /// <summary>
              /// Opens and configures the selected channel, sends the open command and starts the
              /// receive thread and timer; each failing step throws, and the later steps are not
              /// reached.
              /// </summary>
              public void Initialize(byte channel, uint baudrate, FrameType canFrameType)
              {
                      this.done = false;
                      this.Channel = channel;
                      this.Baudrate = baudrate;
                      this.CanFrameType = canFrameType;

                      this.RxCount = 0;
                      this.TxCount = 0;
                      this.ErrorCount = 0;

                      // A fresh ring and indexes discard any frames still queued, also when called
                      // from Reset.
                      this.ptrTxRead = -1;
                      this.ptrTxWrite = -1;
                      this.transmitBufferOverflow = 0;
                      this.transmitBuffer = new CanFrame[TX_BUFFER_SIZE];

                      // The status is assigned inside the condition so the message can report it.
                      if (FTDI.FT_STATUS.FT_OK != (ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount)))
                      {
                              throw new Exception("Failed to connect to a Mivatix Usb Can device (error " + ftStatus + ")");
                      }
                      else
                      {
                              if (ftdiDeviceCount == 0)
                                      throw new Exception("Failed to get number of devices no device connected(error " + ftStatus + ")");
                      }

                      ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];
                      ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed populate our device list(error " + ftStatus + ")");
                      }

                      // Picks the D2XX list index for the requested channel by the entries' ID and
                      // serial string; channel values other than 1 and 2 never match.
                      uint deviceIndex = 0;
                      bool found = false;
                      for (int i = 0; i < ftdiDeviceList.Length; i++)
                      {
                              // When bit 0 of an entry's Flags is set, its own ID and serial are
                              // not checked; only the following entry is tested, and only for
                              // channel 2 with serial "B".
                              if ((ftdiDeviceList[i].Flags & 0x1) == 0x1)
                              {
                                      if (i + 1 < ftdiDeviceList.Length && ftdiDeviceList[i + 1].ID == 0x04036010 && ftdiDeviceList[i + 1].SerialNumber == "B" && channel == 2)
                                      {
                                              deviceIndex = (uint)(i + 1);
                                              found = true;
                                              break;
                                      }
                              }
                              else if (ftdiDeviceList[i].ID == 0x04036010)
                              {
                                      // Channel 1 takes the entry whose serial is "A" itself.
                                      if (channel == 1 && ftdiDeviceList[i].SerialNumber == "A")
                                      {
                                              deviceIndex = (uint)i;
                                              found = true;
                                              break;
                                      }
                                      else if (channel == 2 && ftdiDeviceList[i].SerialNumber == "A")
                                      {
                                              deviceIndex = (uint)(i + 1);
                                              found = true;
                                              break;
                                      }
                              }
                      }

                      // Also catches i + 1 past the end, e.g. when the "A" entry is last in the
                      // list.
                      if (deviceIndex >= ftdiDeviceCount || !found)
                              throw new Exception("Could not find the correct FTDI chip device");

                      // Everything from here on configures the opened handle; the channel choice
                      // above decides which handle that is.
                      ftStatus = myFtdiDevice.OpenByIndex(deviceIndex);
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to open device FDTI chip (error " + ftStatus + ")");
                      }

                      ftStatus = myFtdiDevice.SetLatency(1); // Latency in ms
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to set latency FDTI chip (error " + ftStatus + ")");
                      }

                      ftStatus = myFtdiDevice.InTransferSize(64); 
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to set USB transfer size FDTI chip (error " + ftStatus + ")");
                      }
                      
                      // The fixed serial rate is used regardless of the CAN baudrate argument.
                      ftStatus = myFtdiDevice.SetBaudRate(BAUDRATE_FTDI_CHIP);
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to set baud rate FDTI chip (error " + ftStatus + ")");
                      }

                      ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to set UsbCanFrameTs characteristics FDTI chip (error " + ftStatus + ")");
                      }
                      
                      ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE, 0x11, 0x13);
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to set flow control (error " + ftStatus + ")");
                      }

                      ftStatus = myFtdiDevice.SetCharacters(0x96, true, Convert.ToByte(' '), false);
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to set event chars (error " + ftStatus + ")");
                      }

                      // Asks the device to open, enable timestamps, flush and report status and
                      // version; the flag byte is 0x1F.
                      UsbCanCommandBlock_t command = new UsbCanCommandBlock_t();
                      command.Open = true;
                      command.Timestamp = true;
                      command.Flush = true;
                      command.SendStatus = true;
                      command.SendVersion = true;

                      byte[] dataopen = command.ToByteArray();
                      uint numBytesWriten = 0;
                      ftStatus = myFtdiDevice.Write(dataopen, dataopen.Length, ref numBytesWriten);
                      if (ftStatus != FTDI.FT_STATUS.FT_OK)
                      {
                              throw new Exception("Failed to write to UsbCan device (error " + ftStatus + ")");
                      }
                      
                      this.StartTime = DateTime.Now;
                      // Must exist before the thread starts, since readCANdata reads its Length on
                      // the first pass.
                      this.rxBuffer = new byte[0];

                      // A background thread does not keep the process alive once the foreground
                      // threads end.
                      this.rxThread = new Thread(this.RxThread);
                      this.rxThread.IsBackground = true;
                      this.rxThread.Priority = ThreadPriority.Normal;
                      this.rxThread.Start();

                      // Started after Baudrate is set, since each tick divides by it.
                      this.tmrBusLoadUpdate.Start();

                      this.Initialized = true;
                      // Raised on the calling thread after Initialized is set, so handlers see the
                      // new state.
                      if (this.HardwareStatusChanged != null) this.HardwareStatusChanged(this, EventArgs.Empty);
              }

              public void Terminate()
              {
                      // Setting done stops the receive loop after its current pass; the thread is
                      // joined before the device is closed.
                      this.done = true;
                      // Skipping the join when called from the receive thread itself, e.g. from a
                      // CanFrameReceived handler, avoids a thread waiting on itself forever.
                      if (this.rxThread != null && this.rxThread != Thread.CurrentThread)
                              this.rxThread.Join();

                      // Close command with only Flush set, flag byte 0x04.
                      UsbCanCommandBlock_t command = new UsbCanCommandBlock_t();
                      command.Open = false;
                      command.Timestamp = false;
                      command.Flush = true;
                      command.SendStatus = false;
                      command.SendVersion = false;

                      byte[] dataopen = command.ToByteArray();
                      uint numBytesWriten = 0;
                      ftStatus = myFtdiDevice.Write(dataopen, dataopen.Length, ref numBytesWriten);
                      if (ftStatus != FTDI.FT_STATUS.FT_OK)
                      {
                              throw new Exception("Failed to write to UsbCan device (error " + ftStatus + ")");
                      }
                      
                      ftStatus = myFtdiDevice.Close();
                      if (FTDI.FT_STATUS.FT_OK != ftStatus)
                      {
                              throw new Exception("Failed to close the FTDI device (error " + ftStatus + ")");
                      }
              }

              /// <summary>
              /// Queues a frame for the receive thread to send; returns without queuing while the
              /// device signals not ready. Initialize must have run first, since the ring is
              /// created there.
              /// </summary>
              public void Transmit(CanFrame Frame)
              {
                      if (!UsbFlowControlBlock.IsFlowControlReady())
                              return;
                      
            	      // Works on a local copy so the shared index moves only after the frame is
            	      // stored.
            	      int ptrWrite = this.ptrTxWrite;
            	      ptrWrite++;
            	      if (ptrWrite < TX_BUFFER_SIZE)
            	      {
            	      }
            	      else
            	              ptrWrite = 0;
            
            	      // Full when the next slot is the last consumed one. Example: with ptrTxRead
            	      // 5 and ptrTxWrite 4, the next slot is 5 and the frame is refused.
            	      if (ptrWrite == this.ptrTxRead)
            	      {
            	              this.transmitBufferOverflow++;
            	              // Only the local copy changes; ptrTxWrite stays put and the frame is
            	              // dropped.
            	              ptrWrite--;
            	              if (ptrWrite < 0)
            	                      ptrWrite = TX_BUFFER_SIZE - 1;
            	      }
            	      else
            	      {
            	              this.transmitBuffer[ptrWrite] = Frame;
            	              // Orders the slot store before the index store, so the receive
            	              // thread never sees the new index ahead of the frame.
            	              Thread.MemoryBarrier();
            	              this.ptrTxWrite = ptrWrite;
            	      }
              }

              /// <summary>
              /// Reinitializes with the stored channel, baudrate and frame type; counters, ring,
              /// receive buffer and StartTime all start fresh.
              /// </summary>
              public void Reset()
              {
                      this.Terminate();
                      this.Initialize(this.Channel, this.Baudrate, this.CanFrameType);
              }

              /// <summary>
              /// Each pass reads all available bytes, then sends at most one queued frame, then
              /// sleeps 10 ms, so sending is capped at about 100 frames per second.
              /// </summary>
              private void RxThread()
              {
                      uint numberOfBytes = 0;

                      while (!this.done)
                      {
                              FTDI.FT_STATUS ftStatus = myFtdiDevice.GetRxBytesAvailable(ref numberOfBytes);
                              if (ftStatus == FTDI.FT_STATUS.FT_OK)
                              {
                                      if (numberOfBytes != 0)
                                      {
                                              readCANdata(numberOfBytes);
                                      }
                              }
                              
                              // Unequal indexes mean at least one frame waits in the ring.
                              if (this.ptrTxRead != this.ptrTxWrite)
                              {
                                      try
                                      {
                                              // Write failures are swallowed; ptrTxRead has
                                              // already moved, so the failed frame is not retried.
                                              this.writeCANdata();
                                      }
                                      catch (Exception)
                                      {
                                      }
                              }

                              Thread.Sleep(10);
                      }
              }

              /// <summary>
              /// Appends what the driver reports as available to rxBuffer and parses the whole
              /// buffer.
              /// </summary>
              private void readCANdata(uint numberOfBytes)
              {
                      uint numberOfBytesRead = 0; // We can not be sure to read what we have in the buffer, it can be different
                      uint currentRxBufferOffset = (uint)rxBuffer.Length;
                      byte[] packet = new byte[numberOfBytes];
                      // The buffer grows by the reported count before reading; if Read returns
                      // fewer bytes, the zero tail stays in rxBuffer and Parse scans it like
                      // received data.
                      Array.Resize(ref rxBuffer, (int)(currentRxBufferOffset+numberOfBytes));

                      ftStatus = myFtdiDevice.Read(packet, numberOfBytes, ref numberOfBytesRead);
                      if (ftStatus == FTDI.FT_STATUS.FT_OK)
                      {
                              Array.Copy(packet, 0, rxBuffer, currentRxBufferOffset, numberOfBytesRead);
                              this.Parse();
                      }
              }

              /// <summary>
              /// Sends the next queued frame as a FRAME packet and records it as Tx.
              /// </summary>
              private void writeCANdata()
              {
                      if (!UsbFlowControlBlock.IsFlowControlReady())
                              return;

      	              // Advanced before use because ptrTxRead names the last consumed slot.
      	              this.ptrTxRead++;
                      if (this.ptrTxRead < TX_BUFFER_SIZE)
                      {
                      }
                      else
                              this.ptrTxRead = 0;

                      CanFrame frame = this.transmitBuffer[this.ptrTxRead];
                      var frameBuffer = (new UsbCanFrameBlock_t()).FromCanFrame(frame);
        
                      uint numBytesWriten = 0;
                      ftStatus = myFtdiDevice.Write(frameBuffer, frameBuffer.Length, ref numBytesWriten);

                      // Counts the USB packet bytes, header included, and does so before checking
                      // the status. Example: a 19-byte packet adds 152 bits.
                      transmittedBits += numBytesWriten * 8;

                      if (ftStatus == FTDI.FT_STATUS.FT_OK)
                      {
                              // Host time since Initialize, the same base handleCanFrame uses for
                              // received frames.
                              frame.TimeStamp = DateTime.Now - this.StartTime;
                              frame.Direction = DirectionType.Tx;

                             if (this.BufferingCanFrames)
                             {
                                     Monitor.Enter(this.canFrameBuffer);
                                     this.canFrameBuffer.Add(frame);
                                     Monitor.Exit(this.canFrameBuffer);
                             }
                             
                             this.TxCount++;
                      }  
                      else
                      {
                               // This throw runs on the receive thread and is caught in RxThread; the frame is dropped.
                               throw new Exception("Failed to write to UsbCan device (error " + ftStatus + ")");
                      }
              }

              /// <summary>
              /// Scans rxBuffer for packets, dispatches each complete one with a valid checksum,
              /// and keeps unconsumed bytes for the next call.
              /// </summary>
              private void Parse()
              {
                      int packetPtrOffset = 0;
                      // Stops with up to 6 bytes left, which are kept. Example: 25 bytes holding a
                      // 19-byte packet at 0 ends at offset 19, since 19 < 25 − 6 is false, and 6
                      // bytes remain.
                      while (packetPtrOffset < rxBuffer.Length - SBF_HEADER_LEN)
                      {
                              // Rebuilds the little-endian sync word from two bytes.
                              if (((rxBuffer[packetPtrOffset + 1] & 0xFF) << 8) + rxBuffer[packetPtrOffset] == SYNC)
                              {
                                      if (rxBuffer.Length < packetPtrOffset + SBF_HEADER_LEN)
                                      {
                                              break;
                                      }
                                      _UsbCanIdType msgType = (_UsbCanIdType)rxBuffer[packetPtrOffset+4];
                                      short msgLength;
                                      // An unknown type still counts as a header, and scanning
                                      // resumes 6 bytes further on.
                                      if (!Enum.IsDefined(typeof(_UsbCanIdType), msgType))
                                      {
                                              msgLength = SBF_HEADER_LEN;
                                      }
                                      else
                                      {
                                              // The length byte counts the whole packet, header
                                              // included.
                                              msgLength = rxBuffer[packetPtrOffset + 5];
                                              if (msgLength <= 0) // Weird length
                                              {
                                                      // Clearing the first sync byte stops the next call
                                                      // from matching this header again; the remaining
                                                      // bytes are kept from this offset.
                                                      rxBuffer[packetPtrOffset] = 0x00; // false synchronisation detected
                                                      break;
                                              }

                                              // A partial packet ends the scan; its bytes are kept
                                              // and examined again once more data arrives.
                                              if (rxBuffer.Length < packetPtrOffset + msgLength)
                                              {
                                                      break;
                                              }

                                              byte[] data = new byte[msgLength];
                                              Array.Copy(rxBuffer, packetPtrOffset, data, 0, msgLength);

                                              switch (msgType)
                                              {
                                                      case _UsbCanIdType.COMMAND:
                                                              // A packet failing crc.IsValid is dropped silently,
                                                              // but the offset still moves past its full length.
                                                              if (crc.IsValid(data))
                                                                      UsbCanCommandBlock.FromByteArray(data);
                                                              break;
                                                      case _UsbCanIdType.FRAME:
                                                              if (crc.IsValid(data))
                                                              {
                                                                      CanFrame frame = UsbCanFrameBlock.ToCanFrame(data);
                                                                      frame.Direction = DirectionType.Rx;
                                                                      this.handleCanFrame(frame);
                                                              }
                                                              break;
                                                      case _UsbCanIdType.FRAME_TS:
                                                              if (crc.IsValid(data))
                                                              {
                                                                      CanFrame frame = UsbCanFrameTsBlock.ToCanFrame(data);
                                                                      frame.Direction = DirectionType.Rx;
                                                                      this.handleCanFrame(frame);
                                                              }
                                                              break;
                                                      case _UsbCanIdType.STATUS:
                                                              if (crc.IsValid(data))
                                                              {
                                                                      UsbCanStatusBlock.FromByteArray(data);
                                                                      // ErrorCount mirrors the last error count received
                                                                      // from the device.
                                                                      this.ErrorCount = UsbCanStatusBlock.errCount;
                                                              }
                                                              break;
                                                      case _UsbCanIdType.VERSION:
                                                              if (crc.IsValid(data))
                                                              {
                                                                      UsbCanVersionBlock.FromByteArray(data);
                                                              }
                                                              break;
                                                      case _UsbCanIdType.FLOW_CONTROL:
                                                              if (crc.IsValid(data))
                                                              {
                                                                      UsbFlowControlBlock.FromByteArray(data);
                                                              }
                                                              break;
                                                      default:
                                                              System.Console.WriteLine(msgType.ToString());
                                                              break;
                                              }
                                      }
                                      // Minus 1 because the increment below adds the last byte.
                                      packetPtrOffset = packetPtrOffset + msgLength - 1;
                              }
                              // Bytes that do not start a sync word are skipped and fall away when
                              // the remainder is cut.
                              packetPtrOffset++;
                      }

                      // Keeps only bytes from the stop offset on, so consumed packets and skipped
                      // bytes leave the buffer.
                      int remainingBytes = rxBuffer.Length - packetPtrOffset;
                      byte[] remainingBuffer = new byte[remainingBytes];
                      Array.Copy(rxBuffer, packetPtrOffset, remainingBuffer, 0, remainingBytes);
                      rxBuffer = remainingBuffer;
              }

              /// <summary>
              /// Records, forwards and counts a received frame; it runs on the receive thread.
              /// </summary>
              private void handleCanFrame(CanFrame canFrame)
              {
                      // Replaces any timestamp set while decoding, including the device-supplied
                      // one from FRAME_TS packets, with host time since Initialize.
                      canFrame.TimeStamp = DateTime.Now - StartTime;
                      if (this.BufferingCanFrames)
                      {
                              Monitor.Enter(this.canFrameBuffer);
                              this.canFrameBuffer.Add(canFrame);
                              Monitor.Exit(this.canFrameBuffer);
                      }

                      if (this.CanFrameReceived != null)
                      {
                              // The handler runs on the receive thread; time spent in it delays
                              // both polling and sending.
                              this.CanFrameReceived(canFrame);
                      }

                      this.RxCount++;
                      // The header size comes from the configured CanFrameType, not from the type
                      // of this frame.
                      if (CanFrameType == FrameType.EXTENDED)
                      {
                              receivedBits += Constants.HEADERSIZE_EXT;
                              receivedBits += 8u * canFrame.DLC;
                      }
                      else
                      {
                              receivedBits += Constants.HEADERSIZE_STD;
                              receivedBits += 8u * canFrame.DLC;
                      }
              }
        }
}
