using System;

namespace Mivatix.Dbg
{
    /// <summary>
    /// Raised by the traces: the debug log when an entry is written, SbfTrace when it starts a new
    /// file (the message is the file's path).
    /// </summary>
    public delegate void TraceEventHandler(object sender, string message);

    public enum EntryType
    {
        Error,
        Warning,
        Information,
        Failure,
        SysError,
        HIGH_LOAD
    }

    /// <summary>
    /// The code shown with an entry ("[521]"). The 5xx numbers are the ones the names and callers
    /// give; the others are numbered in order.
    /// </summary>
    public enum EntryId
    {
        Exception,
        AutonomousDriving,
        DASShare_ReadBuffer,
        CanNotInitializeDepthSteering,
        RasterError,
        SCMLoggingEnabled,
        SerialCommError,
        FAILED_TO_DELETE_TASK,
        FAILED_TO_LOAD_REGISTER_XML,
        FILE_FIELD_97,
        FieldError_Startup,
        GPS_Connection_Lost,
        PL_PRIORITY_MINIMUM,
        APP_FIELDS,
        Operation_Error,
        Ibs,
        Ignore,
        Cancelled,
        FS_INVALID_REFERENCE,
        P2BinLib_General_2,
        FailureToSetProperty,
        IBL_TUNING,
        PERFORMANCE_500 = 500,
        _521_DIGI_DISPLAY_DISP_STATUS_FAILED = 521,
        _522_SCREEN_CAPTURE_SAVE_FAILED = 522
    }

    /// <summary>
    /// One entry of the debug log, as the error pages show it.
    /// </summary>
    public class EventEntry
    {
        public EntryType Type { get; private set; }
        public EntryId ID { get; private set; }
        public string Message { get; private set; }

        public EventEntry(string message, EntryType type, EntryId id)
        {
            Message = message;
            Type = type;
            ID = id;
        }
    }
}
