using System;
namespace LLRP
{
	public class Tag
	{
		private string epc;
		private int count;
		
		public Tag(string epc)
		{
			this.epc = epc;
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
