// Stand-in for the LLRP toolkit library (data types): only the members the program and the reader stand-in call.
using System;
using System.Collections;
using System.Text;

namespace LLRP.DataType
{
    /// <summary>
    /// A string of bits (EPC, tag mask), written in hexadecimal four bits a digit.
    /// </summary>
    [Serializable]
    public class LLRPBitArray
    {
        private BitArray bits = new BitArray(0);

        public static LLRPBitArray FromHexString(string hex)
        {
            LLRPBitArray result = new LLRPBitArray();
            result.bits = new BitArray(hex.Length * 4);
            for (int i = 0; i < hex.Length; i++)
            {
                int digit = Convert.ToInt32(hex.Substring(i, 1), 16);
                for (int b = 0; b < 4; b++)
                    result.bits[i * 4 + b] = ((digit >> (3 - b)) & 1) == 1;
            }
            return result;
        }

        public string ToHexString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bits.Length; i += 4)
            {
                int digit = 0;
                for (int b = 0; b < 4; b++)
                    digit = (digit << 1) | ((i + b < bits.Length && bits[i + b]) ? 1 : 0);
                sb.Append(digit.ToString("X"));
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Two bits, [0] the most significant (C1G2 memory bank).
    /// </summary>
    [Serializable]
    public class TwoBits
    {
        private bool[] bits = new bool[2];

        public bool this[int index]
        {
            get { return bits[index]; }
            set { bits[index] = value; }
        }
    }

    [Serializable]
    public class UInt16Array : ArrayList
    {
        public void Add(ushort value)
        {
            base.Add(value);
        }
    }
}
