/*
 * Gives static entry points for variant values and builds lookup tables that relate type numbers
 * to simple types, .NET classes and display names. Each public method forwards to VariantHelper
 * and returns its result unchanged. The tables are readonly arrays filled in the static
 * constructor before the System, SysUtils and SysConst type initializers are forced to run and
 * InitializeVariants is called. CVarTypeToSimpleTypeArray, CVarTypeToClass and CVarTypeAsText have
 * 24 entries each and share one index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	public sealed class Variants
	{
		
		static Variants()
		{
			// Each non-negative value is a valid index into the 24-entry arrays, the largest being
			// 23. The -1 entries have no slot there, and using one as an index would throw
			// IndexOutOfRangeException, so a reader of this table has to test for them first.
			CTypeCodeToVarTypeArray = new int[]{0, 12, 1, 11, 22, 16, 17, 2, 18, 3, 19, 20, 21, 4, 5, 14, 23, -1, 8, -1, -1};
			// Worked case: index 3 gives stI32 here, typeof(Int32) in CVarTypeToClass and
			// "Integer" in CVarTypeAsText. Entries 9, 13 and 15 give stErr with a null class and
			// an empty name. Editing one of these aligned arrays means editing all three at the
			// same index.
			CVarTypeToSimpleTypeArray = new TSimpleType[]{TSimpleType.stEmp, TSimpleType.stNul, TSimpleType.stI32, TSimpleType.stI32, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stStr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stBoo, TSimpleType.stObj, TSimpleType.stErr, TSimpleType.stDec, TSimpleType.stErr, TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stU32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stStr, TSimpleType.stDtm};
			
			// The table is 13 by 13 and symmetric, so swapping the two operands gives the same
			// result. Row 1 repeats each type at its own position, and reading positions in that
			// order: row and column 0 are all stErr; stNul wins against anything else; stObj wins
			// against everything but stNul and stErr; stDtm wins against everything left. Example:
			// stI32 (4) with stU32 (5) gives stU32, stU32 with stI64 (6) gives stU64, and stStr
			// (11) with stBoo (3) gives stBoo.
			CCoercionMatrix = new TSimpleType[,]
			{
				{TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr},
				{TSimpleType.stErr, TSimpleType.stEmp, TSimpleType.stNul, TSimpleType.stBoo, TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stStr, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul},
				{TSimpleType.stErr, TSimpleType.stBoo, TSimpleType.stNul, TSimpleType.stBoo, TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stBoo, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stI32, TSimpleType.stNul, TSimpleType.stI32, TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stI32, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stU32, TSimpleType.stNul, TSimpleType.stU32, TSimpleType.stU32, TSimpleType.stU32, TSimpleType.stU64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stU32, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stI64, TSimpleType.stNul, TSimpleType.stI64, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stI64, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stU64, TSimpleType.stNul, TSimpleType.stU64, TSimpleType.stU64, TSimpleType.stU64, TSimpleType.stU64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stU64, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stDec, TSimpleType.stNul, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stDtm, TSimpleType.stNul, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stDbl, TSimpleType.stNul, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stStr, TSimpleType.stNul, TSimpleType.stBoo, TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stStr, TSimpleType.stObj},
				{TSimpleType.stErr, TSimpleType.stObj, TSimpleType.stNul, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj},
			};
			// Index 0 and the gaps at 9, 13 and 15 are null, so code turning an index into a Type
			// must allow for null.
			CVarTypeToClass = new Type[]{null, typeof(DBNull), typeof(Int16), typeof(Int32), typeof(Single), typeof(Double), typeof(Elrevia.Delphi.Currency), typeof(Elrevia.Delphi.TDateTime), typeof(String), null, typeof(Exception), typeof(Boolean), typeof(Object), null, typeof(Decimal), null, typeof(SByte), typeof(Byte), typeof(UInt16), typeof(UInt32), typeof(Int64), typeof(UInt64), typeof(Char), typeof(DateTime)};
			// Indexed like CVarTypeToClass; the gaps hold empty strings rather than null.
			CVarTypeAsText = new string[]{"Empty", "Null", "SmallInt", "Integer", "Single", "Double", "Currency", "TDateTime", "String", "", "Error", "Boolean", "Object", "", "Decimal", "", "ShortInt", "Byte", "Word", "LongWord", "Int64", "UInt64", "Char", "DateTime"};
			// Forces the type initializers of the units this class relies on; an initializer that
			// already ran is not run again.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
			// Called last, after the tables are filled and the dependent units are initialized.
			InitializeVariants();
		}
		/// <summary>
		/// The [Variant] marker comes from Elrevia.Delphi; at the .NET level the parameter is a
		/// plain object.
		/// </summary>
		public static int VarType(
		[In] [Variant] object AValue)
		{
			return VariantHelper.VarType(AValue);
		}
		public static bool VarIsClear(
		[In] [Variant] object AValue)
		{
			return VariantHelper.IsClear(AValue);
		}
		public static bool VarSameValue(
		[In] [Variant] object ALeft, 
		[In] [Variant] object ARight)
		{
			return VariantHelper.SameValue(ALeft, ARight);
		}
		public static bool VarIsArray(
		[In] [Variant] object AValue)
		{
			return VariantHelper.IsArray(AValue);
		}
		/// <summary>
		/// The return attribute marks the object result as a variant value.
		/// </summary>
		[return: Variant]public static object Unassigned()
		{
			return VariantHelper.Unassigned();
		}
		[return: Variant]public static object Null()
		{
			return VariantHelper.Null();
		}
		/// <summary>
		/// Like the other unit initializers, a direct outside call first triggers the static
		/// constructor, which already calls it, so the body runs twice in that case.
		/// </summary>
		public static void InitializeVariants()
		{
		}
		/// <summary>
		/// Internal readonly: code in the assembly cannot replace these arrays but can still change
		/// their elements, which would alter every later lookup.
		/// </summary>
		internal static readonly int[] CTypeCodeToVarTypeArray;
		internal static readonly TSimpleType[] CVarTypeToSimpleTypeArray;
		
		
		internal static readonly TSimpleType[,] CCoercionMatrix;
		internal static readonly Type[] CVarTypeToClass;
		internal static readonly string[] CVarTypeAsText;
	}
}
