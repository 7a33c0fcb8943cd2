// Stand-in for the LLRP toolkit library (enumerations): the members the callers name, numbered as LLRP numbers them.
namespace LLRP
{
    /// <summary>
    /// This stub lacks LLRP's other results, values 1, 2 and 4.
    /// </summary>
    public enum ENUM_ConnectionAttemptStatusType
    {
        Success = 0,
        Failed_Reason_Other_Than_A_Connection_Already_Exists = 3
    }

    /// <summary>
    /// This stub defines only three status codes, whereas LLRP also defines codes such as
    /// M_ParameterError (100). Any other code that is cast here prints as a bare number through
    /// ToString.
    /// </summary>
    public enum ENUM_StatusCode
    {
        M_Success = 0,
        M_FieldError = 101,
        A_Invalid = 300
    }

    public enum ENUM_ROSpecState
    {
        Disabled = 0,
        Inactive = 1,
        Active = 2
    }

    public enum ENUM_ROSpecStartTriggerType
    {
        Null = 0,
        Immediate = 1,
        Periodic = 2,
        GPI = 3
    }

    public enum ENUM_ROSpecStopTriggerType
    {
        Null = 0,
        Duration = 1,
        GPI_With_Timeout = 2
    }

    public enum ENUM_AISpecStopTriggerType
    {
        Null = 0,
        Duration = 1,
        GPI_With_Timeout = 2,
        Tag_Observation = 3
    }

    public enum ENUM_TagObservationTriggerType
    {
        Upon_Seeing_N_Tags_Or_Timeout = 0,
        Upon_Seeing_No_More_New_Tags_For_Tms_Or_Timeout = 1,
        N_Attempts_To_See_All_Tags_In_FOV_Or_Timeout = 2
    }

    public enum ENUM_AirProtocols
    {
        Unspecified = 0,
        EPCGlobalClass1Gen2 = 1
    }

    public enum ENUM_C1G2TruncateAction
    {
        Unspecified = 0,
        Do_Not_Truncate = 1,
        Truncate = 2
    }

    public enum ENUM_ROReportTriggerType
    {
        None = 0,
        Upon_N_Tags_Or_End_Of_AISpec = 1,
        Upon_N_Tags_Or_End_Of_ROSpec = 2
    }

    public enum ENUM_AccessReportTriggerType
    {
        Whenever_ROReport_Is_Generated = 0,
        End_Of_AccessSpec = 1
    }

    public enum ENUM_KeepaliveTriggerType
    {
        Null = 0,
        Periodic = 1
    }

    public enum ENUM_NotificationEventType
    {
        HopEvent = 0,
        GPIEvent = 1,
        ROSpecEvent = 2,
        BufferFill = 3,
        ReaderExceptionEvent = 4,
        RFSurveyEvent = 5,
        AISpecEndEvent = 6,
        AISpecDetailedEndEvent = 7,
        AntennaEvent = 8
    }
}
