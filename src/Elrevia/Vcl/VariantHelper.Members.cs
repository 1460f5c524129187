/*
 * Holds the shared settings of the variant runtime and the helpers its operators fall back on:
 * type resolution, reflection lookup, typed conversions, array creation and the bitwise and
 * comparison entry points. A value's var type is mapped to a simple type, and for two operands a
 * coercion matrix picks the common type they are brought to. When no built-in path applies,
 * FindMethod scans public methods by name and argument compatibility, and Call invokes the match,
 * rethrowing any inner exception with its original stack. Typed conversions run inside Conv, which
 * hands failures to UnhandledConversionException with source and target var types, while Translate
 * sorts exceptions into overflow errors, reportable cast failures or a rethrow. Every bitwise and
 * comparison entry point funnels through Bits or Compare, which pick the working type from the
 * method's name.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	// Settings, type resolution, conversions and the per-type operator helpers of VariantHelper (Delphi's Variants unit).
	// The settings get their Delphi defaults in the static constructor (VariantHelper.Conversions.cs).
	public partial class VariantHelper
	{
		/// <summary>
		/// These are plain static fields shared by every thread; nothing in this file guards reads
		/// or writes to them.
		/// </summary>
		public static bool NullStrictOperations, NullStrictConvert;
		public static TNullCompareRule NullEqualityRule, NullMagnitudeRule;
		public static string NullAsStringValue;
		public static TBooleanToStringRule BooleanToStringRule;
		public static int BooleanTrueAsOrdinalValue, LastCustomVarType;
		public static Type[] CustomVarTypes;
		public static Units.TMultiReadExclusiveWriteSynchronizer CustomVarTypeLocker;

		public static class VariantRelationTables
		{
			/// <summary>
			/// Indexed by a boolean taken as 0 or 1: false gives vrNotEqual, true gives vrEqual.
			/// </summary>
			public static readonly TVariantRelationship[] CBooleanToRelationship = {TVariantRelationship.vrNotEqual, TVariantRelationship.vrEqual};
		}

		/// <summary>
		/// Each overload only boxes its argument, so the variant is the boxed CLR value itself;
		/// op_Implicit(5u) yields a boxed uint whose var type VarType reads later.
		/// </summary>
		public static object op_Implicit(bool AValue) { return AValue; }
		public static object op_Implicit(uint AValue) { return AValue; }
		public static object op_Implicit(long AValue) { return AValue; }
		public static object op_Implicit(ulong AValue) { return AValue; }
		public static object op_Implicit(float AValue) { return AValue; }
		public static object op_Implicit(double AValue) { return AValue; }
		public static object op_Implicit(string AValue) { return AValue; }

		// Simple type of a var type: arrays take no operation, custom var types are objects.
		static TSimpleType SimpleType(int AVarType)
		{
			// The array flag is tested first, so an array of any element type gives stErr. Var
			// types above VtLastStandard never index the table, so it needs entries only up to
			// VtLastStandard.
			return (AVarType & VtArray) != 0 ? TSimpleType.stErr : AVarType > VtLastStandard ? TSimpleType.stObj : Units.Variants.CVarTypeToSimpleTypeArray[AVarType];
		}

		public static TSimpleType FindSimpleType(object AValue, out int AItemIndex)
		{
			return SimpleType(AItemIndex = VarType(AValue));
		}

		// The type both operands are brought to; the out values are their var types.
		public static TSimpleType FindSimpleType(object ALeft, object ARight, out int ALeftResolved, out int ARightResolved)
		{
			// The left operand's simple type picks the row and the right's the column; both out
			// values are assigned before the lookup.
			return Units.Variants.CCoercionMatrix[(int)SimpleType(ALeftResolved = VarType(ALeft)), (int)SimpleType(ARightResolved = VarType(ARight))];
		}

		// First public method of AType named as one of AMethodNames whose parameters take AArgs.
		static MethodInfo FindMethod(Type AType, BindingFlags AFlags, string[] AMethodNames, object[] AArgs)
		{
			// A null type yields null, so callers can pass the type of a null operand directly.
			// The outer loop runs over names, so an earlier name in AMethodNames wins over a later
			// one whatever order GetMethods returns.
			if (AType != null)
				foreach (string N in AMethodNames)
					foreach (MethodInfo M in AType.GetMethods(BindingFlags.Public | AFlags))
					{
						ParameterInfo[] P = M.GetParameters();
						// A null argument matches only a parameter of a non-value type, so it
						// never matches a Nullable<T> parameter. A non-null argument must be an
						// instance of the parameter type exactly, with no numeric widening: a
						// boxed int does not match a long parameter.
						if (M.Name == N && P.Length == AArgs.Length && Array.TrueForAll(P, X => AArgs[X.Position] == null ? !X.ParameterType.IsValueType : X.ParameterType.IsInstanceOfType(AArgs[X.Position])))
							return M;
					}
			return null;
		}

		static object Call(MethodInfo AMethod, object AInstance, object[] AArgs)
		{
			// The reflection wrapper is stripped, and the inner exception is rethrown with its
			// original stack so callers and Translate see the real type; the trailing throw only
			// satisfies the compiler's return check.
			try { return AMethod.Invoke(AInstance, AArgs); }
			catch (TargetInvocationException E) { ExceptionDispatchInfo.Capture(E.InnerException).Throw(); throw; }
		}

		// Static operator method (op_Addition, ...) of either operand's type.
		public static bool FindBinaryMethodInvoke(object ALeft, object ARight, string[] AMethodNames, out object AResult)
		{
			object[] Args = {ALeft, ARight};
			// The left operand's type is searched first, and the right's only when the left has no
			// match; the method is static, so it is invoked with a null instance.
			MethodInfo M = FindMethod(ALeft == null ? null : ALeft.GetType(), BindingFlags.Static, AMethodNames, Args) ?? FindMethod(ARight == null ? null : ARight.GetType(), BindingFlags.Static, AMethodNames, Args);
			AResult = M == null ? null : Call(M, null, Args);
			// True means a method was found and called, even when its result is null.
			return M != null;
		}

		public static bool FindBinaryMethodInvoke(object ALeft, object ARight, string[] AMethodNames, out bool AResult)
		{
			object R;
			bool Found = FindBinaryMethodInvoke(ALeft, ARight, AMethodNames, out R);
			// When nothing is found, AResult is false rather than left unset.
			AResult = Found && ToBoolean(R);
			return Found;
		}

		// Instance method (or property getter) of the value.
		public static bool FindObjectInvoke(object AValue, string[] AMethodNames, object[] AArgs, out bool AResult)
		{
			// GetMethods also lists property accessors, so a property is reached by its accessor
			// name, such as a get_ prefixed name, in AMethodNames.
			MethodInfo M = FindMethod(AValue == null ? null : AValue.GetType(), BindingFlags.Instance, AMethodNames, AArgs);
			AResult = M != null && ToBoolean(Call(M, AValue, AArgs));
			return M != null;
		}

		// Comparison through IComparable when one operand is of the other's type.
		public static bool FindUnifiedCompare(object ALeft, object ARight, out TVariantRelationship AResult)
		{
			int C;
			// The left side's CompareTo is used only when the right operand is of the left's type
			// or a subtype. Otherwise the right side compares, and its sign is negated to keep the
			// left-to-right sense. With int 3 and string "x" neither test holds, and the result is
			// false with vrNotEqual.
			if (ALeft is IComparable && ALeft.GetType().IsInstanceOfType(ARight))
				C = ((IComparable)ALeft).CompareTo(ARight);
			else if (ARight is IComparable && ARight.GetType().IsInstanceOfType(ALeft))
				C = -((IComparable)ARight).CompareTo(ALeft);
			else
			{
				AResult = TVariantRelationship.vrNotEqual;
				return false;
			}
			// Only the sign of C matters, so any magnitude CompareTo returns maps to one of the
			// three relationships.
			AResult = C == 0 ? TVariantRelationship.vrEqual : C < 0 ? TVariantRelationship.vrLessThan : TVariantRelationship.vrGreaterThan;
			return true;
		}

		// True when E is a failed conversion that the caller reports as a variant error; overflows raise
		// EVariantTypeCastOverflowError; any other exception goes on as it is.
		static bool Translate(Exception E, Action AOverflowError)
		{
			// The overflow action runs before the other tests, so OverflowException and
			// ERangeError reach the cast-failure checks below only if that action returns.
			if (E is OverflowException || E is ERangeError)
				AOverflowError();
			if (E is InvalidCastException || E is FormatException || E is ArgumentException || E is NotSupportedException || E is EConvertError)
				return true;
			// Any other exception is rethrown with its original stack; the return after it only
			// satisfies the compiler.
			ExceptionDispatchInfo.Capture(E).Throw();
			return false;
		}

		public static bool HandleExceptionTranslation(Exception E, int AType)
		{
			// The single-type form reports an overflow for one var type, while the overload below
			// reports it for a source and target pair.
			return Translate(E, () => VarTypeCastOverflowError(AType));
		}

		public static bool HandleExceptionTranslation(Exception E, int OldType, int NewType)
		{
			return Translate(E, () => VarTypeCastOverflowError(OldType, NewType));
		}

		public static int BooleanAsInteger(bool AValue)
		{
			// True maps to whatever BooleanTrueAsOrdinalValue holds, not a fixed 1; false is
			// always 0.
			return AValue ? BooleanTrueAsOrdinalValue : 0;
		}

		public static ulong FloatToUInt64(double AValue)
		{
			// Math.Round rounds midpoints to even, so 2.5 gives 2 and 3.5 gives 4. The checked
			// cast throws OverflowException for a result below zero, one of 2^64 or more, or NaN.
			return checked((ulong)System.Math.Round(AValue));
		}

		static T Conv<T>(object AValue, int AVarType, Func<T> AConvert)
		{
			// Any exception is reported with the value's own var type and the target var type;
			// default(T) is returned only if UnhandledConversionException returns without
			// throwing.
			try { return AConvert(); }
			catch (Exception E)
			{
				UnhandledConversionException(E, VarType(AValue), AVarType);
				return default(T);
			}
		}

		/// <summary>
		/// Each narrowing is chained and checked, and the integer literal is the target var type
		/// given to Conv. For 70000, ToInt32 succeeds and the short cast overflows here. A failure
		/// inside ToInt32 reaches ToInt32's own Conv first.
		/// </summary>
		public static short ToInt16(object AValue) { return Conv(AValue, 2, () => checked((short)ToInt32(AValue))); }
		public static int ToInt32(object AValue) { return Conv(AValue, 3, () => checked((int)ToInt64(AValue))); }
		public static float ToSingle(object AValue)
		{
			// A double-to-float cast does not throw; it turns a too-large finite value into
			// infinity. For 1e39 the float is infinite while D is not, so OverflowException is
			// thrown, while a genuine infinity passes through.
			return Conv(AValue, 4, () => { double D = ToDouble(AValue); return float.IsInfinity((float)D) && !double.IsInfinity(D) ? throw new OverflowException() : (float)D; });
		}

		// String forms of the conversions (the OleStr and Char cases of ToDouble, ToInt64, ... call them).
		public static double ToDouble(string AValue)
		{
			double D;
			// The string becomes the exception message, and FormatException is one of the types
			// Translate treats as a reportable conversion failure.
			return Units.SysUtils.TryStrToFloat(AValue, out D) ? D : throw new FormatException(AValue);
		}
		/// <summary>
		/// The value goes through double, so precision is limited to a double's, and a value
		/// outside decimal's range, or NaN, throws OverflowException on the cast.
		/// </summary>
		public static decimal ToDecimal(string AValue) { return (decimal)ToDouble(AValue); }
		public static Currency ToCurrency(string AValue)
		{
			Currency C;
			return Units.SysUtils.TryStrToCurr(AValue, out C) ? C : throw new FormatException(AValue);
		}
		public static long ToInt64(string AValue)
		{
			long L;
			// Integer text is tried first; other numeric text is rounded to even, so "2.5" gives
			// 2, and the checked cast overflows past the long range.
			return Units.SysUtils.TryStrToInt64(AValue, out L) ? L : checked((long)System.Math.Round(ToDouble(AValue)));
		}
		public static ulong ToUInt64(string AValue)
		{
			ulong L;
			// Text that is not an unsigned integer falls back to float parsing and FloatToUInt64,
			// so "-1.2" rounds to -1 and overflows.
			return Units.SysUtils.TryStrToUInt64(AValue, out L) ? L : FloatToUInt64(ToDouble(AValue));
		}
		public static uint ToUInt32(string AValue)
		{
			uint L;
			// Same fallback as ToInt64, rounding to even with a checked narrowing into the uint
			// range.
			return Units.SysUtils.TryStrToLongWord(AValue, out L) ? L : checked((uint)System.Math.Round(ToDouble(AValue)));
		}
		public static bool ToBoolean(string AValue) { return Units.SysUtils.StrToBool(AValue, false); }
		public static TDateTime ToTDateTime(string AValue)
		{
			double D;
			// Text that parses as a number is converted from that double; only other text goes to
			// DateTime.Parse, which uses the current culture and throws FormatException on
			// failure.
			return Units.SysUtils.TryStrToFloat(AValue, out D) ? (TDateTime)D : (TDateTime)DateTime.Parse(AValue);
		}

		// Target types of TypeCode Object: through IConvertible.
		public static object ConvertToType(object AValue, Type ASystemType)
		{
			// ChangeType needs the value to implement IConvertible and throws InvalidCastException
			// otherwise, including for null and a value-type target.
			return System.Convert.ChangeType(AValue, ASystemType);
		}

		// Second try: a conversion operator of the value's type or of the target type.
		public static object ReattemptConversion(object AValue, Type ASystemType)
		{
			object[] Args = {AValue};
			string[] Names = {"op_Implicit", "op_Explicit"};
			// The value's own type is searched before the target type, and within each type
			// op_Implicit is preferred over op_Explicit.
			MethodInfo M = FindMethod(AValue == null ? null : AValue.GetType(), BindingFlags.Static, Names, Args) ?? FindMethod(ASystemType, BindingFlags.Static, Names, Args);
			if (M == null || !ASystemType.IsAssignableFrom(M.ReturnType))
				throw new InvalidCastException();
			return Call(M, null, Args);
		}

		// ABounds holds low and high bound of each dimension.
		public static object ArrayCreate(int[] ABounds, Type AElementType)
		{
			// The bounds come in pairs. For {1,3,0,4}, N is 2, Low is {1,0} and Len is {3,5}.
			int N = ABounds.Length / 2;
			// An empty or odd-length ABounds cannot form complete pairs.
			if (N == 0 || ABounds.Length % 2 != 0)
				VarArrayCreateIllegalBoundsError();
			int[] Low = new int[N], Len = new int[N];
			for (int I = 0; I < N; I++)
			{
				Low[I] = ABounds[2 * I];
				Len[I] = ABounds[2 * I + 1] - Low[I] + 1;
				// A high bound one below the low bound gives a length of 0, an empty dimension;
				// only a negative length is rejected.
				if (Len[I] < 0)
					VarArrayCreateIllegalBoundsError();
			}
			// One dimension with a low bound of 0 gives a plain vector, so {0,9} yields an array
			// of 10. Any other layout uses the lower-bounds form, which the CLR creates as a
			// multi-dimensional-style array even for rank 1, not as a T[].
			return N == 1 && Low[0] == 0 ? Array.CreateInstance(AElementType, Len[0]) : Array.CreateInstance(AElementType, Len, Low);
		}

		// Bitwise operation on the operands brought to AType (booleans give a boolean). Shifts are logical, their
		// count taken modulo the width, as Delphi's shl/shr.
		static object Bits(TSimpleType AType, object ALeft, object ARight, Func<ulong, ulong, int, ulong> AOp)
		{
			switch (AType)
			{
				// Booleans take part as 0 and 1 with width 1, and any nonzero result becomes true.
				case TSimpleType.stBoo: return AOp(ToBoolean(ALeft) ? 1UL : 0UL, ToBoolean(ARight) ? 1UL : 0UL, 1) != 0;
				// Signed values are reinterpreted as unsigned before the operation, so shifts fill
				// with zeros. For -1 shr 28, 0xFFFFFFFF shifted gives 15, and 1 shl 31 comes back
				// as int.MinValue once the result is cut to 32 bits.
				case TSimpleType.stI32: return (int)AOp((uint)ToInt32(ALeft), (uint)ToInt32(ARight), 32);
				case TSimpleType.stU32: return (uint)AOp(ToUInt32(ALeft), ToUInt32(ARight), 32);
				// As in the 32-bit case, the long is reinterpreted as ulong, so a right shift of a
				// negative value brings in zero bits.
				case TSimpleType.stI64: return (long)AOp((ulong)ToInt64(ALeft), (ulong)ToInt64(ARight), 64);
				// stU64 and every other simple type land here and are brought to ulong through
				// ToUInt64.
				default: return AOp(ToUInt64(ALeft), ToUInt64(ARight), 64);
			}
		}

		/// <summary>
		/// The shift count is masked with width minus one. For a 32-bit operand, a count of 33 acts
		/// as 1. Without the mask, a 32-bit value held in the ulong could shift bits past bit 31
		/// that the truncation then drops.
		/// </summary>
		static readonly Func<ulong, ulong, int, ulong> OpAnd = (A, B, W) => A & B, OpOr = (A, B, W) => A | B, OpXor = (A, B, W) => A ^ B,
			OpShl = (A, B, W) => A << (int)(B & (ulong)(W - 1)), OpShr = (A, B, W) => A >> (int)(B & (ulong)(W - 1));

		// Sign of ALeft compared with ARight brought to AType; stDbl stands for the double and the string cases
		// (strings compared as strings when both sides are strings).
		static int Compare(TSimpleType AType, object ALeft, object ARight)
		{
			int L, R;
			switch (AType)
			{
				// Each integer and decimal case converts both sides to the named type, so a value
				// out of its range fails through Conv before any comparison.
				case TSimpleType.stI32: return ToInt32(ALeft).CompareTo(ToInt32(ARight));
				case TSimpleType.stU32: return ToUInt32(ALeft).CompareTo(ToUInt32(ARight));
				case TSimpleType.stI64: return ToInt64(ALeft).CompareTo(ToInt64(ARight));
				case TSimpleType.stU64: return ToUInt64(ALeft).CompareTo(ToUInt64(ARight));
				case TSimpleType.stDec: return ToDecimal(ALeft).CompareTo(ToDecimal(ARight));
				default:
					// The default case resolves the operands' common type again, and the var types
					// returned in L and R are not used. Callers only test the sign, so
					// CompareStrings need not return exactly -1, 0 or 1.
					if (FindSimpleType(ALeft, ARight, out L, out R) == TSimpleType.stStr)
						return Elrevia.Delphi.Units.System.CompareStrings(ToString(ALeft), ToString(ARight));
					// Double.CompareTo treats NaN as equal to NaN and below every other value, so
					// EqualDouble of two NaNs is true and NaN is less than any number.
					return ToDouble(ALeft).CompareTo(ToDouble(ARight));
			}
		}

		// op_LogicalAnd, op_LogicalOr, op_ExclusiveOr, op_LeftShift, op_RightShift
		public static object AndBoolean(object ALeft, object ARight) { return Bits(TSimpleType.stBoo, ALeft, ARight, OpAnd); }
		/// <summary>
		/// Each And, Or and Xor method only fixes the working type and the operation passed to
		/// Bits.
		/// </summary>
		public static object AndInt64(object ALeft, object ARight) { return Bits(TSimpleType.stI64, ALeft, ARight, OpAnd); }
		public static object AndInt32(object ALeft, object ARight) { return Bits(TSimpleType.stI32, ALeft, ARight, OpAnd); }
		public static object AndUInt64(object ALeft, object ARight) { return Bits(TSimpleType.stU64, ALeft, ARight, OpAnd); }
		public static object AndUInt32(object ALeft, object ARight) { return Bits(TSimpleType.stU32, ALeft, ARight, OpAnd); }
		public static object OrBoolean(object ALeft, object ARight) { return Bits(TSimpleType.stBoo, ALeft, ARight, OpOr); }
		public static object OrInt64(object ALeft, object ARight) { return Bits(TSimpleType.stI64, ALeft, ARight, OpOr); }
		public static object OrInt32(object ALeft, object ARight) { return Bits(TSimpleType.stI32, ALeft, ARight, OpOr); }
		public static object OrUInt64(object ALeft, object ARight) { return Bits(TSimpleType.stU64, ALeft, ARight, OpOr); }
		public static object OrUInt32(object ALeft, object ARight) { return Bits(TSimpleType.stU32, ALeft, ARight, OpOr); }
		public static object XorBoolean(object ALeft, object ARight) { return Bits(TSimpleType.stBoo, ALeft, ARight, OpXor); }
		public static object XorInt64(object ALeft, object ARight) { return Bits(TSimpleType.stI64, ALeft, ARight, OpXor); }
		public static object XorInt32(object ALeft, object ARight) { return Bits(TSimpleType.stI32, ALeft, ARight, OpXor); }
		public static object XorUInt64(object ALeft, object ARight) { return Bits(TSimpleType.stU64, ALeft, ARight, OpXor); }
		public static object XorUInt32(object ALeft, object ARight) { return Bits(TSimpleType.stU32, ALeft, ARight, OpXor); }
		/// <summary>
		/// The shift count is the right operand brought to the same type as the left, then masked
		/// to the width.
		/// </summary>
		public static object ShlInt64(object ALeft, object ARight) { return Bits(TSimpleType.stI64, ALeft, ARight, OpShl); }
		public static object ShlInt32(object ALeft, object ARight) { return Bits(TSimpleType.stI32, ALeft, ARight, OpShl); }
		public static object ShlUInt64(object ALeft, object ARight) { return Bits(TSimpleType.stU64, ALeft, ARight, OpShl); }
		public static object ShlUInt32(object ALeft, object ARight) { return Bits(TSimpleType.stU32, ALeft, ARight, OpShl); }
		/// <summary>
		/// Right shifts are logical for the signed types too, because Bits works on the unsigned
		/// reinterpretation.
		/// </summary>
		public static object ShrInt64(object ALeft, object ARight) { return Bits(TSimpleType.stI64, ALeft, ARight, OpShr); }
		public static object ShrInt32(object ALeft, object ARight) { return Bits(TSimpleType.stI32, ALeft, ARight, OpShr); }
		public static object ShrUInt64(object ALeft, object ARight) { return Bits(TSimpleType.stU64, ALeft, ARight, OpShr); }
		public static object ShrUInt32(object ALeft, object ARight) { return Bits(TSimpleType.stU32, ALeft, ARight, OpShr); }

		// op_Equality
		public static bool EqualDouble(object ALeft, object ARight) { return Compare(TSimpleType.stDbl, ALeft, ARight) == 0; }
		/// <summary>
		/// Each equality test is Compare under the named type, so mixed operands are converted to
		/// that type first.
		/// </summary>
		public static bool EqualDecimal(object ALeft, object ARight) { return Compare(TSimpleType.stDec, ALeft, ARight) == 0; }
		public static bool EqualInt64(object ALeft, object ARight) { return Compare(TSimpleType.stI64, ALeft, ARight) == 0; }
		public static bool EqualUInt64(object ALeft, object ARight) { return Compare(TSimpleType.stU64, ALeft, ARight) == 0; }
		public static bool EqualInt32(object ALeft, object ARight) { return Compare(TSimpleType.stI32, ALeft, ARight) == 0; }
		public static bool EqualUInt32(object ALeft, object ARight) { return Compare(TSimpleType.stU32, ALeft, ARight) == 0; }
		// op_Inequality
		public static bool NotEqualDouble(object ALeft, object ARight) { return Compare(TSimpleType.stDbl, ALeft, ARight) != 0; }
		/// <summary>
		/// Inequality negates the same Compare result, so it reports the same conversion failures
		/// as equality.
		/// </summary>
		public static bool NotEqualDecimal(object ALeft, object ARight) { return Compare(TSimpleType.stDec, ALeft, ARight) != 0; }
		public static bool NotEqualInt64(object ALeft, object ARight) { return Compare(TSimpleType.stI64, ALeft, ARight) != 0; }
		public static bool NotEqualUInt64(object ALeft, object ARight) { return Compare(TSimpleType.stU64, ALeft, ARight) != 0; }
		public static bool NotEqualInt32(object ALeft, object ARight) { return Compare(TSimpleType.stI32, ALeft, ARight) != 0; }
		public static bool NotEqualUInt32(object ALeft, object ARight) { return Compare(TSimpleType.stU32, ALeft, ARight) != 0; }
		// op_LessThan
		public static bool LessThanDouble(object ALeft, object ARight) { return Compare(TSimpleType.stDbl, ALeft, ARight) < 0; }
		/// <summary>
		/// The ordering tests read only the sign of Compare, and the double forms order NaN below
		/// all numbers.
		/// </summary>
		public static bool LessThanDecimal(object ALeft, object ARight) { return Compare(TSimpleType.stDec, ALeft, ARight) < 0; }
		public static bool LessThanInt64(object ALeft, object ARight) { return Compare(TSimpleType.stI64, ALeft, ARight) < 0; }
		public static bool LessThanUInt64(object ALeft, object ARight) { return Compare(TSimpleType.stU64, ALeft, ARight) < 0; }
		public static bool LessThanInt32(object ALeft, object ARight) { return Compare(TSimpleType.stI32, ALeft, ARight) < 0; }
		public static bool LessThanUInt32(object ALeft, object ARight) { return Compare(TSimpleType.stU32, ALeft, ARight) < 0; }
		// op_LessThanOrEqual
		public static bool LessThanOrEqualDouble(object ALeft, object ARight) { return Compare(TSimpleType.stDbl, ALeft, ARight) <= 0; }
		/// <summary>
		/// Under decimal, both sides go through ToDecimal, with the range and precision limits of
		/// that conversion.
		/// </summary>
		public static bool LessThanOrEqualDecimal(object ALeft, object ARight) { return Compare(TSimpleType.stDec, ALeft, ARight) <= 0; }
		public static bool LessThanOrEqualInt64(object ALeft, object ARight) { return Compare(TSimpleType.stI64, ALeft, ARight) <= 0; }
		public static bool LessThanOrEqualUInt64(object ALeft, object ARight) { return Compare(TSimpleType.stU64, ALeft, ARight) <= 0; }
		public static bool LessThanOrEqualInt32(object ALeft, object ARight) { return Compare(TSimpleType.stI32, ALeft, ARight) <= 0; }
		public static bool LessThanOrEqualUInt32(object ALeft, object ARight) { return Compare(TSimpleType.stU32, ALeft, ARight) <= 0; }
		// op_GreaterThan
		public static bool GreaterThanDouble(object ALeft, object ARight) { return Compare(TSimpleType.stDbl, ALeft, ARight) > 0; }
		/// <summary>
		/// Under the unsigned forms, a negative operand fails in its conversion rather than
		/// comparing below zero.
		/// </summary>
		public static bool GreaterThanDecimal(object ALeft, object ARight) { return Compare(TSimpleType.stDec, ALeft, ARight) > 0; }
		public static bool GreaterThanInt64(object ALeft, object ARight) { return Compare(TSimpleType.stI64, ALeft, ARight) > 0; }
		public static bool GreaterThanUInt64(object ALeft, object ARight) { return Compare(TSimpleType.stU64, ALeft, ARight) > 0; }
		public static bool GreaterThanInt32(object ALeft, object ARight) { return Compare(TSimpleType.stI32, ALeft, ARight) > 0; }
		public static bool GreaterThanUInt32(object ALeft, object ARight) { return Compare(TSimpleType.stU32, ALeft, ARight) > 0; }
		// op_GreaterThanOrEqual
		public static bool GreaterThanOrEqualDouble(object ALeft, object ARight) { return Compare(TSimpleType.stDbl, ALeft, ARight) >= 0; }
		/// <summary>
		/// The string ordering of the double forms comes from CompareStrings, so its collation
		/// applies.
		/// </summary>
		public static bool GreaterThanOrEqualDecimal(object ALeft, object ARight) { return Compare(TSimpleType.stDec, ALeft, ARight) >= 0; }
		public static bool GreaterThanOrEqualInt64(object ALeft, object ARight) { return Compare(TSimpleType.stI64, ALeft, ARight) >= 0; }
		public static bool GreaterThanOrEqualUInt64(object ALeft, object ARight) { return Compare(TSimpleType.stU64, ALeft, ARight) >= 0; }
		public static bool GreaterThanOrEqualInt32(object ALeft, object ARight) { return Compare(TSimpleType.stI32, ALeft, ARight) >= 0; }
		/// <summary>
		/// Only the sign of Compare decides the result, so these helpers never see how large the
		/// difference is.
		/// </summary>
		public static bool GreaterThanOrEqualUInt32(object ALeft, object ARight) { return Compare(TSimpleType.stU32, ALeft, ARight) >= 0; }
	}
}
