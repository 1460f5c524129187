using System;
using System.Globalization;
using System.Reflection;

// The core of the Delphi runtime (unit Elrevia.Delphi.System): metaclasses, TObject's helper, the Delphi-only
// value types and the marker attributes that the compiled units carry.
namespace Elrevia.Delphi
{
	public class TMethodAttribute : Attribute { public TMethodAttribute(uint Flags) { } }
	public class TUnitNameAttribute : Attribute { public readonly string UnitName; public TUnitNameAttribute(string UnitName) { this.UnitName = UnitName; } }
	public class TAliasTypeAttribute : Attribute { public readonly Type AliasType; public TAliasTypeAttribute(Type AliasType) { this.AliasType = AliasType; } }
	public class TAliasAttribute : Attribute { public TAliasAttribute(Type ImplType) { } }
	public class TResourceKeyStringAttribute : Attribute { }
	public class THandleAttribute : Attribute { }
	public class TSetElementTypeAttribute : Attribute { public readonly Type ElementType; public TSetElementTypeAttribute(Type ElementType) { this.ElementType = ElementType; } }
	public class TSubrangeAttribute : Attribute { }
	public class TInt32SubrangeAttribute : Attribute { public TInt32SubrangeAttribute(int MinValue, int MaxValue, Type BaseType) { } }
	public class TUInt32SubrangeAttribute : Attribute { public TUInt32SubrangeAttribute(uint MinValue, uint MaxValue, Type BaseType) { } }
	public class TClassHelperAttribute : Attribute { public TClassHelperAttribute(Type ExtendedType) { } }
	public class ExtendedAttribute : Attribute { }
	public class IInterfaceAttribute : Attribute { }

	/// <summary>A Delphi metaclass ("class of"): stands for the class of FInstanceTypeHandle, whose parent is FClassParent when set.</summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class ClassReference
	{
		protected internal RuntimeTypeHandle FInstanceTypeHandle;
		protected internal ClassReference FClassParent;
		public Type InstanceType() { return Type.GetTypeFromHandle(FInstanceTypeHandle); }
	}

	/// <summary>The metaclass made for a type from its handle (Units.System.GetMetaTypeObject).</summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class TMetaObject : ClassReference
	{
		public TMetaObject(RuntimeTypeHandle ATypeHandle) { FInstanceTypeHandle = ATypeHandle; }
		public void SetInstanceType(RuntimeTypeHandle ATypeHandle) { FInstanceTypeHandle = ATypeHandle; }
	}

	/// <summary>TObject's methods, for any object or metaclass.</summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class TObjectHelper
	{
		const BindingFlags AnyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase;

		public static void Free(object Self) { (Self as IDisposable)?.Dispose(); }

		public static ClassReference ClassType(object Self) { return Units.System.GetMetaObject(Self); }

		public static string ClassName(ClassReference Self) { return Self.InstanceType().Name; }

		public static bool ClassNameIs(ClassReference Self, string Name) { return string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase); }

		public static ClassReference ClassParent(ClassReference Self)
		{
			Type Parent = Self.InstanceType().BaseType;
			return Self.FClassParent ?? (Parent == null ? null : Units.System.GetMetaTypeObject(Parent.TypeHandle));
		}

		public static Type ClassInfo(ClassReference Self) { return Self.InstanceType(); }

		public static bool InheritsFrom(ClassReference Self, ClassReference AClass)
		{
			return AClass != null && AClass.InstanceType().IsAssignableFrom(Self.InstanceType());
		}

		/// <summary>The method of the class named AName (any case), or null.</summary>
		public static MemberInfo MethodAddress(ClassReference Self, string AName)
		{
			MemberInfo[] Found = Self.InstanceType().GetMember(AName, MemberTypes.Method, AnyMember);
			return Found.Length > 0 ? Found[0] : null;
		}

		/// <summary>The name of ACode when it is a method of the class, else ''.</summary>
		public static string MethodName(ClassReference Self, MemberInfo ACode)
		{
			return ACode is MethodInfo && ACode.DeclaringType.IsAssignableFrom(Self.InstanceType()) ? ACode.Name : "";
		}

		/// <summary>The field of Self named AName (any case) as a FieldInfo, or null.</summary>
		public static object FieldAddress(object Self, string AName)
		{
			for (Type T = Self.GetType(); T != null; T = T.BaseType)
			{
				FieldInfo Field = T.GetField(AName, AnyMember | BindingFlags.DeclaredOnly);
				if (Field != null) return Field;
			}
			return null;
		}

