/*
 * Supplies runtime helpers for ported Pascal-style code, all as static members of one class. It
 * covers resource-string lookup, a seedable random source, integer parsing that reports the
 * failing character position, 1-based string and byte-array routines, length-prefixed byte
 * strings, conversion between double and a 10-byte extended layout, byte-mask set helpers,
 * metaclass lookup by reflection, and I/O error raising. The static constructor runs InitSystem,
 * so AnsiEncoding and DefaultHelper are set before any other member is used. The ResourceManagers
 * and MetaTypeMap caches are extended by copying the table, adding to the copy and then swapping
 * it in, rather than by editing it in place. InOutRes is per thread: SetInOutRes stores a code,
 * and RaiseInOutError consumes that code and throws for it.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;
namespace Elrevia.Delphi.Units
{
	using Elrevia.Delphi;

	public sealed class System
	{
		#region Constants

		/// <summary>
		/// Each key constant is passed whole as the ID to GetResourceString together with
		/// typeof(System), so its text is looked up in the "_ResourceStrings" resources of this
		/// class's assembly.
		/// </summary>
		[TResourceKeyString]
		public const string SMethodMultiError = "Elrevia.Delphi.System:SMethodMultiError";

		[TResourceKeyString]
		public const string SMethodInvokeError = "Elrevia.Delphi.System:SMethodInvokeError";

		/// <summary>
		/// Set to Encoding.Default by InitSystem. The single-byte string and byte-array conversions
		/// below use it, and so does PlatformBytesOf when the platform character size is one byte.
		/// </summary>
		public static Encoding AnsiEncoding;

		[TResourceKeyString]
		public const string SCurrencyOutOfRangeError = "Elrevia.Delphi.System:SCurrencyOutOfRangeError";

		[TResourceKeyString]
		public const string SObjectToDateError = "Elrevia.Delphi.System:SObjectToDateError";

		[TResourceKeyString]
		public const string SDateEncodeError = "Elrevia.Delphi.System:SDateEncodeError";

		[TResourceKeyString]
		public const string STimeEncodeError = "Elrevia.Delphi.System:STimeEncodeError";

		[TResourceKeyString]
		public const string SDateTimeEncodeError = "Elrevia.Delphi.System:SDateTimeEncodeError";

		/// <summary>
		/// Row 0 holds the month lengths of a common year and row 1 those of a leap year, so a leap
		/// flag picks the row and the month minus one picks the column; February is 28 in row 0 and
		/// 29 in row 1.
		/// </summary>
		public static readonly ushort[][] MonthDays = new ushort[][]{new ushort[]{31, 28, 31, 30, 31, 30, 31, 31, 30, 
			31, 30, 31}, new ushort[]{31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}};

		[TResourceKeyString]
		public const string SRangeError = "Elrevia.Delphi.System:SRangeError";

		[TResourceKeyString]
		public const string SInvalidFormatString = "Elrevia.Delphi.System:SInvalidFormatString";

		[TResourceKeyString]
		public const string SInvalidCastString = "Elrevia.Delphi.System:SInvalidCastString";

		/// <summary>
		/// A value of 0 asks for a time-seeded engine, and any other value gives a repeatable
		/// sequence. InitRandom compares this seed with LastRandSeed, so assigning a new value
		/// re-seeds on the next Random call.
		/// </summary>
		public static int RandSeed = 0;

		/// <summary>
		/// Maps each Assembly to its ResourceManager. It stays null until the first
		/// GetResourceString call.
		/// </summary>
		internal static Hashtable ResourceManagers;

		/// <summary>
		/// Holds the thread that ran InitSystem, which is normally the one that triggered the
		/// static constructor.
		/// </summary>
		internal static Thread LMainThread;

		#region Runtime_errors constants

		[TResourceKeyString]
		public const string sFileNotOpenForInput = "Elrevia.Delphi.System:sFileNotOpenForInput";

		[TResourceKeyString]
		public const string sFileNotOpenForOutput = "Elrevia.Delphi.System:sFileNotOpenForOutput";

		[TResourceKeyString]
		public const string sRuntimeErrorCode = "Elrevia.Delphi.System:sRuntimeErrorCode";

		[TResourceKeyString]
		public const string SFileNotFound = "Elrevia.Delphi.System:SFileNotFound";

		[TResourceKeyString]
		public const string SInvalidFilename = "Elrevia.Delphi.System:SInvalidFilename";

		[TResourceKeyString]
		public const string STooManyOpenFiles = "Elrevia.Delphi.System:STooManyOpenFiles";

		[TResourceKeyString]
		public const string SAccessDenied = "Elrevia.Delphi.System:SAccessDenied";

		[TResourceKeyString]
		public const string SEndOfFile = "Elrevia.Delphi.System:SEndOfFile";

		[TResourceKeyString]
		public const string SDiskFull = "Elrevia.Delphi.System:SDiskFull";

		[TResourceKeyString]
		public const string SInvalidInput = "Elrevia.Delphi.System:SInvalidInput";

		#endregion

		#endregion

		#region ResourceString support methods

		/// <summary>
		/// Returns the string stored under ID in the "_ResourceStrings" resources of AType's
		/// assembly. One ResourceManager is built per assembly on first use and then reused from
		/// the cache.
		/// </summary>
		public static string GetResourceString(Type AType, string ID)
		{
			string k__return_value;
			ResourceManager tmp = default;
			Assembly LAssembly;
			Hashtable tmpResourceManagers;

			if (ResourceManagers == null)
			{
				// The locale hook runs only when the cache is first created, before any manager is
				// built, so it can affect the lookups that follow. A SecurityException raised by
				// the hook does not stop the lookup.
				if (VCLInitLocaleOverride != null)
				{
					try
					{
						VCLInitLocaleOverride();
					}
					catch (global::System.Security.SecurityException e)
					{
						ThreadError = e;
						ThreadError = null;
					}
				}
				ResourceManagers = new Hashtable();
			}
			LAssembly = AType.Assembly;
			// An assembly with no entry yet gives null here, because Hashtable returns null for a
			// missing key and the as-cast turns any other type into null as well.
			tmp = ResourceManagers[LAssembly] as ResourceManager;
			if (tmp == null)
			{
				tmp = new ResourceManager("_ResourceStrings", LAssembly);
				// The new manager goes into a copy of the table, which then replaces the shared
				// reference. Hashtable.Add throws on a duplicate key, so the Contains check keeps
				// the Add from failing when the copy already holds this assembly.
				tmpResourceManagers = ResourceManagers.Clone() as Hashtable;
				if (! tmpResourceManagers.Contains(LAssembly))
				{
					tmpResourceManagers.Add(LAssembly, tmp);
				}
				ResourceManagers = tmpResourceManagers;
			}
			k__return_value = tmp.GetString(ID);
			return k__return_value;
		}

		#endregion

		#region Exception support methods

		/// <summary>
		/// Each of these helpers throws on every call and never returns normally. Callers can
		/// therefore use them as the last statement of an error branch.
		/// </summary>
		public static void ConvertError([In] string ACaption)
		{
			throw new EConvertError(ACaption);
		}

		public static void InvalidCastError([In] string ACaption)
		{
			throw new InvalidCastException(ACaption);
		}

		public static void OverflowError([In] string ACaption)
		{
			throw new OverflowException(ACaption);
		}

		#endregion

		#region Math methods

		internal static global::System.Random RandomEngine;

		/// <summary>
		/// Starts at -1 so that the first InitRandom call, with the default seed of 0, sees a
		/// change and builds the engine.
		/// </summary>
		internal static int LastRandSeed = -1;

		/// <summary>
		/// Rebuilds the engine only when RandSeed differs from the seed it was last built with;
		/// otherwise the existing engine continues its sequence. Example: with RandSeed = 42 the
		/// first call builds Random(42). Assigning 42 again later is not a change, so the sequence
		/// does not restart.
		/// </summary>
		internal static void InitRandom()
		{
			if (LastRandSeed != RandSeed)
			{
				if (RandSeed == 0)
				{
					RandomEngine = new global::System.Random();
				}
				else
				{
					RandomEngine = new global::System.Random(RandSeed);
				}
				LastRandSeed = RandSeed;
			}
		}

		/// <summary>
		/// Resets the pseudorandom number generator
		/// </summary>
		public static void Randomize()
		{
			// Setting LastRandSeed to -1 and RandSeed to 0 makes the two differ, so the next
			// Random call builds a fresh time-seeded engine.
			LastRandSeed = -1;
			RandSeed = 0;
		}

		/// <summary>
		/// Generates pseudorandom numbers
		/// </summary>
		public static int Random([In] int ARange)
		{
			int k__return_value;

			InitRandom();
			// Next(ARange) yields a value from 0 to ARange - 1 and returns 0 when ARange is 0. A
			// negative ARange makes it throw ArgumentOutOfRangeException.
			k__return_value = RandomEngine.Next(ARange);
			return k__return_value;
		}

		/// <summary>
		/// Truncates toward zero returning an integer result
		/// </summary>
		public static long TruncToInt64([In] double AValue)
		{
			long k__return_value;

			// Int removes the fraction first, so Convert.ToInt64 receives a whole number and no
			// rounding takes place: -2.7 becomes -2.0 and then -2. Convert.ToInt64 throws
			// OverflowException for NaN and for values outside the long range.
			k__return_value = Convert.ToInt64(Int(AValue));
			return k__return_value;
		}

		/// <summary>
		/// Truncates toward zero
		/// </summary>
		public static double Int([In] double AValue)
		{
			double k__return_value;

			// Positive values go down with Floor and all others go up with Ceiling, which cuts
			// toward zero in both cases: 2.7 gives 2, -2.7 gives -2, and 0 is unchanged.
			if (AValue > 0)
			{
				k__return_value = Math.Floor(AValue);
			}
			else
			{
				k__return_value = Math.Ceiling(AValue);
			}
			return k__return_value;
		}

		#endregion

		/// <summary>
		/// Converts to uppercase
		/// </summary>
		public static char UpCase(char Ch)
		{
			char k__return_value;

			// Char.ToUpper without a culture argument uses the current culture's casing rules.
			k__return_value = Char.ToUpper(Ch);
			return k__return_value;
		}

		#region Val support

		/// <summary>
		/// Parses s the way Pascal Val does: leading spaces, an optional sign, then decimal digits
		/// or hex digits after a $, 0x, X or x prefix. Code is set to 0 when every character was
		/// consumed and at least one digit was read. Otherwise it holds the 1-based position of the
		/// first character not accepted. Null or empty input gives Code 1. Example: "  12a" skips
		/// to position 3, reads 1 and 2, stops at 'a', and returns 12 with Code 5.
		/// </summary>
		internal static long ValInt64Cvt([In] string s, ref int Code, [In] long MinValue, [In] long MaxValue, int MaxHexLen)
		{
			long k__return_value;
			int I = 1;
			long result;
			int Len;
			long tmp;
			int Digit = 0;

			result = 0;
			Len = s == null ? 0 : s.Length;
			if (Len <= 0)
			{
				Code = I;
			}
			else
			{
				while ((I <= Len) && (s[I - 1] == ' '))
				{
					I++;
				}
				bool NegVal = false;
				bool ValEmpty = true;
				// A string made only of spaces ends here with Code = Len + 1. For example, "   "
				// gives Code 4.
				if (I > Len)
				{
					Code = I;
				}
				else
				{
					if (s[I - 1] == '-')
					{
						NegVal = true;
						I++;
					}
					else
					{
						if (s[I - 1] == '+') I++;
					}
					if (I > Len)
					{
						Code = I;
					}
					else
					{
						bool IsHex = s[I - 1] == '$';
						int k;
						switch (s[I - 1])
						{
							case '$':
								IsHex = true;
								I++;
								break;
							case '0':
								// Treats a leading '0' as a prefix only when a following 'x' or
								// 'X' exists. Otherwise the '0' is left in place to be read as an
								// ordinary decimal digit.
								IsHex = (I < Len) && ((s[I + 1 - 1] == 'X') || (s[I + 1 - 1] == 'x'));
								if (IsHex) I += 2;
								break;
							case 'X':
								IsHex = true;
								I++;
								break;
							case 'x':
								IsHex = true;
								I++;
								break;
						}
						// A sign or prefix with no digits after it, such as "$" or "-", stops here
						// with Code one past the end.
						if (I > Len)
						{
							Code = I;
						}
						else
						{
							if (IsHex)
							{
								int Start = I;
								if (I <= Len)
								{
									do
									{
										k = s[I - 1];
										if ((k >= '0') && (k <= '9'))
										{
											Digit = s[I - 1] - '0';
										}
										else if ((k >= 'A') && (k <= 'F'))
										{
											Digit = s[I - 1] - 'A' + 10;
										}
										else if ((k >= 'a') && (k <= 'f'))
										{
											Digit = s[I - 1] - 'a' + 10;
										}
										else
										{
											break;
										}

										// Each hex digit shifts in four bits. A value past
										// MaxValue is folded into the negative range. For Int32,
										// "$FFFFFFFF" reaches 4294967295, which folds to
										// -2147483648 - (2147483647 - 4294967295) - 1 = -1.
										result = (result << 4) + Digit;
										if (result > MaxValue)
										{
											result = MinValue - (MaxValue - result) - 1;
										}
										if (result < MinValue)
										{
											result = MaxValue - (MinValue - result) + 1;
										}
										I++;
										// At most MaxHexLen digits are read. For Int32,
										// "$FFFFFFFFF" stops after eight digits with I = 10, which
										// is not past Len = 10, so Code 10 points at the ninth
										// digit.
										if (I - Start >= MaxHexLen) break;
										ValEmpty = false;
									} while (I <= Len);
								}
							}
							else
							{
								if (I <= Len)
								{
									do
									{
										k = s[I - 1];
										if ((k >= '0') && (k <= '9')) Digit = s[I - 1] - '0';
										else break;

										// Negative input is built by subtracting each digit, so
										// the most negative value is reachable: "-2147483648" fits
										// Int32 without ever forming +2147483648.
										if (NegVal)
										{
											tmp = (result * 10) - Digit;
											// For 64-bit bounds, a result that moves in the wrong
											// direction shows that the long wrapped. The loop then
											// stops before that digit is counted.
											if (tmp > result) break;
											result = tmp;
										}
										else
										{
											tmp = (result * 10) + Digit;
											if (tmp < result) break;
											result = tmp;
										}
										// A value past the range is folded and the loop stops
										// without advancing I. For Int32, "2147483648" folds at
										// its tenth digit to -2147483648 with I = 10.
										if (result > MaxValue)
										{
											result = MinValue - (MaxValue - result) - 1;
											break;
										}
										if (result < MinValue)
										{
											result = MaxValue - (MinValue - result) + 1;
											break;
										}

										I++;
										ValEmpty = false;
									} while (I <= Len);
								}
								if (result != 0)
								{
									if (NegVal != (result < 0)) I--;
								}
							}
							if ((I > Len) && !ValEmpty)
							{
								Code = 0;
							}
							else
							{
								Code = I;
							}
						}
					}
				}
			}

			k__return_value = result;
			return k__return_value;
		}

		/// <summary>
		/// Unsigned counterpart of ValInt64Cvt. Only '+' is accepted as a sign, so a '-' stops the
		/// decimal loop at its own position, and hex input has no digit-count limit.
		/// </summary>
		internal static ulong ValUInt64Cvt([In] string s, ref int Code, [In] ulong MaxValue)
		{
			ulong k__return_value;
			int I = 1;
			ulong result;
			int Len;
			ulong tmp;
			int Digit = 0;

			result = 0;
			Len = s == null ? 0 : s.Length;
			if (Len <= 0)
			{
				Code = I;
			}
			else
			{
				while ((I <= Len) && (s[I - 1] == ' '))
				{
					I++;
				}
				if (I > Len)
				{
					Code = I;
				}
				else
				{
					if (s[I - 1] == '+') I++;
					bool ValEmpty = true;
					bool IsHex = false;
					if (I > Len)
					{
						Code = I;
					}
					else
					{
						int k;
						switch (s[I - 1])
						{
							case '$':
								IsHex = true;
								I++;
								break;
							case '0':
								IsHex = (I < Len) && ((s[I + 1 - 1] == 'X') || (s[I + 1 - 1] == 'x'));
								if (IsHex) I += 2;
								break;
							case 'X':
								IsHex = true;
								I++;
								break;
							case 'x':
								IsHex = true;
								I++;
								break;
						}
						if (I > Len)
						{
							Code = I;
						}
						else
						{
							if (IsHex)
							{
								if (I <= Len)
								{
									do
									{
										k = s[I - 1];
										if ((k >= '0') && (k <= '9'))
										{
											Digit = s[I - 1] - '0';
										}
										else if ((k >= 'A') && (k <= 'F'))
										{
											Digit = s[I - 1] - 'A' + 10;
										}
										else if ((k >= 'a') && (k <= 'f'))
										{
											Digit = s[I - 1] - 'a' + 10;
										}
										else
										{
											break;
										}

										tmp = (result << 4) + ((ulong) Digit);
										if (tmp < result) break;
										result = tmp;

										if (result > MaxValue) break;

										I++;
										ValEmpty = false;
									} while (I <= Len);
								}
							}
							else
							{
								if (I <= Len)
								{
									do
									{
										k = s[I - 1];
										if ((k >= '0') && (k <= '9')) Digit = s[I - 1] - '0';
										else break;

										tmp = (result * 10) + ((ulong) Digit);
										if (tmp < result) break;
										result = tmp;

										if (result > MaxValue) break;

										I++;
										ValEmpty = false;
									} while (I <= Len);
								}
							}
							if ((I > Len) && !ValEmpty)
							{
								Code = 0;
							}
							else
							{
								Code = I;
							}
						}
					}
				}
			}

			k__return_value = result;
			return k__return_value;
		}

		/// <summary>
		/// The 8-digit hex limit lets "$80000000" fold to int.MinValue, because 2147483648 exceeds
		/// int.MaxValue.
		/// </summary>
		public static int ValInt32([In] string s, ref int code)
		{
			int k__return_value;

			k__return_value = (int) ValInt64Cvt(s, ref code, Int32.MinValue, Int32.MaxValue, 8);
			return k__return_value;
		}

		public static uint ValUInt32([In] string s, ref int code)
		{
			uint k__return_value;

			k__return_value = (uint) ValUInt64Cvt(s, ref code, UInt32.MaxValue);
			return k__return_value;
		}

		/// <summary>
		/// With 64-bit bounds, MaxHexLen 16 allows a full 64-bit hex value.
		/// </summary>
		public static long ValInt64([In] string s, ref int code)
		{
			long k__return_value;

			k__return_value = ValInt64Cvt(s, ref code, Int64.MinValue, Int64.MaxValue, 16);
			return k__return_value;
		}

		public static ulong ValUInt64([In] string s, ref int code)
		{
			ulong k__return_value;

			k__return_value = ValUInt64Cvt(s, ref code, UInt64.MaxValue);
			return k__return_value;
		}

		#endregion

		/// <summary>
		/// CompareStrings treats null and "" as equal, so padding applies only to a non-empty S and
		/// a positive Width. For example, ("42", 5) gives "   42". PadLeft leaves a string that is
		/// already at least Width long unchanged.
		/// </summary>
		internal static string PadLeftToWidth(string S, int Width)
		{
			string k__return_value;

			if ((Width > 0) && (CompareStrings(S, null) != 0))
			{
				k__return_value = S.PadLeft(Width);
			}
			else
			{
				k__return_value = S;
			}
			return k__return_value;
		}

		public static string IntToStrWidth(int Val, int Width)
		{
			string k__return_value;

			k__return_value = PadLeftToWidth(Convert.ToString(Val), Width);
			return k__return_value;
		}

		public static string IntToStr(int Val)
		{
			string k__return_value;

			k__return_value = IntToStrWidth(Val, 0);
			return k__return_value;
		}

		#region Dynamic Array Core Support

		/// <summary>
		/// Encodes with AnsiEncoding when the platform default character size is one byte, and as
		/// UTF-16 little-endian otherwise. A null Value yields a new zero-length array.
		/// </summary>
		public static byte[] PlatformBytesOf([In] string Value)
		{
			byte[] k__return_value = default;
			byte[] tmp;
			byte[] tmp1;

			if (Value != null)
			{
				if (Marshal.SystemDefaultCharSize == 1)
				{
					k__return_value = AnsiEncoding.GetBytes(Value);
				}
				else
				{
					k__return_value = Encoding.Unicode.GetBytes(Value);
				}
			}
			else
			{
				// In this branch tmp is always null, so the result is a fresh empty array.
				tmp = k__return_value;
				tmp1 = new byte[0];
				if (tmp != null)
				{
					int LCount;
					if ((LCount = tmp.Length) > 0) LCount = 0;
					if (LCount > 0)
					{
						Array.Copy(tmp, tmp1, LCount);
					}
				}
				k__return_value = tmp1;
			}
			return k__return_value;
		}

		/// <summary>
		/// A null array gives "" rather than null. The decoding is chosen by the same
		/// character-size test as PlatformBytesOf.
		/// </summary>
		public static string PlatformStringOf([In] byte[] Value)
		{
			string k__return_value;

			if (Value != null)
			{
				if (Marshal.SystemDefaultCharSize == 1)
				{
					k__return_value = AnsiEncoding.GetString(Value, 0, Value.Length);
				}
				else
				{
					k__return_value = Encoding.Unicode.GetString(Value, 0, Value.Length);
				}
			}
			else
			{
				k__return_value = "";
			}
			return k__return_value;
		}

		/// <summary>
		/// Always encodes as UTF-16 little-endian, two bytes per char, and returns an empty array
		/// for null.
		/// </summary>
		public static byte[] WideBytesOf([In] string Value)
		{
			byte[] k__return_value = default;
			byte[] tmp;
			byte[] tmp1;

			if (Value != null)
			{
				k__return_value = Encoding.Unicode.GetBytes(Value);
			}
			else
			{
				tmp = k__return_value;
				tmp1 = new byte[0];
				if (tmp != null)
				{
					int LCount;
					if ((LCount = tmp.Length) > 0) LCount = 0;
					if (LCount > 0)
					{
						Array.Copy(tmp, tmp1, LCount);
					}
				}
				k__return_value = tmp1;
			}
			return k__return_value;
		}

		/// <summary>
		/// Builds the 10-byte extended layout from a double: bytes 0 to 7 hold a 64-bit mantissa
		/// whose top bit is an explicit integer bit, and bytes 8 and 9 hold a 15-bit exponent with
		/// the sign in the top bit. Example: 1.0 gives seven zero bytes, then 0x80, 0xFF, 0x3F.
		/// </summary>
		public static byte[] DoubleToExtendedAsBytes([In] double Value)
		{
			byte[] k__return_value = default;
			long mantissa;
			int exponent;
			int sign;
			int IntBit;
			byte[] tmp;
			byte[] tmp1;

			// The field extraction reads Bytes[7] as the byte holding the sign and high exponent
			// bits, so it relies on BitConverter's little-endian byte order.
			byte[] Bytes = BitConverter.GetBytes(Value);
			sign = Bytes[7] & 0x80;
			exponent = ((Bytes[7] & 0x7F) << 4) | ((Bytes[6] & 0xF0) >> 4);
			IntBit = 0x80;
			mantissa = ((long)(Bytes[6] & 0x0F) << 48) | ((long) Bytes[5] << 40) | ((long) Bytes[4] << 32) | ((long) Bytes[3] << 24) | (Bytes[2] << 16) | (Bytes[1] << 8) | Bytes[0];
			// Shifting the 52-bit fraction left 11 places puts its top bit at bit 62 and leaves
			// bit 63 free for the explicit integer bit.
			mantissa <<= 11;
			// Infinity and NaN keep their fraction and get an all-ones exponent, so a NaN stays
			// NaN because its mantissa is nonzero.
			if (exponent == 0x7FF)
			{
				exponent = 0x7FFF;
			}
			else if ((exponent == 0) && (mantissa == 0))
			{
				IntBit = 0;
			}
			else
			{
				// Subnormal doubles are normalized: shifting moves the first set fraction bit up
				// to bit 63, lowering the exponent by one per shift. That bit is then masked off,
				// because IntBit supplies it.
				if (exponent == 0)
				{
					mantissa <<= 1;
					while (mantissa > 0)
					{
						exponent--;
						mantissa <<= 1;
					}
					mantissa &= unchecked (Int64.MaxValue);
				}
				// Rebiases the exponent from the double bias 0x3FF to the extended bias 0x3FFF by
				// adding 15360.
				exponent = exponent + (0x3FFF - 0x3FF);
			}
			tmp = k__return_value;
			tmp1 = new byte[10];
			if (tmp != null)
			{
				int LCount;
				if ((LCount = tmp.Length) > 10) LCount = 10;
				if (LCount > 0)
				{
					Array.Copy(tmp, tmp1, LCount);
				}
			}
			k__return_value = tmp1;
			// Writes the mantissa into bytes 0 to 7, then places the exponent and sign in bytes 8
			// and 9. The integer bit is ORed into byte 7 last so that the mantissa write does not
			// overwrite it.
			BitConverter.GetBytes(mantissa).CopyTo(k__return_value, 0);
			k__return_value[9] = (byte) ((sign | (exponent >> 8)) & 0xFF);
			k__return_value[8] = (byte)(exponent & 0xFF);
			k__return_value[7] = (byte)(IntBit | k__return_value[7]);

			return k__return_value;
		}

		/// <summary>
		/// Reverses DoubleToExtendedAsBytes. It needs at least 10 bytes. A zero exponent returns 0
		/// whatever the sign and mantissa, and a nonzero exponent with the integer bit clear throws
		/// NotSupportedException.
		/// </summary>
		public static double ExtendedAsBytesToDouble([In] byte[] Bytes)
		{
			double k__return_value;
			int exponent;
			long mantissa;
			int sign;
			int IntBit;

			if (((Bytes != null) ? Bytes.Length : (0)) < 10) throw new ArgumentException();
			sign = Bytes[9] & 0x80;
			exponent = ((Bytes[9] & 0x7F) << 8) | Bytes[8];
			IntBit = (Bytes[7] & 0x80) >> 7;
			// Bit 63 is excluded here because it was already read into IntBit.
			mantissa = ((long)(Bytes[7] & 0x7F) << 56) | ((long)Bytes[6] << 48) | ((long)Bytes[5] << 40) | ((long)Bytes[4] << 32) | ((long)Bytes[3] << 24) | (Bytes[2] << 16) | (Bytes[1] << 8) | Bytes[0];
			if (exponent == 0)
			{
				k__return_value = 0;
			}
			else if (IntBit == 0)
			{
				throw new NotSupportedException();
			}
			else if (exponent == 0x7FFF)
			{
				if (mantissa != 0)
				{
					k__return_value = Double.NaN;
				}
				else if (sign == 0)
				{
					k__return_value = Double.PositiveInfinity;
				}
				else
				{
					k__return_value = Double.NegativeInfinity;
				}
			}
			else
			{
				// Dropping the low 11 bits truncates the 63-bit fraction to the 52 bits a double
				// holds, without rounding.
				mantissa >>= 11;
				exponent = exponent - (0x3FFF - 0x3FF);
				// Exponents too large for a double throw. Those below -51 are too small to keep
				// even one bit as a subnormal and become 0.
				if (exponent >= 0x7FF) throw new OverflowException();
				if (exponent < -51)
				{
					k__return_value = 0;
				}
				else
				{
					if (exponent < 0)
					{
						// A negative exponent is turned into a subnormal by restoring the hidden
						// bit at position 52 and shifting right by 1 - exponent.
						mantissa = ((mantissa | ((long) 1 << 52)) >> (1 - exponent));
						exponent = 0;
					}
					// sign is 0x80, so shifting it by 56 places it at bit 63, the double's sign
					// bit.
					k__return_value = BitConverter.Int64BitsToDouble((((long) sign) << 56) | (((long) exponent) << 52) | mantissa);
				}
			}

			return k__return_value;
		}

		#endregion

		#region Stream support

		/// <summary>
		/// Throws the exception mapped to this thread's pending InOutRes code. It clears the code
		/// first, so a later call does not raise the same error again. Example: after
		/// SetInOutRes(100) it throws EEndOfFile and leaves InOutRes at 0. Codes not in the list
		/// are formatted into sRuntimeErrorCode as {0}.
		/// </summary>
		public static void RaiseInOutError()
		{
			int ErrorCode = InOutRes;

			if (ErrorCode != 0)
			{
				InOutRes = 0;
				switch (ErrorCode)
				{
					case 2:
						throw new EFileNotFound(GetResourceString(typeof(System), SFileNotFound));
					case 3:
						throw new EInvalidFilename(GetResourceString(typeof(System), SInvalidFilename));
					case 4:
						throw new ETooManyOpenFiles(GetResourceString(typeof(System), STooManyOpenFiles));
					case 5:
						throw new EAccessDenied(GetResourceString(typeof(System), SAccessDenied));
					case 100:
						throw new EEndOfFile(GetResourceString(typeof(System), SEndOfFile));
					case 101:
						throw new EDiskFull(GetResourceString(typeof(System), SDiskFull));
					case 104:
						throw new EFileNotOpenForInput(GetResourceString(typeof(System), sFileNotOpenForInput));
					case 105:
						throw new EFileNotOpenForOutput(GetResourceString(typeof(System), sFileNotOpenForOutput));
					case 106:
						throw new EInvalidInput(GetResourceString(typeof(System), SInvalidInput));
					default:
						throw new ERuntimeError(String.Format(GetResourceString(typeof(System), sRuntimeErrorCode), ErrorCode));
				}
			}
		}

		/// <summary>
		/// Set current InOutReset value from a NewValue
		/// </summary>
		public static void SetInOutRes(int NewValue)
		{
			// InOutRes is thread-static, so this sets the pending code only for the calling
			// thread.
			InOutRes = NewValue;
		}

		#endregion

		/// <summary>
		/// Returns a 1-based position, or 0 when substr is not found or either string is null or
		/// empty. For example, Pos("lo", "hello") is 4. String.IndexOf(string) uses
		/// culture-sensitive comparison.
		/// </summary>
		public static int Pos([In] string substr, [In] string str)
		{
			int k__return_value;

			if ((str == null ? 0 : str.Length) == 0 || (substr == null ? 0 : substr.Length) == 0)
			{
				k__return_value = 0;
			}
			else
			{
				k__return_value = str.IndexOf(substr) + 1;
			}
			return k__return_value;
		}

		public static string StringOfChar(char ch, int Count)
		{
			string k__return_value;

			// The string constructor throws ArgumentOutOfRangeException when Count is negative.
			k__return_value = new string(ch, Count);
			return k__return_value;
		}

		public static int GetLastError()
		{
			int k__return_value;

			// Returns the error code saved by the most recent platform-invoke call declared with
			// SetLastError = true.
			k__return_value = Marshal.GetLastWin32Error();
			return k__return_value;
		}

		#region TClassHelperBase related methods

		/// <summary>
		/// Returns Instance itself when it already implements the first interface that
		/// GetInterfaces reports for HelperType. Otherwise it wraps Instance in a new helper.
		/// </summary>
		public static object GetClassHelper(object Instance, Type HelperType)
		{
			object k__return_value;
			Type IFrom = HelperType.GetInterfaces()[0];

			if (IFrom.IsInstanceOfType(Instance))
			{
				k__return_value = Instance;
			}
			else
			{
				k__return_value = CreateClassHelper(Instance, HelperType);
			}
			return k__return_value;
		}

		public static object CreateClassHelper(object Instance, Type HelperType)
		{
			object k__return_value;
			object[] ConstructorParams = default;
			object[] tmp;
			object[] tmp1;

			tmp = ConstructorParams;
			tmp1 = new object[0];
			if (tmp != null)
			{
				int LCount;
				if ((LCount = tmp.Length) > 0) LCount = 0;
				if (LCount > 0)
				{
					Array.Copy(tmp, tmp1, LCount);
				}
			}
			ConstructorParams = tmp1;
			// HelperType needs a public parameterless constructor, since the argument array is
			// empty, and must derive from TClassHelperBase so that the new object can hold
			// Instance in FInstance.
			k__return_value = Activator.CreateInstance(HelperType, ConstructorParams);
			(k__return_value as TClassHelperBase).FInstance = Instance;
			return k__return_value;
		}

		#endregion

		#region Class MetaData support routines

		/// <summary>
		/// Maps each RuntimeTypeHandle to its TMetaObject. InitMetaTypeMap must run before
		/// AddtoMetaTypeMap, because cloning a null table would fail.
		/// </summary>
		internal static Hashtable MetaTypeMap;

		internal static void InitMetaTypeMap()
		{
			if (MetaTypeMap == null)
			{
				MetaTypeMap = new Hashtable();
			}
		}

		internal static void AddtoMetaTypeMap(RuntimeTypeHandle ATypeHandle, object AClass)
		{
			// Copies the table, adds to the copy and swaps it in, in the same way as the resource
			// cache. An entry already present is kept and the new one is dropped.
			Hashtable tmpMetaTypeMap = MetaTypeMap.Clone() as Hashtable;
			if (!tmpMetaTypeMap.Contains(ATypeHandle))
			{
				tmpMetaTypeMap.Add(ATypeHandle, AClass);
			}
			MetaTypeMap = tmpMetaTypeMap;
		}

		public static TMetaObject GetMetaTypeObject(RuntimeTypeHandle ATypeHandle)
		{
			TMetaObject Result = default;
			string Names;
			Type LType;
			Type C;
			int PIdx;

			InitMetaTypeMap();
			Result = MetaTypeMap[ ATypeHandle] as TMetaObject;
			if (Result == null)
			{
				LType = Type.GetTypeFromHandle(ATypeHandle);
				C = LType;
				if (!C.IsSubclassOf(typeof(TMetaObject)))
				{
					Names = C.Name;
					if (C.IsGenericType)
					{
						// The generic arity suffix is removed from the name, so "List`1" is
						// searched for as "@MetaList". The nested type is then closed over the
						// same type arguments.
						PIdx = Names.IndexOf('`');
						if (PIdx >= 0)
						{
							Names = Names.Substring(0, PIdx);
						}
					}
					C = C.GetNestedType("@Meta"+Names, BindingFlags.Public | BindingFlags.NonPublic);
					if ((C != null) && (C.IsGenericType))
					{
						Type[] LParams = LType.GetGenericArguments();
						C = C.MakeGenericType(LParams);
					}
				}
				if (C != null)
				{
					Result = C.GetField("@Instance").GetValue(null) as TMetaObject;
				}
				else
				{
					C = LType.BaseType;
					if (C != null)
					{
						// The recursion caches each ancestor's entry as it goes. It ends at a type
						// with no base type, which receives a plain TMetaObject.
						var ParentMeta = GetMetaTypeObject(C.TypeHandle);
						C = ParentMeta.GetType();
						if (C.IsSubclassOf(typeof(TMetaObject)))
						{
							var ConstructorInfo = C.GetConstructor(Type.EmptyTypes);
							if (ConstructorInfo != null)
							{
								Result = ConstructorInfo.Invoke(null) as TMetaObject;
								Result.SetInstanceType(ATypeHandle);
							}
						}
					}
					if (Result == null)
					{
						Result = new TMetaObject(ATypeHandle);
					}
				}
				AddtoMetaTypeMap(ATypeHandle, Result);
			}
			return Result;
		}

		/// <summary>
		/// Returns null for null input and returns an object that is already a TMetaObject as
		/// itself. Any other object resolves through the handle of its runtime type.
		/// </summary>
		public static TMetaObject GetMetaObject(object Obj)
		{
			TMetaObject k__return_value;

			if (Obj == null)
			{
				k__return_value = null;
			}
			else if (Obj is TMetaObject)
			{
				k__return_value = Obj as TMetaObject;
			}
			else
			{
				k__return_value = GetMetaTypeObject(Type.GetTypeHandle(Obj));
			}
			return k__return_value;
		}

		#endregion

		#region MethodMap support routines

		internal static Hashtable MethodMaps;

		/// <summary>
		/// Expects the first public field reported by GetFields to be an int. Unboxing any other
		/// type throws InvalidCastException.
		/// </summary>
		internal static int GetMessageID(object Obj)
		{
			int k__return_value;
			FieldInfo IdField;

			IdField = Obj.GetType().GetFields()[0];
			k__return_value = (int) IdField.GetValue(Obj);
			return k__return_value;
		}

		#endregion

		#region Exceptions

		/// <summary>
		/// Builds and returns the exception without throwing it, leaving the caller to throw it.
		/// </summary>
		public static object CreateRangeError()
		{
			object k__return_value;

			k__return_value = new ERangeError(GetResourceString(typeof(System), SRangeError));
			return k__return_value;
		}
		#endregion

		#region Set support
		public static byte[] CreateByteArray(int Size)
		{
			byte[] k__return_value;
			int LCount = Size;

			// A negative size gives an empty array instead of throwing.
			if (Size < 0) LCount = 0;
			k__return_value = new byte[LCount];
			return k__return_value;
		}

		/// <summary>
		/// Works in whole bytes: each bound difference is shifted left by 3, which multiplies it by
		/// 8 to get bits. Example: Src = 0xAABBCC with sHi 2, sLo 0, dHi 4, dLo 1 is masked to
		/// 0xBBCC, shifted right 8 bits to 0xBB, then masked to 3 bytes, giving 0xBB.
		/// </summary>
		public static ulong ShiftSetBits(ulong Src, int dHi, int dLo, int sHi, int sLo)
		{
			ulong k__return_value;

			ulong Dest = Src;

			// Masks are applied only for spans under 8 bytes. C# uses only the low six bits of a
			// ulong shift count, so a shift by 64 would act as a shift by 0 and clear everything.
			if (sHi - sLo < 8) Dest &= ~(ulong.MaxValue << (sHi - sLo << 3));
			if (sLo >= dLo) Dest = Dest << (sLo - dLo << 3);
			else Dest = Dest >> (dLo - sLo << 3);
			if (dHi - dLo < 8) Dest &= ~(ulong.MaxValue << (dHi - dLo << 3));
			k__return_value = Dest;

			return k__return_value;
		}

		/// <summary>
		/// Sets are stored low bit first: element Elem is bit Elem % 8 of byte Elem &gt;&gt; 3, so
		/// Elem 10 tests mask 0x04 in byte 1. Size is in bytes, and elements outside 0 to Size * 8
		/// - 1 test false.
		/// </summary>
		public static bool TestSetBit([In] byte[] Src, int Elem, int Size)
		{
			bool k__return_value;

			k__return_value = false;
			if ((Src != null) && (Elem >= 0) && (Elem < (Size << 3)))
			{
				k__return_value = (Src[Elem >> 3] & (1 << (Elem % 8))) != 0;
			}
			return k__return_value;
		}

		/// <summary>
		/// ORs the first Size bytes of Src into Dest, and both need at least Size bytes. A null Src
		/// changes nothing. A null Dest is first allocated zero-filled, so the union becomes a
		/// copy.
		/// </summary>
		public static void UnionSetBytes(ref byte[] Dest, [In] byte[] Src, int Size)
		{
			int LPos;
			int LCount;

			if (Src != null)
			{
				if (Dest == null) Dest = CreateByteArray(Size);
				for (LPos = 0, LCount = Size - 1; LPos <= LCount; LPos++)
				{
					Dest[LPos] |= Src[LPos];
				}
			}
		}
		#endregion

		#region Dynamic array support routines

		internal static byte[] CreateByteArrayRaw(int Size)
		{
			byte[] k__return_value;
			int LCount = Size;

			if (Size < 0) LCount = 0;
			k__return_value = new byte[LCount];
			return k__return_value;
		}

		/// <summary>
		/// Byte 0 of a short string holds its length, 0 to 255. A non-null array must contain at
		/// least that byte.
		/// </summary>
		public static int ShortStringLength([In] byte[] Dest)
		{
			int k__return_value;

			k__return_value = 0;
			if (Dest != null)
			{
				k__return_value = Dest[0];
			}
			return k__return_value;
		}

		public static int ByteArrayLength([In] byte[] Dest)
		{
			int k__return_value;

			k__return_value = 0;
			if (Dest != null)
			{
				k__return_value = (Dest == null ? 0 : Dest.Length);
			}
			return k__return_value;
		}

		public static int StringLength([In] string Dest)
		{
			int k__return_value;

			k__return_value = 0;
			if (Dest != null)
			{
				k__return_value = (Dest == null ? 0 : Dest.Length);
			}
			return k__return_value;
		}
		/// <summary>
		/// A null Dest stays null, and the cast keeps only the low 8 bits of Len.
		/// </summary>
		public static void SetShortStringLength(ref byte[] Dest, int Len)
		{
			if (Dest != null)
			{
				Dest[0] = (byte)Len;
			}
		}

		/// <summary>
		/// Always allocates a new zero-filled array, so earlier contents are not kept.
		/// </summary>
		public static void SetByteArrayLength(ref byte[] Dest, int Len)
		{
			int LCount = Len;

			if (Len < 0) LCount = 0;
			Dest = new byte[LCount];
		}

		public static void ClearByteArray(ref byte[] Dest)
		{
			Dest = null;
		}

		internal static void ClearString(ref string Dest)
		{
			Dest = null;
		}

		/// <summary>
		/// Compares unsigned bytes from the start, treating null as empty. When one array is a
		/// prefix of the other, the shorter one sorts first: [1,2] compared with [1,2,0] gives -1.
		/// </summary>
		public static int CompareByteArrays([In] byte[] L, [In] byte[] R)
		{
			int k__return_value;
			int I;
			int LenL;
			int LenR;
			byte a;
			byte b;

			LenL = ByteArrayLength(L);
			LenR = ByteArrayLength(R);
			for (I = 0; (I < LenL) && (I < LenR); I++)
			{
				a = L[I];
				b = R[I];
				if (a != b)
				{
					if (a < b) k__return_value = -1;
					else k__return_value = 1;
					return k__return_value;
				}
			}

			if (I < LenL)
			{
				k__return_value = 1;
			}
			else
			if (I < LenR)
			{
				k__return_value = -1;
			}
			else
			{
				k__return_value = 0;
			}

			return k__return_value;
		}

		/// <summary>
		/// Ordinal comparison by char code, with null equal to "". Example: "ab" against "b" gives
		/// -1 at the first character, whatever the lengths.
		/// </summary>
		public static int CompareStrings([In] string L, [In] string R)
		{
			int k__return_value;
			int I;
			int LenL;
			int LenR;
			char a;
			char b;

			LenL = StringLength(L);
			LenR = StringLength(R);
			for (I = 1; (I <= LenL) && (I <= LenR); I++)
			{
				a = L[I - 1];
				b = R[I - 1];
				if (a != b)
				{
					if (a < b) k__return_value = -1;
					else k__return_value = 1;
					return k__return_value;
				}
			}

			if (I <= LenL)
			{
				k__return_value = 1;
			}
			else if (I <= LenR)
			{
				k__return_value = -1;
			}
			else
			{
				k__return_value = 0;
			}

			return k__return_value;
		}

		/// <summary>
		/// Copies up to Size characters from the short string Src, starting at byte 1, and writes
		/// the new length into Dest[0]. Example: Src [5,h,e,l,l,o] with Size 3 gives a new 4-byte
		/// Dest [3,h,e,l]. An existing Dest must already hold LLen + 1 bytes, and with nothing to
		/// copy a null Dest stays null.
		/// </summary>
		public static void AssignShortStringLimited(ref byte[] Dest, byte[] Src, int Size)
		{
			int LLen = ShortStringLength(Src);

			if (LLen > Size) LLen = Size;
			if (LLen > 0)
			{
				if (Dest == null) Dest = CreateByteArrayRaw(Size + 1);
				Array.Copy(Src, 1, Dest, 1, LLen);
			}
			SetShortStringLength(ref Dest, LLen);
		}

		public static void AssignShortString(ref byte[] Dest, byte[] Src)
		{
			// 255 is the largest length that byte 0 can record.
			AssignShortStringLimited(ref Dest, Src, 255);
		}

		/// <summary>
		/// Returns a new array holding L followed by R, treating null as empty. Two empty inputs
		/// give null rather than an empty array.
		/// </summary>
		public static byte[] ConcatBytes([In] byte[] L, [In] byte[] R)
		{
			int LLenL;
			int LLenR;
			byte[] Result = null;

			ClearByteArray(ref Result);
			LLenL = ByteArrayLength(L);
			LLenR = ByteArrayLength(R);
			if (LLenL + LLenR > 0)
			{
				SetByteArrayLength(ref Result, LLenL + LLenR);
				if (LLenL > 0)
				{
					Array.Copy(L, 0, Result, 0, LLenL);
				}
				if (LLenR > 0)
				{
					Array.Copy(R, 0, Result, LLenL, LLenR);
				}
			}
			return Result;
		}

		/// <summary>
		/// Pascal-style Copy with a 1-based Index1, where any value of 0 or less counts as 1, and
		/// Count is clipped to the end. Example: length 5, Index1 4, Count 10 copies bytes 4 and 5.
		/// When nothing is copied the result is null.
		/// </summary>
		public static byte[] CopyBytes([In] byte[] S, int Index1, int Count)
		{
			byte[] k__return_value;

			int tmpLenS;
			int Index;

			k__return_value = null;
			if (Count > 0)
			{
				tmpLenS = ByteArrayLength(S);
				if ((tmpLenS > 0) && (Index1 <= tmpLenS))
				{
					if (Index1 <= 0) Index = 0;
					else
					Index = Index1 - 1;
					if (Count > (tmpLenS - Index))
					{
						Count = tmpLenS - Index;
					}
					if (Count > 0)
					{
						SetByteArrayLength(ref k__return_value, Count);
						Array.Copy(S, Index, k__return_value, 0, Count);
					}
				}
			}

			return k__return_value;
		}

		/// <summary>
		/// Same indexing rules as CopyBytes, but an empty result is "". For example,
		/// CopyString("hello", 2, 3) gives "ell".
		/// </summary>
		public static string CopyString([In] string S, int Index1, int Count)
		{
			string k__return_value;
			int tmpLenS;
			int Index;

			k__return_value = "";
			if (Count > 0)
			{
				tmpLenS = StringLength(S);
				if ((tmpLenS > 0) && (Index1 <= tmpLenS))
				{
					if (Index1 <= 0) Index = 0;
					else
					Index = Index1 - 1;
					if (Count > (tmpLenS - Index))
					{
						Count = tmpLenS - Index;
					}
					if (Count > 0)
					{
						k__return_value = S.Substring(Index, Count);
					}
				}
			}

			return k__return_value;
		}

		/// <summary>
		/// Removes Count characters from the 1-based Index1 onward, clipped to the end of the
		/// string. An Index1 past the end, or a Count of 0 or less, leaves Dest unchanged.
		/// </summary>
		public static void DeleteString(ref string Dest, int Index1, int Count)
		{
			int tmpLen;
			int Index;

			if (Count > 0)
			{
				tmpLen = StringLength(Dest);
				if ((tmpLen > 0) && (Index1 <= tmpLen))
				{
					if (Index1 <= 0) Index = 0;
					else
					Index = Index1 - 1;
					if (Count > (tmpLen - Index))
					{
						Count = tmpLen - Index;
					}
					if (Count > 0)
					{
						Dest = Dest.Remove(Index, Count);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Clones the array before writing, so other references to the old array keep their
		/// contents. Index is the raw 0-based array index, which means index 1 is the first
		/// character of a short string.
		/// </summary>
		public static void SetByteChar(ref byte[] Dest, int Index, AnsiChar Val)
		{
			if (Dest != null)
			{
				Dest = Dest.Clone() as byte[];
				Dest[Index] = (byte) Val;
			}
		}

		public static byte[] AnsiCharToBytes(AnsiChar Val)
		{
			byte[] k__return_value = default;

			SetByteArrayLength(ref k__return_value, 1);
			k__return_value[0] = (byte)Val;

			return k__return_value;
		}

		/// <summary>
		/// The number of bytes returned depends on AnsiEncoding and can be more than one.
		/// </summary>
		public static byte[] CharToBytes(char Val)
		{
			byte[] k__return_value;

			k__return_value = AnsiEncoding.GetBytes(new string(Val, 1));

			return k__return_value;
		}

		public static string CharToString(char Val)
		{
			string k__return_value;

			k__return_value = new string(Val, 1);

			return k__return_value;
		}

		/// <summary>
		/// Decodes a short string, reading the length from byte 0 and the text from byte 1 on. Null
		/// input or a zero length returns null, not "".
		/// </summary>
		public static string BytesToString([In] byte[] Val)
		{
			string k__return_value = default;

			int LenVal;

			ClearString(ref k__return_value);
			LenVal = ShortStringLength(Val);
			if (LenVal > 0)
			{
				k__return_value = AnsiEncoding.GetString(Val, 1, LenVal);
			}

			return k__return_value;
		}

		/// <summary>
		/// Produces the raw encoded bytes with no length byte, so its output matches
		/// BytesToAnsiString rather than BytesToString.
		/// </summary>
		public static byte[] StringToBytes([In] string Val)
		{
			byte[] k__return_value = default;

			ClearByteArray(ref k__return_value);
			if (Val != null)
			{
				k__return_value = AnsiEncoding.GetBytes(Val);
			}

			return k__return_value;
		}

		public static string BytesToAnsiString([In] byte[] Val)
		{
			string k__return_value = default;

			ClearString(ref k__return_value);
			if (Val != null)
			{
				k__return_value = AnsiEncoding.GetString(Val, 0, Val.Length);
			}

			return k__return_value;
		}

		/// <summary>
		/// Builds a short string from raw bytes: up to MaxLen bytes from Src[0] onward go to
		/// Dest[1] onward, and the count goes to Dest[0]. Example: "abcd" with MaxLen 2 gives the
		/// 3-byte [2,a,b].
		/// </summary>
		internal static void AssignBytesLimited(ref byte[] Dest, int MaxLen, [In] byte[] Src)
		{
			int LLen = (Src != null ? Src.Length : 0);
			if (LLen > MaxLen) LLen = MaxLen;
			if (LLen > 0)
			{
				if (Dest == null) Dest = CreateByteArrayRaw(MaxLen + 1);
				Array.Copy(Src, 0, Dest, 1, LLen);
			}
			SetShortStringLength(ref Dest, LLen);
		}

		public static void AssignBytes(ref byte[] Dest, int MaxLen, byte[] Src)
		{
			AssignBytesLimited(ref Dest, MaxLen, Src);
		}

		/// <summary>
		/// The decoded short string is supplied as argument {0}. A null format returns the decoded
		/// text unchanged.
		/// </summary>
		public static string FormatBytes(byte[] S, string AFormat, IFormatProvider AProvider)
		{
			string k__return_value = BytesToString(S);

			if (AFormat != null)
			{
				k__return_value = String.Format(AProvider, AFormat, k__return_value);
			}

			return k__return_value;
		}

		public static void RegisterProcessExit(_FinalizeHandler f)
		{
			// Delegate.Combine places f ahead of the existing handlers, so when the multicast
			// delegate is invoked, later registrations run before earlier ones.
			OnProcessExit = Delegate.Combine(f, OnProcessExit) as _FinalizeHandler;
		}

		public static TVCLFreeNotify VCLFreeNotify;

		public static TVCLGetClassName VCLGetClassName;

		#region System unit interface support

		/// <summary>
		/// When set, GetResourceString calls it once, just before the resource cache is first
		/// created.
		/// </summary>
		public static TVCLInitLocaleOverride VCLInitLocaleOverride;

		public static bool TraditionalClassNames = false;

		public static IProxySystemSupport ProxySystemSupport = null;

		#endregion

		/// <summary>
		/// Each thread has its own copy, starting at 0. RaiseInOutError resets it after reporting.
		/// </summary>
		[ThreadStatic]
		internal static int InOutRes;

		/// <summary>
		/// Runs before the first access to any member, so encodings and helpers are ready for every
		/// other method.
		/// </summary>
		static System()
		{
			InitSystem();
		}

		/// <summary>
		/// Can be called again: that replaces DefaultHelper and records the calling thread as
		/// LMainThread.
		/// </summary>
		public static void InitSystem()
		{
			DefaultHelper = new TDefaultObject();

			// Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
			// Core and later.
			AnsiEncoding = Encoding.Default;
			LMainThread = Thread.CurrentThread;
		}

		internal static _FinalizeHandler OnProcessExit;
	
		/// <summary>
		/// Each thread has its own slot, so a value stored here is seen only by the thread that
		/// stored it.
		/// </summary>
		[ThreadStatic]
		public static object ThreadError;

		public static object DefaultHelper;
	}
}
