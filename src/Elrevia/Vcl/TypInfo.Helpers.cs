using System;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The type marker of Delphi's Variant: a variant is held in an object.</summary>
	[TAlias(typeof(object))]
	public class Variant : TUniqueTypeModifier
	{
		public static Type GetImplType() { return typeof(object); }
	}

	[TUnitName("Elrevia.Vcl.TypInfo")]
	[TClassHelper(typeof(Type))]
	public class TTypeInfoHelper : TClassHelperBase
	{
		public static TTypeKind TypeKind(Type ATypeInfo) { return TypInfo.KindOf(ATypeInfo); }
		/// <summary>
		/// Each call builds a new TTypeData, so its cached bounds and parameters are not shared
		/// between calls.
		/// </summary>
		public static TTypeData TypeData(Type ATypeInfo) { return new TTypeData(ATypeInfo); }
	}

	[TUnitName("Elrevia.Vcl.TypInfo")]
	[TClassHelper(typeof(MemberInfo))]
	public class TPropInfoHelper : TClassHelperBase
	{
		/// <summary>The type of a property, field or event, as its attributes name it.</summary>
		public static Type TypeInfo(MemberInfo APropInfo)
		{
			// Members other than properties, fields and events give null.
			Type T = APropInfo is PropertyInfo P ? P.PropertyType : APropInfo is FieldInfo F ? F.FieldType : APropInfo is EventInfo E ? E.EventHandlerType : null;
			return T == null ? null : TypInfo.FindUniqueType(T, APropInfo);
		}
	}

	public partial class TTypeData
	{
		/// <summary>
		/// Only integer, Int64, char, wide-char and enumeration kinds have bounds. Others throw
		/// EPropertyTypeInfoError. The bounds are computed once and cached.
		/// </summary>
		public long MinValue()
		{
			GetOrdinalBounds();
			return FMinValue;
		}

		public long MaxValue()
		{
			GetOrdinalBounds();
			return FMaxValue;
		}

		/// <summary>True for a method type (a delegate), whose Invoke method and parameters it caches.</summary>
		public bool GetMethodParams()
		{
			// The cache bit is set only for method types. For any other type FParamsMethod stays
			// null and every call returns false.
			if ((FCachedDataBits & TCachedDataBits.ciParams) == 0 && FTypeKind == TTypeKind.tkMethod)
			{
				FParamsMethod = FTypeInfo.GetMethod("Invoke");
				FParams = FParamsMethod.GetParameters();
				FCachedDataBits |= TCachedDataBits.ciParams;
			}
			return FParamsMethod != null;
		}

		private void GetOrdinalBounds()
		{
			if ((FCachedDataBits & TCachedDataBits.ciMinValue) != 0)
				return;
			if (FTypeKind != TTypeKind.tkInteger && FTypeKind != TTypeKind.tkInt64 && FTypeKind != TTypeKind.tkChar && FTypeKind != TTypeKind.tkWChar && FTypeKind != TTypeKind.tkEnumeration)
				InvalidTypeInfoError();
			if (FTypeInfo.IsEnum)
			{
				// Starting from the opposite extremes lets the first value set both bounds. An
				// enum with no members leaves MinValue above MaxValue.
				FMinValue = long.MaxValue;
				FMaxValue = long.MinValue;
				foreach (object V in Enum.GetValues(FTypeInfo))
				{
					// Convert.ToInt64 throws OverflowException for an unsigned 64-bit enum value
					// above long.MaxValue.
					FMinValue = System.Math.Min(FMinValue, Convert.ToInt64(V));
					FMaxValue = System.Math.Max(FMaxValue, Convert.ToInt64(V));
				}
			}
			else switch (FTypeCode)
			{
				case TypeCode.Boolean: FMinValue = 0; FMaxValue = 1; break;
				case TypeCode.Char: FMinValue = char.MinValue; FMaxValue = char.MaxValue; break;
				case TypeCode.SByte: FMinValue = sbyte.MinValue; FMaxValue = sbyte.MaxValue; break;
				case TypeCode.Byte: FMinValue = byte.MinValue; FMaxValue = byte.MaxValue; break;
				case TypeCode.Int16: FMinValue = short.MinValue; FMaxValue = short.MaxValue; break;
				case TypeCode.UInt16: FMinValue = ushort.MinValue; FMaxValue = ushort.MaxValue; break;
				case TypeCode.Int32: FMinValue = int.MinValue; FMaxValue = int.MaxValue; break;
				case TypeCode.UInt32: FMinValue = uint.MinValue; FMaxValue = uint.MaxValue; break;
				// Int64 and every other type code not listed take the full long range.
				default: FMinValue = long.MinValue; FMaxValue = long.MaxValue; break;
			}
			// Both bits are set together, so the check on ciMinValue alone above covers both
			// bounds.
			FCachedDataBits |= TCachedDataBits.ciMinValue | TCachedDataBits.ciMaxValue;
		}
	}
}
