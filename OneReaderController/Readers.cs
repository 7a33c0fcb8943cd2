/*
 * Wraps one LLRP reader connection: the address and port, the LLRPClient, flags that track
 * connection and setup progress, and a local collection that mirrors the ROSpecs added to the
 * reader. Connect must succeed before any message is sent. ReaderCapabilities fills the hardware
 * fields. Each ROSpec method sends one request with a 3000 timeout value, stores the reader's
 * error message and, on M_Success, moves the matching local entry through Disabled, Inactive,
 * Active, Inactive and back to Disabled. updateTagStatus turns an access report into Active flags
 * on the application-wide tag list.
 */
using System;
using System.Windows.Forms;
using LLRP;

namespace OneReaderController
{
    public class Readers
    {
        private String _readerIP;
        private LLRPClient _llrpDestPoint;
        /// <summary>
        /// Written only by the out parameter of Connect, so it holds the outcome of the latest
        /// connection attempt.
        /// </summary>
        private ENUM_ConnectionAttemptStatusType status;
        private DateTime _creationTime;
        /// <summary>
        /// Local record of ROSpecs; only AddROSpec puts entries here, and the Enable, Start, Stop
        /// and Disable methods look entries up in it.
        /// </summary>
        private ROSpecCollection _ROSpecArrayList;
        /// <summary>
        /// Overwritten by the out parameter of every LLRP call below, so ErrorMsg reflects only the
        /// most recent request.
        /// </summary>
        private MSG_ERROR_MESSAGE ErrMsg;

        private String _name;
        private String _firmware;
        private ushort _maxAntenna;
        private uint _manufacturer;
        private uint _modelName;
        private ushort _numGPO;
        private ushort _numGPI;
        private Boolean _configSet;
        private Boolean _capabilitiesGet;
        private Boolean _connected;
        private Boolean _synchronized;
        private Int32 _port;

        public Readers(String ip, String name)
        //readers are named at creation
        {
            _readerIP = ip;
            _llrpDestPoint = new LLRPClient();
            _creationTime = DateTime.Now;
            _name = name;
            _connected = false;
            _configSet = false;
            _capabilitiesGet = false;
            _synchronized = false;
            _ROSpecArrayList = new ROSpecCollection();
            // This constructor uses 5084 unless a port is given; the other constructor takes the
            // port from the caller.
            _port = 5084;
        }

        public Readers(String ip, String name, Int32 port)
        //readers are named at creation
        {
            _readerIP = ip;
            _llrpDestPoint = new LLRPClient();
            _creationTime = DateTime.Now;
            _name = name;
            _connected = false;
            _configSet = false;
            _capabilitiesGet = false;
            _ROSpecArrayList = new ROSpecCollection();
            _port = port;
        }

        public Boolean Synchronized
        {
            get { return _synchronized; }
            set { _synchronized = value; }
        }

        public LLRPClient DestPoint
        {
            get { return _llrpDestPoint; }
        }

        public ENUM_ConnectionAttemptStatusType readerStatus
        {
            get { return status; }
        }

        public DateTime CreationTime
        {
            get { return _creationTime; }
        }

        public String readerFirmware
        {
            get { return _firmware; }
            set { _firmware = value; }
        }

        public ushort maxAntenna
        {
            get { return _maxAntenna; }
            set { _maxAntenna = value; }
        }

        public uint Manufacturer
        {
            get { return _manufacturer; }
            set { _manufacturer = value; }
        }

        public uint ModelName
        {
            get { return _modelName; }
            set { _modelName = value; }
        }

        public ushort NumGPI
        {
            get { return _numGPI; }
            set { _numGPI = value; }
        }

        public ushort NumGPO
        {
            get { return _numGPO; }
            set { _numGPO = value; }
        }

        public String readerIP
        {
            get { return _readerIP; }
        }

        public Boolean ConfigSet
        {
            get { return _configSet; }
            set { _configSet = value; }
        }

        public Boolean CapabilitiesGet
        {
            get { return _capabilitiesGet; }
            set { _capabilitiesGet = value; }
        }

        public String Name
        {
            get { return _name; }
        }

        public Boolean Connected
        {
            get { return _connected; }
        }
        // Function that connects with the reader (IP address)
        public Boolean Connect()
        {
            // The result of Open is kept as the connection flag and also returned. The out
            // argument updates status, which readerStatus exposes.
            return _connected = _llrpDestPoint.Open(_readerIP, 5000, out status, _port);
        }

