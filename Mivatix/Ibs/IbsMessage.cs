/*
 * Holds one message as priority, parameter group number and source address, plus DLC, Data and
 * Type. It converts to and from a Can.CanFrame through the Identifier property, which packs those
 * three fields into bits 0 to 28 of the frame ID. ToCanFrame reads Identifier and FromCanFrame
 * writes it, so the rules for splitting and joining the ID live in one getter and setter.
 */
using System;
using System.Diagnostics;

namespace Mivatix.Ibs
{
    public struct IbsMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Can.CanMsgType m_Type;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IbsPriority m_Priority;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IbsParameterGroupNumber m_ParameterGroupNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte m_SourceAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte m_DLC;
        public byte[] Data;

        public Can.CanMsgType Type
        {
            get
            {
                return m_Type;
            }

            set
            {
                m_Type = value;
            }
        }

        public IbsPriority Priority
        {
            get
            {
                return m_Priority;
            }

            set
            {
                m_Priority = value;
            }
        }

        public IbsParameterGroupNumber ParameterGroupNumber
        {
            get
            {
                return m_ParameterGroupNumber;
            }

            set
            {
                m_ParameterGroupNumber = value;
            }
        }
                
        public byte SourceAddress
        {
            get
            {
                return m_SourceAddress;
            }

            set
            {
                m_SourceAddress = value;
            }
        }

        public byte DLC
        {
            get
            {
                return m_DLC;
            }

            set
            {
                m_DLC = value;
            }
        }

        /// <summary>
        /// Copies DLC, Data and Type, and builds ID from the current Priority, ParameterGroupNumber
        /// and SourceAddress.
        /// </summary>
        public Can.CanFrame ToCanFrame()
        {
            Can.CanFrame canFrame = new Can.CanFrame();
            canFrame.DLC = DLC;
            canFrame.Data = Data;
            canFrame.ID = Identifier;
            canFrame.Type = Type;
            return canFrame;
        }

        /// <summary>
        /// Type is not taken from the frame and keeps its earlier value. Because this is a struct
        /// method it changes the instance it is called on, so call it on a variable, not on a copy.
        /// </summary>
        public void FromCanFrame(Can.CanFrame frame)
        {
            DLC = frame.DLC;
            Data = frame.Data;
            Identifier = frame.ID;
        }

        public uint Identifier
        {
            get
            {
                // Example: priority 6, PGN 0x0EF20 and source 0x80 give 0x18EF2080. ToUInt32 puts
                // DataPage at bit 16, so after the shift it lands at bit 24.
                return ((uint)(byte)Priority << 26) | (ParameterGroupNumber.ToUInt32() << 8) | SourceAddress;
            }

            set
            {
                // Splits an ID back into the same fields and ignores bit 25 and the bits above 28.
                // For example, 0x18EF2080 yields priority 6, DataPage false, PDU_Format 0xEF,
                // PDU_Specific 0x20 and source 0x80.
                IbsParameterGroupNumber pgn = new IbsParameterGroupNumber();
                Priority = (IbsPriority)(((byte)((value & 0x1C000000) >> 26)));
                pgn.DataPage = Convert.ToBoolean((value & 0x01000000) >> 24);
                pgn.PDU_Format = (byte)((value & 0x00FF0000) >> 16);
                pgn.PDU_Specific = (byte)((value & 0x0000FF00) >> 8);
                SourceAddress = (byte)(value & 0x000000FF);
                ParameterGroupNumber = pgn;
            }
        }

        public bool Invalid
        {
            get
            {
                // Priority and SourceAddress play no part here, so a default-initialised message
                // reports Invalid.
                return ParameterGroupNumber.ToUInt32() == 0;
            }
        }
    }
}
