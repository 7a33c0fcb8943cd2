/*
 * Holds the settings for an LLRP ROSpec, the reader operation spec, as an object edited in a
 * Windows Forms PropertyGrid, and provides a list type that finds a reader by a name shown in the
 * UI. Each editable value is a property with a category and description for the grid. The
 * trigger-type and filtering setters change which property names sit in PublicProperties and then
 * raise updateNeeded, so the grid can rebuild and show only the fields that apply to the chosen
 * trigger. Some setters also derive a second value for later use: a numeric pointer from hex text,
 * a bit array from a hex mask, and two bits from the memory bank choice. readerCollection.Search
 * pulls the text between parentheses out of a display name and matches it against each reader's
 * readerIP.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using LLRP;
using LLRP.DataType;

//
// Custom Class for the PropyertyGrid Object
//
namespace OneReaderController
{
    #region Custom Classes for the ToolStripPropertyGrid

    #region ICustomClass
    /// <summary>
    /// an interface to indecate that this class is  custmoized class, 
    /// </summary>
    interface ICustomClass
    {
        /// <summary>
        /// The names in this list decide which properties are shown; the trigger setters below add
        /// and remove entries in it at run time.
        /// </summary>
        PropertyList PublicProperties { get; set; }
    }
    #endregion

    #region AddRospec_Param

    /// <summary>
    /// Implements the PropertyGrid's display.
    /// </summary>
    public class AddRospec_Param : ICustomClass
    {
        #region Privates

        /// <summary>
        /// Stored as given, with no range check here, so any int can be set through the grid.
        /// </summary>
        private int _priority;
        private ENUM_ROSpecState _startingState;

        /// <summary>
        /// Built once in the constructor and not passed on; every updateNeeded call in this class
        /// sends null as its event arguments.
        /// </summary>
        private updatePropertygridEventArgs e;
        /// <summary>
        /// Raised directly, with no null check, by the trigger-type and UseTagFiltering setters, so
        /// a handler must be attached before any of those setters runs or the call throws
        /// NullReferenceException.
        /// </summary>
        public event UpdateNeededEventHandler updateNeeded;
        /// <summary>
        /// The four values 0 to 3 fit exactly in two bits, which is how the MemoryBankString setter
        /// turns them into _memoryBank.
        /// </summary>
        public enum MemoryBankType : int
        {
            Reserved = 0,
            EPC = 1,
            TagID = 2,
            User = 3
        };       
        /// <summary>
        /// Properties that are displayed.
        /// </summary>
        PropertyList _propertyList = new PropertyList();


        /******************************************************/

        private ENUM_ROSpecStopTriggerType _rOSpecStopTriggerType;
        private uint _durationTriggerValue;
        private bool _gpiStopEvent;
        /// <summary>
        /// Starts at 1 because the port setters reject zero, so the default is already a value the
        /// setter would accept.
        /// </summary>
        private ushort _gpistopPortNum = 1;
        private UInt32 _gpiStopTimeout;

        /******************************************************/

        private ENUM_ROSpecStartTriggerType _rOSpecStartTriggerType;

        private uint _period;
        private uint _offset;
        private bool _gpiEvent;
        private ushort _gpiPortNum = 1;
        private UInt32 _gpitimeOut;

        /******************************************************/

        private ENUM_AISpecStopTriggerType _aISpecStopTriggerType;

        private UInt32 _aISpecDurationTrigger;
        private bool _gpiAIStopEvent;
        private ushort _gpiAIStopPortNum = 1;
        private UInt32 _gpiAIStopTimeOut;

        /******************************************************/

        private ENUM_TagObservationTriggerType _tagOberservationTriggerType;
        private UInt16 _numberOfTag;
        private UInt16 _numberOfAttempts;
        private UInt16 _time;
        private UInt32 _tagObservationTimeout;
        /******************************************************/

        private ENUM_AirProtocols _inventorySpecAirProtocol;
        /// <summary>
        /// Starts false, so the four filtering fields are left out of the grid until
        /// UseTagFiltering is set to true.
        /// </summary>
        private bool _useFiltering = false;
        private MemoryBankType _memoryBankString;
        /// <summary>
        /// Kept in step with _memoryBankString by the MemoryBankString setter; this field is never
        /// assigned anywhere else.
        /// </summary>
        TwoBits _memoryBank = new TwoBits();        
        /// <summary>
        /// Hex 20 equals 32, so this default matches _pointerHexa before the user edits
        /// PointerHexa.
        /// </summary>
        UInt16 _pointer = 32;
        /// <summary>
        /// Convert.ToString(20) gives the text "20", which is read as hex when parsed, giving the
        /// 32 stored in _pointer.
        /// </summary>
        String _pointerHexa = Convert.ToString(20);
        /// <summary>
        /// Stays null until TagMaskString is set, so TagMask returns null when no mask has been
        /// entered.
        /// </summary>
        LLRPBitArray _tagMask;
        String _tagMaskString;
        private ENUM_C1G2TruncateAction _trunkAction;
        #endregion

        #region Constructor(s)
        public AddRospec_Param()
        {
            // The message text is stored in the event-args object and nothing in this class reads
            // it back.
            e = new updatePropertygridEventArgs("Update Needed");
        }
        #endregion

        #region  Properties 

        #region  ROSpecParameter(s)
        [CategoryAttribute("ROSpec Parameters"),
        DescriptionAttribute("Lower numbered priority values are given higher priority.\nPossible Values: 0-7")]
        public int ROSpecPriority
        {
            get
            {
                return _priority;
            }
            set
            {
                _priority = value;
            }
        }
        [CategoryAttribute("ROSpec Parameters"),
        DescriptionAttribute("Starting State, MUST be Inactive")]
        public ENUM_ROSpecState StartingState
        {
            get
            {
                return _startingState;
            }
            set
            {
                _startingState = value;
            }
        }
        #endregion
        /********************************************************/
        #region  ROSpecStopTrigger(s)
        [CategoryAttribute("ROSpecStopTrigger Parameters"),
        DescriptionAttribute("0 Null – Stop when all AISpecs are done, or when Preempted, or with a STOP_ROSPEC from the Client.\n1 Duration\n2 GPI with a timeout value")]
        public ENUM_ROSpecStopTriggerType ROSpecStopTriggerType
        {
            set
            {
                _rOSpecStopTriggerType = value;
                // Each case first removes the names that do not apply and then adds the ones that
                // do. Duration gives one field, GPI_With_Timeout gives three, and any other value
                // shows none.
                switch (_rOSpecStopTriggerType)
                {
                    case ENUM_ROSpecStopTriggerType.Duration:
                        {
                            PublicProperties.Remove("GPIStopPortNumber");
                            PublicProperties.Remove("GPIStopEvent");
                            PublicProperties.Remove("GPIStopTimeout");
                            PublicProperties.Add(new myProperty("DurationTriggerValue", "ROSpecStopTrigger Parameters"));
                            // Tells the subscriber that the set of visible properties changed, so
                            // the grid can redraw with DurationTriggerValue in place of the GPI
                            // fields.
                            updateNeeded(this, null);
                            break;
                        }
                    case ENUM_ROSpecStopTriggerType.GPI_With_Timeout:
                        {
                            PublicProperties.Remove("DurationTriggerValue");
                            PublicProperties.Add(new myProperty("GPIStopPortNumber", "ROSpecStopTrigger Parameters"));
                            PublicProperties.Add(new myProperty("GPIStopEvent", "ROSpecStopTrigger Parameters"));
                            PublicProperties.Add(new myProperty("GPIStopTimeout", "ROSpecStopTrigger Parameters"));
                            updateNeeded(this, null);
                            break;
                        }
                    // Covers Null and any value not named above by removing all four dependent
                    // names, so only the trigger type itself is left in this category.
                    default:
                        {

                            PublicProperties.Remove("DurationTriggerValue");
                            PublicProperties.Remove("GPIStopPortNumber");
                            PublicProperties.Remove("GPIStopEvent");
                            PublicProperties.Remove("GPIStopTimeout");
                            updateNeeded(this, null);
                            break;
                        }
                }

            }
            get
            {
                return _rOSpecStopTriggerType;
            }
        }
        [CategoryAttribute("ROSpecStopTrigger Parameters"),
        DescriptionAttribute("Duration (ms) Applicable only if type is \"Duration\"")]
        public UInt32 DurationTriggerValue
        {
            get
            {
                return _durationTriggerValue;
            }
            set
            {
                _durationTriggerValue = value;
            }
        }
        [CategoryAttribute("ROSpecStopTrigger Parameters"),
        DescriptionAttribute("The Boolean value that causes a GPI event to trigger.")]
        public bool GPIStopEvent
        {
            get
            {
                return _gpiStopEvent;
            }
            set
            {
                _gpiStopEvent = value;
            }
        }
        [CategoryAttribute("ROSpecStopTrigger Parameters"),
        DescriptionAttribute("Port Number\n1-65535. Zero is invalid.")]
        public ushort GPIStopPortNumber
        {
            get
            {
                return _gpistopPortNum;
            }
            set
            {
                // A ushort can never be above 65535, so in practice only zero fails this test; the
                // old value is kept and an error box is shown.
                if (0 < value && 65535 >= value)
                {
                    _gpistopPortNum = value;
                }
                else
                    MessageBox.Show("The value MUST be greater than than 0 and under 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        [CategoryAttribute("ROSpecStopTrigger Parameters"),
        DescriptionAttribute("Trigger timeout in milliseconds. If set to zero, it indicates there is no timeout")]
        public UInt32 GPIStopTimeout
        {
            get
            {
                return _gpiStopTimeout;
            }
            set
            {
                _gpiStopTimeout = value;
            }
        }
        #endregion
        /******************************************************/
        #region ROSpecStartTrigger(s)
        [CategoryAttribute("ROSpecStartTrigger Parameters"),
        DescriptionAttribute("Null – No start trigger\n1 Immediate\n2 Periodic\n3 GPI")]
        public ENUM_ROSpecStartTriggerType ROSpecStartTriggerType
        {
            set
            {
                _rOSpecStartTriggerType = value;

                // Periodic shows Period and Offset; GPI shows port, event and timeout; any other
                // value, such as Immediate or Null, removes all five. Each branch removes the
                // other branch's names so that switching between Periodic and GPI leaves no stale
                // fields.
                switch (_rOSpecStartTriggerType)
                {
                    case ENUM_ROSpecStartTriggerType.Periodic:
                        {
                            PublicProperties.Add(new myProperty("Period", "ROSpecStartTrigger Parameters"));
                            PublicProperties.Add(new myProperty("Offset", "ROSpecStartTrigger Parameters"));
                            PublicProperties.Remove("GPIEvent");
                            PublicProperties.Remove("Timeout");
                            PublicProperties.Remove("GPIStartPortNumber");
                            updateNeeded(this, null);
                            break;
                        }
                    case ENUM_ROSpecStartTriggerType.GPI:
                        {
                            PublicProperties.Add(new myProperty("GPIStartPortNumber", "ROSpecStartTrigger Parameters"));
                            PublicProperties.Add(new myProperty("GPIEvent", "ROSpecStartTrigger Parameters"));
                            PublicProperties.Add(new myProperty("Timeout", "ROSpecStartTrigger Parameters"));
                            PublicProperties.Remove("Period");
                            PublicProperties.Remove("Offset");
                            updateNeeded(this, null);
                            break;
                        }
                    default:
                        {
                            PublicProperties.Remove("GPIStartPortNumber");
                            PublicProperties.Remove("Offset");
                            PublicProperties.Remove("Period");
                            PublicProperties.Remove("GPIEvent");
                            PublicProperties.Remove("Timeout");
                            updateNeeded(this, null);
                            break;
                        }
                }
            }
            get
            {
                return _rOSpecStartTriggerType;
            }
        }
        [CategoryAttribute("ROSpecStartTrigger Parameters"),
        DescriptionAttribute("Port Number\n1-65535. Zero is invalid.")]
        public ushort GPIStartPortNumber
        {
            get
            {
                return _gpiPortNum;
            }
            set
            {
                // Same rule as GPIStopPortNumber: zero is refused with a message box and the
                // previous port number stays.
                if (0 < value && 65535 >= value)
                {
                    _gpiPortNum = value;
                }
                else
                    MessageBox.Show("The value MUST be greater than than 0 and under 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        [CategoryAttribute("ROSpecStartTrigger Parameters"),
        DescriptionAttribute("Period (ms)")]
        public UInt32 Period
        {
            get
            {
                return _period;
            }
            set
            {
                _period = value;
            }
        }
        [CategoryAttribute("ROSpecStartTrigger Parameters"),
        DescriptionAttribute("Offset (ms)")]
        public UInt32 Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                _offset = value;
            }
        }
        [CategoryAttribute("ROSpecStartTrigger Parameters"),
        DescriptionAttribute("The Boolean value that causes a GPI event to trigger.")]
        public bool GPIEvent
        {
            get
            {
                return _gpiEvent;
            }
            set
            {
                _gpiEvent = value;
            }
        }
        [CategoryAttribute("ROSpecStartTrigger Parameters"),
        DescriptionAttribute("Trigger timeout in milliseconds. If set to zero, it indicates there is no timeout")]
        public UInt32 Timeout
        {
            get
            {
                return _gpitimeOut;
            }
            set
            {
                _gpitimeOut = value;
            }
        }
        #endregion
        /******************************************************/
        #region  AISpecStopTrigger(s)
        [CategoryAttribute("AISpec Parameters"),
        DescriptionAttribute("0 Null – Stop when ROSpec is done.\n1 Duration\n2 GPI with a timeout value\n3 Tag observation")]
        public ENUM_AISpecStopTriggerType AISpecStopTriggerType
        {
            set
            {
                _aISpecStopTriggerType = value;
                // All nine dependent names, including the three tag-observation sub-fields, are
                // cleared up front so the switch only has to add. A value with no case, such as
                // Null, therefore leaves the category with just this trigger type.
                PublicProperties.Remove("AISpecDuration");
                PublicProperties.Remove("GPIAIStopEvent");
                PublicProperties.Remove("AIGPIPortNumber");
                PublicProperties.Remove("AIGPITimeout");
                PublicProperties.Remove("TagObservationTriggerType");
                PublicProperties.Remove("TagObservationTimeout");
                PublicProperties.Remove("Time");
                PublicProperties.Remove("NumberOfAttempts");
                PublicProperties.Remove("NumberOfTag");

                switch (_aISpecStopTriggerType)
                {
                    case ENUM_AISpecStopTriggerType.Duration:
                        {
                            PublicProperties.Add(new myProperty("AISpecDuration", "AISpec Parameters"));
                            break;
                        }
                    case ENUM_AISpecStopTriggerType.GPI_With_Timeout:
                        {
                            PublicProperties.Add(new myProperty("GPIAIStopEvent", "AISpec Parameters"));
                            PublicProperties.Add(new myProperty("AIGPIPortNumber", "AISpec Parameters"));
                            PublicProperties.Add(new myProperty("AIGPITimeout", "AISpec Parameters"));
                            break;
                        }
                    case ENUM_AISpecStopTriggerType.Tag_Observation:
                        {
                            // Placed under the "Tag Observation Parameters" category, not "AISpec
                            // Parameters", so they appear as their own group in the grid.
                            PublicProperties.Add(new myProperty("TagObservationTriggerType", "Tag Observation Parameters"));
                            PublicProperties.Add(new myProperty("TagObservationTimeout", "Tag Observation Parameters"));
                            // Runs the TagObservationTriggerType setter again with the stored
                            // value to put back whichever of Time, NumberOfAttempts or NumberOfTag
                            // the removals above took out. That setter also raises updateNeeded,
                            // so this path raises the event twice.
                            TagObservationTriggerType = _tagOberservationTriggerType;
                            break;
                        }
                }
                // Raised once after the switch whatever the case, which is why the cases
                // themselves do not call it.
                updateNeeded(this, null);
            }
            get
            {
                return _aISpecStopTriggerType;
            }
        }
        [CategoryAttribute("AISpec Parameters"),
        DescriptionAttribute("Duration (ms)")]
        public UInt32 AISpecDuration
        {
            get
            {
                return _aISpecDurationTrigger;
            }
            set
            {
                _aISpecDurationTrigger = value;
            }
        }
        [CategoryAttribute("AISpec Parameters"),
        DescriptionAttribute("The Boolean value that causes a GPI event to trigger")]
        public bool GPIAIStopEvent
        {
            get
            {
                return _gpiAIStopEvent;
            }
            set
            {
                _gpiAIStopEvent = value;
            }
        }
        [CategoryAttribute("AISpec Parameters"),
        DescriptionAttribute("1-65535. Zero is invalid")]
        public ushort AIGPIPortNumber
        {
            get
            {
                return _gpiAIStopPortNum;
            }
            set
            {
                // A rejected zero keeps the previous value, which starts at 1, and shows the same
                // error box as the other port setters.
                if (0 < value && 65535 >= value)
                {
                    _gpiAIStopPortNum = value;
                }
                else
                    MessageBox.Show("The value MUST be greater than than 0 and under 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        [CategoryAttribute("AISpec Parameters"),
        DescriptionAttribute("Trigger timeout in milliseconds. If set to zero, it indicates there is no timeout")]
        public UInt32 AIGPITimeout
        {
            get
            {
                return _gpiAIStopTimeOut;
            }
            set
            {
                _gpiAIStopTimeOut = value;
            }
        }
        #endregion
        /******************************************************/
        #region  Tag Observation Parameter(s)

        [CategoryAttribute("Tag Observation Parameters"),
        DescriptionAttribute("0 Upon seeing N tag observations, or timeout\n1 Upon seeing no more new tag observations for t ms, or timeout\n2 N attempts to see all tags in the FOV, or timeout")]
        public ENUM_TagObservationTriggerType TagObservationTriggerType
        {
            set
            {
                _tagOberservationTriggerType = value;
                // The three sub-fields are removed before the switch so that only the one that
                // fits the new trigger type stays. For example, going from N attempts to the
                // no-new-tags type removes NumberOfAttempts and adds Time.
                PublicProperties.Remove("Time");
                PublicProperties.Remove("NumberOfAttempts");
                PublicProperties.Remove("NumberOfTag");
                // A value with none of the three cases leaves all three sub-fields hidden, while
                // TagObservationTimeout stays as the AISpec setter added it.
                switch (_tagOberservationTriggerType)
                {
                    case ENUM_TagObservationTriggerType.Upon_Seeing_No_More_New_Tags_For_Tms_Or_Timeout:
                        {
                            PublicProperties.Add(new myProperty("Time", "Tag Observation Parameters"));
                            break;
                        }
                    case ENUM_TagObservationTriggerType.N_Attempts_To_See_All_Tags_In_FOV_Or_Timeout:
                        {
                            PublicProperties.Add(new myProperty("NumberOfAttempts", "Tag Observation Parameters"));                            
                            break;
                        }
                    case ENUM_TagObservationTriggerType.Upon_Seeing_N_Tags_Or_Timeout:
                        {
                            PublicProperties.Add(new myProperty("NumberOfTag", "Tag Observation Parameters"));
                            break;
                        }
                }
                updateNeeded(this, null);
            }
            get
            {
                return _tagOberservationTriggerType;
            }
        }
        [CategoryAttribute("Tag Observation Parameters"),
        DescriptionAttribute("Number of tag that have to be read")]
        public UInt16 NumberOfTag
        {
            get
            {
                return _numberOfTag;
            }
            set
            {
                _numberOfTag = value;
            }
        }
        [CategoryAttribute("Tag Observation Parameters"),
        DescriptionAttribute("Number of Attempts")]
        public UInt16 NumberOfAttempts
        {
            get
            {
                return _numberOfAttempts;
            }
            set
            {
                _numberOfAttempts = value;
            }
        }
        [CategoryAttribute("Tag Observation Parameters"),
        DescriptionAttribute("Idle time between tag responses in milliseconds.")]
        public UInt16 Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }
        [CategoryAttribute("Tag Observation Parameters"),
        DescriptionAttribute("Trigger timeout value in milliseconds. If set to zero, it indicates that there is no timeout")]
        public UInt32 TagObservationTimeout
        {
            get
            {
                return _tagObservationTimeout;
            }
            set
            {
                _tagObservationTimeout = value;
            }
        }

        #endregion
        /******************************************************/
        #region  InventroySpecParameter(s)
        [CategoryAttribute("InventorySpec Parameters"),
        DescriptionAttribute("Selected Protocol")]
        public ENUM_AirProtocols InventorySpecProtocol
        {
            get
            {
                return _inventorySpecAirProtocol;
            }
            set
            {
                _inventorySpecAirProtocol = value;
            }
        }
        #region Filtering Option
        [CategoryAttribute("Filtering Option"),
        DescriptionAttribute("Use Tag Filtering Parameters")]
        public bool UseTagFiltering
        {
            get
            {
                return _useFiltering;
            }
            set
            {
                _useFiltering = value;

                // True adds the four filtering names and false removes them; both paths raise
                // updateNeeded so the grid shows or hides the whole "Filtering Option" group at
                // once.
                if (value)
                {
                    PublicProperties.Add(new myProperty("MemoryBankString", "Filtering Option"));
                    PublicProperties.Add(new myProperty("PointerHexa", "Filtering Option"));
                    PublicProperties.Add(new myProperty("TrunkAction", "Filtering Option"));
                    PublicProperties.Add(new myProperty("TagMaskString", "Filtering Option"));
                    updateNeeded(this, null);
                }
                else
                {
                    PublicProperties.Remove("MemoryBankString");
                    PublicProperties.Remove("PointerHexa");
                    PublicProperties.Remove("TrunkAction");
                    PublicProperties.Remove("TagMaskString");
                    updateNeeded(this, null);
                }
            }
        }
        [CategoryAttribute("Filtering Option"),
        DescriptionAttribute("C1G2 Tag memory bank.")]
        public MemoryBankType MemoryBankString
        {
            set
            {
                _memoryBankString = value;

                // Index 0 holds the high bit of the bank number: TagID (2) and User (3) set it,
                // Reserved (0) and EPC (1) clear it.
                if (_memoryBankString >= MemoryBankType.TagID)
                    _memoryBank[0] = true;
                else _memoryBank[0] = false;
                // Index 1 holds the low bit, set for odd values. Worked through: TagID 2 gives
                // bits 1,0; User 3 gives 1,1; EPC 1 gives 0,1; Reserved 0 gives 0,0.
                if ((int)_memoryBankString % 2 == 1)
                    _memoryBank[1] = true;
                else _memoryBank[1] = false;
            }
            get
            {
                return _memoryBankString;
            }
        }
        [CategoryAttribute("Filtering Option"),
        DescriptionAttribute("The first (msb) bit location of the specified memory bank against which to compare the TagMask.")]
        public String PointerHexa
        {
            set
            {
                // The text is kept as typed for the grid, while the parsed number goes to Pointer.
                _pointerHexa = value.ToString();
                // The value is parsed as base 16, so "20" becomes 32 and "1F" becomes 31. Text
                // that is not hex throws FormatException, and a value above FFFF throws
                // OverflowException, before _pointer changes but after _pointerHexa has already
                // been set.
                _pointer = Convert.ToUInt16("0x" + value.ToString(), 16);
            }
            get
            {
                return _pointerHexa;
            }
        }
        /// <summary>
        /// Read-only numeric form of PointerHexa; its only setter is the parse in PointerHexa.
        /// </summary>
        public UInt16 Pointer
        {
                get
                {
                    return _pointer;
                }
        }
        [CategoryAttribute("Filtering Option"),
        DescriptionAttribute("0 Unspecified: The Reader decides what truncate action to take.\n1 Do not truncate\n2 Truncate")]
        public ENUM_C1G2TruncateAction TrunkAction
        {
            set
            {
                _trunkAction = value;
            }
            get
            {
                return _trunkAction;
            }
        }
        [CategoryAttribute("Filtering Option"),
        DescriptionAttribute("The pattern against which to compare, hex string")]
        public String TagMaskString
        {
            set
            {
                // The raw hex text is stored before parsing, so it holds the new value even if the
                // conversion below throws.
                _tagMaskString = value;
                // The LLRP library turns the hex text into the bit pattern that TagMask returns
                // for the filter.
                _tagMask = LLRPBitArray.FromHexString(value);                
            }
            get
            {
                return _tagMaskString;
            }
        }
        /// <summary>
        /// Only set through TagMaskString; it is null until a mask has been entered.
        /// </summary>
        public LLRPBitArray TagMask
        {
            get
            {
                return _tagMask;
            }
        }
        /// <summary>
        /// Returns the same TwoBits object each time; the MemoryBankString setter updates its bits
        /// in place and never replaces it.
        /// </summary>
        public TwoBits MemoryBank
        {
            get
            {
                return _memoryBank;
            }
        }
        #endregion
        #endregion
        /******************************************************/

        public PropertyList PublicProperties
        {
            // The grid-facing code reads this list to know which properties to show; the trigger
            // setters change its contents, so the list reflects the last trigger choices made.
            get
            {
                return _propertyList;
            }
            set
            {
                _propertyList = value;
            }
        }
        #endregion

        #region Delegate
        // Here is the delegate. Create the delegate method signature.
        // This delegate requires two parameters.  
        public delegate void UpdateNeededEventHandler(object sender, updatePropertygridEventArgs e);

        #endregion

        /// <summary>
        /// Carries a message string set in the constructor; this class exposes no member to read it
        /// back.
        /// </summary>
        public class updatePropertygridEventArgs : EventArgs
        {
            private string _message;

            public updatePropertygridEventArgs(string message)
            {
                _message = message;
            }
        }

        /// <summary>
        /// Numbered 0 to 2 in the same order as the tag-observation choices listed in the
        /// TagObservationTriggerType description.
        /// </summary>
        public enum tagobservationType : int
        {
            NtagObersvation = 0,
            noNewTagForSpecifiedTime = 1,
            NattemptsToSeeAllTaginTheFOV = 2
        } 
    }
    #endregion

    #region  Class Readers
    /// <summary>
    /// this class will manage reader
    /// </summary>
    public class readerCollection : ArrayList
    {
        /// <summary>
        /// npme filtering character
        /// </summary>
        char[] delimiterChars = { '(', ')' };

        /// <summary>
        /// Function to search in the collecton
        /// </summary>
        /// <param name="denomination">denomaination</param>
        /// <returns>reader that matches </returns>
        public Readers Search(string denomination)
        {
            // Splitting on both parentheses breaks a name such as "Name (X)" into "Name ", "X" and
            // an empty string.
            string[] denom = denomination.Split(delimiterChars);
            // Takes the second-to-last piece, which is the text inside the last pair of
            // parentheses; for "Name (X)" that is "X". A name with no parenthesis splits into one
            // piece, so the index becomes -1 and this line throws IndexOutOfRangeException.
            string newdenomination = denom[denom.Length - 2];
            // Each item is cast to Readers as it is read, so an element of any other type in this
            // list throws InvalidCastException.
            foreach (Readers reader in this)
                if (reader.readerIP == newdenomination)
                {
                    // The first reader whose readerIP equals the extracted text is returned; later
                    // matches are never checked.
                    return reader;
                }

            // Null means no reader in the list has a matching readerIP, and callers must check for
            // it.
            return null;
        }
    }

    #endregion
    #endregion
}
