/*
 * Tracks frame rate and a list of millisecond timers, all driven by Environment.TickCount.
 * CreateTimer appends a timer and hands back its index through a ref parameter. Update, called
 * once per loop pass, counts frames and refreshes FPS once a second. It raises Status on any timer
 * whose interval has elapsed, and restarts raised auto timers on the following pass.
 */
using System.Runtime.CompilerServices;

namespace counter.Units
{
	public sealed class counter
	{
		
		static counter()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
namespace counter
{
	[Elrevia.Delphi.TUnitName("counter")]
	public struct TTimer
	{
		public bool Status;
		public bool Auto;
		public int Interval;
		public int Start;
	}

	[Elrevia.Delphi.TUnitName("counter")]
	public class TCounter
	{
		public TTimer[] Timers = new TTimer[0];
		public int RenderTimer;
		public int ControlsTimer;
		public int FPS;
		private int Frames;
		private int Second = System.Environment.TickCount;

		public void CreateTimer(ref int t, int ms, bool Auto)
		{
			// The new index equals the old length, so the first timer gets 0.
			t = Timers.Length;
			System.Array.Resize(ref Timers, t + 1);
			Timers[t].Interval = ms;
			Timers[t].Auto = Auto;
			Reset(t);
		}

		public void Reset(int t)
		{
			Timers[t].Status = false;
			Timers[t].Start = System.Environment.TickCount;
		}

		public void Update(bool Frame)
		{
			int Now = System.Environment.TickCount;
			if (Frame) Frames++;
			if (Now - Second >= 1000)
			{
				FPS = Frames;
				Frames = 0;
				Second = Now;
			}
			for (int i = 0; i < Timers.Length; i++)
			{
				if (Timers[i].Status && Timers[i].Auto) Reset(i);
				else if (Now - Timers[i].Start >= Timers[i].Interval) Timers[i].Status = true;
			}
		}
	}
}
