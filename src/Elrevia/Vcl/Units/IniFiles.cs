/*
 * Unit initializer that fills Values with the two strings "0" and "1", then forces the System,
 * SysUtils, Classes, Windows and RTLConsts units to initialize in that order before calling the
 * empty Initialize.
 */
using System.Runtime.CompilerServices;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace Elrevia.Vcl.Units
{
	public sealed class IniFiles
	{
		internal static readonly string[] Values;

		static IniFiles() /* unit initialization */
		{
			RuntimeHelpers.RunClassConstructor(typeof(IniFiles).TypeHandle);
			Values = new string[]
			{"0", "1"};
			RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RTLConsts).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
			return;
		}
	}
}
