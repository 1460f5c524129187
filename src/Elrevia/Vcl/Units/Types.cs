/*
 * Holds a shared rectangle with all four edges at zero, set by the static constructor before it
 * forces System and calls InitializeTypes.
 */
using Elrevia.Delphi.Units;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl.Units
{
	public sealed class Types
	{
		/// <summary>
		/// This field is not readonly, so any assignment to it changes what every reader sees.
		/// </summary>
		public static TRect EmptyRect;
		static Types()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
			TRect rect;
			rect.Left = 0;
			rect.Right = 0;
			rect.Top = 0;
			rect.Bottom = 0;
			EmptyRect = rect;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			InitializeTypes();
		}
		public static void InitializeTypes()
		{
		}
		private static class GeometryTypeRefs
		{
			private static TPoint TPoint;
			private static TSize TSize;
			private static TRect TRect;
		}
	}
}
