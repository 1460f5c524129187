/*
 * Unit-level helpers for the registry types: an error raiser, a relative-path test and a two-way
 * mapping between TRegDataType and integer type codes. The static constructor fills Values first,
 * then forces the System, Windows, Classes, SysUtils, IniFiles and RTLConsts units to initialize
 * in that order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace Elrevia.Vcl.Units
{
	public sealed class Registry
	{
		internal static readonly string[] Values;

		static Registry() /* unit initialization */
		{
			RuntimeHelpers.RunClassConstructor(typeof(Registry).TypeHandle);
			Values = new string[]
			{"0", "1"};
			RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IniFiles).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RTLConsts).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// Always throws: the SInvalidRegType resource string is formatted with Name as its single
		/// argument.
		/// </summary>
		internal static void ReadError([In] string Name)
		{
			throw ERegistryException.CreateFmt(ERegistryException.ExceptionKind.Instance,
				DelphiSystem.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidRegType"), new object[] {Name});
		}

		/// <summary>
		/// The empty test comes first, so an empty Value returns true without indexing Value[0];
		/// "Software" counts as relative, while a path that begins with a backslash does not.
		/// </summary>
		internal static bool IsRelative([In] string Value)
		{
			return DelphiSystem.CompareStrings(Value, "") == 0 || Value[0] != '\\';
		}

		/// <summary>
		/// Inverse of DataTypeToRegData for the four known kinds; rdUnknown and any other value
		/// give 0, which DataTypeToRegData turns back into rdUnknown. Example: rdInteger gives 4,
		/// and 4 gives rdInteger back.
		/// </summary>
		internal static int RegDataToDataType(TRegDataType Value)
		{
			int result = default;
			switch (Value)
			{
				case TRegDataType.rdString:
					result = 1;
					break;

				case TRegDataType.rdExpandString:
					result = 2;
					break;

				case TRegDataType.rdInteger:
					result = 4;
					break;

				case TRegDataType.rdBinary:
					result = 3;
					break;

				default:
					result = 0;
					break;
			}

			return result;
		}

		internal static TRegDataType DataTypeToRegData(int Value)
		{
			TRegDataType result;

			if (Value == 1)
			{
				result = TRegDataType.rdString;
			}
			else if (Value == 2)
			{
				result = TRegDataType.rdExpandString;
			}
			else if (Value == 4)
			{
				result = TRegDataType.rdInteger;
			}
			else if (Value == 3)
			{
				result = TRegDataType.rdBinary;
			}
			else
			{
				result = TRegDataType.rdUnknown;
			}

			return result;
		}

		public static void Initialize()
		{
			return;
		}
		private static class RegistryTypeRefs
		{
			private static ERegistryException ERegistryException;
			private static TRegKeyInfo TRegKeyInfo;
			private static TRegDataType TRegDataType;
			private static TRegDataInfo TRegDataInfo;
			private static TRegKeyHandle TRegKeyHandle;
			private static TRegistry TRegistry;
		}
	}
}
