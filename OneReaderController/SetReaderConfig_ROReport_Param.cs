/*
 * Gathers the settings for a reader's RO report: when reports are sent, how many tag entries
 * trigger one, and which fields each tag entry carries. Each value is a plain property. The
 * Category attributes group the values into three headings in a property grid, and the Description
 * texts explain the trigger values and N. Nothing here checks the values against one another. For
 * example, N is kept even when the trigger type does not use it.
 */
using System;
using System.ComponentModel;

namespace OneReaderController
{
    /// <summary>
    /// Class to set RO report configuration for a reader
    /// </summary>
    public class SetReaderConfig_ROReport_Param
    {
        /// <summary>
        /// Backed by ushort so a value can be cast straight to a numeric count. Only 0, 1 and 2 are
        /// named, and 0 means no limit rather than zero reports.
        /// </summary>
        public enum numberOfTagReport : ushort
        {
            NoLimit = 0,
            One = 1,
            Two = 2
        }

        /// <summary>
        /// Defaults to the enum's zero value, which the description on TriggerType lists as None.
        /// </summary>
        private LLRP.ENUM_ROReportTriggerType _triggerType;
        /// <summary>
        /// Defaults to NoLimit because its numeric value is 0.
        /// </summary>
        private numberOfTagReport _ntagReport;
        private bool _enableROSpecID;
        private bool _enableSpecIndex;
        private bool _enableInventoryParameterSpecID;
        private bool _enableAntennaID;
        private bool _enableChannelIndex;
        private bool _enablePeakRSSI;
        private bool _enableFirstSeenTimestamp;
        private bool _enableLastSeenTimestamp;
        private bool _enableTagSeenCount;
        private bool _enableAccessSpecID;
        /// <summary>
        /// Defaults to the zero value of ENUM_AirProtocols. EnableCRC and EnablePCBits are
        /// described as applying only when an air protocol is chosen here.
        /// </summary>
        private LLRP.ENUM_AirProtocols _airProtocolSpecificEPCMemorySelector;
        private bool _enableCRC;
        private bool _enablePCBits;


        /// <summary>
        /// The strings are joined into one description. The "1" entry spans two pieces with no
        /// newline between them, so it shows as a single line in the grid.
        /// </summary>
        [DescriptionAttribute("0 None\n" +
                              "1 (Upon N TagReportData Parameters or End of AISpec)" +
                              "Or (End of RFSurveySpec) - N=0 is unlimited.\n" +
                              "2 Upon N TagReportData Parameters or End of ROSpec - N=0 is unlimited.")]
        [CategoryAttribute("ROReport Spec")]
        public LLRP.ENUM_ROReportTriggerType TriggerType
        {
            get { return _triggerType; }
            set { _triggerType = value; }
        }

        /// <summary>
        /// This N applies to trigger values 1 and 2. With N at NoLimit, reports come only at the
        /// end of the AISpec, RFSurveySpec or ROSpec.
        /// </summary>
        [DescriptionAttribute("This is the number of TagReportData Parameters used in ROReportTrigger = 1 and 2. " +
                              "If N = 0, there is no limit on the number of TagReportData Parameters")]
        [CategoryAttribute("ROReport Spec")]
        public numberOfTagReport N
        {
            get { return _ntagReport; }
            set { _ntagReport = value; }
        }

        /// <summary>
        /// The Enable flags each start false, so a new instance asks for no optional fields in a
        /// tag report until they are switched on.
        /// </summary>
        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableROSpecID
        {
            get { return _enableROSpecID; }
            set { _enableROSpecID = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableSpecIndex
        {
            get { return _enableSpecIndex; }
            set { _enableSpecIndex = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableInventoryParameterSpecID
        {
            get { return _enableInventoryParameterSpecID; }
            set { _enableInventoryParameterSpecID = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableAntennaID
        {
            get { return _enableAntennaID; }
            set { _enableAntennaID = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableChannelIndex
        {
            get { return _enableChannelIndex; }
            set { _enableChannelIndex = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnablePeakRSSI
        {
            get { return _enablePeakRSSI; }
            set { _enablePeakRSSI = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableFirstSeenTimestamp
        {
            get { return _enableFirstSeenTimestamp; }
            set { _enableFirstSeenTimestamp = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableLastSeenTimestamp
        {
            get { return _enableLastSeenTimestamp; }
            set { _enableLastSeenTimestamp = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableTagSeenCount
        {
            get { return _enableTagSeenCount; }
            set { _enableTagSeenCount = value; }
        }

        [CategoryAttribute("Tag Report Content Selector")]
        public bool EnableAccessSpecID
        {
            get { return _enableAccessSpecID; }
            set { _enableAccessSpecID = value; }
        }
        /// <summary>
        /// Listed under the content selector heading, while the two flags that depend on it sit
        /// under "Air Protocol Memory Selector".
        /// </summary>
        [CategoryAttribute("Tag Report Content Selector")]
        public LLRP.ENUM_AirProtocols AirProtocolSpecificEPCMemorySelector
        {
            get { return _airProtocolSpecificEPCMemorySelector; }
            set { _airProtocolSpecificEPCMemorySelector = value; }
        }

        /// <summary>
        /// Stored whatever the air protocol setting; the dependency stated in the description is
        /// not enforced in this class.
        /// </summary>
        [DescriptionAttribute("Used only if an air protocol is specified")]
        [CategoryAttribute("Air Protocol Memory Selector")]
        public bool EnableCRC
        {
            get { return _enableCRC; }
            set { _enableCRC = value; }
        }
        /// <summary>
        /// Same dependency as EnableCRC. Setting it without choosing an air protocol just leaves an
        /// unused value.
        /// </summary>
        [DescriptionAttribute("Used only if an air protocol is specified")]
        [CategoryAttribute("Air Protocol Memory Selector")]
        public bool EnablePCBits
        {
            get { return _enablePCBits; }
            set { _enablePCBits = value; }
        }
    }
}
