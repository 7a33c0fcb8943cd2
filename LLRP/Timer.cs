/*
 * Constructing a Timer or calling Start runs no code; both bodies are empty.
 */
namespace LLRP
{
	public class Timer
	{
		private Timer myTimer;

		public Timer()
		{

		}

		public void Start()
		{
			
		}
	}
}