        public ReaderOSpec AddROSpec(MSG_ADD_ROSPEC msg)
        {

            // The local entry takes its ID from the ROSpec inside the message and starts as
            // Disabled, the state the reader gives a newly added ROSpec.
            ReaderOSpec currROSpec = new ReaderOSpec(msg.ROSpec.ROSpecID, msg);

            currROSpec.Status = ENUM_ROSpecState.Disabled;

            // Returns null when the reader does not answer; ErrMsg then holds whatever error came
            // back.
            MSG_ADD_ROSPEC_RESPONSE addROSpecResponse = _llrpDestPoint.ADD_ROSPEC(msg, out ErrMsg, 3000);

            // The spec is recorded locally only when the reader answered with M_Success. In every
            // other case null is returned and the collection stays unchanged.
            if (addROSpecResponse != null)
            {
                if (addROSpecResponse.LLRPStatus.StatusCode == ENUM_StatusCode.M_Success)
                {
                    _ROSpecArrayList.Add(currROSpec);
                    return currROSpec;
                }
            }
            return null;
        }

        /// <summary>
        /// Records a spec locally without contacting the reader and without checking for a
        /// duplicate ID.
        /// </summary>
        public void AddROSpec(ReaderOSpec ro)
        {
            _ROSpecArrayList.Add(ro);
        }

        // Function that gets the reader capabilities
        public void ReaderCapabilities()
        {
            MSG_GET_READER_CAPABILITIES msgRC = new MSG_GET_READER_CAPABILITIES();

            // If there is no response, every capability field keeps its previous value and
            // CapabilitiesGet is not set.
            MSG_GET_READER_CAPABILITIES_RESPONSE resp = _llrpDestPoint.GET_READER_CAPABILITIES(msgRC, out ErrMsg, 3000);
            if (resp != null)
            {
                _firmware = resp.GeneralDeviceCapabilities.ReaderFirmwareVersion;
                _maxAntenna = resp.GeneralDeviceCapabilities.MaxNumberOfAntennaSupported;
                _manufacturer = resp.GeneralDeviceCapabilities.DeviceManufacturerName;
                _modelName = resp.GeneralDeviceCapabilities.ModelName;
                _numGPI = resp.GeneralDeviceCapabilities.GPIOCapabilities.NumGPIs;
                _numGPO = resp.GeneralDeviceCapabilities.GPIOCapabilities.NumGPOs;
                _capabilitiesGet = true;
            }
            return;
        }

        // Function that disconnects from the reader
        public Boolean Disconnect()
        {
            // Close returning true means the link is down, so the stored and returned value
            // becomes false. The result is the new connection state, not whether Close succeeded.
            return _connected = !_llrpDestPoint.Close();
        }

        public MSG_ERROR_MESSAGE ErrorMsg
        {
            get { return ErrMsg; }
        }

        public String EnableROSpec(UInt32 ROSpecID)
        {

            MSG_ENABLE_ROSPEC EnableMsg = new MSG_ENABLE_ROSPEC();
            EnableMsg.ROSpecID = ROSpecID;
            MSG_ENABLE_ROSPEC_RESPONSE respEnableSpec = _llrpDestPoint.ENABLE_ROSPEC(EnableMsg, out ErrMsg, 3000);
            // Callers get a string, not a status: either this fixed text or the name of the
            // reader's status code.
            if (respEnableSpec == null) return "The reader did not answer";
            if (respEnableSpec.LLRPStatus.StatusCode == ENUM_StatusCode.M_Success)
            {
                // Search must find the ID, so the spec has to be in the local collection, normally
                // through AddROSpec. An enabled spec that is not running is Inactive.
                _ROSpecArrayList.Search(ROSpecID).Status = ENUM_ROSpecState.Inactive;
            }
            return respEnableSpec.LLRPStatus.StatusCode.ToString();
        }

        public String StartROSpec(UInt32 ROSpecID)
        {

            MSG_START_ROSPEC StartMsg = new MSG_START_ROSPEC();
            StartMsg.ROSpecID = ROSpecID;
            MSG_START_ROSPEC_RESPONSE respStartSpec = _llrpDestPoint.START_ROSPEC(StartMsg, out ErrMsg, 3000);
            if (respStartSpec == null) return "The reader did not answer";
            if (respStartSpec.LLRPStatus.StatusCode == ENUM_StatusCode.M_Success)
            {
                // Both the state and the start time are set on the same local entry, which is
                // looked up twice.
                _ROSpecArrayList.Search(ROSpecID).Status = ENUM_ROSpecState.Active;
                _ROSpecArrayList.Search(ROSpecID).StartTime = DateTime.Now;
            }
            // Writes the whole response to the console whatever the status.
            Console.WriteLine(respStartSpec.ToString());
            return respStartSpec.LLRPStatus.StatusCode.ToString();
        }

