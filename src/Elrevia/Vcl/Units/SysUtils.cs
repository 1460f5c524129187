/*
 * Keeps process-wide formatting settings in public static fields and provides string, number,
 * boolean, currency and date/time conversion helpers that read them. The static constructor
 * allocates the name arrays and runs InitializeUnit, which fills the platform fields, then the
 * path characters, then every format field from the current thread's culture. Number formatting
 * clones the culture's NumberFormatInfo and overwrites its separators and currency settings with
 * these fields, so changing a field affects later calls. Date formatting translates between the
 * unit's own pattern letters and .NET custom patterns in both directions: ConvertClrDateTimeFormat
 * when settings are loaded and ConvertDelphiDateTimeFormat when a value is printed. Format turns
 * %-style specifiers into .NET composite format items, one argument at a time.
 */
namespace Elrevia.Vcl.Units
{
	public sealed partial class SysUtils
	{
		/// <summary>
		/// Copied into CurrencySymbol of each adjusted NumberFormatInfo, and used as the fallback
		/// symbol when a provider supplies no NumberFormatInfo.
		/// </summary>
		public static string CurrencyString;

		/// <summary>
		/// Placement code 0 to 3 for positive currency values, read by AddCurrencySymbol and loaded
		/// from the culture's CurrencyPositivePattern.
		/// </summary>
		public static byte CurrencyFormat;

		/// <summary>
		/// Negative currency pattern 0 to 15 for AddNegCurrencySymbol, loaded from the culture's
		/// CurrencyNegativePattern.
		/// </summary>
		public static byte NegCurrFormat;

		/// <summary>
		/// ThousandSeparator and DecimalSeparator overwrite both the currency and the plain-number
		/// separators in AdjustFormatProvider. FloatToStrF also appends DecimalSeparator directly
		/// when it pads a result that has no decimals.
		/// </summary>
		public static string ThousandSeparator;

		public static string DecimalSeparator;

		public static byte CurrencyDecimals;

		public static string DateSeparator;

		/// <summary>
		/// Date and time patterns here use the unit's own letters, not .NET ones, and
		/// DateTimeToString converts them with ConvertDelphiDateTimeFormat before use.
		/// </summary>
		public static string ShortDateFormat;

		public static string LongDateFormat;

		public static string TimeSeparator;

		public static string TimeAMString;

		public static string TimePMString;

		public static string ShortTimeFormat;

		public static string LongTimeFormat;

		/// <summary>
		/// The name arrays are allocated by the static constructor (12 months, 7 days) and filled
		/// in place by GetFormatSettings, with index 0 holding the culture's first entry.
		/// </summary>
		public static string[] ShortMonthNames;

		public static string[] LongMonthNames;

		public static string[] ShortDayNames;

		public static string[] LongDayNames;

		public static Elrevia.Vcl.Units.TSysLocale SysLocale;

		public static ushort TwoDigitYearCenturyWindow;

		public static string ListSeparator;

		/// <summary>
		/// Lists of words accepted by TryStrToBool. VerifyBoolStrArray replaces a null or empty
		/// list before use, and BoolToStr prints element 0.
		/// </summary>
		public static string[] TrueBoolStrs;

		public static string[] FalseBoolStrs;

		/// <summary>
		/// Row 0 holds the month lengths of a common year and row 1 those of a leap year, where
		/// February has 29 days.
		/// </summary>
		public static readonly ushort[][] MonthDays;

		public static string HexDisplayPrefix;

		public static char PathDelim;

		public static char DriveDelim;

		public static char PathSep;

		public static string EmptyStr;

		public static string EmptyWideStr;

		public static int Win32Platform;

		public static int Win32MajorVersion;

		public static int Win32MinorVersion;

		public static int Win32BuildNumber;

		public static string Win32CSDVersion;

		/// <summary>
		/// Index 0 is the text for false and index 1 the text for true, so BoolToStr(true) without
		/// UseBoolStrs returns "-1".
		/// </summary>
		internal static readonly string[] BoolNumericStrs;

		internal static readonly float FMSecsPerDay;

		internal static readonly int IMSecsPerDay;

		internal static readonly System.IO.FileAccess[] FileAccessModes;

		internal static readonly System.IO.FileShare[] FileShareModes;

		internal static readonly System.IO.SeekOrigin[] SeekOriginModes;

		/// <summary>
		/// Null until InitLocaleOverride runs. That method leaves it set to either the
		/// registry-selected culture or the thread's UI culture, so later calls do nothing.
		/// </summary>
		internal static System.Globalization.CultureInfo OverrideUICulture;

