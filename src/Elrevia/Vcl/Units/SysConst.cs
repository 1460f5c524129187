/*
 * Declares string constants that act as resource keys, each tagged TResourceKeyString. Each key is
 * "Elrevia.Vcl.SysConst", a colon, then the constant's own name. The class sets no fields, so its
 * static constructor only forces its own type and System and then calls InitializeSysConst.
 */
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl.Units
{
	public sealed class SysConst
	{
		/// <summary>
		/// These are C# constants, so their text is compiled into every caller. Editing a key takes
		/// effect elsewhere only after those callers are rebuilt. Keeping the prefix-plus-name
		/// pattern keeps every key distinct as constants are added.
		/// </summary>
		[TResourceKeyString]
		public const string SInvalidBoolean = "Elrevia.Vcl.SysConst:SInvalidBoolean";
		[TResourceKeyString]
		public const string SDivByZero = "Elrevia.Vcl.SysConst:SDivByZero";
		[TResourceKeyString]
		public const string SVariantInvalidOpOn1 = "Elrevia.Vcl.SysConst:SVariantInvalidOpOn1";
		[TResourceKeyString]
		public const string SVariantInvalidOpOn2 = "Elrevia.Vcl.SysConst:SVariantInvalidOpOn2";
		[TResourceKeyString]
		public const string SVariantInvalidOpXOn1 = "Elrevia.Vcl.SysConst:SVariantInvalidOpXOn1";
		[TResourceKeyString]
		public const string SVariantInvalidOpXOn2 = "Elrevia.Vcl.SysConst:SVariantInvalidOpXOn2";
		[TResourceKeyString]
		public const string SVariantInvalidInvoke = "Elrevia.Vcl.SysConst:SVariantInvalidInvoke";
		[TResourceKeyString]
		public const string SVariantInvalidVarType = "Elrevia.Vcl.SysConst:SVariantInvalidVarType";
		[TResourceKeyString]
		public const string SVariantTypeCastOn = "Elrevia.Vcl.SysConst:SVariantTypeCastOn";
		[TResourceKeyString]
		public const string SVariantTypeCastTo = "Elrevia.Vcl.SysConst:SVariantTypeCastTo";
		[TResourceKeyString]
		public const string SVariantArrayCreateErrorIllegalBounds = "Elrevia.Vcl.SysConst:SVariantArrayCreateErrorIllegalBounds";
		[TResourceKeyString]
		public const string SVariantArrayInvalidDim = "Elrevia.Vcl.SysConst:SVariantArrayInvalidDim";
		[TResourceKeyString]
		public const string SInvalidVarCast = "Elrevia.Vcl.SysConst:SInvalidVarCast";
		[TResourceKeyString]
		public const string SInvalidVarOp = "Elrevia.Vcl.SysConst:SInvalidVarOp";
		[TResourceKeyString]
		public const string SInvalidVarNullOp = "Elrevia.Vcl.SysConst:SInvalidVarNullOp";
		[TResourceKeyString]
		public const string SVarTypeTooManyCustomTypes = "Elrevia.Vcl.SysConst:SVarTypeTooManyCustomTypes";
		[TResourceKeyString]
		public const string SVarTypeConvertOverflow1 = "Elrevia.Vcl.SysConst:SVarTypeConvertOverflow1";
		[TResourceKeyString]
		public const string SVarTypeConvertOverflow2 = "Elrevia.Vcl.SysConst:SVarTypeConvertOverflow2";
		[TResourceKeyString]
		public const string SVarInvalid = "Elrevia.Vcl.SysConst:SVarInvalid";
		[TResourceKeyString]
		public const string SVarIsEmpty = "Elrevia.Vcl.SysConst:SVarIsEmpty";
		[TResourceKeyString]
		public const string SOSError = "Elrevia.Vcl.SysConst:SOSError";
		[TResourceKeyString]
		public const string SUnkOSError = "Elrevia.Vcl.SysConst:SUnkOSError";
		/// <summary>
		/// Forcing System happens before InitializeSysConst, so the hook runs only after that unit
		/// is initialized.
		/// </summary>
		static SysConst()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			InitializeSysConst();
		}
		public static void InitializeSysConst()
		{
		}
	}
}
