/*
 * Lets the user pick ROSpec settings in a property grid and turns them into an LLRP ADD_ROSPEC
 * message, alongside small holder types for reader configuration and ROSpec tracking. On load the
 * form lists which members of its parameter object the grid may show. Pressing Add builds the
 * whole ROSpec from those values, reserves an unused ID in the shared Form1.usedROSpecID table and
 * closes with DialogResult.OK, after which the caller reads the message through GetAddROSpecMsg.
 * ReaderOSpec records one ROSpec's ID, state and AISpec stop trigger type, and myListbox renders a
 * list of them as text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LLRP;
using DataType = LLRP.DataType;

namespace OneReaderController
{
    public partial class AddROSpecForm : Form
    {
        /// <summary>
        /// Created in the constructor so it exists before the Load handler fills its property list
        /// and binds it to the grid.
        /// </summary>
        AddRospec_Param AddROSpecParams;
        public AddROSpecForm()
        {
            InitializeComponent();
            AddROSpecParams = new AddRospec_Param();
        }

        /// <summary>
        /// Stays null until Add is pressed, so a caller that gets any result other than OK finds no
        /// message here.
        /// </summary>
        MSG_ADD_ROSPEC msg = null;
        public MSG_ADD_ROSPEC GetAddROSpecMsg
        {
            get { return msg; }
        }
        /// <summary>
        /// Only properties added here, in this order, appear in the grid, because myTab builds its
        /// rows from PublicProperties. The handler is attached before the grid is bound so the
        /// parameter object can ask for a refresh at any later point.
        /// </summary>
        private void AddROSpecForm_Load(object sender, EventArgs e)
        {
            AddROSpecParams.updateNeeded += AddROSpecParams_updateNeeded;
            AddROSpecParams.PublicProperties.Add(new myProperty("ROSpecPriority", "ROSpec Parameters"));
            AddROSpecParams.PublicProperties.Add(new myProperty("StartingState", "ROSpec Parameters"));
            AddROSpecParams.PublicProperties.Add(new myProperty("ROSpecStartTriggerType", "ROSpecStartTrigger Parameters"));
            AddROSpecParams.PublicProperties.Add(new myProperty("ROSpecStopTriggerType", "ROSpecStopTrigger Parameters"));
            AddROSpecParams.PublicProperties.Add(new myProperty("AISpecStopTriggerType", "AISpec Parameters"));
            AddROSpecParams.PublicProperties.Add(new myProperty("InventorySpecProtocol", "AISpec Parameters"));
            // add tag filtering
            AddROSpecParams.PublicProperties.Add(new myProperty("UseTagFiltering", "Filtering Option"));
            AddROSpecPropertyGrid.SelectedObject = AddROSpecParams;
        }

        /// <summary>
        /// Builds the full message from the current parameter values, then closes the form. The
        /// nested parameter objects are created before their fields are set, because each level
        /// starts out null.
        /// </summary>
        private void ValidateROSpecButton_Click(object sender, EventArgs e)
        {
            uint id = 1;
            msg = new MSG_ADD_ROSPEC();
            // ROSpec is the basic parameter to create and execute an inventory operAtion. 
            msg.ROSpec = new PARAM_ROSpec();
            msg.ROSpec.CurrentState = AddROSpecParams.StartingState;
            // Convert.ToByte throws OverflowException when the priority lies outside 0 to 255, and
            // the form then stays open with no message built.
            msg.ROSpec.Priority = Convert.ToByte(AddROSpecParams.ROSpecPriority);
            // Takes the lowest free ID from 1 upward. For example, with 1 and 2 already used and 3
            // free, the loop stops at 3. The ID is recorded in the shared table before the message
            // is finished.
            while (Form1.usedROSpecID.ContainsKey(id))
                id++;
            
            Form1.usedROSpecID.Add(id, true);
            
            msg.ROSpec.ROSpecID = id;
            msg.ROSpec.ROBoundarySpec = new PARAM_ROBoundarySpec();
            msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger = new PARAM_ROSpecStartTrigger();
            msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.ROSpecStartTriggerType = AddROSpecParams.ROSpecStartTriggerType;
            // Only GPI and Periodic start triggers carry a sub-parameter. For every other type the
            // start trigger holds just its type.
            switch(AddROSpecParams.ROSpecStartTriggerType)
            {
                case ENUM_ROSpecStartTriggerType.GPI: // GPI ROSPEC Start
                    msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.GPITriggerValue = new PARAM_GPITriggerValue();
                    msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.GPITriggerValue.GPIEvent = AddROSpecParams.GPIEvent;
                    msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.GPITriggerValue.GPIPortNum = AddROSpecParams.GPIStartPortNumber;
                    msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.GPITriggerValue.Timeout = AddROSpecParams.Timeout;
                    break;
                case ENUM_ROSpecStartTriggerType.Periodic:     // Periodic
                    msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.PeriodicTriggerValue = new PARAM_PeriodicTriggerValue();
                    msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.PeriodicTriggerValue.Offset = AddROSpecParams.Offset;
                    msg.ROSpec.ROBoundarySpec.ROSpecStartTrigger.PeriodicTriggerValue.Period = AddROSpecParams.Period;
                    break;
                default:
                    break;
            }

            msg.ROSpec.ROBoundarySpec.ROSpecStopTrigger = new PARAM_ROSpecStopTrigger();
            msg.ROSpec.ROBoundarySpec.ROSpecStopTrigger.ROSpecStopTriggerType = AddROSpecParams.ROSpecStopTriggerType;
            // A duration stop sets a single value, while a GPI stop with timeout gets its own GPI
            // trigger parameter. Other stop types carry no extra data.
            switch(AddROSpecParams.ROSpecStopTriggerType)
            {
                case ENUM_ROSpecStopTriggerType.Duration:
                    msg.ROSpec.ROBoundarySpec.ROSpecStopTrigger.DurationTriggerValue = AddROSpecParams.DurationTriggerValue;
                    break;
                case ENUM_ROSpecStopTriggerType.GPI_With_Timeout:
                    msg.ROSpec.ROBoundarySpec.ROSpecStopTrigger.GPITriggerValue = new PARAM_GPITriggerValue();
                    msg.ROSpec.ROBoundarySpec.ROSpecStopTrigger.GPITriggerValue.GPIEvent = AddROSpecParams.GPIStopEvent;
                    msg.ROSpec.ROBoundarySpec.ROSpecStopTrigger.GPITriggerValue.GPIPortNum = AddROSpecParams.GPIStopPortNumber;
                    msg.ROSpec.ROBoundarySpec.ROSpecStopTrigger.GPITriggerValue.Timeout = AddROSpecParams.GPIStopTimeout;
                    break;
                default:
                    break;
            }

            //Parameters for the RO management. Relates to inventory MB, either we do inventory or inventory/read
            msg.ROSpec.SpecParameter = new UNION_SpecParameter();
            // The message holds exactly one AISpec. ReaderOSpec later reads SpecParameter[0] as
            // this AISpec.
            PARAM_AISpec aispec1 = new PARAM_AISpec();
            aispec1.AntennaIDs = new DataType.UInt16Array();
            aispec1.AntennaIDs.Add(0);                                  //0 means any antenna

            aispec1.AISpecStopTrigger = new PARAM_AISpecStopTrigger();
            aispec1.AISpecStopTrigger.AISpecStopTriggerType = AddROSpecParams.AISpecStopTriggerType;
            // An AISpec stop type not named in the cases leaves the stop trigger with only its
            // type set.
            switch(AddROSpecParams.AISpecStopTriggerType)
            {
                case ENUM_AISpecStopTriggerType.Duration:          // Duration
                    aispec1.AISpecStopTrigger.DurationTrigger = AddROSpecParams.AISpecDuration;
                    break;
                case ENUM_AISpecStopTriggerType.GPI_With_Timeout:         // GPI
                    aispec1.AISpecStopTrigger.GPITriggerValue = new PARAM_GPITriggerValue();
                    aispec1.AISpecStopTrigger.GPITriggerValue.GPIEvent = AddROSpecParams.GPIAIStopEvent;
                    aispec1.AISpecStopTrigger.GPITriggerValue.GPIPortNum = AddROSpecParams.AIGPIPortNumber;
                    aispec1.AISpecStopTrigger.GPITriggerValue.Timeout = AddROSpecParams.AIGPITimeout;
                    break;
                case ENUM_AISpecStopTriggerType.Tag_Observation:         // Tag Observation
                    aispec1.AISpecStopTrigger.TagObservationTrigger = new PARAM_TagObservationTrigger();
                    aispec1.AISpecStopTrigger.TagObservationTrigger.TriggerType = AddROSpecParams.TagObservationTriggerType;
                    // Only the count field that matches the chosen observation type is copied. The
                    // timeout after the inner switch is set for every tag observation type.
                    switch (AddROSpecParams.TagObservationTriggerType)
                    {
                        case ENUM_TagObservationTriggerType.Upon_Seeing_N_Tags_Or_Timeout: // N tags or Timeout
                            aispec1.AISpecStopTrigger.TagObservationTrigger.NumberOfTags = AddROSpecParams.NumberOfTag;
                            break;
                        case ENUM_TagObservationTriggerType.Upon_Seeing_No_More_New_Tags_For_Tms_Or_Timeout: // No more tag for T seconds or Timeout
                            aispec1.AISpecStopTrigger.TagObservationTrigger.T = AddROSpecParams.Time;
                            break;
                        case ENUM_TagObservationTriggerType.N_Attempts_To_See_All_Tags_In_FOV_Or_Timeout: // N attempts to see all tags in the FOV (Field of View) or Timeout
                            aispec1.AISpecStopTrigger.TagObservationTrigger.NumberOfAttempts = AddROSpecParams.NumberOfAttempts;
                            break;
                    }
                    aispec1.AISpecStopTrigger.TagObservationTrigger.Timeout = AddROSpecParams.TagObservationTimeout;
                    break;
            }

            //Parameters for the Inventory Phase management
            aispec1.InventoryParameterSpec = new PARAM_InventoryParameterSpec[1];
            aispec1.InventoryParameterSpec[0] = new PARAM_InventoryParameterSpec();
            aispec1.InventoryParameterSpec[0].InventoryParameterSpecID = 1234;  //unique ID
            aispec1.InventoryParameterSpec[0].ProtocolID = AddROSpecParams.InventorySpecProtocol;
            

            // Add C1G2InventoryCommand as detailed in LLPR 1.0.1 p212 line 7136
            if(AddROSpecParams.UseTagFiltering)
            {
                // To use AccessSpec in Phase linked with the ROSpec AISpec, we need a carier entity!! add a Antenna Config !
                aispec1.InventoryParameterSpec[0].AntennaConfiguration = new PARAM_AntennaConfiguration[1];
                aispec1.InventoryParameterSpec[0].AntennaConfiguration[0] = new PARAM_AntennaConfiguration();
                // The flag C1G2InventoryCommand was used... mandatory parameter anyway
                PARAM_C1G2InventoryCommand c1g2Inventory = new PARAM_C1G2InventoryCommand();
                // set filtering
                c1g2Inventory.C1G2Filter = new PARAM_C1G2Filter[1];
                // setup filter for TAG
                c1g2Inventory.C1G2Filter[0] = new PARAM_C1G2Filter();
                c1g2Inventory.C1G2Filter[0].T = AddROSpecParams.TrunkAction;
                c1g2Inventory.C1G2Filter[0].C1G2TagInventoryMask = new PARAM_C1G2TagInventoryMask();
                c1g2Inventory.C1G2Filter[0].C1G2TagInventoryMask.TagMask = AddROSpecParams.TagMask;
                c1g2Inventory.C1G2Filter[0].C1G2TagInventoryMask.MB = AddROSpecParams.MemoryBank;
                c1g2Inventory.C1G2Filter[0].C1G2TagInventoryMask.Pointer = AddROSpecParams.Pointer;
                //link Antenna with it
                aispec1.InventoryParameterSpec[0].AntennaConfiguration[0].AirProtocolInventoryCommandSettings.Add(c1g2Inventory);
            }

            //Now that we created the whole ROSpec parameter, add it to the message
            msg.ROSpec.SpecParameter.Add(aispec1);

            // Reports are sent upon N tags or at the end of the ROSpec, and every content flag
            // below is switched on. The EPC memory selector adds C1G2 EPC memory details to each
            // tag report.
            msg.ROSpec.ROReportSpec = new PARAM_ROReportSpec();
            msg.ROSpec.ROReportSpec.ROReportTrigger = ENUM_ROReportTriggerType.Upon_N_Tags_Or_End_Of_ROSpec;      //upon N
            msg.ROSpec.ROReportSpec.N = 0;                  //after the last inventory
            msg.ROSpec.ROReportSpec.TagReportContentSelector = new PARAM_TagReportContentSelector();
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableAccessSpecID = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableAntennaID = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableChannelIndex = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableFirstSeenTimestamp = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableInventoryParameterSpecID = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableLastSeenTimestamp = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnablePeakRSSI = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableROSpecID = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableSpecIndex = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.EnableTagSeenCount = true;
            msg.ROSpec.ROReportSpec.TagReportContentSelector.AirProtocolEPCMemorySelector.Add(new PARAM_C1G2EPCMemorySelector());
            
            // Setting OK before Close lets a caller that opened the form with ShowDialog tell a
            // finished message apart from a cancelled one.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Reassigning SelectedObject makes the grid ask myTab for its properties again, so changes
        /// to PublicProperties made by the parameter object show up. Refresh then redraws the
        /// values.
        /// </summary>
        private void AddROSpecParams_updateNeeded(object senders, EventArgs e)
        {
            AddROSpecPropertyGrid.SelectedObject = AddROSpecParams;
            AddROSpecPropertyGrid.Refresh();
        }
    }

    /// <summary>
    /// Holds one flag for the grid, read and written through HoldEventAndReport.
    /// </summary>
    class SetReaderConfig_EventandReport_Param
    {
        bool _holdEventsAndReportsUponReconnect;
        [CategoryAttribute("Event And Report Spec"),
        Description("False does not hold reports and events, True holds reports and events")]
        public bool HoldEventAndReport
        {
            get { return _holdEventsAndReportsUponReconnect; }
            set { _holdEventsAndReportsUponReconnect = value; }
        }
    }

    /// <summary>
    /// Carries only a property list, so it satisfies the ICustomClass cast that myTab makes.
    /// </summary>
    public class SetReaderConfig_AntennaConfiguration_Param : ICustomClass
    {
        PropertyList _antennaList = new PropertyList();
        public PropertyList PublicProperties
        {
            set { _antennaList = value; }
            get { return _antennaList; }
        }
    }

    /// <summary>
    /// Keepalive type and period for the grid. The period is in milliseconds.
    /// </summary>
    public class SetReaderConfig_Keepalive_Param
    {
        ENUM_KeepaliveTriggerType _keepaliveType;
        [CategoryAttribute("Keepalive Spec Parameters"),
        Description("Null – No keepalives SHALL be sent by the Reade`\n"+
                    "Periodic : PeriodicTriggerValue: Integer.")]
        public ENUM_KeepaliveTriggerType KeepaliveType
        {
            get { return _keepaliveType; }
            set { _keepaliveType = value; }
        }

        uint _periodValue;
        [CategoryAttribute("Keepalive Spec Parameters"),
        Description("Time interval in milliseconds. Ignored if type is \"Null\"")]
        public uint Period
        {
            get { return _periodValue; }
            set { _periodValue = value; }
        }
    }

    /// <summary>
    /// Exposes four antenna gains and four connected flags as separate grid properties backed by
    /// two shared arrays.
    /// </summary>
    public class SetReaderConfig_AntennaProperties : ICustomClass
    {
        // Note that these arrays are base-1 indexed and [0] is not used
        private Int16[] _gain;
        private bool[] _enable;
        private PropertyList _antennaList = new PropertyList();

        /// <summary>
        /// Length 5 so that indices 1 to 4 match antenna numbers.
        /// </summary>
        public SetReaderConfig_AntennaProperties()
        {
            _gain = new Int16[5];
            _enable = new bool[5];
        }

        /// <summary>
        /// Returns the array itself, so writes through Gain1 to Gain4 show up here and the reverse.
        /// </summary>
        public Int16[] Gain 
        {
            get { return _gain; }
        }
        public bool[] Enable
        {
            get { return _enable; }
        }

        public PropertyList PublicProperties
        {
            set { _antennaList = value; }
            get { return _antennaList; }
        }
        public Int16 Gain1
        {
            get { return _gain[1]; }
            set 
            { 
                _gain[1] = value;
            }
        }
        public Int16 Gain2
        {
            get { return _gain[2]; }
            set 
            {
                _gain[2] = value;
            }
        }
        public Int16 Gain3
        {
            get { return _gain[3]; }
            set 
            {
                _gain[3] = value;
            }
        }
        public Int16 Gain4
        {
            get { return _gain[4]; }
            set 
            {
                _gain[4] = value;
            }
        }
        public bool Connected1
        {
            get { return _enable[1]; }
            set { _enable[1] = value; }
        }
        public bool Connected2
        {
            get { return _enable[2]; }
            set { _enable[2] = value; }
        }
        public bool Connected3
        {
            get { return _enable[3]; }
            set { _enable[3] = value; }
        }
        public bool Connected4
        {
            get { return _enable[4]; }
            set { _enable[4] = value; }
        }
    }

    /// <summary>
    /// Tracks one ROSpec on the client side: its ID, its state, its AISpec stop trigger type, and
    /// start and stop times that are left at DateTime.MinValue until set.
    /// </summary>
    public class ReaderOSpec
    {
        private ENUM_ROSpecState _status;
        private UInt32 _id;
        private DateTime _startTime, _stopTime;
        private MSG_ADD_ROSPEC _creationMSG;
        private ENUM_AISpecStopTriggerType _type;

        /// <summary>
        /// Used for a ROSpec this client creates. It starts as Disabled and keeps the message that
        /// created it. The message must hold a PARAM_AISpec at SpecParameter[0], as the Add form
        /// builds it.
        /// </summary>
        public ReaderOSpec(UInt32 id, MSG_ADD_ROSPEC msg)
        {
            _id = id;
            _status = ENUM_ROSpecState.Disabled;
            _creationMSG = msg;
            _type = ((PARAM_AISpec)msg.ROSpec.SpecParameter[0]).AISpecStopTrigger.AISpecStopTriggerType;
        }

        /// <summary>
        /// Used for ROSpecs read back from the reader. It takes the state the reader reports and
        /// keeps no creation message.
        /// </summary>
        public ReaderOSpec(MSG_GET_ROSPECS_RESPONSE rsp, int index)
        {
            _id = rsp.ROSpec[index].ROSpecID;
            _status = rsp.ROSpec[index].CurrentState;
            _type = ((PARAM_AISpec)rsp.ROSpec[index].SpecParameter[0]).AISpecStopTrigger.AISpecStopTriggerType;
        }

        public ENUM_ROSpecState Status
        {
            set { _status = value; }
            get { return _status; }
        }

        public UInt32 Id
        {
            get { return _id; }
        }

        public ENUM_AISpecStopTriggerType Type
        {
            get { return _type; }
        }

        public DateTime StartTime
        {
            set { _startTime = value; }
            get { return _startTime; }
        }

        public DateTime StopTime
        {
            set { _stopTime = value; }
            get { return _stopTime; }
        }
    }

    public class myListbox : ListBox
    {  
        /// <summary>
        /// Write-only: each assignment clears the box and adds one line per entry, such as "3 -
        /// Disabled". Every element must be a ReaderOSpec or the foreach cast throws.
        /// </summary>
        public System.Collections.ArrayList ItemsCollection
        {
            set
            {
                this.Items.Clear();
                foreach (ReaderOSpec r in value)
                {
                    this.Items.Add(r.Id + " - " + r.Status);
                }
            }
        }

        private void InitializeComponent()
		{
            this.Name = "myListbox";
		}
    }

    /// <summary>
    /// Access report trigger for the grid. The description maps the two enum values.
    /// </summary>
    public class SetReaderConfig_AccessReportSpec_Param 
    {
        ENUM_AccessReportTriggerType _triggerType;
        [CategoryAttribute("Access Report Spec"),
        Description("0 Whenever ROReport is generated for the RO that triggered the execution of this AccessSpec.\n" +
        	        "1 End of AccessSpec")]
        public ENUM_AccessReportTriggerType TriggerType
        {
            get {return _triggerType;}
            set {_triggerType = value;}
        }
    }

}
