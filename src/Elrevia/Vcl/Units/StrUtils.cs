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
			CSoundexTable = new sbyte[]{0, 1, 2, 3, 0, 1, 2, -1, 0, 2, 2, 4, 5, 5, 0, 1, 2, 6, 2, 3, 0, 1, -1, 2, 0, 2, 0, 0, 0, 0, 0, 0, 0, 1, 2, 3, 0, 1, 2, -1, 0, 2, 2, 4, 5, 5, 0, 1, 2, 6, 2, 3, 0, 1, -1, 2, 0, 2};
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			InitializeStrUtils();
		}
		public static bool StartsStr([In] string ASubText, [In] string AText)
		{
			int b;
			if (Elrevia.Delphi.Units.System.CompareStrings(AText, null) == 0 || !AText.StartsWith(ASubText))
			{
				b = 0;
			}
			else
			{
				b = 1;
			}
			bool a = b != 0;
			return a;
		}
		public static bool EndsStr([In] string ASubText, [In] string AText)
		{
			int b;
			if (Elrevia.Delphi.Units.System.CompareStrings(AText, null) == 0 || !AText.EndsWith(ASubText))
			{
				b = 0;
			}
			else
			{
				b = 1;
			}
			bool a = b != 0;
			return a;
		}
		public static string DupeString([In] string AText, int ACount)
		{
			StringBuilder a = new StringBuilder((AText?.Length ?? 0) * ACount);
			if (ACount > 0)
			{
				do
				{
					a.Append(AText);
					ACount--;
				}
				while (ACount > 0);
			}
			string b = a.ToString();
			return b;
		}
		public static int PosEx([In] string SubStr, [In] string S, [DefaultParameterValue(1)] int Offset)
		{
			int a;
			if (Offset <= 0 || Elrevia.Delphi.Units.System.CompareStrings(S, null) == 0 || Offset > (S?.Length ?? 0))
			{
				a = 0;
			}
			else
			{
				a = S.IndexOf(SubStr, Offset - 1) + 1;
			}
			return a;
		}
		internal static int GetSoundexCode(int AChar)
		{
			int a = 0;
			if (AChar >= 65 && AChar <= 122)
			{
				a = CSoundexTable[AChar - 65];
			}
			return a;
		}
		public static string Soundex([In] string AText, [DefaultParameterValue((TSoundexLength)4u)] TSoundexLength ALength)
		{
			int a, b, e, f;
			string p = "";
			if (Elrevia.Delphi.Units.System.CompareStrings(AText, "") != 0)
			{
				p = Elrevia.Delphi.Units.System.CharToString(Elrevia.Delphi.Units.System.UpCase(AText[0]));
				f = GetSoundexCode(AText[0]);
				int s = 2;
				b = AText?.Length ?? 0;
				e = s;
				if (b >= e)
				{
					b++;
					do
					{
						a = GetSoundexCode(AText[e - 1]);
						if (a > 0 && a != f)
						{
							p = string.Concat(p, SysUtils.IntToStr(a));
							if ((p?.Length ?? 0) == (int)(uint)ALength)
							{
								break;
							}
						}
						if (a != -1)
						{
							f = a;
						}
						e++;
					}
					while (e != b);
				}
				if ((p?.Length ?? 0) < (int)(uint)ALength)
				{
					p = Elrevia.Delphi.Units.System.CopyString(string.Concat(p, DupeString("0", (int)(uint)ALength)), 1, (int)(uint)ALength);
				}
			}
			return p;
		}
		public static bool SoundexSimilar([In] string AText, [In] string AOther, [DefaultParameterValue((TSoundexLength)4u)] TSoundexLength ALength)
		{
			bool a = Elrevia.Delphi.Units.System.CompareStrings(Soundex(AText, ALength), Soundex(AOther, ALength)) == 0;
			return a;
		}
		public static bool SoundexProc([In] string AText, [In] string AOther)
		{
			bool a = SoundexSimilar(AText, AOther, (TSoundexLength)4u);
			return a;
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
