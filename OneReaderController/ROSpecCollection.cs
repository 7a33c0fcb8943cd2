/*
 * An ArrayList of ReaderOSpec items, searched linearly by Id, plus a parser that reads an Id from
 * the number at the start of a label.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace OneReaderController {
    public class ROSpecCollection : ArrayList
    {
        public ReaderOSpec Search(UInt32 id)
        {
            foreach (ReaderOSpec rosp in this)
            {
                if (rosp.Id == id)
                    return rosp;
            }

            return null;
        }

        public UInt32 GetID(string denomination)
        {
            // For "12-Name", nums[0] is "12", so 12 is returned.
            string[] nums = denomination.Split(delimiterChars);
            return Convert.ToUInt32(nums[0]);
        }

        char[] delimiterChars = { '-' };
    }
}
