/*
 * Forces the System, Windows, Types and SysConst unit classes to initialize first, then calls the
 * empty public Initialize hook.
 */
using System;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Delphi.Units;
using System.Resources;
using System.Runtime.CompilerServices;

using System_String = System.String;

namespace Elrevia.Vcl.Units
{
	public sealed class Messages
	{
		static Messages()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
			// Initialize runs only after those units are ready, because of the calls above.
			Initialize();
		}
		public static void Initialize() {}
	}
}
