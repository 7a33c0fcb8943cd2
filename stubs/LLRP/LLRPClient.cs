// Stand-in for the LLRP toolkit library (client): a TCP connection to a reader, the calls the program makes,
// and the reader's tag reports raised as they arrive.
using System;
using System.Net.Sockets;
using System.Threading;

namespace LLRP
{
    public delegate void delegateRoAccessReport(MSG_RO_ACCESS_REPORT msg);

    public class LLRPClient
    {
        private TcpClient client;
        private Message answer;
        private AutoResetEvent answered = new AutoResetEvent(false);
        private object calling = new object();

        public event delegateRoAccessReport OnRoAccessReportReceived;

        public bool Open(string llrp_reader_name, int timeout, out ENUM_ConnectionAttemptStatusType status, int port)
        {
            status = ENUM_ConnectionAttemptStatusType.Failed_Reason_Other_Than_A_Connection_Already_Exists;
            TcpClient tcp = new TcpClient();
            try
            {
                IAsyncResult result = tcp.BeginConnect(llrp_reader_name, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(timeout))
                {
                    tcp.Close();
                    return false;
                }
                tcp.EndConnect(result);
            }
            catch (SocketException)
            {
                tcp.Close();
                return false;
            }
            client = tcp;
            Thread receiver = new Thread(new ThreadStart(Receive));
            receiver.IsBackground = true;
            receiver.Start();
            status = ENUM_ConnectionAttemptStatusType.Success;
            return true;
        }

        public bool Close()
        {
            if (client != null)
                client.Close();
            client = null;
            return true;
        }

        private void Receive()
        {
            TcpClient tcp = client;
            try
            {
                while (true)
                {
                    Message msg = Message.Read(tcp.GetStream());
                    if (msg is MSG_RO_ACCESS_REPORT)
                    {
                        if (OnRoAccessReportReceived != null)
                            OnRoAccessReportReceived((MSG_RO_ACCESS_REPORT)msg);
                    }
                    else
                    {
                        answer = msg;
                        answered.Set();
                    }
                }
            }
            catch (Exception)
            {
                // the connection is closed
            }
        }

        /// <summary>
        /// Takes whatever non-report message the receive thread delivers next as the answer to this
        /// request, with nothing pairing the two. In LLRP, each message carries a message ID that
        /// its response echoes, and this stub never looks at one. A failed write or a timeout
        /// returns null with error left null. An error message is put in error and the method still
        /// returns null.
        /// </summary>
        private Message Transact(Message msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            error = null;
            lock (calling)
            {
                answered.Reset();
                try
                {
                    Message.Write(client.GetStream(), msg);
                }
                catch (Exception)
                {
                    return null;
                }
                if (!answered.WaitOne(timeout))
                    return null;
                error = answer as MSG_ERROR_MESSAGE;
                return error == null ? answer : null;
            }
        }

        public MSG_ADD_ROSPEC_RESPONSE ADD_ROSPEC(MSG_ADD_ROSPEC msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_ADD_ROSPEC_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_ENABLE_ROSPEC_RESPONSE ENABLE_ROSPEC(MSG_ENABLE_ROSPEC msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_ENABLE_ROSPEC_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_START_ROSPEC_RESPONSE START_ROSPEC(MSG_START_ROSPEC msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_START_ROSPEC_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_STOP_ROSPEC_RESPONSE STOP_ROSPEC(MSG_STOP_ROSPEC msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_STOP_ROSPEC_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_DISABLE_ROSPEC_RESPONSE DISABLE_ROSPEC(MSG_DISABLE_ROSPEC msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_DISABLE_ROSPEC_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_DELETE_ROSPEC_RESPONSE DELETE_ROSPEC(MSG_DELETE_ROSPEC msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_DELETE_ROSPEC_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_GET_ROSPECS_RESPONSE GET_ROSPECS(MSG_GET_ROSPECS msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_GET_ROSPECS_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_GET_READER_CAPABILITIES_RESPONSE GET_READER_CAPABILITIES(MSG_GET_READER_CAPABILITIES msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_GET_READER_CAPABILITIES_RESPONSE)Transact(msg, out error, timeout);
        }

        public MSG_SET_READER_CONFIG_RESPONSE SET_READER_CONFIG(MSG_SET_READER_CONFIG msg, out MSG_ERROR_MESSAGE error, int timeout)
        {
            return (MSG_SET_READER_CONFIG_RESPONSE)Transact(msg, out error, timeout);
        }
    }
}
