// Stand-in for Unity's WaitForSecondsRealtime: a wait in unscaled time.
namespace UnityEngine
{
	public class WaitForSecondsRealtime
	{
		internal float seconds;

		public WaitForSecondsRealtime(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
