// Stand-in for an LLRP RFID reader (a device), for trying and testing the program without hardware.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using LLRP;
using LLRP.DataType;

namespace Reader
{
    class Program
    {
        // The ROSpecs the reader holds, kept across connections.
        private static ArrayList rospecs = new ArrayList();
        private static string tagFile;

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            tagFile = args[1];
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Console.WriteLine("accepted " + client.Client.RemoteEndPoint);
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        Handle(stream, Message.Read(stream));
                    }
                }
                catch (Exception)
                {
                    // the connection is closed
                }
                client.Close();
                Console.WriteLine("connection closed");
            }
        }

        private static void Handle(Stream stream, Message msg)
        {
            string id = "";
            MSG_RESPONSE resp;
            if (msg is MSG_GET_READER_CAPABILITIES)
            {
                MSG_GET_READER_CAPABILITIES_RESPONSE caps = new MSG_GET_READER_CAPABILITIES_RESPONSE();
                caps.GeneralDeviceCapabilities = new PARAM_GeneralDeviceCapabilities();
                caps.GeneralDeviceCapabilities.ReaderFirmwareVersion = "stand-in 1.0";
                // Capabilities here are fixed values (4 antennas, 4 GPIs, 4 GPOs) whatever is
                // asked, where a real reader reports its own hardware.
                caps.GeneralDeviceCapabilities.MaxNumberOfAntennaSupported = 4;
                caps.GeneralDeviceCapabilities.DeviceManufacturerName = 1;
                caps.GeneralDeviceCapabilities.ModelName = 1;
                caps.GeneralDeviceCapabilities.GPIOCapabilities = new PARAM_GPIOCapabilities();
                caps.GeneralDeviceCapabilities.GPIOCapabilities.NumGPIs = 4;
                caps.GeneralDeviceCapabilities.GPIOCapabilities.NumGPOs = 4;
                resp = Answer(caps, ENUM_StatusCode.M_Success);
            }
            else if (msg is MSG_ADD_ROSPEC)
            {
                PARAM_ROSpec spec = ((MSG_ADD_ROSPEC)msg).ROSpec;
                id = " " + spec.ROSpecID;
                if (spec.ROSpecID == 0 || Find(spec.ROSpecID) != null || spec.CurrentState != ENUM_ROSpecState.Disabled)
                {
                    resp = Answer(new MSG_ADD_ROSPEC_RESPONSE(), ENUM_StatusCode.M_FieldError);
                }
                else
                {
                    rospecs.Add(spec);
                    resp = Answer(new MSG_ADD_ROSPEC_RESPONSE(), ENUM_StatusCode.M_Success);
                }
            }
            else if (msg is MSG_ROSPEC_ID)
            {
                uint rospecID = ((MSG_ROSPEC_ID)msg).ROSpecID;
                id = " " + rospecID;
                // An ID of 0 is never stored, so it finds nothing and gets A_Invalid here, whereas
                // LLRP lets 0 in an enable, disable or delete name every ROSpec.
                PARAM_ROSpec spec = Find(rospecID);
                bool ok = spec != null;
                if (msg is MSG_ENABLE_ROSPEC)
                {
                    if (ok && spec.CurrentState == ENUM_ROSpecState.Disabled)
                        spec.CurrentState = ENUM_ROSpecState.Inactive;
                    resp = new MSG_ENABLE_ROSPEC_RESPONSE();
                }
                else if (msg is MSG_START_ROSPEC)
                {
                    ok = ok && spec.CurrentState == ENUM_ROSpecState.Inactive;
                    if (ok)
                        spec.CurrentState = ENUM_ROSpecState.Active;
                    resp = new MSG_START_ROSPEC_RESPONSE();
                }
                else if (msg is MSG_STOP_ROSPEC)
                {
                    // stopping a ROSpec that is not active is refused
                    ok = ok && spec.CurrentState == ENUM_ROSpecState.Active;
                    if (ok)
                        spec.CurrentState = ENUM_ROSpecState.Inactive;
                    resp = new MSG_STOP_ROSPEC_RESPONSE();
                }
                else if (msg is MSG_DISABLE_ROSPEC)
                {
                    if (ok)
                        spec.CurrentState = ENUM_ROSpecState.Disabled;
                    resp = new MSG_DISABLE_ROSPEC_RESPONSE();
                }
                else
                {
                    if (ok)
                        rospecs.Remove(spec);
                    resp = new MSG_DELETE_ROSPEC_RESPONSE();
                }
                Answer(resp, ok ? ENUM_StatusCode.M_Success : ENUM_StatusCode.A_Invalid);
            }
            else if (msg is MSG_GET_ROSPECS)
            {
                MSG_GET_ROSPECS_RESPONSE list = new MSG_GET_ROSPECS_RESPONSE();
                list.ROSpec = (PARAM_ROSpec[])rospecs.ToArray(typeof(PARAM_ROSpec));
                resp = Answer(list, ENUM_StatusCode.M_Success);
            }
            else if (msg is MSG_SET_READER_CONFIG)
            {
                // The configuration is acknowledged with M_Success but neither checked nor
                // applied, unlike a real reader.
                resp = Answer(new MSG_SET_READER_CONFIG_RESPONSE(), ENUM_StatusCode.M_Success);
            }
            else
            {
                resp = Answer(new MSG_ERROR_MESSAGE(), ENUM_StatusCode.M_FieldError);
            }
            Message.Write(stream, resp);
            Console.WriteLine(msg.GetType().Name + id + " " + resp.LLRPStatus.StatusCode);
            // Tags go out in a single report just after a successful start, and none while the
            // ROSpec stays active; a real reader reports as the ROSpec's report settings say until
            // it stops.
            if (msg is MSG_START_ROSPEC && resp.LLRPStatus.StatusCode == ENUM_StatusCode.M_Success)
                SendTags(stream);
        }

        // Sets the response's status and returns it.
        private static MSG_RESPONSE Answer(MSG_RESPONSE resp, ENUM_StatusCode code)
        {
            resp.LLRPStatus = new PARAM_LLRPStatus();
            resp.LLRPStatus.StatusCode = code;
            return resp;
        }

        private static PARAM_ROSpec Find(uint rospecID)
        {
            foreach (PARAM_ROSpec spec in rospecs)
            {
                if (spec.ROSpecID == rospecID)
                    return spec;
            }
            return null;
        }

        // Reports the tags listed in the tag file (one hex EPC a line), read anew at each start.
        private static void SendTags(Stream stream)
        {
            ArrayList tags = new ArrayList();
            foreach (string line in File.ReadAllLines(tagFile))
            {
                string epc = line.Trim();
                if (epc.Length == 0)
                    continue;
                PARAM_TagReportData data = new PARAM_TagReportData();
                if (epc.Length == 24)
                {
                    PARAM_EPC_96 param = new PARAM_EPC_96();
                    param.EPC = LLRPBitArray.FromHexString(epc);
                    data.EPCParameter.Add(param);
                }
                else
                {
                    // an EPC of another length than 96 bits
                    PARAM_EPCData param = new PARAM_EPCData();
                    param.EPC = LLRPBitArray.FromHexString(epc);
                    data.EPCParameter.Add(param);
                }
                tags.Add(data);
            }
            MSG_RO_ACCESS_REPORT report = new MSG_RO_ACCESS_REPORT();
            // a report without tags holds no tag data, as the toolkit decodes it
            if (tags.Count > 0)
                report.TagReportData = (PARAM_TagReportData[])tags.ToArray(typeof(PARAM_TagReportData));
            Message.Write(stream, report);
            Console.WriteLine("MSG_RO_ACCESS_REPORT " + tags.Count + " tags");
        }
    }
}
