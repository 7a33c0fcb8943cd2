/*
 * Tracks one EPC string and how many times it was counted, with a readers list and active flag
 * that callers read and change directly.
 */
using System;
using System.Collections;
namespace LLRP
{
	public class Tag
	{
		private string epc;
		private int count;
		private ArrayList readers = new ArrayList();
		private bool active;
		
		public Tag(string epc)
		{
			this.epc = epc;
			// Construction counts as the first read, so one IncrementCount gives 2.
			count = 1;
		}
		
		public void IncrementCount()
		{
			count = count + 1;
		}
		
		public int GetCount()
		{
			return count;
		}
		
		public string GetEPC()
		{
			return epc;
		}
		
		public ArrayList Readers
		{
			get { return readers; }
		}
		
		public bool Active
		{
			get { return active; }
			set { active = value; }
		}
		
		public bool CompareEPC(string otherEpc)
		{
			return this.epc.Equals(otherEpc);
		}
		
		public override string ToString()
		{
			return String.Format("EPC = {0},    Count = {1}", this.epc, this.count);
		}
		
	}
}
