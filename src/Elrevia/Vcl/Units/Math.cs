/*
 * Supplies numeric range limits for the Single, Double, Extended and Comp families plus two
 * internal tolerances, all set once by the static constructor. Extended reuses the double limits,
 * and the Comp limits are long-based. The constructor assigns these fields first, then forces the
 * System, Types, SysUtils and SysConst constructors in that order, and calls InitializeMath last.
 */
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl.Units
{
	public sealed class Math
	{
		public static readonly float MinSingle;
		public static readonly float MaxSingle;
		public static readonly double MinDouble;
		public static readonly double MaxDouble;
		public static readonly double MinExtended;
		public static readonly double MaxExtended;
		public static readonly long MinComp;
		public static readonly long MaxComp;
		internal static readonly double EpsilonFine;
		internal static readonly double EpsilonCoarse;
		static Math()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Math).TypeHandle);
			MinSingle = float.MinValue;
			MaxSingle = float.MaxValue;
			MinDouble = double.MinValue;
			MaxDouble = double.MaxValue;
			MinExtended = double.MinValue;
			MaxExtended = double.MaxValue;
			// The lowest Comp is one above long.MinValue, so MinComp equals -MaxComp and negating
			// either limit stays in range.
			MinComp = -9223372036854775807L;
			MaxComp = long.MaxValue;
			EpsilonFine = 1e-15;
			EpsilonCoarse = 1e-12;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysConst).TypeHandle);
			InitializeMath();
		}
		public static void InitializeMath()
		{
		}
	}
}
