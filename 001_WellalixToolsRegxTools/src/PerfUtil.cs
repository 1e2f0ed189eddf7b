/*
 * Times code with the Windows high-resolution performance counter. The static constructor reads
 * the counter frequency once; QueryPerformanceCounter returns the current tick count, and
 * GetElapsedSeconds turns the ticks since a start value into seconds.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools
{
	/// <summary>
	/// Summary description for PerfUtil.
	/// </summary>
	class PerfUtil
	{
		[DllImport("KERNEL32")]
		private static extern bool QueryPerformanceCounter(ref long lpPerformanceCount);
		[DllImport("KERNEL32")]
		private static extern bool QueryPerformanceFrequency(ref long lpFrequency);

		private static long _frequency = 0;

		static PerfUtil()
		{
			QueryPerformanceFrequency(ref _frequency);
		}

		public static float GetElapsedSeconds(long start)
		{
			// For example, starting at 1,000,000 ticks with 4,000,000 ticks now and a frequency of
			// 3,000,000 per second gives 1 second.
			return (float)(QueryPerformanceCounter() - start) / (float)_frequency;
		}

		public static long QueryPerformanceCounter()
		{
			long cyclesStart1 = 0;
			QueryPerformanceCounter(ref cyclesStart1);
			return cyclesStart1;
		}
	}
}
