/*
 * Holds nine reader event notification settings, each one Enable, Disable or NotSpecified. The
 * Description and Category attributes supply the help text and grouping that a property grid
 * shows, and all nine share the "Reader Event Notification Spec" category. The class only stores
 * values; any translation into LLRP messages happens elsewhere. A new instance has every setting
 * at Enable, because Enable is the enum's zero member and fields start at zero.
 */
using System.ComponentModel;

namespace OneReaderController
{
    public class SetReaderConfigParam
    {

        /// <summary>
        /// NotSpecified is listed last, so it is never the default. Code that needs "leave
        /// unchanged" must set it explicitly.
        /// </summary>
        public enum validation
        {
            Enable,
            Disable,
            NotSpecified
        }

        private validation _nextChannel; 
        private validation _gPIevent;
        private validation _rOSpecevent;
        private validation _reportBufferFill; 
        private validation _readerExceptionEvent; 
        private validation _rFSurveyEvent; 
        private validation _aISpecEndEvent; 
        private validation _aISpecDetailedEndEvent; 
        private validation _antennaEvent; 

        /// <summary>
        /// The attribute strings are display text only; changing them alters what the grid shows,
        /// not the stored value.
        /// </summary>
        [DescriptionAttribute("Upon hopping to next channel (e.g., in FCC regulatory region)")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation NextChannel
        {
            get { return _nextChannel; }
            set { _nextChannel = value; }
        }

        [DescriptionAttribute("GPI event")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation GPIEvent
        {
            get { return _gPIevent; }
            set { _gPIevent = value; }
        }

        [CategoryAttribute("Reader Event Notification Spec")]
        [DescriptionAttribute("ROSpec event (start/end/preempt)")]
        public validation ROSpecEvent
        {
            get { return _rOSpecevent; }
            set { _rOSpecevent = value; }
        }

        /// <summary>
        /// The public name BufferFill differs from its field name, so code that works by reflection
        /// sees BufferFill.
        /// </summary>
        [DescriptionAttribute("Report buffer fill warning")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation BufferFill
        {
            get { return _reportBufferFill; }
            set { _reportBufferFill = value; }

        }

        [DescriptionAttribute("Reader exception event")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation ReaderExceptionEvent
        {
            get { return _readerExceptionEvent; }
            set { _readerExceptionEvent = value; }
        }

        [DescriptionAttribute("RFSurvey event (start/end)")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation RFSurveyEvent
        {
            get { return _rFSurveyEvent; }
            set { _rFSurveyEvent = value; }
        }

        [DescriptionAttribute("AISpec event (end)")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation AISpecEndEvent
        {
            get { return _aISpecEndEvent; }
            set { _aISpecEndEvent = value; }
        }

        [DescriptionAttribute("AISpec event (end) with singulation details")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation AISpecDetailedEndEvent
        {
            get { return _aISpecDetailedEndEvent; }
            set { _aISpecDetailedEndEvent = value; }
        }

        [DescriptionAttribute("Antenna event (disconnect/connect)")]
        [CategoryAttribute("Reader Event Notification Spec")]
        public validation AntennaEvent
        {
            get { return _antennaEvent; }
            set { _antennaEvent = value; }
        }

    }
}
