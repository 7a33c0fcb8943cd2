/*
 * Holds the port numbers and output values for up to eight GPO writes in two parallel nine-slot
 * arrays. The numbered properties 1 to 8 read and write slots 1 to 8, so slot 0 is reachable only
 * through the array properties. Those array properties return the arrays themselves, so writes
 * through them change the same state the numbered properties show. The PublicProperties list comes
 * from ICustomClass and is stored independently of the arrays.
 */
using System;

namespace OneReaderController
{
    public class SetReaderConfig_GPOWriteData_Param : ICustomClass
    {
        private ushort[] _portNumber;
        private bool[] _data;

        private PropertyList GPOList = new PropertyList();

        public SetReaderConfig_GPOWriteData_Param()
        {
            int i=0;
            
            // Nine slots so that indices 1 through 8 line up with the numbered properties.
            _portNumber = new ushort[9];
            _data = new bool[9];

            // Each slot starts with a port number equal to its index, for example PortNumber3
            // starts at 3. The data slots stay false.
            for (i = 0; i < 9; i++)
            {
                _portNumber[i] = Convert.ToUInt16(i);
            }
        }
        /// <summary>
        /// The live array is returned, so a caller can change port numbers, including slot 0,
        /// without going through a setter.
        /// </summary>
        public ushort[] PortNumber
        {
            get
            {
                return _portNumber;
            }
        }
        public bool[] GPOData
        {
            get
            {
                return _data;
            }
        }
        /// <summary>
        /// Changing PortNumber1 does not move GPOData1; the two arrays are paired only by index.
        /// </summary>
        public ushort PortNumber1
        {
            get { return _portNumber[1]; }
            set { _portNumber[1] = value; }
        }
        public bool GPOData1
        {
            get { return _data[1]; }
            set { _data[1] = value; }
        }
        public ushort PortNumber2
        {
            get { return _portNumber[2]; }
            set { _portNumber[2] = value; }
        }
        public bool GPOData2
        {
            get { return _data[2]; }
            set { _data[2] = value; }
        }
        public ushort PortNumber3
        {
            get { return _portNumber[3]; }
            set { _portNumber[3] = value; }
        }
        public bool GPOData3
        {
            get { return _data[3]; }
            set { _data[3] = value; }
        }
        public ushort PortNumber4
        {
            get { return _portNumber[4]; }
            set { _portNumber[4] = value; }
        }
        public bool GPOData4
        {
            get { return _data[4]; }
            set { _data[4] = value; }
        }
        public ushort PortNumber5
        {
            get { return _portNumber[5]; }
            set { _portNumber[5] = value; }
        }
        public bool GPOData5
        {
            get { return _data[5]; }
            set { _data[5] = value; }
        }
        public ushort PortNumber6
        {
            get { return _portNumber[6]; }
            set { _portNumber[6] = value; }
        }
        public bool GPOData6
        {
            get { return _data[6]; }
            set { _data[6] = value; }
        }
        public ushort PortNumber7
        {
            get { return _portNumber[7]; }
            set { _portNumber[7] = value; }
        }
        public bool GPOData7
        {
            get { return _data[7]; }
            set { _data[7] = value; }
        }
        public ushort PortNumber8
        {
            get { return _portNumber[8]; }
            set { _portNumber[8] = value; }
        }
        public bool GPOData8
        {
            get { return _data[8]; }
            set { _data[8] = value; }
        }

        /// <summary>
        /// Starts as an empty PropertyList; nothing in this class adds entries to it.
        /// </summary>
        public PropertyList PublicProperties
        {
            get { return GPOList; }
            set { GPOList = value; }
        }
    }
}
