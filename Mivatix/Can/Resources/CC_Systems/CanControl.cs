using System;
using System.Runtime.InteropServices;

namespace Mivatix.Can.Resources.CC_Systems
{
    /// <summary>
    /// Wrapper over can.dll. The static externs take a raw handle, and the instance methods of the
    /// same names pass the handle kept in mhInterface from the last open call.
    /// </summary>
    public class CanControl
    {
        #region win32 v5.1x and later interface


        #region CanOpen

        /// <summary>
        /// Open a CAN interface.
        /// </summary>
        /// <param name="netName">It is one these : "netName"_"netType"_BUS_"BUSNumber"</param>  
        /// <returns>Returns the handle to the opened interface.</returns>
        [DllImport ("can.dll" , EntryPoint="CanOpen" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr CanOpen([MarshalAs(UnmanagedType.LPWStr)]string netName);

        [DllImport ("can.dll" , EntryPoint="CanOpenEx" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr CanOpenEx([MarshalAs(UnmanagedType.LPWStr)]string netName);


        /// <summary>
        /// Open a CAN interface.
        /// </summary>
        /// <param name="netName">It is one of the following form: "netName"_"netType"_BUS_"BUSNumber"</param> 
        /// <returns>Returns the handle to the opened interface.</returns>
        [DllImport ("can.dll" , EntryPoint="CanOpenW" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr CanOpenW([MarshalAs(UnmanagedType.LPWStr)]string netName,UInt32 majorVersion,UInt32 minorVersion);
		
        
        [DllImport ("can.dll" , EntryPoint="CanOpenExW" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr CanOpenExW([MarshalAs(UnmanagedType.LPWStr)]string netName,UInt32 majorVersion,UInt32 minorVersion);
		
        [DllImport ("can.dll" , EntryPoint="CanOpenA" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr CanOpenA([MarshalAs(UnmanagedType.LPStr)]string netName,UInt32 majorVersion,UInt32 minorVersion);


        [DllImport ("can.dll" , EntryPoint="CanOpenExA" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr CanOpenExA([MarshalAs(UnmanagedType.LPStr)]string netName,UInt32 majorVersion,UInt32 minorVersion);

		#endregion

        #region CanClose

        /// <summary>
        /// Close an opened CAN interface.
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface to be closed.</param> 
        /// <returns>If succeed returns 0.</returns>
        [DllImport ("can.dll" , EntryPoint="CanClose" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern int CanClose(IntPtr hInterface);

		#endregion

        #region CanSend

        /// <summary>
        /// Sends a CAN message over the bus.
        /// This function returns immediatly after the write command.
        /// pMessage, the message to be sent. This function does not modify id in the message.
        /// bRtr, indicates the message is remote(true) or normal(false)
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface</param>
        /// <param name="pCanMsg">Pointer to a CAN message structure.</param>
        /// <param name="dataLength">length of data to send (0-8)</param>
        /// <param name="bRtr">True then remote frame are send  else normal (false)</param>
        /// <returns>If succeed returns 1. Returns 0 if the CanControl is busy, outside of error interans or if function is not supported by device.</returns>      
        [DllImport("can.dll", EntryPoint = "CanSend", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CanSend(IntPtr hInterface, ref CC_CanMsgMngt pCanMsg, byte dataLength, bool bRtr);

        /// <summary>
        /// Sends a CAN message over the bus.
        /// This function returns immediatly after the write command.
        /// pMessage, the message to be sent. This function does not modify id in the message.
        /// bRtr, indicates the message is remote(true) or normal(false)
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface</param>
        /// <param name="pCanMsg">Pointer to a CAN message structure.</param>
        /// <param name="dataLength">length of data to send (0-8)</param>
        /// <param name="bRtr">True then remote frame are send  else normal (false)</param>
        /// <param name="frameType">Standard or extended can frame type</param>		
        /// <returns>If succeed returns 1. Returns 0 if the CanControl is busy, outside of error interans or if function is not supported by device.</returns>      
        [DllImport("can.dll", EntryPoint = "CanSendEx", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CanSendEx(IntPtr hInterface, ref CC_CanMsgMngt pCanMsg, byte dataLength, bool bRtr, uint frameType);
		
		#endregion
		
        #region CanReceive
        /// <summary>
        /// Waits the specified time for a CAN message.
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface</param>
        /// <param name="pCanMsg">Pointer to a CAN message structure.Returned Identifier and millisecond part of the timestamp are set to default value(0xFFFFFFFF) after message received.</param>
        /// <param name="pDataLength">Returned length of data</param>
        /// <param name="pCanMsgSel">standard(0x000-0x7FF) or extended(0x00000000-0x1FFFFFFF),If NULL then no filter is applied.</param>
        /// <param name="milliseconds">period in milliseconds to be wait for the received message.Must be greater than 30</param>
        /// <returns>If succeed returns 1.If timeout or hardware does not support the feature then return 0.</returns>
        [DllImport("can.dll", EntryPoint = "CanReceive", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool CanReceive(IntPtr hInterface, ref CC_CanMsgMngt pCanMsg, ref byte pDataLength, uint[] pCanMsgSel, uint milliseconds);

        /// <summary>
        /// Waits the specified time for a CAN message.
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface</param>
        /// <param name="pCanMsg">Pointer to a CAN message structure.Returned Identifier and millisecond part of the timestamp are set to default value(0xFFFFFFFF) after message received.</param>
        /// <param name="pDataLength">Returned length of data</param>
        /// <param name="pCanMsgSel">standard(0x000-0x7FF) or extended(0x00000000-0x1FFFFFFF),If NULL then no filter is applied.</param>
        /// <param name="frameTypeSel">Enable filter for standard and/or extended frame.Set to undefined (0) for no filter.</param>
        /// <param name="pFrameType">Returned frame type</param>
        /// <param name="milliseconds">period in milliseconds to be wait for the received message.Must be greater than 30</param>		
        /// <returns>If succeed returns 1.If timeout or hardware does not support the feature then return 0.</returns>		
        [DllImport("can.dll", EntryPoint = "CanReceiveEx", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool CanReceiveEx(IntPtr hInterface, ref CC_CanMsgMngt pCanMsg, ref byte pDataLength, uint[] pCanMsgSel, uint frameTypeSel, ref uint pFrameType, uint milliseconds);


        #endregion
		
	    #region CanAddRemoteReply
	    /// <summary>
        /// Add remote request
        /// When a remote request is received, data and corresponding DLC is sends. Remote request is removed if already present in the list.
        /// </summary>      
        /// <param name="hInterface">Handle to the CAN interface</param>
        /// <param name="pCanMsg">Message containing the remote request</param>
        /// <param name="pDataLength">data length</param>
        /// <returns>If succeed returns 1.</returns>
        [DllImport("can.dll", EntryPoint = "CanAddRemoteReply", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CanAddRemoteReply(IntPtr hInterface, ref CC_CanMsgMngt pCanMsg, ref byte pDataLength);
	
	    #endregion
	    #region CanRemoveRemoteReply
	
	    /// <summary>
        /// Removes a programmed remote request.
        /// </summary>      
        /// <param name="hInterface">Handle to the CAN interface</param>
        /// <param name="id">The remote request CAN Id</param>
        /// <returns>If succeed returns 1. Returns 0 if the message was not matched in the list.</returns>
        [DllImport("can.dll", EntryPoint = "CanRemoveRemoteReply", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CanRemoveRemoteReply(IntPtr hInterface, uint id);
	
	    #endregion
	    #region CanEnumRemoteReply
	
	    /// <summary>
        /// Returns a remote request
        /// </summary>  
        /// <param name="hInterface">Handle to the CAN interface</param>
        /// <param name="index">Number of a remote request</param>
        /// <param name="pCanMsg">Return remote request</param>
        /// <param name="pDataLength">Return data length to be send</param>
        /// <param name="pFrameType">Return frame type</param>
        /// <returns>If succeed returns 1. Can return 0 if index out of range.</returns>
        [DllImport("can.dll", EntryPoint = "CanEnumRemoteReply", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CanEnumRemoteReply(IntPtr hInterface, uint index, ref CC_CanMsgMngt pCanMsg, ref byte pDataLength, ref uint pFrameType);

	
	#endregion

        #region CanGetStatistics
        /// <summary>
        /// Gets statistics current values and reset the values in the class.
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface.</param>
        /// <param name="pStatistics">Reference to a CAN statistics structure</param>
        /// <returns>True if succeeded</returns>
        [DllImport("can.dll" , EntryPoint="CanGetStatistics" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern bool CanGetStatistics(IntPtr hInterface,ref CC_CanStatistics pStatistics);
        #endregion

        #region CanGetLastTimeStamp
        /// <summary>
        /// Gets the last can message's time stamp.
        /// Standard definition , 50 nanoseconds between tick increment.
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface.</param>
        /// <param name="pTimeStamp">Reference to a CAN time stamp structure</param>
        /// <returns>True if succeeded</returns>		
        [DllImport("can.dll" , EntryPoint="CanGetLastTimeStamp" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern bool CanGetLastTimeStamp(IntPtr hInterface,ref CC_CanTimeStamp pTimeStamp);
        #endregion

        #region CanGetDeviceHandle
        /// <summary>
        /// Returns the driver specific device handle.
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface.</param>
        /// <returns>The device handle</returns>		
        [DllImport("can.dll" , EntryPoint="CanGetDeviceHandle" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr CanGetDeviceHandle(IntPtr hInterface);
		
		#endregion

        #region CanGetProperties		
        /// <summary>
        /// Returns the driver properties.
        /// </summary>
        /// <param name="hInterface">Handle to the CAN interface.</param>
        /// <param name="pProperties">Returned reference to CAN properties</param>
        /// <returns>Non-zero if succeeded</returns>		
        [DllImport("can.dll" , EntryPoint="CanGetProperties" , SetLastError = true, CallingConvention=CallingConvention.Cdecl)]
        public static extern int CanGetProperties(IntPtr hInterface,ref CC_CanProperties pProperties);
		
		#endregion

        #endregion


#region Public Methods
		#region CanOpen*

        /// <summary>
        /// Initialize communication with a CAN controller.
        /// </summary>
        /// <param name="netName">Explicite name of this can controller from the can control panel</param>
        /// <returns>True if connected</returns>
        public bool CanOpenW(string netName)
        {
            // Requests interface version 5.40 through the majorVersion and minorVersion constants.
            // Returns false, with mhInterface zero, when the driver gives no handle.
            try
            {
                mhInterface = CanControl.CanOpenW(netName,majorVersion,minorVersion);
                return (mhInterface != System.IntPtr.Zero);
            }
            catch (System.DllNotFoundException e)
            {
                // The handle is reset to zero before rethrowing, so a failed open never leaves the
                // handle of an earlier open in place.
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.Exception e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
        }

        /// <summary>
        /// Initialize communication with a CAN controller. will be treat as Windows NT in Win98, No Flash Check
        /// </summary>
        /// <param name="netName">Explicite name of this can controller from the can control panel</param>
        public void CanOpenExW(string netName)
        {
            try
            {
                // The handle is stored without the zero check that CanOpenW makes.
                mhInterface = CanControl.CanOpenExW(netName, majorVersion, minorVersion);
            }
            catch (System.DllNotFoundException e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.Exception e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
        }

        /// <summary>
        /// Initialize communication with a CAN controller. 
        /// </summary>
        /// <param name="netName">Explicite name of this can controller from the can control panel</param>
        public void CanOpenA(string netName)
        {
            try
            {
                // Calls the CanOpen entry point, which takes only the name and no version numbers.
                mhInterface = CanControl.CanOpen(netName);
            }
            catch (System.DllNotFoundException e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.Exception e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
        }

        /// <summary>
        /// Initialize communication with a CAN controller. will be treat as Windows NT in Win98, No Flash Check
        /// </summary>
        /// <param name="netName">Explicite name of this can controller from the can control panel</param>
        public void CanOpenExA(string netName)
        {
            try
            {
                // The name is marshalled as ANSI (LPStr), with the same version request as
                // CanOpenW.
                mhInterface = CanControl.CanOpenExA(netName,majorVersion,minorVersion);
            }
            catch (System.DllNotFoundException e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
            catch (System.Exception e)
            {
                mhInterface = System.IntPtr.Zero;
                throw;
            }
        }
		#endregion
		
        #region CanClose

		/// <summary>
        /// Close communication with a CAN controller.
        /// </summary>
        /// <returns>True if succeed</returns>
        public bool CanClose()
        {
            try
            {
                // Closes whatever handle mhInterface holds. mhInterface keeps its value
                // afterwards, so a second close passes the same handle again.
                int fSuccess = CanControl.CanClose( mhInterface );
                return (fSuccess != 0);
            }
            catch (System.DllNotFoundException e) 
            {
                // Each catch only rethrows, so callers see the original exception type and stack.
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
		
		#endregion
		
        #region CanSend
		
        /// <summary>
        /// Sends a standard CAN message over the bus.
        /// Timestamp is set to zero.
        /// This function returns immediatly after the write command.
        /// pMessage, the message to be sent. This function does not modify id in the message.
        /// bRtr, indicates the message is remote(true) or normal(false)
        /// </summary>
        /// <param name="message">Reference to a standard CAN message structure.</param>
        /// <param name="bRtr">True then remote frame are send  else normal (false)</param>
        /// <returns>True if succeed</returns>        
        public bool CanSend(ref CC_CanMsg message, bool bRtr)
        {
            try
            {
                // Checked here rather than left to the DataLength setter, because receive calls
                // write dwDataLen directly through native code. Longer data returns false without
                // calling the driver.
                if (message.DataLength <= CANMaxMsgLength)
                {
                    int fSuccess = CanControl.CanSend(mhInterface, ref message.mCanMsg, message.DataLength, bRtr);
                    return (fSuccess != 0);
                }
                else
                    return false;
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends a standard CAN message over the bus.
        /// Timestamp is set to zero.
        /// This function returns immediatly after the write command.
        /// pMessage, the message to be sent. This function does not modify id in the message.
        /// bRtr, indicates the message is remote(true) or normal(false)
        /// </summary>
        /// <param name="message">Reference to a standard CAN message structure.</param>
        /// <param name="bRtr">True then remote frame are send  else normal (false)</param>
        /// <param name="frameType">Frame type to be send e.g. standard or extended frame (CANFRAMESTANDARD / CANFRAMEEXTENDED)</param>
        /// <returns>True if succeed</returns>        
        public bool CanSendEx(ref CC_CanMsg message, bool bRtr, CC_CanFrame frameType)
        {
            try
            {
                if (message.DataLength <= CANMaxMsgLength)
                {
                    uint fType = CanFrameStandard;
                    if (frameType == CC_CanFrame.ExtFrame) fType = CanFrameExtended;
                    // Only ExtFrame maps to native code 2. Every other value is sent as 1,
                    // standard.
                    int fSuccess = CanControl.CanSendEx(mhInterface, ref message.mCanMsg, message.DataLength, bRtr, fType);
                    return (fSuccess != 0);
                }
                else
                    return false;
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
		
		#endregion
		
        #region CanReceive


        /// <summary>
        /// Waits for a standard CAN message.
        /// CanMsgSel,standard(0x000-0x7FF) or extended(0x00000000-0x1FFFFFFF,Most significant array entry - Document MOST
        /// significant byte first) and for the menu is 0x00000001 to 0x1FFFFFFF ,
        /// If NULL then no filter is applied.
        /// </summary>
        /// <param name="message">Reference to a standard CAN message structure.Returned TimeStamp is set correctly</param>
        /// <param name="CanMsgSel">Returned Reference to a CAN messages selectors, see remarks</param>
        /// <param name="milliseconds">milliseconds to blocked for receive message, can be 0 (defaults to 30 ms)</param>
        /// <returns>True if succeed</returns>        
        public bool CanReceive(ref CC_CanMsg message, uint[] CanMsgSel, uint milliseconds)
        {
            try
            {
                // The driver fills dwDataLen directly, bypassing the 0 to 8 check of the
                // DataLength setter.
                bool fSuccess = CanControl.CanReceive(mhInterface, ref message.mCanMsg, ref message.dwDataLen, CanMsgSel, milliseconds);
                CC_CanTimeStamp	pTimeStamp = new CC_CanTimeStamp();
                // The timestamp is fetched only after a successful receive. On timeout the message
                // keeps its previous timestamp.
                if (fSuccess ) 
                    if( CanControl.CanGetLastTimeStamp(mhInterface, ref pTimeStamp) ) 
                        message.dwTimeStamp   = (pTimeStamp );
                return fSuccess;
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
		
		/// <summary>
        /// Waits for a standard CAN message.
        /// CanMsgSel,standard(0x000-0x7FF) or extended(0x00000000-0x1FFFFFFF,Most significant array entry - Document MOST
        /// significant byte first) and for the menu is 0x00000001 to 0x1FFFFFFF ,
        /// If NULL then no filter is applied.
        /// </summary>
        /// <param name="message">Reference to a standard CAN message structure.Returned TimeStamp is set correctly.</param>
        /// <param name="CanMsgSel">Returned Reference to a CAN messages selectors, see remarks.</param>
        /// <param name="frameTypeSel">Frame Type to be used for depending application</param>		
        /// <param name="frameType">Returned Frame type</param>		
        /// <param name="milliseconds">milliseconds to blocked for receive message, can be 0 (defaults to 30 ms)</param>
        /// <returns>True if succeed</returns>        
        public bool CanReceiveEx(ref CC_CanMsg message, uint[] CanMsgSel, CC_CanFrame frameTypeSel, ref CC_CanFrame frameType, uint milliseconds)
        {
            try
            {
                // Native codes are 1 for standard, 2 for extended and 3 for both. Unknown
                // selectors fall back to standard, so the native no-filter value 0 is never
                // passed.
                uint frameTypeFilter = 0;
			    switch( frameTypeSel) 
			    {
			    case CC_CanFrame.StdFrame:
				    frameTypeFilter = CanFrameStandard;
				    break;
			    case CC_CanFrame.ExtFrame:
				    frameTypeFilter = CanFrameExtended;
				    break;
			    case CC_CanFrame.StdExtFrame:
				    frameTypeFilter = CanFrameStandard | CanFrameExtended;
				    break;
			    default:
				    frameTypeFilter = CanFrameStandard;
				    break;
			    }
                // Seeded with standard. After a receive, any code other than 1 is reported as
                // ExtFrame.
                uint frameTypeRx = CanFrameStandard;

                bool fSuccess = CanControl.CanReceiveEx(mhInterface, ref message.mCanMsg, ref message.dwDataLen, CanMsgSel, frameTypeFilter, ref frameTypeRx, milliseconds);
                CC_CanTimeStamp	pTimeStamp = new CC_CanTimeStamp();
                // frameType is written only on success. On timeout it keeps the caller's value.
                if (fSuccess) 
                { 		
				     //Converting received value
                    frameType = (frameTypeRx == CanFrameStandard ? CC_CanFrame.StdFrame : CC_CanFrame.ExtFrame);
				     //Reading can controller timestamp clock
				     if( CanGetLastTimeStamp(ref pTimeStamp ) ) 
				     {
                          message.dwTimeStamp   = (pTimeStamp );
				     }
			     }
                return fSuccess;
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }

        #endregion
		
		#region CanAddRemoteReply
		
        /// <summary>
        /// Add remote request
        /// The module has to be open in remote reply mode. When a remote request is received, message and corresponding DLC is sends. Remote request is removed if already present in the list.
        /// The remote request ID is received if module is also opened in receive mode.
        /// </summary>
        /// <param name="message">Reference to a standard CAN message structure, CAN ID is of interest.</param>
        /// <returns>True if succeed</returns>        
        public bool CanAddRemoteReply(ref CC_CanMsg message)
        {
            try
            {
                // Same length guard as CanSend. Longer data skips the driver and falls through to
                // return false.
                if (message.DataLength <= CANMaxMsgLength)
                {
                    // dwDataLen is passed by reference, so the driver may change the stored
                    // length.
                    int fSuccess = CanControl.CanAddRemoteReply(mhInterface, ref message.mCanMsg, ref message.dwDataLen);
                    return (fSuccess != 0);
                }
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
            return false;
        }

        #endregion
		
		#region CanRemoveRemoteReply
		
        /// <summary>
        /// Removes a programmed remote request.
        /// </summary>
        /// <param name="identifier">The remote request CAN Id which should be removed.</param>
        /// <returns>True if succeed</returns>        
        public bool CanRemoveRemoteReply(UInt32 identifier)
        {
            try
            {
                int fSuccess = CanControl.CanRemoveRemoteReply(mhInterface, identifier);
                return (fSuccess != 0);
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
		
		#endregion
		
		#region CanEnumRemoteReply
		
        /// <summary>
        /// Returns a remote request
        /// </summary>
        /// <param name="index">Number of the remote request</param>
        /// <param name="message">Returned reference to a standard CAN message structure</param>
        /// <param name="frameType">Returned frame type</param>
        /// <returns>True if succeed. Returns false if index is out of range.</returns>
        public bool CanEnumRemoteReply(UInt32 index, ref CC_CanMsg message, ref CC_CanFrame frameType)
        {
            try
            {
                // Seeded with standard, so a failed enumeration reports StdFrame. Only native code
                // 2 maps to ExtFrame.
                uint pFrameType = CanFrameStandard;
                frameType = CC_CanFrame.StdFrame;
                int fSuccess = CanControl.CanEnumRemoteReply(mhInterface, index, ref message.mCanMsg, ref message.dwDataLen, ref pFrameType);
                if (pFrameType == CanFrameExtended) frameType = CC_CanFrame.ExtFrame;
                return (fSuccess != 0);
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
		
		
		#endregion
		
        #region CanGetStatistics
		
        /// <summary>
        /// Reads the CAN statistics.
        /// </summary>
        /// <param name="statistics">Reference to a CAN statistics structure</param>
        /// <returns>True if succeed</returns>        
        public bool CanGetStatistics(ref CC_CanStatistics statistics)
        {
            try
            {
                // Per the native description, reading also resets the driver's counters, so two
                // readers each see only part of the totals.
                bool fSuccess = CanControl.CanGetStatistics(mhInterface, ref statistics);
                return (fSuccess);
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
		
		#endregion
		
        #region CanGetLastTimeStamp
		
        /// <summary>
        /// Reads last can message's time stamp.
        /// Standard definition , 50 nanoseconds between tick increment.
        /// </summary>
        /// <param name="timeStamp">Reference to a CAN time stamp structure</param>
        /// <returns>True if succeed</returns>        
        public bool CanGetLastTimeStamp(ref CC_CanTimeStamp timeStamp)
        {
            try
            {
                // Ticks are 50 ns apart, so 20000 ticks make one millisecond.
                bool fSuccess = CanControl.CanGetLastTimeStamp(mhInterface, ref timeStamp);
                return (fSuccess);
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
	
		#endregion
		
        #region CanGetDeviceHandle
		
        /// <summary>
        /// Returns the driver specific device handle.
        /// </summary>
        /// <returns> device handle. Zero on error</returns>        
        public IntPtr CanGetDeviceHandle()
        {
            try
            {
                // Returns IntPtr.Zero on error rather than throwing.
                return CanControl.CanGetDeviceHandle(mhInterface);
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }		
		#endregion
		
        #region CanGetProperties
		
        /// <summary>
        /// Returns the driver properties.
        /// </summary>
        /// <param name="properties">Returned reference to CAN properties</param>
        /// <returns>True if succeed</returns>        
        public bool CanGetProperties(ref CC_CanProperties properties)
        {
            try
            {
                int fSuccess = CanControl.CanGetProperties(mhInterface,ref properties);
                return (fSuccess != 0);
            }
            catch (System.DllNotFoundException e)
            {
                throw;
            }
            catch (System.EntryPointNotFoundException e)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw;
            }
        }
		
		#endregion
		
        #endregion

        #region Properties

        /// <summary>
        /// Current  version of the can dll
        /// </summary>
        public string Version { get { return CanControl.majorVersion + "." +CanControl.minorVersion; } }

        #endregion

        #region Variables
        /// <summary>
        /// Zero until an open succeeds, and set back to zero when an open throws. Every call here
        /// passes it unchecked.
        /// </summary>
        private System.IntPtr mhInterface = IntPtr.Zero;						//stores the handle for the CAN interface

        /// <summary>
        /// Guard used by CanSend, CanSendEx and CanAddRemoteReply. Classic CAN carries at most 8
        /// data bytes.
        /// </summary>
        public static readonly byte CANMaxMsgLength = 8;		// Maximum length of CAN message.
        /// <summary>
        /// Equal to UInt32.MaxValue, 2^32 - 1.
        /// </summary>
        public static readonly UInt32 UIntMax = 4294967295;    
        public static readonly int ErrorTimeout = 1460;
    
        /// <summary>
        /// Requested interface version 5.40, sent with every versioned open and shown by the
        /// Version property.
        /// </summary>
        private const UInt32 majorVersion = 5;
        private const UInt32 minorVersion = 40;
        /// <summary>
        /// Native frame type codes. OR-ed together (3), they select both types in CanReceiveEx.
        /// </summary>
        private const UInt32 CanFrameStandard = 1;
        private const UInt32 CanFrameExtended = 2;

    #endregion

    }
}
