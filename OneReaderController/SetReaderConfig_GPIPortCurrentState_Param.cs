/*
 * Holds the on/off state of eight GPI ports as Port1 to Port8, backed by a single bool array,
 * along with a PropertyList that can be read and replaced through PublicProperties.
 */
using System;

namespace OneReaderController
{
    public class SetReaderConfig_GPIPortCurrentState_Param : ICustomClass
    {
        // Note that this array is base-1 indexed and [0] is not used
        private bool[] _states;

        private PropertyList GPIList = new PropertyList();

        public SetReaderConfig_GPIPortCurrentState_Param()
        {
            // Nine slots let port numbers 1 to 8 index the array directly, and each slot starts
            // out false.
            _states = new bool[9];
        }
        public bool[] States
        {
            get
            {
                // This returns the array itself, so writing to States[n] changes the value that
                // Portn reads.
                return _states;
            }
        }
        public bool Port1
        {
            get { return _states[1]; }
            set { _states[1] = value; }
        }
        public bool Port2
        {
            get { return _states[2]; }
            set { _states[2] = value; }
        }
        public bool Port3
        {
            get { return _states[3]; }
            set { _states[3] = value; }
        }
        public bool Port4
        {
            get { return _states[4]; }
            set { _states[4] = value; }
        }
        public bool Port5
        {
            get { return _states[5]; }
            set { _states[5] = value; }
        }
        public bool Port6
        {
            get { return _states[6]; }
            set { _states[6] = value; }
        }
        public bool Port7
        {
            get { return _states[7]; }
            set { _states[7] = value; }
        }
        public bool Port8
        {
            get { return _states[8]; }
            set { _states[8] = value; }
        }

        public PropertyList PublicProperties
        {
            get { return GPIList; }
            set { GPIList = value; }
        }
    }
}
