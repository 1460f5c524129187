/*
 * Implements the logical, bitwise, shift and comparison operators for values passed around as
 * object, plus implicit conversions into that form from DBNull, Int16 and Int32. Every binary
 * operator first asks FindSimpleType for one shared TSimpleType category for the pair, along with
 * a resolved type code for each operand. It then switches on that category. Error, empty and null
 * categories are settled inline. Boolean and numeric categories go to width-specific helpers such
 * as AndInt32 or LessThanDouble. The object category tries FindUnifiedCompare or
 * FindBinaryMethodInvoke before falling back to a numeric helper. The static settings
 * NullStrictOperations and NullEqualityRule decide how null operands are treated. When a typed
 * attempt throws inside a try, the exception sits in ThreadError while the fallback runs and is
 * cleared afterwards.
 */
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
		/// <summary>
		/// Combines two variant operands with AND and returns a variant result. Booleans and
		/// integers are handled by typed helpers, null operands follow three-valued logic unless
		/// strict null handling is on, and empty operands give Unassigned.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32)]
		[return: Elrevia.Vcl.Variant()]
		public static object op_LogicalAnd([System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ALeft, [System.Runtime.InteropServices.In, Elrevia.Vcl.Variant()] object ARight)
		{
			object @result = default(object);
			int vLeftResolved = default(int);
			int vRightResolved = default(int);
			// The out parameters carry each operand's resolved type code. The error and null
			// branches read these codes instead of inspecting ALeft and ARight again, so they must
			// be filled before the switch.
			Elrevia.Vcl.TSimpleType vTypeFound = Elrevia.Vcl.VariantHelper.FindSimpleType(ALeft, ARight, out vLeftResolved, out vRightResolved);
			
			switch (vTypeFound)
			{
				case Elrevia.Vcl.TSimpleType.stErr:
				{
					// VarInvalidOpError receives the operation label and both resolved codes. If
					// it returns to this method, the result is set to Unassigned so the caller
					// still gets a defined value.
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("LogicalAnd", vLeftResolved, vRightResolved);
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					// An empty category makes the whole AND empty rather than false, so Empty and
					// True yields Unassigned.
					@result = Elrevia.Vcl.VariantHelper.Unassigned();
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					// With NullStrictOperations set, any pair in the null category is reported as
					// an invalid null operation. Otherwise the branches below decide between Null
					// and one of the operands.
					if (Elrevia.Vcl.VariantHelper.NullStrictOperations)
					{
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LogicalAnd");
						@result = Elrevia.Vcl.VariantHelper.Unassigned();
					}
					else if (vLeftResolved == VtNull)
					{
						// A null left gives Null unless the right is a definite false, in which
						// case the right operand itself is returned. For example, Null and False
						// yields the False operand, and Null and True yields Null. When the left
						// is not null, a true left with a null right gives Null; otherwise ALeft
						// is returned unchanged, so False and Null yields the False operand.
						if (vRightResolved == VtNull || Elrevia.Vcl.VariantHelper.ToBoolean(ARight))
							@result = Elrevia.Vcl.VariantHelper.Null();
						else
							@result = ARight;
					}
					else if (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) && vRightResolved == VtNull)
						@result = Elrevia.Vcl.VariantHelper.Null();
					else
						@result = ALeft;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					// A boolean pair goes to AndBoolean, so the result stays a boolean variant
					// rather than an integer.
					@result = Elrevia.Vcl.VariantHelper.AndBoolean(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					// Each integer category maps to the helper of the same width and signedness.
					// For example, a pair placed in stU32 uses AndUInt32, not the signed 32-bit
					// helper.
					@result = Elrevia.Vcl.VariantHelper.AndInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.AndUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.AndInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.AndUInt64(ALeft, ARight);
					break;
				}
				
				// Decimal, date-time, double and string pairs have no helper of their own. They
				// are routed to the same AndInt64 helper as the I64 case, so adding a new category
				// here means choosing its helper explicitly.
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.AndInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					// For object pairs, both op_BitwiseAnd and op_LogicalAnd are offered as
					// candidate operator method names. If FindBinaryMethodInvoke reports no match,
					// AndInt64 is used as the fallback.
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_BitwiseAnd", "op_LogicalAnd"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.AndInt64(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// OR counterpart of op_LogicalAnd, with the same dispatch. It differs only in its null
		/// logic, where a definite true operand decides the result instead of a definite false one.
		/// </summary>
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
					// The label LogicalOr is what gets passed to the error report together with
					// both resolved type codes. If the call returns, the result becomes
					// Unassigned.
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
					else if (vLeftResolved == VtNull)
					{
						// A null left gives Null unless the right is a definite true, which is
						// then returned: Null or True yields the True operand, and Null or False
						// yields Null. When the left is not null, a false left with a null right
						// gives Null; otherwise ALeft is returned, so True or Null yields the True
						// operand.
						if (vRightResolved == VtNull || !Elrevia.Vcl.VariantHelper.ToBoolean(ARight))
							@result = Elrevia.Vcl.VariantHelper.Null();
						else
							@result = ARight;
					}
					else if (!Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) && vRightResolved == VtNull)
						@result = Elrevia.Vcl.VariantHelper.Null();
					else
						@result = ALeft;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					// Boolean pairs stay boolean through OrBoolean, while the integer categories
					// below use the helper of matching width and signedness.
					@result = Elrevia.Vcl.VariantHelper.OrBoolean(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.OrInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.OrUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.OrInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.OrUInt64(ALeft, ARight);
					break;
				}
				
				// Decimal, date-time, double and string pairs all share OrInt64 with the I64 case.
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.OrInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					// Object operands may answer through either op_BitwiseOr or op_LogicalOr. When
					// neither is found, OrInt64 is the fallback.
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_BitwiseOr", "op_LogicalOr"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.OrInt64(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Exclusive OR for variant operands. No single operand can decide an XOR result, so a null
		/// operand produces Null whenever strict null handling is off.
		/// </summary>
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
					// The label passed for this operator is LogicalXor, which differs from the
					// method name op_ExclusiveOr. Keep it consistent with the null error label
					// further down.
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
					// With NullStrictOperations off, Null xor True and Null xor False both give
					// Null. The operands are never examined here, unlike the AND and OR branches.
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
					// Boolean pairs use XorBoolean. Integer pairs use the helper of their exact
					// width and signedness.
					@result = Elrevia.Vcl.VariantHelper.XorBoolean(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.XorInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.XorUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.XorInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.XorUInt64(ALeft, ARight);
					break;
				}
				
				// Decimal, date-time, double and string pairs are combined through XorInt64, the
				// same helper the I64 case uses.
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.XorInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					// Only op_ExclusiveOr is offered as a candidate name, because XOR has no
					// separate logical operator name. XorInt64 is the fallback.
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_ExclusiveOr"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.XorInt64(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Shifts the left operand by the count in the right operand. The shift helper is chosen by
		/// the pair's category, and empty or null pairs give Unassigned or Null.
		/// </summary>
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
					// A null operand yields Null unless NullStrictOperations is set, in which case
					// the LeftShift null error is reported and Unassigned follows if that call
					// returns.
					if (Elrevia.Vcl.VariantHelper.NullStrictOperations)
					{
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LeftShift");
						@result = Elrevia.Vcl.VariantHelper.Unassigned();
					}
					else
						@result = Elrevia.Vcl.VariantHelper.Null();
					break;
				}
				
				// Boolean pairs have no shift helper of their own. They take the same ShlInt32
				// path as 32-bit signed integers.
				case Elrevia.Vcl.TSimpleType.stBoo:
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.ShlInt32(ALeft, ARight);
					break;
				}
				
				// Unsigned and 64-bit categories each use their own helper, so the width of the
				// shifted value follows the pair's category.
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.ShlUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.ShlInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.ShlUInt64(ALeft, ARight);
					break;
				}
				
				// Decimal, date-time, double and string pairs are shifted through ShlInt64.
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.ShlInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					// Object operands are offered op_LeftShift and op_SignedLeftShift as candidate
					// operator names. If neither is found, ShlInt64 is the fallback.
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_LeftShift", "op_SignedLeftShift"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.ShlInt64(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Right-shift counterpart of op_LeftShift, with identical category handling and the Shr
		/// helpers in place of Shl.
		/// </summary>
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
				
				// As with left shift, boolean pairs share the Int32 helper, here ShrInt32.
				case Elrevia.Vcl.TSimpleType.stBoo:
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.ShrInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.ShrUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.ShrInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.ShrUInt64(ALeft, ARight);
					break;
				}
				
				// Non-integer categories are shifted through ShrInt64.
				case Elrevia.Vcl.TSimpleType.stDec:
				case Elrevia.Vcl.TSimpleType.stDtm:
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.ShrInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					// Candidate names are op_RightShift and op_SignedRightShift, with ShrInt64 as
					// the fallback.
					if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_RightShift", "op_SignedRightShift"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.ShrInt64(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Equality returns a plain bool, not a variant. Because a bool cannot hold Unassigned or
		/// Null, error and null cases collapse to false.
		/// </summary>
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
					// After the error report, false is returned if VarInvalidOpError comes back.
					Elrevia.Vcl.VariantHelper.VarInvalidOpError("Equal", vLeftResolved, vRightResolved);
					@result = false;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stEmp:
				{
					// Only a pair of two empty operands counts as equal. An empty operand paired
					// with anything else in this category gives false.
					@result = vLeftResolved == VtEmpty && vRightResolved == VtEmpty;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					// The result starts false. ncrError reports the comparison as an invalid null
					// operation. ncrLoose makes Null equal to Null and to nothing else. Any other
					// rule leaves the result false, so even Null = Null is false.
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved == VtNull && vRightResolved == VtNull;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("Equal");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						// Both operands are converted with ToBoolean and the truth values are
						// compared. If either conversion throws, the comparison is retried through
						// EqualInt32.
						@result = Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) == Elrevia.Vcl.VariantHelper.ToBoolean(ARight);
					}
					catch (System.Exception e)
					{
						// RuntimeWrappedException wraps thrown objects that do not derive from
						// Exception. Unwrapping it stores the originally thrown object in
						// ThreadError for the duration of the fallback.
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.EqualInt32(ALeft, ARight);
						// ThreadError is reset only after the fallback returns. If EqualInt32
						// itself throws, the stored error is still in place when that exception
						// propagates.
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.EqualInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.EqualUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.EqualInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.EqualUInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					// Decimal pairs compare through EqualDecimal, keeping decimal precision rather
					// than going through double.
					@result = Elrevia.Vcl.VariantHelper.EqualDecimal(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						// Date-time pairs are equal when CompareTo returns 0. If ToDateTime fails
						// on either operand, EqualDouble decides instead.
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) == 0;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.EqualDouble(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					// Double and string pairs share EqualDouble.
					@result = Elrevia.Vcl.VariantHelper.EqualDouble(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					// Object pairs are tried in three stages. First FindUnifiedCompare supplies a
					// relationship. Next, a user op_Equality is looked up. Last, Object.Equals is
					// used.
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrEqual;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_Equality"}, out @result))
					{
						try
						{
							// Object.Equals gives true for two null references or the same
							// instance; otherwise it defers to the left operand's Equals.
							@result = System.Object.Equals(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							// Unlike the other catch blocks, this one stores the exception without
							// unwrapping RuntimeWrappedException. It then hands the exception, the
							// Equal label and both operands to UnhandledOperationException, and
							// false follows if that returns.
							Elrevia.Delphi.Units.System.ThreadError = e;
							Elrevia.Vcl.VariantHelper.UnhandledOperationException(e, "Equal", ALeft, ARight);
							@result = false;
							Elrevia.Delphi.Units.System.ThreadError = null;
						}
					}
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Inequality mirrors op_Equality case by case with negated outcomes. The exceptions are
		/// the error and null paths, which still start from or return false.
		/// </summary>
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
					// Empty <> Empty is false. An empty operand against any other operand in this
					// category is true.
					@result = vLeftResolved != VtEmpty || vRightResolved != VtEmpty;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					// Under ncrLoose, Null <> 5 is true and Null <> Null is false. Under any rule
					// other than ncrLoose and ncrError, the result stays false, so in that mode =
					// and <> both return false for null pairs rather than being complements.
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved != VtNull || vRightResolved != VtNull;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("NotEqual");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						// Truth values are compared after ToBoolean. If conversion fails,
						// NotEqualInt32 is the fallback, with the unwrapped exception held in
						// ThreadError meanwhile.
						@result = Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) != Elrevia.Vcl.VariantHelper.ToBoolean(ARight);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.NotEqualInt32(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.NotEqualInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.NotEqualUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.NotEqualInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.NotEqualUInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.NotEqualDecimal(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						// Date-time pairs differ when CompareTo is nonzero. NotEqualDouble is the
						// fallback if conversion throws.
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) != 0;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.NotEqualDouble(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.NotEqualDouble(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					// For objects, a unified relationship other than vrEqual means unequal.
					// Otherwise a user op_Inequality is tried.
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R != Elrevia.Vcl.TVariantRelationship.vrEqual;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_Inequality"}, out @result))
					{
						try
						{
							// The last resort negates op_Equality, which runs the whole dispatch
							// again and, for object pairs, can end in Object.Equals. A throw from
							// it is reported under the NotEqual label and gives false.
							@result = !Elrevia.Vcl.VariantHelper.op_Equality(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							Elrevia.Delphi.Units.System.ThreadError = e;
							Elrevia.Vcl.VariantHelper.UnhandledOperationException(e, "NotEqual", ALeft, ARight);
							@result = false;
							Elrevia.Delphi.Units.System.ThreadError = null;
						}
					}
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Less-than comparison returning bool. Empty and, under the loose rule, Null sort below
		/// every other value.
		/// </summary>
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
					// Empty < 5 is true. Empty < Empty and 5 < Empty are false.
					@result = vLeftResolved == VtEmpty && vRightResolved != VtEmpty;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						// Under ncrLoose, Null sorts below any non-null value: Null < 5 is true,
						// while Null < Null and 5 < Null are false.
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved == VtNull && vRightResolved != VtNull;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LessThan");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						// Booleans are mapped to 0 and 1 as unsigned values, so False sorts before
						// True. False < True evaluates 0 < 1 and gives true.
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) < (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.LessThanInt32(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanUInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanDecimal(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						// Less-than is detected by CompareTo returning exactly -1. This relies on
						// the CompareTo of the value ToDateTime produces yielding -1, 0 or 1.
						// Conversion failure falls back to LessThanDouble.
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) == -1;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.LessThanDouble(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanDouble(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					// Only vrLessThan counts as true from the unified relationship. Without one, a
					// user op_LessThan is tried, then LessThanDouble. That last step has no catch
					// here, so its exceptions reach the caller.
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrLessThan;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_LessThan"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.LessThanDouble(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Less-than-or-equal comparison returning bool. Each case tests the non-greater outcome
		/// directly instead of calling op_LessThan and op_Equality, except in the last object
		/// fallback.
		/// </summary>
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
					// Only the left operand matters here: Empty <= Empty and Empty <= 5 are true,
					// while 5 <= Empty is false.
					@result = vLeftResolved == VtEmpty;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved == VtNull;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("LessThanOrEqual");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						// True <= False evaluates 1 <= 0 and gives false. Every other boolean pair
						// gives true.
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) <= (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualInt32(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualUInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualDecimal(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						// A CompareTo result other than 1 means less or equal. This accepts -1 and
						// 0 and, like the other date-time branches, relies on results being
						// exactly -1, 0 or 1.
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) != 1;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualDouble(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualDouble(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					// A unified relationship of vrEqual or vrLessThan counts as true. Without one,
					// a user op_LessThanOrEqual is tried.
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrEqual || R == Elrevia.Vcl.TVariantRelationship.vrLessThan;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_LessThanOrEqual"}, out @result))
					{
						try
						{
							// The numeric comparison comes first. If it throws, the result is
							// rebuilt as op_LessThan || op_Equality; each of those reruns
							// FindSimpleType, and op_Equality is skipped when op_LessThan is
							// already true.
							@result = Elrevia.Vcl.VariantHelper.LessThanOrEqualDouble(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
							Elrevia.Delphi.Units.System.ThreadError = vE;
							try
							{
								@result = Elrevia.Vcl.VariantHelper.op_LessThan(ALeft, ARight) || Elrevia.Vcl.VariantHelper.op_Equality(ALeft, ARight);
							}
							catch (System.Exception e1)
							{
								Elrevia.Delphi.Units.System.ThreadError = e1;
								// When the rebuilt comparison also fails, the inner exception is
								// reported under the LessThanOrEqual label and false is returned
								// if the report does not throw.
								Elrevia.Vcl.VariantHelper.UnhandledOperationException(e1, "LessThanOrEqual", ALeft, ARight);
								@result = false;
								Elrevia.Delphi.Units.System.ThreadError = null;
							}
							// This reset runs after the inner try finishes, so ThreadError is null
							// once the outer catch completes normally, whichever inner path ran.
							Elrevia.Delphi.Units.System.ThreadError = null;
						}
					}
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Greater-than comparison returning bool. It mirrors op_LessThan with the operand roles
		/// swapped in the empty and null rules.
		/// </summary>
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
					// 5 > Empty is true. Empty > Empty and Empty > 5 are false.
					@result = vLeftResolved != VtEmpty && vRightResolved == VtEmpty;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vLeftResolved != VtNull && vRightResolved == VtNull;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("GreaterThan");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						// True > False evaluates 1 > 0 and gives true. Every other boolean pair
						// gives false.
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) > (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.GreaterThanInt32(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanUInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanDecimal(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						// Greater-than requires CompareTo to return exactly 1. Conversion failure
						// falls back to GreaterThanDouble.
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) == 1;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.GreaterThanDouble(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanDouble(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					// Only vrGreaterThan counts from the unified relationship. A user
					// op_GreaterThan comes next, then GreaterThanDouble, with no local catch
					// around it.
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
						@result = R == Elrevia.Vcl.TVariantRelationship.vrGreaterThan;
					else if (!Elrevia.Vcl.VariantHelper.FindBinaryMethodInvoke(ALeft, ARight, new string[] {"op_GreaterThan"}, out @result))
						@result = Elrevia.Vcl.VariantHelper.GreaterThanDouble(ALeft, ARight);
					break;
				}
				
			}
			return @result;
		}
		
		/// <summary>
		/// Greater-than-or-equal comparison returning bool, structured like op_LessThanOrEqual with
		/// the directions reversed.
		/// </summary>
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
					// Only the right operand matters: Empty >= Empty and 5 >= Empty are true,
					// while Empty >= 5 is false.
					@result = vRightResolved == VtEmpty;
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stNul:
				{
					@result = false;
					if (Elrevia.Vcl.VariantHelper.NullEqualityRule != Elrevia.Vcl.TNullCompareRule.ncrError)
					{
						// Under ncrLoose, the result is true exactly when the right is null, so 5
						// >= Null and Null >= Null are true and Null >= 5 is false.
						if (Elrevia.Vcl.VariantHelper.NullEqualityRule == Elrevia.Vcl.TNullCompareRule.ncrLoose)
							@result = vRightResolved == VtNull;
					}
					else
						Elrevia.Vcl.VariantHelper.VarInvalidNullOpError("GreaterThanOrEqual");
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stBoo:
				{
					try
					{
						// False >= True evaluates 0 >= 1 and gives false. Every other boolean pair
						// gives true.
						@result = (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ALeft) ? 1 : 0) >= (uint) (Elrevia.Vcl.VariantHelper.ToBoolean(ARight) ? 1 : 0);
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualInt32(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI32:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU32:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualUInt32(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stI64:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stU64:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualUInt64(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDec:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualDecimal(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDtm:
				{
					try
					{
						// A CompareTo result other than -1 means greater or equal, which accepts 0
						// and 1.
						@result = Elrevia.Vcl.VariantHelper.ToDateTime(ALeft).CompareTo(Elrevia.Vcl.VariantHelper.ToDateTime(ARight)) != -1;
					}
					catch (System.Exception e)
					{
						object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
						Elrevia.Delphi.Units.System.ThreadError = vE;
						@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualDouble(ALeft, ARight);
						Elrevia.Delphi.Units.System.ThreadError = null;
					}
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stDbl:
				case Elrevia.Vcl.TSimpleType.stStr:
				{
					@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualDouble(ALeft, ARight);
					break;
				}
				
				case Elrevia.Vcl.TSimpleType.stObj:
				{
					
					Elrevia.Vcl.TVariantRelationship R;
					if (Elrevia.Vcl.VariantHelper.FindUnifiedCompare(ALeft, ARight, out R))
					{
						// vrEqual and vrGreaterThan give true. Every other relationship value
						// falls to the default branch and gives false.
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
							// Same fallback chain as op_LessThanOrEqual: the numeric comparison,
							// then op_GreaterThan || op_Equality if that throws, then
							// UnhandledOperationException with the GreaterThanOrEqual label if the
							// rebuilt comparison also fails.
							@result = Elrevia.Vcl.VariantHelper.GreaterThanOrEqualDouble(ALeft, ARight);
						}
						catch (System.Exception e)
						{
							object vE = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
							Elrevia.Delphi.Units.System.ThreadError = vE;
							try
							{
								@result = Elrevia.Vcl.VariantHelper.op_GreaterThan(ALeft, ARight) || Elrevia.Vcl.VariantHelper.op_Equality(ALeft, ARight);
							}
							catch (System.Exception e1)
							{
								Elrevia.Delphi.Units.System.ThreadError = e1;
								Elrevia.Vcl.VariantHelper.UnhandledOperationException(e1, "GreaterThanOrEqual", ALeft, ARight);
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
		
		/// <summary>
		/// Implicit conversion from DBNull. It returns the same instance typed as object, so the
		/// value enters variant code unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32),]
		[return: Elrevia.Vcl.Variant()]
		public static object op_Implicit([System.Runtime.InteropServices.In] System.DBNull AValue)
		{
			return AValue;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32),]
		[return: Elrevia.Vcl.Variant()]
		public static object op_Implicit([System.Runtime.InteropServices.In] System.Int16 AValue)
		{
			// Boxing keeps the runtime type Int16. The value is not widened to Int32 before it
			// reaches the category dispatch above.
			return AValue;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[Elrevia.Delphi.TMethodAttribute(32),]
		[return: Elrevia.Vcl.Variant()]
		public static object op_Implicit([System.Runtime.InteropServices.In] System.Int32 AValue)
		{
			// Int32 values are boxed as they are, with no conversion.
			return AValue;
		}
	}
}
