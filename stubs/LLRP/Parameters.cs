// Stand-in for the LLRP toolkit library (parameters): plain data with the fields the callers set and read.
using System;
using System.Collections;
using LLRP.DataType;

namespace LLRP
{
    [Serializable]
    public class UNION_SpecParameter : ArrayList { }

    [Serializable]
    public class UNION_AirProtocolInventoryCommandSettings : ArrayList { }

    [Serializable]
    public class UNION_AirProtocolEPCMemorySelector : ArrayList { }

    [Serializable]
    public class UNION_EPCParameter : ArrayList { }

    [Serializable]
    public class PARAM_LLRPStatus
    {
        public ENUM_StatusCode StatusCode;
    }

    [Serializable]
    public class PARAM_ROSpec
    {
        public UInt32 ROSpecID;
        public byte Priority;
        public ENUM_ROSpecState CurrentState;
        public PARAM_ROBoundarySpec ROBoundarySpec;
        public UNION_SpecParameter SpecParameter;
        public PARAM_ROReportSpec ROReportSpec;
    }

    [Serializable]
    public class PARAM_ROBoundarySpec
    {
        public PARAM_ROSpecStartTrigger ROSpecStartTrigger;
        public PARAM_ROSpecStopTrigger ROSpecStopTrigger;
    }

    [Serializable]
    public class PARAM_ROSpecStartTrigger
    {
        public ENUM_ROSpecStartTriggerType ROSpecStartTriggerType;
        public PARAM_PeriodicTriggerValue PeriodicTriggerValue;
        public PARAM_GPITriggerValue GPITriggerValue;
    }

    [Serializable]
    public class PARAM_ROSpecStopTrigger
    {
        public ENUM_ROSpecStopTriggerType ROSpecStopTriggerType;
        public UInt32 DurationTriggerValue;
        public PARAM_GPITriggerValue GPITriggerValue;
    }

    [Serializable]
    public class PARAM_PeriodicTriggerValue
    {
        public UInt32 Offset;
        public UInt32 Period;
    }

    [Serializable]
    public class PARAM_GPITriggerValue
    {
        public ushort GPIPortNum;
        public bool GPIEvent;
        public UInt32 Timeout;
    }

    [Serializable]
    public class PARAM_AISpec
    {
        public UInt16Array AntennaIDs;
        public PARAM_AISpecStopTrigger AISpecStopTrigger;
        public PARAM_InventoryParameterSpec[] InventoryParameterSpec;
    }

    [Serializable]
    public class PARAM_AISpecStopTrigger
    {
        public ENUM_AISpecStopTriggerType AISpecStopTriggerType;
        public UInt32 DurationTrigger;
        public PARAM_GPITriggerValue GPITriggerValue;
        public PARAM_TagObservationTrigger TagObservationTrigger;
    }

    [Serializable]
    public class PARAM_TagObservationTrigger
    {
        public ENUM_TagObservationTriggerType TriggerType;
        public ushort NumberOfTags;
        public ushort NumberOfAttempts;
        public ushort T;
        public UInt32 Timeout;
    }

    [Serializable]
    public class PARAM_InventoryParameterSpec
    {
        public ushort InventoryParameterSpecID;
        public ENUM_AirProtocols ProtocolID;
        public PARAM_AntennaConfiguration[] AntennaConfiguration;
    }

    [Serializable]
    public class PARAM_AntennaConfiguration
    {
        public UNION_AirProtocolInventoryCommandSettings AirProtocolInventoryCommandSettings = new UNION_AirProtocolInventoryCommandSettings();
    }

    [Serializable]
    public class PARAM_C1G2InventoryCommand
    {
        public PARAM_C1G2Filter[] C1G2Filter;
    }

    [Serializable]
    public class PARAM_C1G2Filter
    {
        public ENUM_C1G2TruncateAction T;
        public PARAM_C1G2TagInventoryMask C1G2TagInventoryMask;
    }

    [Serializable]
    public class PARAM_C1G2TagInventoryMask
    {
        public TwoBits MB;
        public ushort Pointer;
        public LLRPBitArray TagMask;
    }

    [Serializable]
    public class PARAM_ROReportSpec
    {
        public ENUM_ROReportTriggerType ROReportTrigger;
        public ushort N;
        public PARAM_TagReportContentSelector TagReportContentSelector;
    }

    [Serializable]
    public class PARAM_TagReportContentSelector
    {
        public bool EnableROSpecID;
        public bool EnableSpecIndex;
        public bool EnableInventoryParameterSpecID;
        public bool EnableAntennaID;
        public bool EnableChannelIndex;
        public bool EnablePeakRSSI;
        public bool EnableFirstSeenTimestamp;
        public bool EnableLastSeenTimestamp;
        public bool EnableTagSeenCount;
        public bool EnableAccessSpecID;
        public UNION_AirProtocolEPCMemorySelector AirProtocolEPCMemorySelector = new UNION_AirProtocolEPCMemorySelector();
    }

    [Serializable]
    public class PARAM_C1G2EPCMemorySelector
    {
        public bool EnableCRC;
        public bool EnablePCBits;
    }

    [Serializable]
    public class PARAM_ReaderEventNotificationSpec
    {
        public PARAM_EventNotificationState[] EventNotificationState;
    }

    [Serializable]
    public class PARAM_EventNotificationState
    {
        public ENUM_NotificationEventType EventType;
        public bool NotificationState;
    }

    [Serializable]
    public class PARAM_AntennaProperties
    {
        public bool AntennaConnected;
        public ushort AntennaID;
        public Int16 AntennaGain;
    }

    [Serializable]
    public class PARAM_AccessReportSpec
    {
        public ENUM_AccessReportTriggerType AccessReportTrigger;
    }

    [Serializable]
    public class PARAM_KeepaliveSpec
    {
        public ENUM_KeepaliveTriggerType KeepaliveTriggerType;
        public UInt32 PeriodicTriggerValue;
    }

    [Serializable]
    public class PARAM_GPOWriteData
    {
        public ushort GPOPortNumber;
        public bool GPOData;
    }

    [Serializable]
    public class PARAM_GPIPortCurrentState
    {
        public ushort GPIPortNum;
        public bool Config;
    }

    [Serializable]
    public class PARAM_EventsAndReports
    {
        public bool HoldEventsAndReportsUponReconnect;
    }

    /// <summary>
    /// LLRP general device capabilities also include flags such as CanSetAntennaProperties and
    /// HasUTCClockCapability, which are absent from this stub.
    /// </summary>
    [Serializable]
    public class PARAM_GeneralDeviceCapabilities
    {
        public string ReaderFirmwareVersion;
        public ushort MaxNumberOfAntennaSupported;
        public UInt32 DeviceManufacturerName;
        public UInt32 ModelName;
        public PARAM_GPIOCapabilities GPIOCapabilities;
    }

    [Serializable]
    public class PARAM_GPIOCapabilities
    {
        public ushort NumGPIs;
        public ushort NumGPOs;
    }

    /// <summary>
    /// LLRP tag report data can also carry optional ROSpecID, AntennaID, PeakRSSI, first and last
    /// seen timestamps and TagSeenCount. This stub holds only the EPC union, so a report built from
    /// it has nothing else to give.
    /// </summary>
    [Serializable]
    public class PARAM_TagReportData
    {
        public UNION_EPCParameter EPCParameter = new UNION_EPCParameter();
    }

    [Serializable]
    public class PARAM_EPC_96
    {
        public LLRPBitArray EPC;
    }

    [Serializable]
    public class PARAM_EPCData
    {
        public LLRPBitArray EPC;
    }
}
