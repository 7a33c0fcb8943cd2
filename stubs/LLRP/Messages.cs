// Stand-in for the LLRP toolkit library (messages): plain data, sent over the connection serialized.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace LLRP
{
    /// <summary>
    /// Frames each message as a 4-byte BitConverter length followed by a BinaryFormatter payload.
    /// LLRP itself uses the standard's binary encoding, where each message starts with a header
    /// holding version, message type, length and message ID. So this stub can only exchange
    /// messages with a peer that uses the same framing.
    /// </summary>
    [Serializable]
    public class Message
    {
        /// <summary>
        /// Writes the message to the stream, its length first.
        /// </summary>
        public static void Write(Stream stream, Message msg)
        {
            MemoryStream buffer = new MemoryStream();
            new BinaryFormatter().Serialize(buffer, msg);
            stream.Write(BitConverter.GetBytes((int)buffer.Length), 0, 4);
            stream.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads the next message from the stream; throws when the connection is closed.
        /// </summary>
        public static Message Read(Stream stream)
        {
            byte[] data = ReadBytes(stream, BitConverter.ToInt32(ReadBytes(stream, 4), 0));
            return (Message)new BinaryFormatter().Deserialize(new MemoryStream(data));
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] data = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(data, done, count - done);
                if (n == 0)
                    throw new EndOfStreamException();
                done += n;
            }
            return data;
        }
    }

    [Serializable]
    public class MSG_RESPONSE : Message
    {
        public PARAM_LLRPStatus LLRPStatus;
    }

    [Serializable]
    public class MSG_ERROR_MESSAGE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_ROSPEC_ID : Message
    {
        public UInt32 ROSpecID;
    }

    [Serializable]
    public class MSG_ADD_ROSPEC : Message
    {
        public PARAM_ROSpec ROSpec;
    }

    [Serializable]
    public class MSG_ADD_ROSPEC_RESPONSE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_ENABLE_ROSPEC : MSG_ROSPEC_ID { }

    [Serializable]
    public class MSG_ENABLE_ROSPEC_RESPONSE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_START_ROSPEC : MSG_ROSPEC_ID { }

    [Serializable]
    public class MSG_START_ROSPEC_RESPONSE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_STOP_ROSPEC : MSG_ROSPEC_ID { }

    [Serializable]
    public class MSG_STOP_ROSPEC_RESPONSE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_DISABLE_ROSPEC : MSG_ROSPEC_ID { }

    [Serializable]
    public class MSG_DISABLE_ROSPEC_RESPONSE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_DELETE_ROSPEC : MSG_ROSPEC_ID { }

    [Serializable]
    public class MSG_DELETE_ROSPEC_RESPONSE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_GET_ROSPECS : Message { }

    [Serializable]
    public class MSG_GET_ROSPECS_RESPONSE : MSG_RESPONSE
    {
        public PARAM_ROSpec[] ROSpec;
    }

    [Serializable]
    public class MSG_GET_READER_CAPABILITIES : Message { }

    [Serializable]
    public class MSG_GET_READER_CAPABILITIES_RESPONSE : MSG_RESPONSE
    {
        public PARAM_GeneralDeviceCapabilities GeneralDeviceCapabilities;
    }

    [Serializable]
    public class MSG_SET_READER_CONFIG : Message
    {
        public bool ResetToFactoryDefault;
        public PARAM_ReaderEventNotificationSpec ReaderEventNotificationSpec;
        public PARAM_AntennaProperties[] AntennaProperties;
        public PARAM_ROReportSpec ROReportSpec;
        public PARAM_AccessReportSpec AccessReportSpec;
        public PARAM_KeepaliveSpec KeepaliveSpec;
        public PARAM_GPOWriteData[] GPOWriteData;
        public PARAM_GPIPortCurrentState[] GPIPortCurrentState;
        public PARAM_EventsAndReports EventsAndReports;
    }

    [Serializable]
    public class MSG_SET_READER_CONFIG_RESPONSE : MSG_RESPONSE { }

    [Serializable]
    public class MSG_RO_ACCESS_REPORT : Message
    {
        public PARAM_TagReportData[] TagReportData;
    }
}
