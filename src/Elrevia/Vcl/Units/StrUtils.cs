/*
 * Provides string helpers for prefix and suffix tests, repetition, 1-based substring search and
 * Soundex phonetic codes. Soundex maps each character through GetSoundexCode, which reads
 * CSoundexTable, and SoundexSimilar compares two codes built at the same length. The static
 * constructor plugs SoundexProc, fixed at length 4, into both ResemblesProc and AnsiResemblesProc,
 * so those delegates give Soundex matching until reassigned.
 */
using Elrevia.Delphi.Units;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Elrevia.Vcl.Units
{
	public sealed class StrUtils
	{
		public static TCompareTextProc ResemblesProc;
		public static TCompareTextProc AnsiResemblesProc;
		internal static readonly sbyte[] CSoundexTable;
		static StrUtils()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StrUtils).TypeHandle);
			ResemblesProc = new TCompareTextProc(SoundexProc);
			AnsiResemblesProc = new TCompareTextProc(SoundexProc);
			// Holds 58 entries, one per character code from 65 through 122, indexed by code minus
			// 65. GetSoundexCode's range check depends on that length, so resizing the table means
			// changing the check too.
			CSoundexTable = new sbyte[]{0, 1, 2, 3, 0, 1, 2, -1, 0, 2, 2, 4, 5, 5, 0, 1, 2, 6, 2, 3, 0, 1, -1, 2, 0, 2, 0, 0, 0, 0, 0, 0, 0, 1, 2, 3, 0, 1, 2, -1, 0, 2, 2, 4, 5, 5, 0, 1, 2, 6, 2, 3, 0, 1, -1, 2, 0, 2};
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			InitializeStrUtils();
		}
		public static bool StartsStr([In] string ASubText, [In] string AText)
		{
			return Elrevia.Delphi.Units.System.CompareStrings(AText, null) != 0 && AText.StartsWith(ASubText);
		}
		public static bool EndsStr([In] string ASubText, [In] string AText)
		{
			return Elrevia.Delphi.Units.System.CompareStrings(AText, null) != 0 && AText.EndsWith(ASubText);
		}
		public static string DupeString([In] string AText, int ACount)
		{
			// A null AText gives capacity 0, and Append(null) adds nothing, so the result is
			// empty. A negative ACount makes the capacity negative, which the StringBuilder
			// constructor rejects with ArgumentOutOfRangeException.
			StringBuilder LBuilder = new StringBuilder((AText?.Length ?? 0) * ACount);
			if (ACount > 0)
			{
				do
				{
					LBuilder.Append(AText);
					ACount--;
				}
				while (ACount > 0);
			}
			return LBuilder.ToString();
		}
		public static int PosEx([In] string SubStr, [In] string S, [DefaultParameterValue(1)] int Offset)
		{
			int result;
			if (Offset <= 0 || Elrevia.Delphi.Units.System.CompareStrings(S, null) == 0 || Offset > (S?.Length ?? 0))
			{
				result = 0;
			}
			else
			{
				// IndexOf is 0-based and returns -1 on a miss, so adding 1 turns a miss into 0 and
				// a hit into a 1-based position. For example, PosEx("b", "abcb", 3) searches from
				// index 2, finds index 3 and returns 4.
				result = S.IndexOf(SubStr, Offset - 1) + 1;
			}
			return result;
		}
		internal static int GetSoundexCode(int AChar)
		{
			int result = 0;
			if (AChar >= 65 && AChar <= 122)
			{
				result = CSoundexTable[AChar - 65];
			}
			return result;
		}
		public static string Soundex([In] string AText, [DefaultParameterValue((TSoundexLength)4u)] TSoundexLength ALength)
		{
			int LCode, LLimit, LIndex, LLastCode;
			string result = "";
			if (Elrevia.Delphi.Units.System.CompareStrings(AText, "") != 0)
			{
				result = Elrevia.Delphi.Units.System.CharToString(Elrevia.Delphi.Units.System.UpCase(AText[0]));
				LLastCode = GetSoundexCode(AText[0]);
				int LFirst = 2;
				LLimit = AText?.Length ?? 0;
				LIndex = LFirst;
				if (LLimit >= LIndex)
				{
					// LIndex runs 1-based from 2 to the text length inclusive, and the bump lets
					// the do-while stop after the last character. A one-character text skips the
					// loop and is only padded.
					LLimit++;
					do
					{
						LCode = GetSoundexCode(AText[LIndex - 1]);
						if (LCode > 0 && LCode != LLastCode)
						{
							result = string.Concat(result, SysUtils.IntToStr(LCode));
							if ((result?.Length ?? 0) == (int)ALength)
							{
								break;
							}
						}
						// A -1 code leaves LLastCode unchanged, so equal codes on both sides of
						// that character collapse into one digit. A 0 code resets it, so the same
						// digit can be appended again.
						if (LCode != -1)
						{
							LLastCode = LCode;
						}
						LIndex++;
					}
					while (LIndex != LLimit);
				}
				if ((result?.Length ?? 0) < (int)ALength)
				{
					// Pads by appending ALength zeros and keeping the first ALength characters.
					// With ALength 4 and result "A1", "A10000" is cut to "A100".
					result = Elrevia.Delphi.Units.System.CopyString(string.Concat(result, DupeString("0", (int)ALength)), 1, (int)ALength);
				}
			}
			return result;
		}
		public static bool SoundexSimilar([In] string AText, [In] string AOther, [DefaultParameterValue((TSoundexLength)4u)] TSoundexLength ALength)
		{
			return Elrevia.Delphi.Units.System.CompareStrings(Soundex(AText, ALength), Soundex(AOther, ALength)) == 0;
		}
		public static bool SoundexProc([In] string AText, [In] string AOther)
		{
			return SoundexSimilar(AText, AOther, (TSoundexLength)4u);
		}
		public static void InitializeStrUtils()
		{
		}
		private static class SoundexTypeRefs
		{
			private static TSoundexLength TSoundexLength;
			private static TCompareTextProc TCompareTextProc;
		}
	}
}