        public String StopROSpec(UInt32 ROSpecID)
        {

            MSG_STOP_ROSPEC StopMsg = new MSG_STOP_ROSPEC();
            StopMsg.ROSpecID = ROSpecID;
            MSG_STOP_ROSPEC_RESPONSE respStopSpec = _llrpDestPoint.STOP_ROSPEC(StopMsg, out ErrMsg, 3000);
            if (respStopSpec == null) return "The reader did not answer";
            if (respStopSpec.LLRPStatus.StatusCode == ENUM_StatusCode.M_Success)
            {
                // Stopping returns the spec to Inactive, not Disabled, so it can be started again
                // without re-enabling.
                _ROSpecArrayList.Search(ROSpecID).Status = ENUM_ROSpecState.Inactive;
                _ROSpecArrayList.Search(ROSpecID).StopTime = DateTime.Now;
            }
            return respStopSpec.LLRPStatus.StatusCode.ToString();
        }

        public String DisableROSpec(UInt32 ROSpecID)
        {

            MSG_DISABLE_ROSPEC DisableMsg = new MSG_DISABLE_ROSPEC();
            DisableMsg.ROSpecID = ROSpecID;
            MSG_DISABLE_ROSPEC_RESPONSE respDisableSpec = _llrpDestPoint.DISABLE_ROSPEC(DisableMsg, out ErrMsg, 3000);
            if (respDisableSpec == null) return "The reader did not answer";
            if (respDisableSpec.LLRPStatus.StatusCode == ENUM_StatusCode.M_Success)
                _ROSpecArrayList.Search(ROSpecID).Status = ENUM_ROSpecState.Disabled;
            return respDisableSpec.LLRPStatus.StatusCode.ToString();
        }

        public String DeleteROSpec(UInt32 ROSpecID)
        {
            MSG_DELETE_ROSPEC DeleteMsg = new MSG_DELETE_ROSPEC();
            DeleteMsg.ROSpecID = ROSpecID;
            // The local collection is left as it is here, whatever status comes back.
            MSG_DELETE_ROSPEC_RESPONSE respDeleteSpec = _llrpDestPoint.DELETE_ROSPEC(DeleteMsg, out ErrMsg, 3000);
            if (respDeleteSpec == null) return "The reader did not answer";
            return respDeleteSpec.LLRPStatus.StatusCode.ToString();
        }

        public ROSpecCollection ROSpecCollection
        {
            get { return _ROSpecArrayList; }
        }

        public String Denomination
        {
            // Combines the name and address, for example name R1 gives "R1 (" followed by the IP
            // and ")".
            get { return Name + " (" + readerIP + ")"; }
        }

        public Boolean matchROSpecID(UInt32 id)
        {
            // A linear scan of the local collection; it says nothing about what the reader itself
            // holds.
            foreach (ReaderOSpec rospec in _ROSpecArrayList)
            {
                if (rospec.Id == id) return true;
            }
            return false;
        }


        public MSG_GET_ROSPECS_RESPONSE Synchronise()
        {
            LLRP.MSG_GET_ROSPECS msg = new LLRP.MSG_GET_ROSPECS();
            // Hands back the raw response, which may be null. Neither the local collection nor the
            // Synchronized flag is touched here.
            LLRP.MSG_GET_ROSPECS_RESPONSE resp = _llrpDestPoint.GET_ROSPECS(msg, out ErrMsg, 3000);
            return resp;
        }

        // The EPC of a tag report, whether the reader sent it as EPC_96 or as EPCData
        public static String ReportedEPC(PARAM_TagReportData rep)
        {
            // Only the first EPC parameter is read. If it is not a PARAM_EPC_96 it is cast to
            // PARAM_EPCData, and either way the EPC bits become a hex string that can be compared
            // with Tag.GetEPC.
            Object epc = rep.EPCParameter[0];
            return (epc is PARAM_EPC_96 ? ((PARAM_EPC_96)epc).EPC : ((PARAM_EPCData)epc).EPC).ToHexString();
        }

        // Function that updates the active tag list
        public void updateTagStatus(MSG_RO_ACCESS_REPORT msg)
        {
            // Tags not linked to this reader keep their Active flag. A tag linked to this reader
            // becomes active only if some report in this message carries its EPC.
            foreach (Tag tag in Form1.TagList)
            {
                Boolean Active = false;
                if (tag.Readers.Contains(this))
                {
                    // A message with no TagReportData counts as an empty report, so every tag of
                    // this reader becomes inactive. For example, a report holding only tag A's EPC
                    // makes A active and B inactive when both belong to this reader.
                    foreach (PARAM_TagReportData rep in (msg.TagReportData ?? new PARAM_TagReportData[0]))
                    {
                        if (ReportedEPC(rep) == tag.GetEPC())
                        {
                            Active = true;
                        }
                    }
                    if (Active) tag.Active = true;
                    else tag.Active = false;
                }
            }
        }
    }
}
