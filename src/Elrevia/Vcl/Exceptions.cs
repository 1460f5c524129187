using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Units
{
	/// <summary>Delphi's Exception constructors: each makes an exception of the class Self with the message given.</summary>
	[TUnitName("Elrevia.Vcl.SysUtils")]
	[TClassHelper(typeof(Exception))]
	public class ExceptionHelper : TClassHelperBase
	{
		/// <summary>
		/// Self decides which exception class is built, so Self.InstanceType() must be an Exception
		/// type with a public constructor taking one string. If it has no such constructor,
		/// Activator.CreateInstance throws MissingMethodException. If the type is not an Exception,
		/// the cast throws InvalidCastException. Msg is passed through as the message text; no
		/// resource lookup happens here.
		/// </summary>
		public static Exception CreateRes(ClassReference Self, string Msg) { return (Exception)Activator.CreateInstance(Self.InstanceType(), Msg); }
		/// <summary>
		/// Formatting runs before the instance is created. A format error is therefore raised by
		/// SysUtils.Format, and no exception of class Self is ever built.
		/// </summary>
		public static Exception CreateFmt(ClassReference Self, string Msg, params object[] Args) { return CreateRes(Self, SysUtils.Format(Msg, Args)); }
		/// <summary>
		/// This behaves exactly like CreateFmt: Msg is treated as the format string itself.
		/// </summary>
		public static Exception CreateResFmt(ClassReference Self, string Msg, params object[] Args) { return CreateFmt(Self, Msg, Args); }
		/// <summary>
		/// Args is a plain array here rather than params, because the help context follows it in
		/// the parameter list.
		/// </summary>
		public static Exception CreateFmtHelp(ClassReference Self, string Msg, object[] Args, int AHelpContext) { return CreateHelp(Self, SysUtils.Format(Msg, Args), AHelpContext); }
		/// <summary>
		/// The message is taken as given and not formatted, so braces or format specifiers in Msg
		/// stay literal.
		/// </summary>
		public static Exception CreateHelp(ClassReference Self, string Msg, int AHelpContext)
		{
			Exception E = CreateRes(Self, Msg);
			// The help context is stored as decimal text, so 42 becomes "42" in HelpLink.
			E.HelpLink = AHelpContext.ToString();
			return E;
		}
	}
}

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.SysUtils")]
	public class EOSError : Exception
	{
		/// <summary>
		/// No constructor in this class sets ErrorCode, so it reads 0 until a caller assigns it.
		/// </summary>
		public uint ErrorCode;
		public EOSError(string message) : base(message) { }
		/// <summary>
		/// Self picks the concrete class, so passing ErrorKind.Instance yields an EOSError.
		/// </summary>
		public static Exception CreateFmt(ClassReference Self, string Msg, params object[] Args) { return ExceptionHelper.CreateFmt(Self, Msg, Args); }
		public class ErrorKind : ClassReference
		{
			public static readonly ErrorKind Instance = new ErrorKind();
			/// <summary>
			/// This reference makes EOSError the class that CreateRes builds. No parent reference
			/// is recorded here.
			/// </summary>
			public ErrorKind() { FInstanceTypeHandle = typeof(EOSError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Registry")]
	public class ERegistryException : Exception
	{
		public ERegistryException(string message) : base(message) { }
		public static Exception CreateFmt(ClassReference Self, string Msg, params object[] Args) { return ExceptionHelper.CreateFmt(Self, Msg, Args); }
		public class ExceptionKind : ClassReference
		{
			public static readonly ExceptionKind Instance = new ExceptionKind();
			public ExceptionKind() { FInstanceTypeHandle = typeof(ERegistryException).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Classes")]
	public class EReadError : Exception { public EReadError(string message) : base(message) { } }

	[TUnitName("Elrevia.Vcl.Classes")]
	public class EWriteError : Exception { public EWriteError(string message) : base(message) { } }

	[TUnitName("Elrevia.Vcl.Classes")]
	public class EInvalidImage : Exception { public EInvalidImage(string message) : base(message) { } }

	[TUnitName("Elrevia.Vcl.TypInfo")]
	public class EPropertyError : Exception
	{
		/// <summary>
		/// This is the only parameterless constructor in this file. CreateRes always passes a
		/// message, so it uses the string overload.
		/// </summary>
		public EPropertyError() { }
		public EPropertyError(string message) : base(message) { }
		public EPropertyError(string message, Exception innerException) : base(message, innerException) { }
		public static Exception CreateFmt(ClassReference Self, string Msg, params object[] Args) { return ExceptionHelper.CreateFmt(Self, Msg, Args); }
		public class PropertyErrorFactory : ClassReference
		{
			public static readonly PropertyErrorFactory Instance = new PropertyErrorFactory();
			public PropertyErrorFactory() { FInstanceTypeHandle = typeof(EPropertyError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.TypInfo")]
	public class EPropertyConvertError : EPropertyError
	{
		public EPropertyConvertError(string message) : base(message) { }
		public class PropertyConvertErrorFactory : PropertyErrorFactory
		{
			/// <summary>
			/// "new" hides the base Instance. PropertyConvertErrorFactory.Instance and
			/// PropertyErrorFactory.Instance are separate objects that build different classes.
			/// </summary>
			public static new readonly PropertyConvertErrorFactory Instance = new PropertyConvertErrorFactory();
			/// <summary>
			/// The parent is recorded as the base factory's Instance, matching
			/// EPropertyConvertError deriving from EPropertyError. Reading it here runs the base
			/// class's static initializer first, so the value is not null.
			/// </summary>
			public PropertyConvertErrorFactory() { FInstanceTypeHandle = typeof(EPropertyConvertError).TypeHandle; FClassParent = PropertyErrorFactory.Instance; }
		}
	}

	[TUnitName("Elrevia.Vcl.TypInfo")]
	public class EMethodPropertyError : EPropertyError
	{
		public EMethodPropertyError(string message) : base(message) { }
		public class MethodPropertyErrorFactory : PropertyErrorFactory
		{
			public static new readonly MethodPropertyErrorFactory Instance = new MethodPropertyErrorFactory();
			public MethodPropertyErrorFactory() { FInstanceTypeHandle = typeof(EMethodPropertyError).TypeHandle; FClassParent = PropertyErrorFactory.Instance; }
		}
	}

	[TUnitName("Elrevia.Vcl.TypInfo")]
	public class EMethodPropertyAccessError : EMethodPropertyError
	{
		public EMethodPropertyAccessError(string message) : base(message) { }
		public class MethodPropertyAccessErrorFactory : MethodPropertyErrorFactory
		{
			public static new readonly MethodPropertyAccessErrorFactory Instance = new MethodPropertyAccessErrorFactory();
			/// <summary>
			/// The parent is the MethodPropertyErrorFactory instance, one level up, not the
			/// EPropertyError factory. This mirrors the two-level exception inheritance.
			/// </summary>
			public MethodPropertyAccessErrorFactory() { FInstanceTypeHandle = typeof(EMethodPropertyAccessError).TypeHandle; FClassParent = MethodPropertyErrorFactory.Instance; }
		}
	}

	[TUnitName("Elrevia.Vcl.TypInfo")]
	public class EMethodPropertyDelegateError : EMethodPropertyError
	{
		public EMethodPropertyDelegateError(string message) : base(message) { }
		public class MethodPropertyDelegateErrorFactory : MethodPropertyErrorFactory
		{
			public static new readonly MethodPropertyDelegateErrorFactory Instance = new MethodPropertyDelegateErrorFactory();
			public MethodPropertyDelegateErrorFactory() { FInstanceTypeHandle = typeof(EMethodPropertyDelegateError).TypeHandle; FClassParent = MethodPropertyErrorFactory.Instance; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantError : Exception
	{
		public EVariantError(string message) : base(message) { }
		/// <summary>
		/// CreateFmt is declared on the base variant error, but the class built depends only on
		/// Self. Passing a derived kind's Instance yields that derived exception.
		/// </summary>
		public static Exception CreateFmt(ClassReference Self, string Msg, params object[] Args) { return ExceptionHelper.CreateFmt(Self, Msg, Args); }
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantInvalidOpError : EVariantError
	{
		public EVariantInvalidOpError(string m) : base(m) { }
		public class MetaClass : ClassReference
		{
			public static readonly MetaClass Instance = new MetaClass();
			public MetaClass() { FInstanceTypeHandle = typeof(EVariantInvalidOpError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantInvalidNullOpError : EVariantInvalidOpError
	{
		public EVariantInvalidNullOpError(string m) : base(m) { }
		/// <summary>
		/// "new" hides the inherited nested MetaClass. EVariantInvalidNullOpError.MetaClass names
		/// this one, so the base reference must be written as EVariantInvalidOpError.MetaClass.
		/// This class derives from ClassReference directly and records no parent.
		/// </summary>
		public new class MetaClass : ClassReference
		{
			public static readonly MetaClass Instance = new MetaClass();
			public MetaClass() { FInstanceTypeHandle = typeof(EVariantInvalidNullOpError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantTypeCastError : EVariantError
	{
		public EVariantTypeCastError(string m) : base(m) { }
		public class TypeCastKind : ClassReference
		{
			public static readonly TypeCastKind Instance = new TypeCastKind();
			public TypeCastKind() { FInstanceTypeHandle = typeof(EVariantTypeCastError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantTypeCastOverflowError : EVariantTypeCastError
	{
		public EVariantTypeCastOverflowError(string m) : base(m) { }
		/// <summary>
		/// The class reference type derives from ClassReference, not from TypeCastKind, even though
		/// the exception derives from EVariantTypeCastError.
		/// </summary>
		public class TypeCastOverflowKind : ClassReference
		{
			public static readonly TypeCastOverflowKind Instance = new TypeCastOverflowKind();
			public TypeCastOverflowKind() { FInstanceTypeHandle = typeof(EVariantTypeCastOverflowError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantTypeNullCastError : EVariantTypeCastError
	{
		public EVariantTypeNullCastError(string m) : base(m) { }
		public class TypeNullCastKind : ClassReference
		{
			public static readonly TypeNullCastKind Instance = new TypeNullCastKind();
			public TypeNullCastKind() { FInstanceTypeHandle = typeof(EVariantTypeNullCastError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantInvalidInvokeError : EVariantError
	{
		public EVariantInvalidInvokeError(string m) : base(m) { }
		public class InvokeErrorKind : ClassReference
		{
			public static readonly InvokeErrorKind Instance = new InvokeErrorKind();
			public InvokeErrorKind() { FInstanceTypeHandle = typeof(EVariantInvalidInvokeError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantInvalidVarTypeError : EVariantError
	{
		public EVariantInvalidVarTypeError(string m) : base(m) { }
		public class InvalidVarTypeKind : ClassReference
		{
			public static readonly InvalidVarTypeKind Instance = new InvalidVarTypeKind();
			public InvalidVarTypeKind() { FInstanceTypeHandle = typeof(EVariantInvalidVarTypeError).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantArrayInvalidDim : EVariantError
	{
		public EVariantArrayInvalidDim(string m) : base(m) { }
		public class ArrayInvalidDimKind : ClassReference
		{
			public static readonly ArrayInvalidDimKind Instance = new ArrayInvalidDimKind();
			public ArrayInvalidDimKind() { FInstanceTypeHandle = typeof(EVariantArrayInvalidDim).TypeHandle; }
		}
	}

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantArrayCreateError : EVariantError { public EVariantArrayCreateError(string m) : base(m) { } }

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantInvalidArgError : EVariantError { public EVariantInvalidArgError(string m) : base(m) { } }

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantIsAnArrayError : EVariantError { public EVariantIsAnArrayError(string m) : base(m) { } }

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantIsEmptyError : EVariantError { public EVariantIsEmptyError(string m) : base(m) { } }

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantNotAnArrayError : EVariantError { public EVariantNotAnArrayError(string m) : base(m) { } }

	[TUnitName("Elrevia.Vcl.Variants")]
	public class EVariantTooManyCustomTypes : EVariantError { public EVariantTooManyCustomTypes(string m) : base(m) { } }
}
