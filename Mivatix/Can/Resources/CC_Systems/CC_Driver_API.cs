using System;
using System.Windows.Forms;

namespace Mivatix.Can.Resources.CC_Systems
{
    //Available frame types
    public enum CC_CanFrame
    {
        /// <summary>
        /// Zero is standard-only, so an uninitialized value allows only 11-bit identifiers.
        /// </summary>
        StdFrame = 0, //Supports only standard frame types
        ExtFrame = 1, //Supports only extended frame types 
        StdExtFrame = 2 //Supports both frame types
    }

    //Available can properties.
    public struct CC_CanProperties
    {
        /// <summary>
        /// Private and with no accessor, so this struct carries data only by its size and layout.
        /// </summary>
        private uint interfaceTypes;	//Available interface types for this can board
        private uint frameTypes;		//Supported frame types for teh can bus interface
    }

    //Time stamp type
    public struct CC_CanTimeStamp
    {
        /// <summary>
        /// Combine the two halves as ((ulong)high &lt;&lt; 32) | low. For example, high=1 and low=5
        /// gives 4294967301.
        /// </summary>
        private uint low;	//low part of a 64bit timestamp
        private uint high;	//high part of a 64bit timestamp
    }

    //Structure for the management of can packets.
    public struct CC_CanMsgMngt
    {
        /// <summary>
        /// The eight data bytes are separate fields rather than an array, so the struct has a fixed
        /// size and can be copied by value.
        /// </summary>
        public uint dwMsgId; //Frame Identifier (Can BaseID)
        public byte data0; //Data Byte 0
        public byte data1; //Data Byte 1
        public byte data2; //Data Byte 2
        public byte data3; //Data Byte 3
        public byte data4; //Data Byte 4
        public byte data5; //Data Byte 5
        public byte data6; //Data Byte 6
        public byte data7; //Data Byte 7
    }

    //Basic Can communication statistics
    public struct CC_CanStatistics
    {
        /// <summary>
        /// All counters are 32-bit unsigned and wrap past 4294967295.
        /// </summary>
        public uint rxMsgCntr;		//Sum of received messages
        public uint rxDataCntr;		//Sum of received data bytes
        public uint txMsgCntr;		//Sum of transmitted messages
        public uint txDataCntr;		//Sum of transmitted data bytes
        public uint hwOvrnCntr;		//Number of hardware buffer overruns
        public uint busWarnCntr;	//Number of bus warning events
        public uint busOffCntr;		//Number of bus off events
        public uint appOvrnCntr;	//Number of application buffer overruns
        public uint rxFifoOvrnCntr;	//Number of rx fifo overruns
        public uint rxFifoMax;		//maximal number of objects within rx fifo
    }
}