		/// <summary>
		/// Order matters here. The name arrays must exist before InitializeUnit, because
		/// GetFormatSettings writes into them rather than creating them. The RunClassConstructor
		/// calls force the listed types' static initializers to finish first, so the helpers used
		/// during initialization are ready.
		/// </summary>
		static SysUtils()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			Elrevia.Vcl.Units.SysUtils.ShortMonthNames = new string[12];
			Elrevia.Vcl.Units.SysUtils.LongMonthNames = new string[12];
			Elrevia.Vcl.Units.SysUtils.ShortDayNames = new string[7];
			Elrevia.Vcl.Units.SysUtils.LongDayNames = new string[7];
			Elrevia.Vcl.Units.SysUtils.TwoDigitYearCenturyWindow = 50;
			Elrevia.Vcl.Units.SysUtils.MonthDays = new ushort[][]{new ushort[]{31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}, new ushort[]{31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}};
			Elrevia.Vcl.Units.SysUtils.HexDisplayPrefix = "$";
			Elrevia.Vcl.Units.SysUtils.EmptyStr = "";
			Elrevia.Vcl.Units.SysUtils.EmptyWideStr = "";
			Elrevia.Vcl.Units.SysUtils.Win32Platform = 0;
			Elrevia.Vcl.Units.SysUtils.Win32MajorVersion = 0;
			Elrevia.Vcl.Units.SysUtils.Win32MinorVersion = 0;
			Elrevia.Vcl.Units.SysUtils.Win32BuildNumber = 0;
			Elrevia.Vcl.Units.SysUtils.Win32CSDVersion = "";
			Elrevia.Vcl.Units.SysUtils.BoolNumericStrs = new string[]{"0", "-1"};
			Elrevia.Vcl.Units.SysUtils.FMSecsPerDay = 8.64e+07f;
			Elrevia.Vcl.Units.SysUtils.IMSecsPerDay = 86400000;
			Elrevia.Vcl.Units.SysUtils.FileAccessModes = new System.IO.FileAccess[]{System.IO.FileAccess.Read, System.IO.FileAccess.Write, System.IO.FileAccess.ReadWrite};
			Elrevia.Vcl.Units.SysUtils.FileShareModes = new System.IO.FileShare[]{System.IO.FileShare.None, System.IO.FileShare.None, System.IO.FileShare.Read, System.IO.FileShare.Write, System.IO.FileShare.ReadWrite};
			Elrevia.Vcl.Units.SysUtils.SeekOriginModes = new System.IO.SeekOrigin[]{System.IO.SeekOrigin.Begin, System.IO.SeekOrigin.Current, System.IO.SeekOrigin.End};
			Elrevia.Vcl.Units.SysUtils.OverrideUICulture = null;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysConst).TypeHandle);
			// Runs last, after the arrays, defaults and dependent types above are in place.
			Elrevia.Vcl.Units.SysUtils.InitializeUnit();
		}

		/// <summary>
		/// Always throws. ResString is a format string for Format and Args holds its values; the
		/// formatted text becomes the EConvertError message.
		/// </summary>
		internal static void ConvertErrorFmt([System.Runtime.InteropServices.In]string ResString, [System.Runtime.InteropServices.In] params object[] Args)
		{
			throw new Elrevia.Delphi.EConvertError(Elrevia.Vcl.Units.SysUtils.Format(ResString, Args));
		}

		/// <summary>
		/// CharSet is a bit set of 32 bytes, one bit per character code 0 to 255. Characters from
		/// 256 up return false before the bit test, since the cast to byte would otherwise fold,
		/// for example, code 321 onto 65.
		/// </summary>
		public static bool CharInSet(char C, [System.Runtime.InteropServices.In]byte[] CharSet)
		{
			return C < 256u && Elrevia.Delphi.Units.System.TestSetBit(CharSet, (byte)C, 32);
		}

		/// <summary>
		/// Returns an empty string when CompareStrings finds S equal to null. Otherwise
		/// loUserLocale uppercases with the current culture and any other option uses the invariant
		/// culture, which matters for letters whose uppercase form depends on the culture.
		/// </summary>
		public static string UpperCase([System.Runtime.InteropServices.In]string S, Elrevia.Vcl.TLocaleOptions LocaleOptions)
		{
			string result;
			if (Elrevia.Delphi.Units.System.CompareStrings(S, null) != 0)
			{
				if (LocaleOptions == Elrevia.Vcl.TLocaleOptions.loUserLocale)
				{
					result = S.ToUpper();
				}
				else
				{
					result = S.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Compares character by character after uppercasing each character in the given culture.
		/// It returns the first nonzero difference of char codes, 1 when S2 runs out while S1 still
		/// has characters, or else the length difference. For example "abc" against "ABD" gives 'C'
		/// - 'D' = -1, "abc" against "ab" gives 1, and "ab" against "abc" gives -1. A null string
		/// counts as length 0.
		/// </summary>
		internal static int InternalCompareText([System.Runtime.InteropServices.In]string S1, [System.Runtime.InteropServices.In]string S2, System.Globalization.CultureInfo ACultureInfo)
		{
			int result;
			int LIndex;
			int LLimit;
			int LLen2;
			int LLen1 = S1 == null ? 0 : S1.Length;
			LLen2 = S2 == null ? 0 : S2.Length;
			int LFirst = 1;
			LLimit = LLen1;
			LIndex = LFirst;
			if (LLimit >= LIndex)
			{
				LLimit = LLimit + 1;
				do
				{
					// Checking here also keeps S2 from being indexed past its end.
					if (LIndex > LLen2)
					{
						return 1;
					}
					result = char.ToUpper(S1[LIndex - 1], ACultureInfo) - char.ToUpper(S2[LIndex - 1], ACultureInfo);
					if (result != 0)
					{
						return result;
					}
					LIndex = LIndex + 1;
				}
				while (LIndex != LLimit);
			}
			// Only reached when every character of S1 matched, so the sign comes from which string
			// is longer.
			result = LLen1 - LLen2;
			return result;
		}

		/// <summary>
		/// Uses the current culture, the same as the loUserLocale path of the overload below.
		/// </summary>
		public static int CompareText([System.Runtime.InteropServices.In]string S1, [System.Runtime.InteropServices.In]string S2)
		{
			return Elrevia.Vcl.Units.SysUtils.InternalCompareText(S1, S2, System.Globalization.CultureInfo.CurrentCulture);
		}

		public static int CompareText([System.Runtime.InteropServices.In]string S1, [System.Runtime.InteropServices.In]string S2, Elrevia.Vcl.TLocaleOptions LocaleOptions)
		{
			int result;
			if (LocaleOptions == Elrevia.Vcl.TLocaleOptions.loUserLocale)
			{
				result = Elrevia.Vcl.Units.SysUtils.InternalCompareText(S1, S2, System.Globalization.CultureInfo.CurrentCulture);
			}
			else
			{
				result = Elrevia.Vcl.Units.SysUtils.InternalCompareText(S1, S2, System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// True exactly when CompareText returns 0, so case differences under the chosen culture
		/// don't count.
		/// </summary>
		public static bool SameText([System.Runtime.InteropServices.In]string S1, [System.Runtime.InteropServices.In]string S2, Elrevia.Vcl.TLocaleOptions LocaleOptions)
		{
			return Elrevia.Vcl.Units.SysUtils.CompareText(S1, S2, LocaleOptions) == 0;
		}

		/// <summary>
		/// Unlike CompareText, the value comes from string.Compare with case ignored under the
		/// current culture, so only its sign is meaningful, not a difference of character codes.
		/// </summary>
		public static int WideCompareText([System.Runtime.InteropServices.In]string S1, [System.Runtime.InteropServices.In]string S2)
		{
			return string.Compare(S1, S2, true);
		}

		/// <summary>
		/// Doubles every QuoteChar inside S and wraps the result in QuoteChar. For example, it's
		/// with an apostrophe as QuoteChar gives 'it''s'.
		/// </summary>
		public static string QuotedStr([System.Runtime.InteropServices.In]string S, char QuoteChar)
		{
			int LIndex;
			System.Text.StringBuilder SB = new System.Text.StringBuilder(S);
			// Walks from the end, so a quote inserted at LIndex lands to the right of the
			// positions still to visit and is never doubled again.
			LIndex = SB.Length - 1;
			if (LIndex >= 0)
			{
				do
				{
					if (SB[LIndex] == QuoteChar)
					{
						SB.Insert(LIndex, QuoteChar);
					}
					LIndex--;
				}
				while (LIndex != -1);
			}
			SB.Insert(0, QuoteChar);
			SB.Append(QuoteChar);
			return SB.ToString();
		}

		/// <summary>
		/// p is a 1-based position that must point at the opening quote. On success p ends one past
		/// the closing quote, and the text between the quotes is returned with doubled quotes
		/// collapsed. Tracing 'a''b'x from p = 1: the pair at positions 3 and 4 appends a' and
		/// moves the start to 5; the single quote at 6 appends b and stops. The result is a'b, with
		/// p at 7 on the x.
		/// </summary>
		public static string DequotedStr([System.Runtime.InteropServices.In]string S, char QuoteChar, ref int p)
		{
			int LStart;
			int LLen;
			bool LDone;
			System.Text.StringBuilder LBuilder;
			string result;
			// An empty S, or a character other than QuoteChar at p, yields an empty string and
			// leaves p unchanged.
			if (Elrevia.Delphi.Units.System.CompareStrings(S, "") == 0 || S[p - 1] != QuoteChar)
			{
				result = "";
			}
			else
			{
				LBuilder = new System.Text.StringBuilder();
				LLen = S == null ? 0 : S.Length;
				LDone = false;
				p = p + 1;
				LStart = p;
				// If the text ends before a closing quote, the loop stops with p at length plus
				// one, and only the pieces ended by a doubled quote have been appended.
				while (p <= LLen && !LDone)
				{
					if (S[p - 1] == QuoteChar)
					{
						// A quote is a closing quote when it is the last character or the next
						// character is not a quote; otherwise it is the first of a doubled pair.
						if (p == LLen || S[p + 1 - 1] != QuoteChar)
						{
							LBuilder.Append(Elrevia.Delphi.Units.System.CopyString(S, LStart, p - LStart));
							LDone = true;
						}
						else
						{
							// Steps onto the second quote of the pair, so the copied piece ends
							// with a single quote and the next piece starts after the pair.
							p = p + 1;
							LBuilder.Append(Elrevia.Delphi.Units.System.CopyString(S, LStart, p - LStart));
							LStart = p + 1;
						}
					}
					p++;
				}
				result = LBuilder.ToString();
			}
			return result;
		}

		/// <summary>
		/// Obj is cleared after Free returns, so the caller's variable no longer refers to the
		/// freed object.
		/// </summary>
		public static void FreeAndNil(ref object Obj)
		{
			Elrevia.Delphi.TObjectHelper.Free(Obj);
			Obj = null;
		}

		/// <summary>
		/// Accepts a nonempty string whose first character is a Unicode letter or an underscore.
		/// Every other character must be a letter, digit or underscore, or a dot when AllowDots is
		/// true. So _a1 passes, 1a fails, and a.b passes only with AllowDots.
		/// </summary>
		public static bool IsValidIdent([System.Runtime.InteropServices.In]string Ident, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool AllowDots)
		{
			int LIndex;
			int LLimit;
			bool LInvalid;
			bool result = false;
			if ((Ident == null ? 0 : Ident.Length) == 0)
			{
				LInvalid = true;
			}
			else
			{
				LInvalid = !(char.IsLetter(Ident[0]) || Ident[0] == '_');
			}
			if (!LInvalid)
			{
				if (AllowDots)
				{
					// Starts at 1-based position 2, since the first character was checked above; a
					// one-character identifier skips the loop.
					int LFirst = 2;
					LLimit = Ident.Length;
					LIndex = LFirst;
					if (LLimit >= LIndex)
					{
						LLimit = LLimit + 1;
						do
						{
							if (!char.IsLetterOrDigit(Ident[LIndex - 1]) && Ident[LIndex - 1] != '_' && Ident[LIndex - 1] != '.')
							{
								return false;
							}
							LIndex = LIndex + 1;
						}
						while (LIndex != LLimit);
					}
				}
				else
				{
					int LFirst = 2;
					LLimit = Ident.Length;
					LIndex = LFirst;
					if (LLimit >= LIndex)
					{
						LLimit = LLimit + 1;
						do
						{
							if (!char.IsLetterOrDigit(Ident[LIndex - 1]) && Ident[LIndex - 1] != '_')
							{
								return false;
							}
							LIndex = LIndex + 1;
						}
						while (LIndex != LLimit);
					}
				}
				result = true;
			}
			return result;
		}

		public static string IntToStr(int Value)
		{
			return System.Convert.ToString(Value);
		}

		/// <summary>
		/// Default is returned whenever TryStrToInt fails, whatever value ValInt32 produced.
		/// </summary>
		public static int StrToIntDef([System.Runtime.InteropServices.In]string S, int Default)
		{
			int Result;
			if (!Elrevia.Vcl.Units.SysUtils.TryStrToInt(S, out Result))
			{
				Result = Default;
			}
			return Result;
		}

		/// <summary>
		/// Success is decided only by LCode being 0 after ValInt32, and Value holds whatever
		/// ValInt32 returned either way. The other TryStrTo methods below follow the same pattern
		/// with their own Val function.
		/// </summary>
		public static bool TryStrToInt([System.Runtime.InteropServices.In]string S, out int Value)
		{
			int LCode = 0;
			Value = Elrevia.Delphi.Units.System.ValInt32(S, ref LCode);
			return LCode == 0;
		}

		public static bool TryStrToLongWord([System.Runtime.InteropServices.In]string S, out uint Value)
		{
			int LCode = 0;
			Value = Elrevia.Delphi.Units.System.ValUInt32(S, ref LCode);
			return LCode == 0;
		}

		public static bool TryStrToInt64([System.Runtime.InteropServices.In]string S, out long Value)
		{
			int LCode = 0;
			Value = Elrevia.Delphi.Units.System.ValInt64(S, ref LCode);
			return LCode == 0;
		}

		public static bool TryStrToUInt64([System.Runtime.InteropServices.In]string S, out ulong Value)
		{
			int LCode = 0;
			Value = Elrevia.Delphi.Units.System.ValUInt64(S, ref LCode);
			return LCode == 0;
		}

		/// <summary>
		/// Makes sure both word lists have entries. A null or empty list becomes a two-element
		/// array holding the full word and its first letter: True and T, or False and F.
		/// </summary>
		internal static void VerifyBoolStrArray()
		{
			if ((Elrevia.Vcl.Units.SysUtils.TrueBoolStrs != null ? Elrevia.Vcl.Units.SysUtils.TrueBoolStrs.Length : 0) == 0)
			{
				string[] LOldStrs = Elrevia.Vcl.Units.SysUtils.TrueBoolStrs;
				string[] LNewStrs = new string[2];
				if (LOldStrs != null)
				{
					int LCount;
					if ((LCount = LOldStrs.Length) > 2)
					{
						LCount = 2;
					}
					if (LCount > 0)
					{
						System.Array.Copy(LOldStrs, LNewStrs, LCount);
					}
				}
				Elrevia.Vcl.Units.SysUtils.TrueBoolStrs = LNewStrs;
				Elrevia.Vcl.Units.SysUtils.TrueBoolStrs[0] = "True";
				Elrevia.Vcl.Units.SysUtils.TrueBoolStrs[1] = Elrevia.Delphi.Units.System.CharToString("True"[0]);
			}
			if ((Elrevia.Vcl.Units.SysUtils.FalseBoolStrs != null ? Elrevia.Vcl.Units.SysUtils.FalseBoolStrs.Length : 0) == 0)
			{
				string[] LOldStrs = Elrevia.Vcl.Units.SysUtils.FalseBoolStrs;
				string[] LNewStrs = new string[2];
				if (LOldStrs != null)
				{
					int LCount;
					if ((LCount = LOldStrs.Length) > 2)
					{
						LCount = 2;
					}
					if (LCount > 0)
					{
						System.Array.Copy(LOldStrs, LNewStrs, LCount);
					}
				}
				Elrevia.Vcl.Units.SysUtils.FalseBoolStrs = LNewStrs;
				Elrevia.Vcl.Units.SysUtils.FalseBoolStrs[0] = "False";
				Elrevia.Vcl.Units.SysUtils.FalseBoolStrs[1] = Elrevia.Delphi.Units.System.CharToString("False"[0]);
			}
		}

		/// <summary>
		/// Throws EConvertError, with S in the message, when TryStrToBool fails. StrOnlyTest is
		/// passed through unchanged.
		/// </summary>
		public static bool StrToBool([System.Runtime.InteropServices.In]string S, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool StrOnlyTest)
		{
			bool Result;
			if (!Elrevia.Vcl.Units.SysUtils.TryStrToBool(S, out Result, StrOnlyTest))
			{
				Elrevia.Vcl.Units.SysUtils.ConvertErrorFmt(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SInvalidBoolean"), new object[]{S});
			}
			return Result;
		}

		/// <summary>
		/// Linear, case-insensitive search of aArray for Holder.S using WideCompareText. A null or
		/// empty array gives false.
		/// </summary>
		internal static bool ContainsBoolStr([System.Runtime.InteropServices.In]ref Elrevia.Vcl.StringHolder Holder, [System.Runtime.InteropServices.In]params string[] aArray)
		{
			int LIndex;
			int LLimit;
			bool LFound;
			bool result = false;
			int LFirst = 0;
			LLimit = (aArray != null ? aArray.Length : 0) - 1;
			LIndex = LFirst;
			if (LLimit >= LIndex)
			{
				LLimit = LLimit + 1;
				do
				{
					string LText = Holder.S;
					LFound = Elrevia.Vcl.Units.SysUtils.WideCompareText(LText, aArray[LIndex]) == 0;
					if (LFound)
					{
						result = true;
						break;
					}
					LIndex = LIndex + 1;
				}
				while (LIndex != LLimit);
			}
			return result;
		}

		/// <summary>
		/// Unless StrOnlyTest is set, text that parses as a number decides the value first, with
		/// nonzero meaning true: "0" gives false and "2.5" gives true. Otherwise S is matched
		/// against TrueBoolStrs, then FalseBoolStrs. When nothing matches, Value stays false and
		/// the result is false.
		/// </summary>
		public static bool TryStrToBool([System.Runtime.InteropServices.In]string S, out bool Value, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool StrOnlyTest)
		{
			Elrevia.Vcl.StringHolder LHolder = default(Elrevia.Vcl.StringHolder);
			LHolder.S = S;
			bool result;
			Value = false;
			if (!StrOnlyTest)
			{
				double LNumber;
				// TryStrToFloat uses DecimalSeparator, so with a comma separator "0,0" also counts
				// as zero.
				result = Elrevia.Vcl.Units.SysUtils.TryStrToFloat(LHolder.S, out LNumber);
				if (result)
				{
					Value = !(LNumber == 0);
					return result;
				}
			}
			// Called before the searches, so an empty list still has default words to match.
			Elrevia.Vcl.Units.SysUtils.VerifyBoolStrArray();
			result = Elrevia.Vcl.Units.SysUtils.ContainsBoolStr(ref LHolder, Elrevia.Vcl.Units.SysUtils.TrueBoolStrs);
			if (result)
			{
				Value = true;
			}
			else
			{
				result = Elrevia.Vcl.Units.SysUtils.ContainsBoolStr(ref LHolder, Elrevia.Vcl.Units.SysUtils.FalseBoolStrs);
				if (result)
				{
					Value = false;
				}
			}
			return result;
		}

		/// <summary>
		/// With UseBoolStrs, returns the first entry of TrueBoolStrs or FalseBoolStrs. Without it,
		/// returns the numeric texts "-1" and "0".
		/// </summary>
		public static string BoolToStr(bool B, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool UseBoolStrs)
		{
			string result;
			if (UseBoolStrs)
			{
				Elrevia.Vcl.Units.SysUtils.VerifyBoolStrArray();
				if (B)
				{
					result = Elrevia.Vcl.Units.SysUtils.TrueBoolStrs[0];
				}
				else
				{
					result = Elrevia.Vcl.Units.SysUtils.FalseBoolStrs[0];
				}
			}
			else
			{
				result = Elrevia.Vcl.Units.SysUtils.BoolNumericStrs[B ? 1 : 0];
			}
			return result;
		}

		/// <summary>
		/// Thin wrapper over FmtStr, so the result can be returned instead of passed by reference.
		/// </summary>
		public static string Format([System.Runtime.InteropServices.In]string Format, [System.Runtime.InteropServices.In] params object[] Args)
		{
			string result = default(string);
			Elrevia.Vcl.Units.SysUtils.FmtStr(ref result, Format, Args);
			return result;
		}

		public static void FmtStr(ref string Result, [System.Runtime.InteropServices.In]string Format, [System.Runtime.InteropServices.In] params object[] Args)
		{
			// Twice the format length is only an initial capacity; the builder grows as needed.
			System.Text.StringBuilder Buffer = new System.Text.StringBuilder((Format == null ? 0 : Format.Length) << 1);
			Elrevia.Vcl.Units.SysUtils.FormatBuf(ref Buffer, Format, (uint) (Format == null ? 0 : Format.Length), Args);
			Result = Buffer.ToString();
		}

		/// <summary>
		/// Copies DecimalSeparator and ThousandSeparator into both the currency and the
		/// plain-number fields of AFormat. With AdjustCurrencyFormat it also copies the symbol and
		/// both currency patterns. AFormat must be writable, which is why callers pass a clone.
		/// </summary>
		internal static void AdjustFormatProvider(System.Globalization.NumberFormatInfo AFormat, bool AdjustCurrencyFormat)
		{
			// Each property is assigned only when it differs, leaving matching properties
			// untouched.
			if (Elrevia.Delphi.Units.System.CompareStrings(AFormat.CurrencyDecimalSeparator, Elrevia.Vcl.Units.SysUtils.DecimalSeparator) != 0)
			{
				AFormat.CurrencyDecimalSeparator = Elrevia.Vcl.Units.SysUtils.DecimalSeparator;
			}
			if (Elrevia.Delphi.Units.System.CompareStrings(AFormat.CurrencyGroupSeparator, Elrevia.Vcl.Units.SysUtils.ThousandSeparator) != 0)
			{
				AFormat.CurrencyGroupSeparator = Elrevia.Vcl.Units.SysUtils.ThousandSeparator;
			}
			if (Elrevia.Delphi.Units.System.CompareStrings(AFormat.NumberDecimalSeparator, Elrevia.Vcl.Units.SysUtils.DecimalSeparator) != 0)
			{
				AFormat.NumberDecimalSeparator = Elrevia.Vcl.Units.SysUtils.DecimalSeparator;
			}
			if (Elrevia.Delphi.Units.System.CompareStrings(AFormat.NumberGroupSeparator, Elrevia.Vcl.Units.SysUtils.ThousandSeparator) != 0)
			{
				AFormat.NumberGroupSeparator = Elrevia.Vcl.Units.SysUtils.ThousandSeparator;
			}
			// The parsing callers pass false, since the symbol and patterns play no part in what
			// they accept.
			if (AdjustCurrencyFormat)
			{
				if (Elrevia.Delphi.Units.System.CompareStrings(AFormat.CurrencySymbol, Elrevia.Vcl.Units.SysUtils.CurrencyString) != 0)
				{
					AFormat.CurrencySymbol = Elrevia.Vcl.Units.SysUtils.CurrencyString;
				}
				if (AFormat.CurrencyPositivePattern != Elrevia.Vcl.Units.SysUtils.CurrencyFormat)
				{
					AFormat.CurrencyPositivePattern = Elrevia.Vcl.Units.SysUtils.CurrencyFormat;
				}
				if (AFormat.CurrencyNegativePattern != Elrevia.Vcl.Units.SysUtils.NegCurrFormat)
				{
					AFormat.CurrencyNegativePattern = Elrevia.Vcl.Units.SysUtils.NegCurrFormat;
				}
			}
		}

		/// <summary>
		/// Clones the current culture's NumberFormatInfo, so adjusting it changes neither the
		/// culture nor other threads, then applies the unit's separators and currency settings
		/// before formatting.
		/// </summary>
		public static uint FormatBuf(ref System.Text.StringBuilder Buffer, [System.Runtime.InteropServices.In]string Format, uint FmtLen, [System.Runtime.InteropServices.In] params object[] Args)
		{
			System.Globalization.NumberFormatInfo AFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
			Elrevia.Vcl.Units.SysUtils.AdjustFormatProvider(AFormat, true);
			return Elrevia.Vcl.Units.SysUtils.FormatBuf(ref Buffer, Format, FmtLen, Args, AFormat);
		}

		internal static void ThrowInvalidFormat()
		{
			throw new System.FormatException(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Delphi.Units.System), "Elrevia.Delphi.System:SInvalidFormatString"));
		}

		/// <summary>
		/// Each %-specifier becomes a composite item {0,width:spec} that formats one argument
		/// through AppendFormat, and literal text is copied as is. For %-5d with 42, the token
		/// grows from {0, to {0,- to {0,-5 and ends as {0,-5:d}, giving 42 padded to five
		/// characters. Returns the final buffer length.
		/// </summary>
		public static uint FormatBuf(ref System.Text.StringBuilder Buffer, [System.Runtime.InteropServices.In]string Format, uint FmtLen, [System.Runtime.InteropServices.In]object[] Args, System.IFormatProvider Provider)
		{
			uint result;
			int LPos = 1;
			System.Text.StringBuilder LToken;
			int LLen;
			int ArgIdx = 0;
			LLen = Format == null ? 0 : Format.Length;
			LToken = new System.Text.StringBuilder();
			if (LPos <= LLen)
			{
				do
				{
					if (Format[LPos - 1] == '%')
					{
						LPos = LPos + 1;
						// A lone % at the end stops the scan and is dropped.
						if (LPos > LLen)
						{
							break;
						}
						// %% produces one literal percent sign and consumes no argument.
						if (Format[LPos - 1] == '%')
						{
							Buffer.Append(Format[LPos - 1]);
							LPos = LPos + 1;
							continue;
						}
						// LToken is reused for every specifier, so it is cleared first. The prefix
						// {0, is three characters long, which the length checks below rely on.
						LToken.Length = 0;
						LToken.Append("{0,");
						if (Format[LPos - 1] == '-')
						{
							LToken.Append('-');
							LPos = LPos + 1;
						}
						// * takes the width from the next argument, so %*d with 5 and 42 consumes
						// both and pads 42 to five characters.
						if (Format[LPos - 1] == '*')
						{
							LToken.Append(Args[ArgIdx]);
							ArgIdx = ArgIdx + 1;
							LPos = LPos + 1;
						}
						else
						{
							// Digits are gathered only while at least one character follows, so a
							// width never consumes the final specifier letter.
							while (LPos < LLen && char.IsDigit(Format[LPos - 1]))
							{
								LToken.Append(Format[LPos - 1]);
								LPos = LPos + 1;
							}
						}
						if (LPos > LLen)
						{
							Elrevia.Vcl.Units.SysUtils.ThrowInvalidFormat();
						}
						// Handles the index form, such as %1:s. The digits read so far become the
						// argument index, LToken is cut back to {0, and a width may follow the
						// colon. Without digits, as in %:s, the index resets to 0.
						if (Format[LPos - 1] == ':')
						{
							LPos = LPos + 1;
							string LIndexText;
							if (LToken.Length > 3)
							{
								LIndexText = LToken.ToString(3, LToken.Length - 3);
								ArgIdx = int.Parse(LIndexText);
								LToken.Length = 3;
							}
							else
							{
								ArgIdx = 0;
							}
							if (Format[LPos - 1] == '-')
							{
								LToken.Append('-');
								LPos = LPos + 1;
							}
							if (Format[LPos - 1] == '*')
							{
								LToken.Append(Args[ArgIdx]);
								ArgIdx = ArgIdx + 1;
								LPos = LPos + 1;
							}
							else
							{
								while (LPos < LLen && char.IsDigit(Format[LPos - 1]))
								{
									LToken.Append(Format[LPos - 1]);
									LPos = LPos + 1;
								}
							}
						}
						// No width was added, so the trailing comma is dropped: for %s the token
						// becomes {0 and finally {0:}.
						if (LToken.Length == 3)
						{
							LToken.Length = 2;
						}
						if (LPos > LLen)
						{
							Elrevia.Vcl.Units.SysUtils.ThrowInvalidFormat();
						}
						uint FirstAfterDot;
						int PrecisionDigits;
						// Precision after a dot is either copied as digits from Format, or taken
						// from the next argument. In the first case FirstAfterDot is the 0-based
						// start and PrecisionDigits the count. In the second, PrecisionDigits = -1
						// marks that FirstAfterDot holds the value itself.
						if (Format[LPos - 1] == '.')
						{
							LPos = LPos + 1;
							if (Format[LPos - 1] == '*')
							{
								FirstAfterDot = System.Convert.ToUInt32(Args[ArgIdx]);
								PrecisionDigits = -1;
								ArgIdx = ArgIdx + 1;
								LPos = LPos + 1;
							}
							else
							{
								FirstAfterDot = (uint) (LPos - 1);
								while (LPos < LLen && char.IsDigit(Format[LPos - 1]))
								{
									LPos = LPos + 1;
								}
								// For %.2f the dot is at position 2 and FirstAfterDot is 2, the
								// 0-based index of the digit. LPos stops at 4 on the f, so
								// PrecisionDigits = 4 - 2 - 1 = 1 and the token becomes {0:f2}.
								PrecisionDigits = LPos - (int) FirstAfterDot - 1;
							}
						}
						else
						{
							FirstAfterDot = 0;
							PrecisionDigits = 0;
						}
						LToken.Append(':');
						// Maps the specifier letter to a .NET standard format. Integer kinds
						// become d, floating kinds keep their letter, X and P become hexadecimal
						// X, and M becomes currency c. S adds nothing, so the argument's own
						// ToString is used. Any other letter throws FormatException.
						switch (Format[LPos - 1])
						{
						case 'D':
						case 'U':
						case 'd':
						case 'u':
							LToken.Append('d');
							break;
						case 'E':
						case 'F':
						case 'G':
						case 'N':
						case 'e':
						case 'f':
						case 'g':
						case 'n':
							LToken.Append(Format[LPos - 1]);
							break;
						case 'X':
						case 'x':
							LToken.Append('X');
							break;
						case 'M':
						case 'm':
							LToken.Append('c');
							break;
						case 'P':
						case 'p':
							LToken.Append('X');
							break;
						case 'S':
						case 's':
							break;
						default:
							Elrevia.Vcl.Units.SysUtils.ThrowInvalidFormat();
							break;
						}
						if (PrecisionDigits > 0)
						{
							LToken.Append(Format, (int) FirstAfterDot, PrecisionDigits);
						}
						else if (PrecisionDigits < 0)
						{
							LToken.Append(FirstAfterDot);
						}
						LToken.Append('}');
						// IntPtr arguments are unwrapped to Int32 or Int64 according to pointer
						// size, so the numeric format letters act on a plain integer of matching
						// width.
						if (!(Args[ArgIdx] is System.IntPtr))
						{
							Buffer.AppendFormat(Provider, LToken.ToString(), new object[]{Args[ArgIdx]});
						}
						else if (System.IntPtr.Size == 4)
						{
							Buffer.AppendFormat(Provider, LToken.ToString(), new object[]{((System.IntPtr) Args[ArgIdx]).ToInt32()});
						}
						else
						{
							Buffer.AppendFormat(Provider, LToken.ToString(), new object[]{((System.IntPtr) Args[ArgIdx]).ToInt64()});
						}
						// Each specifier consumes one argument, after any taken by * or set by an
						// index. So %1:s %s prints Args[1] and then Args[2].
						ArgIdx = ArgIdx + 1;
					}
					else
					{
						Buffer.Append(Format[LPos - 1]);
					}
					LPos = LPos + 1;
				}
				while (LPos <= LLen);
			}
			result = (uint) Buffer.Length;
			return result;
		}

		/// <summary>
		/// Parses with the culture's number format carrying the unit's DecimalSeparator and
		/// ThousandSeparator, without applying currency settings.
		/// </summary>
		public static bool TryStrToFloat([System.Runtime.InteropServices.In]string S, out double Value)
		{
			System.Globalization.NumberFormatInfo AFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
			Elrevia.Vcl.Units.SysUtils.AdjustFormatProvider(AFormat, false);
			return Elrevia.Vcl.Units.SysUtils.TryStrToFloat(S, out Value, AFormat);
		}

		public static bool TryStrToFloat([System.Runtime.InteropServices.In]string S, out double Value, System.IFormatProvider Provider)
		{
			// NumberStyles.Float allows surrounding white space, a leading sign, a decimal point
			// and an exponent, but no group separators. So "1e3" parses, while "1,000" fails when
			// comma is the group separator.
			return double.TryParse(S, System.Globalization.NumberStyles.Float, Provider, out Value);
		}

		/// <summary>
		/// Prepares the provider as TryStrToFloat does, then parses through Currency.TryParse with
		/// NumberStyles.Float.
		/// </summary>
		public static bool TryStrToCurr([System.Runtime.InteropServices.In]string S, out Elrevia.Delphi.Currency Value)
		{
			System.Globalization.NumberFormatInfo AFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
			Elrevia.Vcl.Units.SysUtils.AdjustFormatProvider(AFormat, false);
			return Elrevia.Vcl.Units.SysUtils.TryStrToCurr(S, out Value, AFormat);
		}

		public static bool TryStrToCurr([System.Runtime.InteropServices.In]string S, out Elrevia.Delphi.Currency Value, System.IFormatProvider Provider)
		{
			return Elrevia.Delphi.Currency.TryParse(S, System.Globalization.NumberStyles.Float, Provider, out Value);
		}

		/// <summary>
		/// Places CurrSymbol relative to an already formatted positive Value: 0 puts the symbol
		/// first, 1 puts it last, and 2 and 3 do the same with a space between. With $ and 12.00,
		/// pattern 2 gives $ 12.00. Any other code leaves the result null.
		/// </summary>
		public static string AddCurrencySymbol([System.Runtime.InteropServices.In]string Value, [System.Runtime.InteropServices.In]string CurrSymbol, byte CurrFormat)
		{
			string result = default(string);
			switch (CurrFormat)
			{
			case 0:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s%s", new object[]{CurrSymbol, Value});
				break;
			case 1:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s%s", new object[]{Value, CurrSymbol});
				break;
			case 2:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s %s", new object[]{CurrSymbol, Value});
				break;
			case 3:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s %s", new object[]{Value, CurrSymbol});
				break;
			}
			return result;
		}

		/// <summary>
		/// Takes the symbol and pattern from the provider's NumberFormatInfo. Falls back to
		/// CurrencyString and CurrencyFormat when Provider is null or supplies no NumberFormatInfo.
		/// </summary>
		public static string AddCurrencySymbol([System.Runtime.InteropServices.In]string Value, System.IFormatProvider Provider)
		{
			System.Globalization.NumberFormatInfo NFI;
			if (Provider != null)
			{
				NFI = Provider.GetFormat(typeof(System.Globalization.NumberFormatInfo)) as System.Globalization.NumberFormatInfo;
			}
			else
			{
				NFI = null;
			}
			string result;
			if (NFI != null)
			{
				result = Elrevia.Vcl.Units.SysUtils.AddCurrencySymbol(Value, NFI.CurrencySymbol, (byte) NFI.CurrencyPositivePattern);
			}
			else
			{
				result = Elrevia.Vcl.Units.SysUtils.AddCurrencySymbol(Value, Elrevia.Vcl.Units.SysUtils.CurrencyString, Elrevia.Vcl.Units.SysUtils.CurrencyFormat);
			}
			return result;
		}

		/// <summary>
		/// Value must already be unsigned, since each of the 16 patterns adds its own minus sign or
		/// parentheses. With $ and 12.00, pattern 0 gives ($12.00), 8 gives -12.00 $, and 14 gives
		/// ($ -12.00). Codes above 15 leave the result null.
		/// </summary>
		public static string AddNegCurrencySymbol([System.Runtime.InteropServices.In]string Value, [System.Runtime.InteropServices.In]string CurrSymbol, byte CurrFormat)
		{
			string result = default(string);
			switch (CurrFormat)
			{
			case 0:
				result = Elrevia.Vcl.Units.SysUtils.Format("(%s%s)", new object[]{CurrSymbol, Value});
				break;
			case 1:
				result = Elrevia.Vcl.Units.SysUtils.Format("-%s%s", new object[]{CurrSymbol, Value});
				break;
			case 2:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s-%s", new object[]{CurrSymbol, Value});
				break;
			case 3:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s%s-", new object[]{CurrSymbol, Value});
				break;
			case 4:
				result = Elrevia.Vcl.Units.SysUtils.Format("(%s%s)", new object[]{Value, CurrSymbol});
				break;
			case 5:
				result = Elrevia.Vcl.Units.SysUtils.Format("-%s%s", new object[]{Value, CurrSymbol});
				break;
			case 6:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s-%s", new object[]{Value, CurrSymbol});
				break;
			case 7:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s%s-", new object[]{Value, CurrSymbol});
				break;
			case 8:
				result = Elrevia.Vcl.Units.SysUtils.Format("-%s %s", new object[]{Value, CurrSymbol});
				break;
			case 9:
				result = Elrevia.Vcl.Units.SysUtils.Format("-%s %s", new object[]{CurrSymbol, Value});
				break;
			case 10:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s %s-", new object[]{Value, CurrSymbol});
				break;
			case 11:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s %s-", new object[]{CurrSymbol, Value});
				break;
			case 12:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s -%s", new object[]{CurrSymbol, Value});
				break;
			case 13:
				result = Elrevia.Vcl.Units.SysUtils.Format("%s- %s", new object[]{Value, CurrSymbol});
				break;
			case 14:
				result = Elrevia.Vcl.Units.SysUtils.Format("(%s -%s)", new object[]{CurrSymbol, Value});
				break;
			case 15:
				result = Elrevia.Vcl.Units.SysUtils.Format("(%s %s)", new object[]{Value, CurrSymbol});
				break;
			}
			return result;
		}

		/// <summary>
		/// Looks up the provider as AddCurrencySymbol does, reading CurrencyNegativePattern, with
		/// NegCurrFormat as the fallback.
		/// </summary>
		public static string AddNegCurrencySymbol([System.Runtime.InteropServices.In]string Value, System.IFormatProvider Provider)
		{
			System.Globalization.NumberFormatInfo NFI;
			if (Provider != null)
			{
				NFI = Provider.GetFormat(typeof(System.Globalization.NumberFormatInfo)) as System.Globalization.NumberFormatInfo;
			}
			else
			{
				NFI = null;
			}
			string result;
			if (NFI != null)
			{
				result = Elrevia.Vcl.Units.SysUtils.AddNegCurrencySymbol(Value, NFI.CurrencySymbol, (byte) NFI.CurrencyNegativePattern);
			}
			else
			{
				result = Elrevia.Vcl.Units.SysUtils.AddNegCurrencySymbol(Value, Elrevia.Vcl.Units.SysUtils.CurrencyString, Elrevia.Vcl.Units.SysUtils.NegCurrFormat);
			}
			return result;
		}

		/// <summary>
		/// Formats through a cloned current-culture NumberFormatInfo that carries the unit's
		/// separators and currency settings.
		/// </summary>
		public static string FloatToStrF([Elrevia.Delphi.Extended]double Value, Elrevia.Vcl.TFloatFormat Format, int Precision, int Digits)
		{
			System.Globalization.NumberFormatInfo AFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
			Elrevia.Vcl.Units.SysUtils.AdjustFormatProvider(AFormat, true);
			return Elrevia.Vcl.Units.SysUtils.FloatToStrF(Value, Format, Precision, Digits, AFormat);
		}

		/// <summary>
		/// Builds a .NET custom format string from the magnitude of Value and from Precision,
		/// formats with it, then pads zeros and adds currency decoration. ffExponent always uses
		/// scientific form. Other formats switch to it once the absolute base-10 logarithm reaches
		/// Precision, so both very large and very small values end up in exponent form. NaN and
		/// infinities raise OverflowException.
		/// </summary>
		public static string FloatToStrF([Elrevia.Delphi.Extended]double Value, Elrevia.Vcl.TFloatFormat Format, int Precision, int Digits, System.IFormatProvider Provider)
		{
			double LAbsValue;
			double LLogValue;
			int LDecimalDigits;
			double LExp;
			bool LAlwaysShowDec;
			string LFormatStr;
			string result;
			LAlwaysShowDec = true;
			LDecimalDigits = Digits;
			if (Format == Elrevia.Vcl.TFloatFormat.ffExponent)
			{
				if (Digits <= 0)
				{
					Digits = 1;
				}
				// Precision 4 gives 0.000E+0, so 12340 prints as 1.234E+4.
				LFormatStr = "0." + Elrevia.Delphi.Units.System.StringOfChar('0', Precision - 1) + "E+0";
			}
			else
			{
				if (Value == 0)
				{
					LExp = 0;
				}
				else
				{
					LAbsValue = System.Math.Abs(Value);
					if (double.IsNaN(LAbsValue) || double.IsInfinity(LAbsValue))
					{
						throw new System.OverflowException();
					}
					// The absolute value of the logarithm is used, so 0.0001 gives 4 just as 10000
					// does.
					LLogValue = System.Math.Abs(System.Math.Log10(LAbsValue));
					if (double.IsNaN(LLogValue) || double.IsInfinity(LLogValue))
					{
						throw new System.OverflowException();
					}
					LExp = LLogValue;
				}
				// With Precision 3 and Value 123456 the logarithm is about 5.09, so the format is
				// 0.##E-0, which shows an exponent sign only when the exponent is negative; the
				// value prints as 1.23E5.
				if (LExp >= Precision)
				{
					LFormatStr = "0." + Elrevia.Delphi.Units.System.StringOfChar('#', Precision - 1) + "E-0";
				}
				else
				{
					LAlwaysShowDec = false;
					// Decimals left after the integral part: Precision minus the whole part of the
					// logarithm minus one. For 3.14159 with Precision 15 this is 15 - 0 - 1 = 14.
					LDecimalDigits = (int) (Precision - Elrevia.Delphi.Units.System.TruncToInt64(LExp) - 1L);
					// ffGeneral uses # placeholders, so trailing zeros vanish. It also sets Digits
					// to the same count, so no zeros are padded afterwards.
					if (Format == Elrevia.Vcl.TFloatFormat.ffGeneral)
					{
						LFormatStr = Elrevia.Delphi.Units.System.StringOfChar('#', LDecimalDigits);
						Digits = LDecimalDigits;
					}
					else
					{
						// The other formats cap the shown decimals at Digits. ffFixed with Digits
						// 2 formats 3.14159 with 0.00 and prints 3.14.
						if (Digits < LDecimalDigits)
						{
							LDecimalDigits = Digits;
						}
						LFormatStr = Elrevia.Delphi.Units.System.StringOfChar('0', LDecimalDigits);
					}
					// ffNumber and ffCurrency add group separators through #,0.
					if (Format == Elrevia.Vcl.TFloatFormat.ffNumber || Format == Elrevia.Vcl.TFloatFormat.ffCurrency)
					{
						LFormatStr = "#,0." + LFormatStr;
					}
					else
					{
						LFormatStr = "0." + LFormatStr;
					}
				}
			}
			// A negative ffCurrency value outside the exponent path is formatted without its sign,
			// because AddNegCurrencySymbol adds the sign according to the pattern.
			if (LAlwaysShowDec || Value >= 0 || Format != Elrevia.Vcl.TFloatFormat.ffCurrency)
			{
				result = Value.ToString(LFormatStr, Provider);
			}
			else
			{
				double LNegated = -Value;
				if (double.IsNaN(LNegated) || double.IsInfinity(LNegated))
				{
					throw new System.OverflowException();
				}
				result = LNegated.ToString(LFormatStr, Provider);
			}
			if (!LAlwaysShowDec)
			{
				// Pads with zeros up to Digits when the precision limit allowed fewer decimals.
				// For ffFixed with Precision 3, Digits 4 and 12.5, the logarithm is about 1.1, so
				// LDecimalDigits = 3 - 1 - 1 = 1. The value formats as 12.5 and is padded to
				// 12.5000.
				if (Digits > LDecimalDigits)
				{
					// With no decimals the format ends in a bare dot, so the separator itself is
					// appended here before the zeros.
					if (LDecimalDigits == 0)
					{
						result = result + Elrevia.Vcl.Units.SysUtils.DecimalSeparator + Elrevia.Delphi.Units.System.StringOfChar('0', Digits - LDecimalDigits);
					}
					else
					{
						result = result + Elrevia.Delphi.Units.System.StringOfChar('0', Digits - LDecimalDigits);
					}
				}
				// Currency decoration is added only outside the exponent path.
				if (Format == Elrevia.Vcl.TFloatFormat.ffCurrency)
				{
					if (Value >= 0)
					{
						result = Elrevia.Vcl.Units.SysUtils.AddCurrencySymbol(result, Provider);
					}
					else
					{
						result = Elrevia.Vcl.Units.SysUtils.AddNegCurrencySymbol(result, Provider);
					}
				}
			}
			return result;
		}

		public static string CurrToStrF(Elrevia.Delphi.Currency Value, Elrevia.Vcl.TFloatFormat Format, int Digits)
		{
			System.Globalization.NumberFormatInfo AFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
			Elrevia.Vcl.Units.SysUtils.AdjustFormatProvider(AFormat, true);
			return Elrevia.Vcl.Units.SysUtils.CurrToStrF(Value, Format, Digits, AFormat);
		}

		/// <summary>
		/// Formats a Currency with a custom pattern chosen by Format. Format kinds without a case
		/// leave the result null.
		/// </summary>
		public static string CurrToStrF(Elrevia.Delphi.Currency Value, Elrevia.Vcl.TFloatFormat Format, int Digits, System.IFormatProvider Provider)
		{
			string result = default(string);
			switch (Format)
			{
			case Elrevia.Vcl.TFloatFormat.ffExponent:
				if (Digits <= 0)
				{
					Digits = 1;
				}
				// The mantissa always has 18 decimals, and Digits, at least 1, gives the minimum
				// exponent width; Digits 2 yields exponents like E+05.
				result = Value.ToString("0." + Elrevia.Delphi.Units.System.StringOfChar('0', 18) + "E+" + Elrevia.Delphi.Units.System.StringOfChar('0', Digits), Provider);
				break;
			case Elrevia.Vcl.TFloatFormat.ffGeneral:
				// The pattern comes from Currency.GeneralFormatString.
				result = Value.ToString(Value.GeneralFormatString(), Provider);
				break;
			case Elrevia.Vcl.TFloatFormat.ffFixed:
				// Digits 0 gives the pattern 0. with no decimal places.
				result = Value.ToString("0." + Elrevia.Delphi.Units.System.StringOfChar('0', Digits), Provider);
				break;
			case Elrevia.Vcl.TFloatFormat.ffNumber:
			case Elrevia.Vcl.TFloatFormat.ffCurrency:
				{
					Elrevia.Delphi.Currency LValue = Value;
					// As in FloatToStrF, only ffCurrency strips the sign, leaving
					// AddNegCurrencySymbol to mark the value as negative. ffNumber keeps the minus
					// sign produced by formatting.
					if (Format == Elrevia.Vcl.TFloatFormat.ffCurrency && Value < (Elrevia.Delphi.Currency) 0)
					{
						LValue = -Value;
					}
					result = LValue.ToString("#,0." + Elrevia.Delphi.Units.System.StringOfChar('0', Digits), Provider);
					if (Format == Elrevia.Vcl.TFloatFormat.ffCurrency)
					{
						if (Value >= (Elrevia.Delphi.Currency) 0)
						{
							result = Elrevia.Vcl.Units.SysUtils.AddCurrencySymbol(result, Provider);
						}
						else
						{
							result = Elrevia.Vcl.Units.SysUtils.AddNegCurrencySymbol(result, Provider);
						}
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// A value whose time part is zero prints with ShortDateFormat only. Otherwise an empty
		/// format is passed, which ConvertDelphiDateTimeFormat turns into an empty .NET pattern for
		/// TDateTime.ToString.
		/// </summary>
		public static string DateTimeToStr([System.Runtime.InteropServices.In]Elrevia.Delphi.TDateTime ADateTime)
		{
			string result = default(string);
			if (ADateTime.Time() == (Elrevia.Delphi.TDateTime) 0)
			{
				Elrevia.Vcl.Units.SysUtils.DateTimeToString(ref result, Elrevia.Vcl.Units.SysUtils.ShortDateFormat, ADateTime);
			}
			else
			{
				Elrevia.Vcl.Units.SysUtils.DateTimeToString(ref result, "", ADateTime);
			}
			return result;
		}

		/// <summary>
		/// Advances the 1-based position by exactly one whatever the length of S, so callers use it
		/// when one input character maps to any amount of output text.
		/// </summary>
		internal static int AddStringToFormat(System.Text.StringBuilder SB, int I, string S)
		{
			SB.Append(S);
			return I + 1;
		}

		/// <summary>
		/// Converts a format written in the unit's letters into a .NET custom date/time pattern.
		/// Culture patterns for the composite letters are read from the current thread's culture,
		/// not from any provider used later. For example, h:nn am/pm first emits H:mm, and the
		/// am/pm then turns the H into h, giving h:mm tt. A single c or C maps to the standard G
		/// specifier.
		/// </summary>
		public static string ConvertDelphiDateTimeFormat([System.Runtime.InteropServices.In]string Format)
		{
			int LLength = Format == null ? 0 : Format.Length;
			char C;
			string result;
			if (LLength == 0)
			{
				result = "";
			}
			else
			{
				if (LLength == 1)
				{
					if (Format[0] == 'c' || Format[0] == 'C')
					{
						return "G";
					}
				}
				int CurPos;
				int AmRangeStart;
				int AmRangeEnd;
				char LastToken = ' ';
				System.Globalization.DateTimeFormatInfo Info = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
				System.Text.StringBuilder Buffer = new System.Text.StringBuilder(LLength);
				CurPos = 1;
				AmRangeStart = -1;
				AmRangeEnd = -1;
				if (CurPos <= LLength)
				{
					do
					{
						C = Format[CurPos - 1];
						switch (C)
						{
						case 'A':
						case 'a':
							// Tries the longest match first: am/pm and ampm become tt, and a/p
							// becomes t. Any other a or A is copied as is.
							if (string.Compare(Format, CurPos - 1, "am/pm", 0, 5, true) == 0)
							{
								Buffer.Append("tt");
								CurPos = CurPos + 5;
							}
							else if (string.Compare(Format, CurPos - 1, "ampm", 0, 4, true) == 0)
							{
								Buffer.Append("tt");
								CurPos = CurPos + 4;
							}
							else if (string.Compare(Format, CurPos - 1, "a/p", 0, 3, true) == 0)
							{
								Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "t");
								CurPos = CurPos + 3;
							}
							else
							{
								CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, Elrevia.Delphi.Units.System.CharToString(C));
							}
							// Hours are written as 24-hour H until an AM/PM marker appears, which
							// then lowercases the recorded H or HH, making them 12-hour. Any a or
							// A reaching this point performs the rewrite, even a copied one.
							if (AmRangeStart != -1)
							{
								Buffer[AmRangeStart] = 'h';
								if (AmRangeEnd != -1)
								{
									Buffer[AmRangeEnd] = 'h';
								}
								AmRangeStart = -1;
								AmRangeEnd = -1;
							}
							break;
						// Inside a longer format, c expands to the culture's short date pattern, a
						// space and its long time pattern.
						case 'C':
						case 'c':
							Buffer.Append(Info.ShortDatePattern);
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, " ");
							Buffer.Append(Info.LongTimePattern);
							break;
						case 'D':
						case 'd':
							// A run of d letters is counted as a whole. Five give the culture's
							// short date pattern, six its long date pattern, and any other count
							// the same number of d's.
							int LCount = 0;
							while (CurPos + LCount <= LLength && (Format[CurPos + LCount - 1] == 'd' || Format[CurPos + LCount - 1] == 'D'))
							{
								LCount = LCount + 1;
							}
							switch (LCount)
							{
							case 5:
								Buffer.Append(Info.ShortDatePattern);
								break;
							case 6:
								Buffer.Append(Info.LongDatePattern);
								break;
							default:
								Buffer.Append(Elrevia.Delphi.Units.System.StringOfChar('d', LCount));
								break;
							}
							CurPos = CurPos + LCount;
							break;
						// e or g, single or doubled, becomes the era specifier gg.
						case 'E':
						case 'G':
						case 'e':
						case 'g':
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "gg");
							if (CurPos <= LLength && Elrevia.Delphi.Units.System.UpCase(C) == Elrevia.Delphi.Units.System.UpCase(Format[CurPos - 1]))
							{
								CurPos = CurPos + 1;
							}
							break;
						case 'H':
						case 'h':
							// Records where the H goes so a later AM/PM marker can switch it to h.
							// A second h or H is recorded in AmRangeEnd.
							AmRangeStart = Buffer.Length;
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "H");
							if (CurPos <= LLength)
							{
								if (Format[CurPos - 1] == 'h' || Format[CurPos - 1] == 'H')
								{
									AmRangeEnd = Buffer.Length;
									CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "H");
								}
							}
							break;
						// A backslash is written doubled while consuming one input character.
						case '\\':
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "\\\\");
							break;
						case 'M':
						case 'm':
							// m means minutes right after an hour letter and months otherwise.
							// LastToken keeps the last letter seen, so the colon in hh:mm doesn't
							// break the link and that mm becomes minutes.
							string LMonth = LastToken == 'H' ? "m" : "M";
							while (CurPos <= LLength && (Format[CurPos - 1] == 'm' || Format[CurPos - 1] == 'M'))
							{
								CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, LMonth);
							}
							break;
						// n is the minute letter in this notation.
						case 'N':
						case 'n':
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "m");
							break;
						case 'S':
						case 's':
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "s");
							break;
						// t maps to the culture's short time pattern and tt to its long time
						// pattern.
						case 'T':
						case 't':
							if (CurPos < LLength && (Format[CurPos + 1 - 1] == 't' || Format[CurPos + 1 - 1] == 'T'))
							{
								Buffer.Append(Info.LongTimePattern);
								CurPos = CurPos + 2;
							}
							else
							{
								Buffer.Append(Info.ShortTimePattern);
								CurPos++;
							}
							break;
						case 'Y':
						case 'y':
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, "y");
							break;
						// Any run of z letters becomes three fraction digits, fff.
						case 'Z':
						case 'z':
							Buffer.Append("fff");
							while (CurPos <= LLength && (Format[CurPos - 1] == 'z' || Format[CurPos - 1] == 'Z'))
							{
								CurPos++;
							}
							break;
						// Quoted text is copied untouched together with its quotes, up to the
						// matching quote or the end of the format.
						case '"':
						case '\'':
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, Elrevia.Delphi.Units.System.CharToString(C));
							int LQuotedLength = 0;
							while (CurPos + LQuotedLength <= LLength && Format[CurPos + LQuotedLength - 1] != C)
							{
								LQuotedLength = LQuotedLength + 1;
							}
							Buffer.Append(Format, CurPos - 1, LQuotedLength);
							CurPos = CurPos + LQuotedLength;
							if (CurPos <= LLength)
							{
								CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, Elrevia.Delphi.Units.System.CharToString(C));
							}
							break;
						default:
							CurPos = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(Buffer, CurPos, Elrevia.Delphi.Units.System.CharToString(C));
							break;
						}
						// Only letters update LastToken, compared in upper case.
						if (Elrevia.Delphi.Units.System.UpCase(C) >= 'A' && Elrevia.Delphi.Units.System.UpCase(C) <= 'Z')
						{
							LastToken = Elrevia.Delphi.Units.System.UpCase(C);
						}
					}
					while (CurPos <= LLength);
				}
				result = Buffer.ToString();
			}
			return result;
		}

		/// <summary>
		/// Does the reverse of ConvertDelphiDateTimeFormat and is used when loading settings from
		/// the culture. A single character is a .NET standard specifier and maps to the unit's
		/// format fields or to a converted culture pattern; unknown letters give an empty string.
		/// Longer strings are translated letter by letter: h:mm tt becomes h:nn ampm, which
		/// ConvertDelphiDateTimeFormat turns back into h:mm tt.
		/// </summary>
		public static string ConvertClrDateTimeFormat([System.Runtime.InteropServices.In]string Format)
		{
			int LLength = Format == null ? 0 : Format.Length;
			System.Text.StringBuilder LBuf;
			System.Globalization.DateTimeFormatInfo Info;
			string result;
			if (LLength == 0)
			{
				result = "";
			}
			else if (LLength == 1)
			{
				Info = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
				// The d, D, t, T, f, F, U and g letters read the unit's current fields, so the
				// result reflects any changes made to them.
				switch (Format[0])
				{
				case 'd':
					result = Elrevia.Vcl.Units.SysUtils.ShortDateFormat;
					break;
				case 'D':
					result = Elrevia.Vcl.Units.SysUtils.LongDateFormat;
					break;
				case 'f':
					result = Elrevia.Vcl.Units.SysUtils.LongDateFormat + " " + Elrevia.Vcl.Units.SysUtils.ShortTimeFormat;
					break;
				case 'F':
				case 'U':
					result = Elrevia.Vcl.Units.SysUtils.LongDateFormat + " " + Elrevia.Vcl.Units.SysUtils.LongTimeFormat;
					break;
				case 'g':
					result = Elrevia.Vcl.Units.SysUtils.ShortDateFormat + " " + Elrevia.Vcl.Units.SysUtils.ShortTimeFormat;
					break;
				// G maps to c, the unit's own letter for general date and time.
				case 'G':
					result = "c";
					break;
				case 'M':
				case 'm':
					// Culture patterns are longer than one character, so the recursion takes the
					// letter-by-letter branch.
					result = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(Info.MonthDayPattern);
					break;
				case 'R':
				case 'r':
					result = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(Info.RFC1123Pattern);
					break;
				case 's':
					result = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(Info.SortableDateTimePattern);
					break;
				case 't':
					result = Elrevia.Vcl.Units.SysUtils.ShortTimeFormat;
					break;
				case 'T':
					result = Elrevia.Vcl.Units.SysUtils.LongTimeFormat;
					break;
				case 'u':
					result = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(Info.UniversalSortableDateTimePattern);
					break;
				case 'Y':
				case 'y':
					result = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(Info.YearMonthPattern);
					break;
				default:
					result = "";
					break;
				}
			}
			else
			{
				LBuf = new System.Text.StringBuilder(LLength);
				int LIndex = 1;
				if (LIndex <= LLength)
				{
					do
					{
						char LChar = Format[LIndex - 1];
						switch (LChar)
						{
						// Minutes m become n, the unit's minute letter; M passes through unchanged
						// as the month letter.
						case 'm':
							LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, "n");
							break;
						// Any run of f becomes zzz, three fraction digits.
						case 'f':
							LBuf.Append("zzz");
							while (LIndex <= LLength && Format[LIndex - 1] == 'f')
							{
								LIndex = LIndex + 1;
							}
							break;
						// tt becomes ampm, and a single t becomes a/p.
						case 't':
							if (LIndex < LLength && Format[LIndex + 1 - 1] == 't')
							{
								LBuf.Append("ampm");
								LIndex = LIndex + 2;
							}
							else
							{
								LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, "a/p");
							}
							break;
						// A single y followed by another character becomes yy. A run of y's, or a
						// y at the very end, is copied letter for letter.
						case 'y':
							if (LIndex < LLength && Format[LIndex + 1 - 1] != 'y')
							{
								LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, "yy");
							}
							else
							{
								while (LIndex <= LLength && Format[LIndex - 1] == 'y')
								{
									LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, "y");
								}
							}
							break;
						// An escaped character becomes a quoted literal, so \T becomes 'T'. A
						// backslash at the end is copied.
						case '\\':
							if (LIndex < LLength)
							{
								LBuf.Append(Elrevia.Vcl.Units.SysUtils.QuotedStr(Elrevia.Delphi.Units.System.CharToString(Format[LIndex + 1 - 1]), '\''));
								LIndex = LIndex + 2;
							}
							else
							{
								LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, "\\");
							}
							break;
						case '\'':
							LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, "'");
							while (LIndex <= LLength && Format[LIndex - 1] != '\'')
							{
								LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, Elrevia.Delphi.Units.System.CharToString(Format[LIndex - 1]));
							}
							if (LIndex <= LLength)
							{
								LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, "'");
							}
							break;
						// The % prefix and z offset letters are dropped without output.
						case '%':
						case 'z':
							LIndex++;
							break;
						default:
							LIndex = Elrevia.Vcl.Units.SysUtils.AddStringToFormat(LBuf, LIndex, Elrevia.Delphi.Units.System.CharToString(Format[LIndex - 1]));
							break;
						}
					}
					while (LIndex <= LLength);
				}
				result = LBuf.ToString();
			}
			return result;
		}

		/// <summary>
		/// Prints with a culture copy whose separators, AM/PM strings, patterns and names are
		/// replaced by the unit's fields, so changes to those fields take effect on the next call.
		/// GetFormatSettings must have filled the name arrays first.
		/// </summary>
		public static void DateTimeToString(ref string Result, [System.Runtime.InteropServices.In]string Format, Elrevia.Delphi.TDateTime ADateTime)
		{
			System.Globalization.DateTimeFormatInfo Info;
			// DateTimeFormatInfo month-name arrays need 13 entries, so twelve names are copied and
			// the thirteenth is set empty.
			string[] tempAbbreviatedMonths = new string[13];
			string[] tempMonths = new string[13];
			// Clone gives a writable copy, so the thread's culture itself is not modified.
			Info = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.Clone() as System.Globalization.DateTimeFormatInfo;
			Info.DateSeparator = Elrevia.Vcl.Units.SysUtils.DateSeparator;
			Info.ShortDatePattern = Elrevia.Vcl.Units.SysUtils.ConvertDelphiDateTimeFormat(Elrevia.Vcl.Units.SysUtils.ShortDateFormat);
			Info.LongDatePattern = Elrevia.Vcl.Units.SysUtils.ConvertDelphiDateTimeFormat(Elrevia.Vcl.Units.SysUtils.LongDateFormat);
			Info.TimeSeparator = Elrevia.Vcl.Units.SysUtils.TimeSeparator;
			Info.AMDesignator = Elrevia.Vcl.Units.SysUtils.TimeAMString;
			Info.PMDesignator = Elrevia.Vcl.Units.SysUtils.TimePMString;
			Info.ShortTimePattern = Elrevia.Vcl.Units.SysUtils.ConvertDelphiDateTimeFormat(Elrevia.Vcl.Units.SysUtils.ShortTimeFormat);
			Info.LongTimePattern = Elrevia.Vcl.Units.SysUtils.ConvertDelphiDateTimeFormat(Elrevia.Vcl.Units.SysUtils.LongTimeFormat);
			System.Array.Copy(Elrevia.Vcl.Units.SysUtils.ShortMonthNames, tempAbbreviatedMonths, 12);
			tempAbbreviatedMonths[12] = "";
			System.Array.Copy(Elrevia.Vcl.Units.SysUtils.LongMonthNames, tempMonths, 12);
			tempMonths[12] = "";
			Info.AbbreviatedMonthNames = tempAbbreviatedMonths;
			Info.MonthNames = tempMonths;
			Info.AbbreviatedDayNames = Elrevia.Vcl.Units.SysUtils.ShortDayNames;
			Info.DayNames = Elrevia.Vcl.Units.SysUtils.LongDayNames;
			Elrevia.Vcl.Units.SysUtils.DateTimeToString(ref Result, Format, ADateTime, Info);
		}

		/// <summary>
		/// The format is converted to .NET letters here, and the provider decides separators and
		/// names.
		/// </summary>
		public static void DateTimeToString(ref string Result, [System.Runtime.InteropServices.In]string Format, Elrevia.Delphi.TDateTime ADateTime, System.IFormatProvider Provider)
		{
			Result = ADateTime.ToString(Elrevia.Vcl.Units.SysUtils.ConvertDelphiDateTimeFormat(Format), Provider);
		}

		public static void Sleep(uint milliseconds)
		{
			// The value is cast to int, so uint.MaxValue becomes -1, which Thread.Sleep treats as
			// an infinite wait.
			System.Threading.Thread.Sleep((int) milliseconds);
		}

		public static void RaiseLastOSError()
		{
			Elrevia.Vcl.Units.SysUtils.RaiseLastOSError(Elrevia.Delphi.Units.System.GetLastError());
		}

		/// <summary>
		/// Always throws EOSError with ErrorCode set to LastError. A nonzero code is formatted with
		/// its number and SysErrorMessage text, while 0 gives the unknown-error message.
		/// </summary>
		public static void RaiseLastOSError(int LastError)
		{
			Elrevia.Vcl.EOSError Error;
			if (LastError != 0)
			{
				Error = Elrevia.Vcl.EOSError.CreateFmt(Elrevia.Vcl.EOSError.ErrorKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SOSError"), new object[]{LastError, Elrevia.Vcl.Units.SysUtils.SysErrorMessage(LastError)}) as Elrevia.Vcl.EOSError;
			}
			else
			{
				Error = new Elrevia.Vcl.EOSError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SUnkOSError"));
			}
			Error.ErrorCode = (uint) LastError;
			throw Error;
		}

		/// <summary>
		/// Starts from fixed defaults and replaces them from the current culture's LCID. The
		/// language part is split into its low 10 bits as PriLangID and the next 6 bits as
		/// SubLangID, so 0x0C0A gives 10 and 3. Reads Win32Platform, so InitPlatformId must run
		/// first.
		/// </summary>
		internal static void InitSysLocale()
		{
			Elrevia.Vcl.Units.SysUtils.SysLocale.DefaultLCID = 1033;
			Elrevia.Vcl.Units.SysUtils.SysLocale.PriLangID = 9;
			Elrevia.Vcl.Units.SysUtils.SysLocale.SubLangID = 1;
			uint DefaultLCID = (uint) System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
			if (DefaultLCID != 0u)
			{
				Elrevia.Vcl.Units.SysUtils.SysLocale.DefaultLCID = (int) DefaultLCID;
			}
			// Only the low 16 bits of the LCID form the language identifier, and a zero identifier
			// keeps the defaults.
			ushort LangID = (ushort) DefaultLCID;
			if (LangID != 0)
			{
				Elrevia.Vcl.Units.SysUtils.SysLocale.PriLangID = (ushort) (LangID & 1023);
				Elrevia.Vcl.Units.SysUtils.SysLocale.SubLangID = (ushort) (LangID >> 10);
			}
			// Platform 2 is PlatformID.Win32NT as copied by InitPlatformId. With a major version
			// above 4, both flags are set directly; otherwise they come from GetSystemMetrics.
			if (Elrevia.Vcl.Units.SysUtils.Win32Platform == 2 && Elrevia.Vcl.Units.SysUtils.Win32MajorVersion > 4)
			{
				Elrevia.Vcl.Units.SysUtils.SysLocale.MiddleEast = true;
				Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast = true;
			}
			else
			{
				Elrevia.Vcl.Units.SysUtils.SysLocale.MiddleEast = Elrevia.Vcl.Units.Windows.GetSystemMetrics(74) != 0;
				Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast = Elrevia.Vcl.Units.Windows.GetSystemMetrics(42) != 0;
			}
		}

		/// <summary>
		/// Copies currency, separator, pattern, name and list-separator settings from the current
		/// thread's culture into the static fields, converting date and time patterns with
		/// ConvertClrDateTimeFormat. Calling it again reloads everything, overwriting any values
		/// code has assigned.
		/// </summary>
		public static void GetFormatSettings()
		{
			Elrevia.Vcl.Units.SysUtils.InitSysLocale();
			System.Globalization.NumberFormatInfo NumInfo = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
			Elrevia.Vcl.Units.SysUtils.CurrencyString = NumInfo.CurrencySymbol;
			Elrevia.Vcl.Units.SysUtils.CurrencyFormat = (byte) NumInfo.CurrencyPositivePattern;
			Elrevia.Vcl.Units.SysUtils.NegCurrFormat = (byte) NumInfo.CurrencyNegativePattern;
			Elrevia.Vcl.Units.SysUtils.ThousandSeparator = NumInfo.NumberGroupSeparator;
			Elrevia.Vcl.Units.SysUtils.DecimalSeparator = NumInfo.NumberDecimalSeparator;
			Elrevia.Vcl.Units.SysUtils.CurrencyDecimals = (byte) NumInfo.CurrencyDecimalDigits;
			System.Globalization.DateTimeFormatInfo DateInfo = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
			Elrevia.Vcl.Units.SysUtils.DateSeparator = DateInfo.DateSeparator;
			Elrevia.Vcl.Units.SysUtils.ShortDateFormat = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(DateInfo.ShortDatePattern);
			Elrevia.Vcl.Units.SysUtils.LongDateFormat = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(DateInfo.LongDatePattern);
			Elrevia.Vcl.Units.SysUtils.TimeSeparator = DateInfo.TimeSeparator;
			Elrevia.Vcl.Units.SysUtils.TimeAMString = DateInfo.AMDesignator;
			Elrevia.Vcl.Units.SysUtils.TimePMString = DateInfo.PMDesignator;
			Elrevia.Vcl.Units.SysUtils.ShortTimeFormat = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(DateInfo.ShortTimePattern);
			Elrevia.Vcl.Units.SysUtils.LongTimeFormat = Elrevia.Vcl.Units.SysUtils.ConvertClrDateTimeFormat(DateInfo.LongTimePattern);
			// The culture provides 13 month names, and only the first 12 are copied, into the
			// arrays allocated by the static constructor.
			int I = 0;
			do
			{
				Elrevia.Vcl.Units.SysUtils.ShortMonthNames[I + 1 - 1] = DateInfo.AbbreviatedMonthNames[I];
				Elrevia.Vcl.Units.SysUtils.LongMonthNames[I + 1 - 1] = DateInfo.MonthNames[I];
				I = I + 1;
			}
			while (I != 12);
			I = 0;
			do
			{
				Elrevia.Vcl.Units.SysUtils.ShortDayNames[I + 1 - 1] = DateInfo.AbbreviatedDayNames[I];
				Elrevia.Vcl.Units.SysUtils.LongDayNames[I + 1 - 1] = DateInfo.DayNames[I];
				I = I + 1;
			}
			while (I != 7);
			Elrevia.Vcl.Units.SysUtils.ListSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
		}

		/// <summary>
		/// File.Exists returns false instead of throwing for null or invalid paths and for files
		/// the caller cannot access.
		/// </summary>
		public static bool FileExists([System.Runtime.InteropServices.In]string FileName)
		{
			return System.IO.File.Exists(FileName);
		}

		/// <summary>
		/// Win32Platform holds the integer value of Environment.OSVersion.Platform. The service
		/// pack string is read only for platform values 1 and 2; otherwise it keeps its initial
		/// empty value.
		/// </summary>
		internal static void InitPlatformId()
		{
			Elrevia.Vcl.Units.SysUtils.Win32Platform = (int) System.Environment.OSVersion.Platform;
			System.Version WinVer = System.Environment.OSVersion.Version;
			Elrevia.Vcl.Units.SysUtils.Win32MajorVersion = WinVer.Major;
			Elrevia.Vcl.Units.SysUtils.Win32MinorVersion = WinVer.Minor;
			Elrevia.Vcl.Units.SysUtils.Win32BuildNumber = WinVer.Build;
			if (Elrevia.Vcl.Units.SysUtils.Win32Platform == 1 || Elrevia.Vcl.Units.SysUtils.Win32Platform == 2)
			{
				Elrevia.Vcl.Units.SysUtils.Win32CSDVersion = System.Environment.OSVersion.ServicePack;
			}
		}

		/// <summary>
		/// Path characters come from System.IO.Path for the running platform.
		/// </summary>
		internal static void InitFileChars()
		{
			Elrevia.Vcl.Units.SysUtils.PathDelim = System.IO.Path.DirectorySeparatorChar;
			Elrevia.Vcl.Units.SysUtils.DriveDelim = System.IO.Path.VolumeSeparatorChar;
			Elrevia.Vcl.Units.SysUtils.PathSep = System.IO.Path.PathSeparator;
		}

		/// <summary>
		/// A three-letter name is matched case-insensitively against the three-letter Windows
		/// language names of specific cultures. Any other nonempty name is compared on its first
		/// two characters with those of neutral cultures. The first match is returned, or null when
		/// nothing matches or Lang is empty.
		/// </summary>
		internal static System.Globalization.CultureInfo FindCultureByLang([System.Runtime.InteropServices.In]string Lang)
		{
			int LIndex;
			int LLimit;
			if (Elrevia.Delphi.Units.System.CompareStrings(Lang, "") != 0)
			{
				System.Globalization.CultureInfo[] Cultures;
				if ((Lang == null ? 0 : Lang.Length) == 3)
				{
					Cultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures);
					int LFirst = 0;
					LLimit = (Cultures != null ? Cultures.Length : 0) - 1;
					LIndex = LFirst;
					if (LLimit >= LIndex)
					{
						LLimit = LLimit + 1;
						do
						{
							if (string.Compare(Cultures[LIndex].ThreeLetterWindowsLanguageName, Lang, true) == 0)
							{
								return Cultures[LIndex];
							}
							LIndex = LIndex + 1;
						}
						while (LIndex != LLimit);
					}
				}
				else
				{
					Cultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures);
					int LFirst = 0;
					LLimit = (Cultures != null ? Cultures.Length : 0) - 1;
					LIndex = LFirst;
					if (LLimit >= LIndex)
					{
						LLimit = LLimit + 1;
						do
						{
							if (string.Compare(Cultures[LIndex].ThreeLetterWindowsLanguageName, 0, Lang, 0, 2, true) == 0)
							{
								return Cultures[LIndex];
							}
							LIndex = LIndex + 1;
						}
						while (LIndex != LLimit);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Does its work only while OverrideUICulture is null and always leaves it set, so it runs
		/// once. A culture name is looked up under two fixed Locales subkeys of Software, first in
		/// the current user, then in the local machine, then under a third current-user subkey. The
		/// value named after the entry module's path is read, falling back to the key's default
		/// value.
		/// </summary>
		internal static void InitLocaleOverride()
		{
			if (Elrevia.Vcl.Units.SysUtils.OverrideUICulture == null)
			{
				Microsoft.Win32.RegistryKey NewOverrideKey;
				object NewOverride;
				// Reading the registry needs RegistryPermission under code access security, and
				// the assertion is undone in the inner finally.
				System.Security.Permissions.RegistryPermission LPermission = new System.Security.Permissions.RegistryPermission(System.Security.Permissions.RegistryPermissionAccess.Read, "\\");
				try
				{
					LPermission.Assert();
					try
					{
						NewOverrideKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\CodeGear\\Locales", false);
						if (NewOverrideKey == null)
						{
							NewOverrideKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\CodeGear\\Locales", false);
						}
						if (NewOverrideKey == null)
						{
							NewOverrideKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Elrevia\\Locales", false);
						}
						if (NewOverrideKey != null)
						{
							// Without a managed entry assembly, the process's main module file
							// names the value; otherwise the entry assembly's location does.
							bool IsUnmanagedHost = System.Reflection.Assembly.GetEntryAssembly() == null;
							string ModuleName;
							if (IsUnmanagedHost)
							{
								ModuleName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
							}
							else
							{
								ModuleName = System.Reflection.Assembly.GetEntryAssembly().Location;
							}
							NewOverride = NewOverrideKey.GetValue(ModuleName);
							if (NewOverride == null)
							{
								NewOverride = NewOverrideKey.GetValue(string.Empty);
							}
							if (NewOverride is string && Elrevia.Delphi.Units.System.CompareStrings(NewOverride as string, "") != 0)
							{
								// For unmanaged hosts only, the value is first tried as a language
								// name through FindCultureByLang. Otherwise, or when that finds
								// nothing, it is treated as a culture name.
								if (IsUnmanagedHost)
								{
									Elrevia.Vcl.Units.SysUtils.OverrideUICulture = Elrevia.Vcl.Units.SysUtils.FindCultureByLang(NewOverride as string);
								}
								if (Elrevia.Vcl.Units.SysUtils.OverrideUICulture == null)
								{
									// An invalid culture name is swallowed, leaving
									// OverrideUICulture null so the thread's UI culture is used
									// below.
									try
									{
										Elrevia.Vcl.Units.SysUtils.OverrideUICulture = new System.Globalization.CultureInfo(NewOverride as string);
									}
									catch (System.Exception CultureError)
									{
										Elrevia.Delphi.Units.System.ThreadError = CultureError is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) CultureError).WrappedException : CultureError;
										Elrevia.Delphi.Units.System.ThreadError = null;
									}
								}
							}
						}
					}
					finally
					{
						System.Security.CodeAccessPermission.RevertAssert();
					}
				}
				catch (System.Security.SecurityException SecurityError)
				{
					// Security errors are swallowed, so a lack of registry rights falls back to
					// the current UI culture. Any other exception is recorded in ThreadError and
					// rethrown.
					Elrevia.Delphi.Units.System.ThreadError = SecurityError;
					Elrevia.Delphi.Units.System.ThreadError = null;
				}
				catch (System.Exception Ex)
				{
					Elrevia.Delphi.Units.System.ThreadError = Ex is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) Ex).WrappedException : Ex;
					throw;
				}
				// Stores the current UI culture when no override was found, or applies the found
				// culture to the current thread only.
				if (Elrevia.Vcl.Units.SysUtils.OverrideUICulture == null)
				{
					Elrevia.Vcl.Units.SysUtils.OverrideUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
				}
				else if (!System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(Elrevia.Vcl.Units.SysUtils.OverrideUICulture))
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = Elrevia.Vcl.Units.SysUtils.OverrideUICulture;
				}
			}
		}

		/// <summary>
		/// InitPlatformId must run before GetFormatSettings, whose InitSysLocale reads
		/// Win32Platform. InitLocaleOverride is not called here but handed over as the
		/// VCLInitLocaleOverride delegate.
		/// </summary>
		public static void InitializeUnit()
		{
			Elrevia.Delphi.Units.System.TraditionalClassNames = true;
			Elrevia.Delphi.Units.System.VCLInitLocaleOverride = new Elrevia.Delphi.TVCLInitLocaleOverride(Elrevia.Vcl.Units.SysUtils.InitLocaleOverride);
			Elrevia.Vcl.Units.SysUtils.InitPlatformId();
			Elrevia.Vcl.Units.SysUtils.InitFileChars();
			Elrevia.Vcl.Units.SysUtils.GetFormatSettings();
		}

		private class SysUtilsTypeRefs
		{
			private Elrevia.Vcl.Units.TSysLocale TSysLocale;

			private Elrevia.Vcl.TLocaleOptions TLocaleOptions;

			private Elrevia.Vcl.TFloatFormat TFloatFormat;

			private Elrevia.Vcl.Units.ExceptionHelper ExceptionHelper;

			private ushort[] TDayTable;

			private Elrevia.Vcl.EOSError EOSError;

			private Elrevia.Vcl.IReadWriteSync IReadWriteSync;

			private Elrevia.Vcl.Units.TMultiReadExclusiveWriteSynchronizer TMultiReadExclusiveWriteSynchronizer;

			private Elrevia.Vcl.Units.TMultiReadExclusiveWriteSynchronizer TMREWSync;

			private System.Text.Encoding TEncoding;

			private System.Text.StringBuilder TStringBuilder;

			private Elrevia.Vcl.TEncodingHelper TEncodingHelper;
		}
	}
}