		/// <summary>Hands Message to the instance method of Self (most derived first) that takes a message of its type
		/// by reference, else to DefaultHandler(ref object) when the class has one.</summary>
		public static void Dispatch(object Self, ref object Message)
		{
			const BindingFlags Own = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			for (Type T = Self.GetType(); T != null; T = T.BaseType)
				foreach (MethodInfo M in T.GetMethods(Own))
				{
					ParameterInfo[] P = M.GetParameters();
					if (P.Length == 1 && P[0].ParameterType.IsByRef && P[0].ParameterType.GetElementType() == Message?.GetType() && M.Name != "Dispatch")
					{
						object[] Args = { Message };
						M.Invoke(Self, Args);
						Message = Args[0];
						return;
					}
				}
			MethodInfo Default = Self.GetType().GetMethod("DefaultHandler", Own & ~BindingFlags.DeclaredOnly, null, new[] { typeof(object).MakeByRefType() }, null);
			if (Default != null)
			{
				object[] Args = { Message };
				Default.Invoke(Self, Args);
				Message = Args[0];
			}
		}
	}

	/// <summary>Base of the class helpers: FInstance is the object helped.</summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class TClassHelperBase { public object FInstance; }

	/// <summary>Base of the types that give another type a name of its own (OleVariant).</summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class TUniqueTypeModifier
	{
		public class UniqueTypeModifierFactory : ClassReference
		{
			public static UniqueTypeModifierFactory Instance = new UniqueTypeModifierFactory();
			public UniqueTypeModifierFactory() { FInstanceTypeHandle = typeof(TUniqueTypeModifier).TypeHandle; }
		}
	}

	/// <summary>Base of the alias types.</summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class TAliasTypeBase
	{
		public class AliasTypeBaseFactory : ClassReference
		{
			public static AliasTypeBaseFactory Instance = new AliasTypeBaseFactory();
			public AliasTypeBaseFactory() { FInstanceTypeHandle = typeof(TAliasTypeBase).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Delphi.System")]
	public class TDefaultObject { }

	/// <summary>An 8-bit Ansi character.</summary>
	public enum AnsiChar : byte { }

	/// <summary>An Ansi string: its bytes.</summary>
	public struct AnsiString { public byte[] Data; }

	/// <summary>A short string: Data[0] is the length, the characters follow.</summary>
	public struct ShortString { public byte[] Data; }

	[TInt32Subrange(-2147483648, 2147483647, typeof(LongBool)), TSubrange]
	public enum LongBool : int
	{
		MinValue = 0,
		MaxValue = -1,
	}

	/// <summary>A method pointer: the object (Data) and its method (Code).</summary>
	public struct TMethod
	{
		public object Data;
		public MethodInfo Code;
		public bool IsEmpty() { return Code == null; }
		public static explicit operator TMethod(Delegate d) { return d == null ? default : new TMethod { Data = d.Target, Code = d.Method }; }
	}

	/// <summary>Delphi's fixed-point money type: a count of ten-thousandths in an Int64.</summary>
	[TUnitName("Elrevia.Delphi.System")]
	public struct Currency
	{
		long FValue;

		Currency(long Value) { FValue = Value; }

		public static explicit operator Currency(int v) { return new Currency(v * 10000L); }
		public static explicit operator Currency(long v) { return new Currency(checked(v * 10000L)); }
		public static explicit operator Currency(double v) { return new Currency(checked((long)Math.Round(v * 10000.0))); }
		public static explicit operator Currency(decimal v) { return new Currency((long)decimal.Round(v * 10000m)); }
		public static explicit operator double(Currency v) { return v.FValue / 10000.0; }
		public static explicit operator decimal(Currency v) { return new decimal(v.FValue) / 10000m; }

		public static Currency operator -(Currency v) { return new Currency(checked(-v.FValue)); }
		public static bool operator ==(Currency a, Currency b) { return a.FValue == b.FValue; }
		public static bool operator !=(Currency a, Currency b) { return a.FValue != b.FValue; }
		public static bool operator <(Currency a, Currency b) { return a.FValue < b.FValue; }
		public static bool operator >(Currency a, Currency b) { return a.FValue > b.FValue; }
		public static bool operator <=(Currency a, Currency b) { return a.FValue <= b.FValue; }
		public static bool operator >=(Currency a, Currency b) { return a.FValue >= b.FValue; }

		/// <summary>Round: the nearest whole number, halves to the even one (as Delphi rounds).</summary>
		public static long op_Round(Currency v) { return (long)decimal.Round((decimal)v); }

		/// <summary>The 8 bytes of the Int64 count, little-endian (as stored in the registry).</summary>
		public static Currency FromBytes(byte[] b) { return new Currency(BitConverter.ToInt64(b, 0)); }
		public static byte[] ToBytes(Currency v) { return BitConverter.GetBytes(v.FValue); }

		public static bool TryParse(string s, NumberStyles style, IFormatProvider provider, out Currency value)
		{
			value = default;
			if (!decimal.TryParse(s, style, provider, out decimal d) || Math.Abs(d) > long.MaxValue / 10000m) return false;
			value = (Currency)d;
			return true;
		}

		/// <summary>The format of CurrToStr (ffGeneral): up to 4 decimals, no trailing zeros.</summary>
		public string GeneralFormatString() { return "0.####"; }

		public string ToString(string format, IFormatProvider provider) { return ((decimal)this).ToString(format, provider); }
	}

	[TUnitName("Elrevia.Delphi.SysUtils")]
	public class EConvertError : Exception { public EConvertError(string message) : base(message) { } }

	[TUnitName("Elrevia.Delphi.System")]
	public class EInvalidInput : ERuntimeError { public EInvalidInput(string message) : base(message) { } }

	[TUnitName("Elrevia.Delphi.System")]
	public class ERangeError : Exception { public ERangeError(string message) : base(message) { } }
}

namespace Elrevia.Vcl
{
	public class TComponentNameAttribute : Attribute { }
	public class VariantAttribute : Attribute { }
}
