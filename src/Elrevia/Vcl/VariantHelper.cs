using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.SymbolStore;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
	public partial class VariantHelper : Elrevia.Delphi.TClassHelperBase
	{
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		[return: Elrevia.Vcl.Variant()]
		public static object op_LogicalAnd([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			object @result = default(object);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("LogicalAnd", vLeftResolved, vRightResolved);
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					if (Elrevia.Vcl.VariantHelper.NullStrictOperations)
					{
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LogicalAnd");
						@result = Elrevia.Vcl.VariantHelper.Unassigned();
					}
					else if (vLeftResolved == 1)
					{
						if (vRightResolved == 1 || Elrevia.Vcl.VariantHelper.ToBoolean(ARight))
							@result = Elrevia.Vcl.VariantHelper.Null();
						else
							@result = ARight;
					}
					else if (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) && vRightResolved == 1)
						@result = Elrevia.Vcl.VariantHelper.Null();
					else
						@result = ALeft;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					@result = Elrevia.Vcl.VariantHelper.kl(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.kn(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.kp(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.km(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.ko(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.km(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_BitwiseAnd", "op_LogicalAnd"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.km(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		[return: Elrevia.Vcl.Variant()]
		public static object op_LogicalOr([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			object @result = default(object);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("LogicalOr", vLeftResolved, vRightResolved);
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					if (Elrevia.Vcl.VariantHelper.NullStrictOperations)
					{
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LogicalOr");
						@result = Elrevia.Vcl.VariantHelper.Unassigned();
					}
					else if (vLeftResolved == 1)
					{
						if (vRightResolved == 1 || !Elrevia.Vcl.VariantHelper.ToBoolean(ARight))
							@result = Elrevia.Vcl.VariantHelper.Null();
						else
							@result = ARight;
					}
					else if (!Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) && vRightResolved == 1)
						@result = Elrevia.Vcl.VariantHelper.Null();
					else
						@result = ALeft;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					@result = Elrevia.Vcl.VariantHelper.kq(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.ks(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.ku(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.kr(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.kt(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.kr(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_BitwiseOr", "op_LogicalOr"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.kr(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		[return: Elrevia.Vcl.Variant()]
		public static object op_ExclusiveOr([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			object @result = default(object);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("LogicalXor", vLeftResolved, vRightResolved);
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					if (Elrevia.Vcl.VariantHelper.NullStrictOperations)
					{
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LogicalXor");
						@result = Elrevia.Vcl.VariantHelper.Unassigned();
					}
					else
						@result = Elrevia.Vcl.VariantHelper.Null();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					@result = Elrevia.Vcl.VariantHelper.kv(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.kx(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.kz(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.kw(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.ky(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.kw(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_ExclusiveOr"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.kw(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		[return: Elrevia.Vcl.Variant()]
		public static object op_LeftShift([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			object @result = default(object);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("LeftShift", vLeftResolved, vRightResolved);
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					if (Elrevia.Vcl.VariantHelper.NullStrictOperations)
					{
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LeftShift");
						@result = Elrevia.Vcl.VariantHelper.Unassigned();
					}
					else
						@result = Elrevia.Vcl.VariantHelper.Null();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.lb(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.ld(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.la(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.lc(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.la(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_LeftShift", "op_SignedLeftShift"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.la(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		[return: Elrevia.Vcl.Variant()]
		public static object op_RightShift([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			object @result = default(object);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("RightShift", vLeftResolved, vRightResolved);
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					if (Elrevia.Vcl.VariantHelper.NullStrictOperations)
					{
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("RightShift");
						@result = Elrevia.Vcl.VariantHelper.Unassigned();
					}
					else
						@result = Elrevia.Vcl.VariantHelper.Null();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.lf(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.lh(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.le(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.lg(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.le(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_RightShift", "op_SignedRightShift"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.le(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32),]
		public static bool op_Equality([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			bool @result = default(bool);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("Equal", vLeftResolved, vRightResolved);
					@result = false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = vLeftResolved == 0 && vRightResolved == 0 ? true : false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved == 1 && vRightResolved == 1 ? true : false;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("Equal");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) == Elrevia.Vcl.VariantHelper.ToBoolean(ARight);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.ln(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.ln(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.lo(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.ll(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.lm(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.lk(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) == 0 ? true : false;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.lj(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.lj(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrEqual ? true : false;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_Equality"}, out @result))
					{
						try
						{
							@result = System.Object.Equals(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							Elrevia.Delphi.Units.System.ThreadError = e;
							System.Exception vE = ((System.Exception)(e));
							Elrevia.Vcl.VariantHelper.UnhandledOperationException(vE, "Equal", ALeft, ARight);
							@result = false;
							Elrevia.Delphi.Units.System.ThreadError = null;
						}
					}
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		public static bool op_Inequality([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			bool @result = default(bool);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("NotEqual", vLeftResolved, vRightResolved);
					@result = false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = vLeftResolved == 0 && vRightResolved == 0 ? false : true;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved == 1 && vRightResolved == 1 ? false : true;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("NotEqual");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) != Elrevia.Vcl.VariantHelper.ToBoolean(ARight);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.lu(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.lu(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.lv(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.ls(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.lt(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.lr(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) == 0 ? false : true;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.lq(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.lq(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrEqual ? false : true;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_Inequality"}, out @result))
					{
						try
						{
							@result = !Elrevia.Vcl.VariantHelper.op_Equality(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							Elrevia.Delphi.Units.System.ThreadError = e;
							System.Exception vE = ((System.Exception)(e));
							Elrevia.Vcl.VariantHelper.UnhandledOperationException(vE, "NotEqual", ALeft, ARight);
							@result = false;
							Elrevia.Delphi.Units.System.ThreadError = null;
						}
					}
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		public static bool op_LessThan([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			bool @result = default(bool);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("LessThan", vLeftResolved, vRightResolved);
					@result = false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = vLeftResolved != 0 || vRightResolved == 0 ? false : true;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved != 1 || vRightResolved == 1 ? false : true;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LessThan");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) < (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.mb(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.mb(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.mc(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.lz(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.ma(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.ly(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) == -1 ? true : false;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.lx(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.lx(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrLessThan ? true : false;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_LessThan"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.lx(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		public static bool op_LessThanOrEqual([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			bool @result = default(bool);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("LessThanOrEqual", vLeftResolved, vRightResolved);
					@result = false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = vLeftResolved == 0;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved == 1;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LessThanOrEqual");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) <= (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.mi(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.mi(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.mj(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.mg(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.mh(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.mf(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) != 1 ? true : false;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.me(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.me(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrEqual || R == Elrevia.Vcl.TVariantRelationship.vrLessThan ? true : false;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_LessThanOrEqual"}, out @result))
					{
						try
						{
							@result = Elrevia.Vcl.VariantHelper.me(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
							Elrevia.Delphi.Units.System.ThreadError = vE;
							try
							{
								@result = Elrevia.Vcl.VariantHelper.op_LessThan(ALeft, ARight) || Elrevia.Vcl.VariantHelper.op_Equality(ALeft, ARight) ? true : false;
							}
							catch (System.Exception e1)
							{
								Elrevia.Delphi.Units.System.ThreadError = e1;
								System.Exception vE1 = ((System.Exception)(e1));
								Elrevia.Vcl.VariantHelper.UnhandledOperationException(vE1, "LessThanOrEqual", ALeft, ARight);
								@result = false;
								Elrevia.Delphi.Units.System.ThreadError = null;
							}
							Elrevia.Delphi.Units.System.ThreadError = null;
						}
					}
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		public static bool op_GreaterThan([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			bool @result = default(bool);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("GreaterThan", vLeftResolved, vRightResolved);
					@result = false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = vLeftResolved == 0 || vRightResolved != 0 ? false : true;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved == 1 || vRightResolved != 1 ? false : true;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("GreaterThan");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) > (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.mp(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.mp(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.mq(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.mn(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.mo(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.mm(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) == 1 ? true : false;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.ml(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.ml(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrGreaterThan ? true : false;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_GreaterThan"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.ml(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		public static bool op_GreaterThanOrEqual([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			bool @result = default(bool);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("GreaterThanOrEqual", vLeftResolved, vRightResolved);
					@result = false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					@result = vRightResolved == 0;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vRightResolved == 1;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("GreaterThanOrEqual");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) >= (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.mw(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.mw(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.mx(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.mu(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.mv(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.mt(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) != -1 ? true : false;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.ms(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.ms(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
					{
						switch (R)
						{
							case Elrevia.Vcl.TVariantRelationship.vrEqual:
							case Elrevia.Vcl.TVariantRelationship.vrGreaterThan:
							{
								@result = true;
								break;
							}
							
							default:
							{
								@result = false;
								break;
							}
							
						}
					}
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_GreaterThanOrEqual"}, out @result))
					{
						try
						{
							@result = Elrevia.Vcl.VariantHelper.ms(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
							Elrevia.Delphi.Units.System.ThreadError = vE;
							try
							{
								@result = Elrevia.Vcl.VariantHelper.op_GreaterThan(ALeft, ARight) || Elrevia.Vcl.VariantHelper.op_Equality(ALeft, ARight) ? true : false;
							}
							catch (System.Exception e1)
							{
								Elrevia.Delphi.Units.System.ThreadError = e1;
								System.Exception vE1 = ((System.Exception)(e1));
								Elrevia.Vcl.VariantHelper.UnhandledOperationException(vE1, "GreaterThanOrEqual", ALeft, ARight);
								@result = false;
								Elrevia.Delphi.Units.System.ThreadError = null;
							}
							Elrevia.Delphi.Units.System.ThreadError = null;
						}
					}
					break;
				}
				
			}
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32),]
		[return: Elrevia.Vcl.Variant()]
		public static object op_Implicit([System.Runtime.InteropServices.In] System.DBNull AValue)
		{
			object @result = default(object);
			@result = AValue;
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32),]
		[return: Elrevia.Vcl.Variant()]
		public static object op_Implicit([System.Runtime.InteropServices.In] System.Int16 AValue)
		{
			object @result = default(object);
			@result = AValue;
			return @result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32),]
		[return: Elrevia.Vcl.Variant()]
		public static object op_Implicit([System.Runtime.InteropServices.In] System.Int32 AValue)
		{
			object @result = default(object);
			@result = AValue;
			return @result;
		}
	}
}
