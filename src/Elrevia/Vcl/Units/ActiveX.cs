/*
 * Makes sure the System, Messages, Windows and Types unit classes have run their static
 * initialization before this class runs its own initialization hook, which is empty.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Delphi.Units;
using System.Resources;
using System.Runtime.CompilerServices;

using System_Guid = System.Guid;
using System_String = System.String;

namespace Elrevia.Vcl.Units
{
	internal sealed class ActiveX
	{
		static ActiveX()
		{
			// RunClassConstructor runs a type's static constructor at most once, so it does
			// nothing for units that are already initialized.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			InitializeActiveX();
		}
		internal static void InitializeActiveX() {}
	}
}
