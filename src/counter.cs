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
