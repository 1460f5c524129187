/*
 * Static variant helper routines that work on plain .NET objects, with a registry of custom types
 * and integer type codes. VarType maps a System.Type to a code: first a TypeCode lookup table,
 * then special cases for Currency, TDateTime, arrays and registered custom types. VarTypeAsText
 * and VarTypeToSystemType map codes back to names and types. The custom registry (CustomVarTypes,
 * LastCustomVarType) is shared state: writers hold CustomVarTypeLocker for writing and readers for
 * reading. The conversion, comparison and state routines build on these mappings, and failures go
 * through the throwing error helpers, which format localized SysConst messages.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
namespace Elrevia.Vcl
{
	public partial class VariantHelper : TClassHelperBase
	{
		/// <summary>
		/// Codes 0 through VtLastStandard (23) are standard codes, resolved by the CVarTypeAsText
		/// and CVarTypeToClass tables.
		/// </summary>
		private const System.Int32 VtEmpty = 0;
		private const System.Int32 VtNull = 1;
		private const System.Int32 VtCurrency = 6;
		private const System.Int32 VtDate = 7;
		private const System.Int32 VtVariant = 12;
		private const System.Int32 VtLastStandard = 23;
		/// <summary>
		/// A custom type stored at registry index V gets code V + 256, so index 0 is code 256.
		/// </summary>
		private const System.Int32 VtFirstCustom = 256;
		/// <summary>
		/// A bit flag (0x2000) ORed onto an element code; callers test it with &amp; and strip it
		/// with ^.
		/// </summary>
		private const System.Int32 VtArray = 8192;
		/// <summary>
		/// The highest registry index allowed, so the largest custom code is 3839 + 256 = 4095.
		/// </summary>
		private const System.Int32 VtLastCustomIndex = 3839;
		/// <summary>
		/// Registry capacity grows in whole blocks of 15 slots; see the rounding in
		/// RegisterCustomVariantType.
		/// </summary>
		private const System.Int32 CustomTypesGrowBy = 15;
		
		/// <summary>
		/// Always throws. ASourceType is turned into text through VarTypeAsText, so if the code is
		/// not a known code, that call throws the invalid-var-type error before this message is
		/// built.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarInvalidInvokeError([In] System.String AMethod, [In] System.Int32 ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidInvokeError.InvokeErrorKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantInvalidInvoke"), new object[]{AMethod, VarTypeAsText(ASourceType)});
		}
		
		/// <summary>
		/// Always throws; same as the overload above, but names both the source and destination
		/// types in the message.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarInvalidInvokeError([In] System.String AMethod, [In] System.Int32 ASourceType, [In] System.Int32 ADestType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidInvokeError.InvokeErrorKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantInvalidInvoke"), new object[]{AMethod, VarTypeAsText(ASourceType), VarTypeAsText(ADestType)});
		}
		
		/// <summary>
		/// Always throws EVariantInvalidArgError with the generic SVarInvalid message.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarInvalidArgError()
		{
			throw new EVariantInvalidArgError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVarInvalid"));
		}
		
		/// <summary>
		/// Always throws. The raw numeric code goes into the message, not its text, because
		/// VarTypeAsText would itself fail on an invalid code.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarInvalidVarTypeError([In] System.Int32 ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidVarTypeError.InvalidVarTypeKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantInvalidVarType"), new object[]{ASourceType});
		}
		
		/// <summary>
		/// Always throws, without naming any types.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarTypeCastError()
		{
			throw new EVariantTypeCastError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SInvalidVarCast"));
		}
		
		/// <summary>
		/// Always throws; reports that a cast on the given source type failed.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarTypeCastError([In] System.Int32 ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastError.TypeCastKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantTypeCastOn"), new object[]{VarTypeAsText(ASourceType)});
		}
		
		/// <summary>
		/// Always throws; reports a failed cast from the source type to the destination type.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarTypeCastError([In] System.Int32 ASourceType, [In] System.Int32 ADestType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastError.TypeCastKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantTypeCastTo"), new object[]{VarTypeAsText(ASourceType), VarTypeAsText(ADestType)});
		}
		
		/// <summary>
		/// Always throws. The message uses the cast-to format, with the null code as the source and
		/// ASourceType as the target.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarTypeNullCastError([In] System.Int32 ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantTypeNullCastError.TypeNullCastKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantTypeCastTo"), new object[]{VarTypeAsText(ASourceType), VarTypeAsText(VtNull)});
		}
		
		/// <summary>
		/// Always throws the overflow error. CopyAsSystemType does not retry a conversion after
		/// this error.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarTypeCastOverflowError([In] System.Int32 ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastOverflowError.TypeCastOverflowKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVarTypeConvertOverflow1"), new object[]{VarTypeAsText(ASourceType)});
		}
		
		/// <summary>
		/// Always throws; two-type form of the overflow error.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarTypeCastOverflowError([In] System.Int32 ASourceType, [In] System.Int32 ADestType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastOverflowError.TypeCastOverflowKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVarTypeConvertOverflow2"), new object[]{VarTypeAsText(ASourceType), VarTypeAsText(ADestType)});
		}
		
		/// <summary>
		/// Always throws EVariantIsEmptyError.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarIsEmptyError()
		{
			throw new EVariantIsEmptyError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVarIsEmpty"));
		}
		
		/// <summary>
		/// Always throws; raised by ArrayElementsType when a value has no array flag.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarNotAnArrayError()
		{
			throw new EVariantNotAnArrayError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVarInvalid"));
		}
		
		/// <summary>
		/// Always throws; raised by VarTypeToSystemType when a code carries the array flag.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarIsAnArrayError()
		{
			throw new EVariantIsAnArrayError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVarInvalid"));
		}
		
		/// <summary>
		/// Always throws; reports illegal bounds when an array is created.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarArrayCreateIllegalBoundsError()
		{
			throw new EVariantArrayCreateError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantArrayCreateErrorIllegalBounds"));
		}
		
		/// <summary>
		/// Always throws; the dimension number is put into the formatted message.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarArrayInvalidDimError(System.Int32 Dim)
		{
			throw EVariantError.CreateFmt(EVariantArrayInvalidDim.ArrayInvalidDimKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantArrayInvalidDim"), new object[]{Dim});
		}
		
		/// <summary>
		/// Always throws; raised when registering would go past index VtLastCustomIndex.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarTooManyCustomTypesError()
		{
			throw new EVariantTooManyCustomTypes(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVarTypeTooManyCustomTypes"));
		}
		
		/// <summary>
		/// Always throws the standard DivideByZeroException, with a localized message.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void VarDivideByZeroError()
		{
			throw new System.DivideByZeroException(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SDivByZero"));
		}
		
		/// <summary>
		/// HandleExceptionTranslation decides whether E should become a variant cast error. If it
		/// returns true, a cast error naming both types is thrown. If it returns false, this method
		/// returns normally and the caller goes on.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void UnhandledConversionException(System.Exception E, [In] System.Int32 OldType, [In] System.Int32 NewType)
		{
			// The codes are passed in by the caller, so nothing here calls VarType on the values.
			if (HandleExceptionTranslation(E, OldType, NewType))
			{
				VarTypeCastError(OldType, NewType);
			}
		}
		
		/// <summary>
		/// Two-operand form: both operand codes are computed from the values, first for the
		/// translation check and again for the error message.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void UnhandledOperationException(System.Exception E, [In] System.String AOperation, [Variant] [In] System.Object ALeft, [Variant] [In] System.Object ARight)
		{
			if (HandleExceptionTranslation(E, VarType(ALeft), VarType(ARight)))
			{
				VarInvalidOpError(AOperation, VarType(ALeft), VarType(ARight));
			}
		}
		
		/// <summary>
		/// One-operand form of the operation translation; the error is only thrown if
		/// HandleExceptionTranslation returns true.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void UnhandledOperationException(System.Exception E, [In] System.String AOperation, [Variant] [In] System.Object AValue)
		{
			if (HandleExceptionTranslation(E, VarType(AValue)))
			{
				VarInvalidOpError(AOperation, VarType(AValue));
			}
		}
		
		/// <summary>
		/// Same pattern as UnhandledOperationException, but the replacement error is the
		/// invalid-invoke error naming AMethod.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void UnhandledInvokeException(System.Exception E, [In] System.String AMethod, [Variant] [In] System.Object ALeft, [Variant] [In] System.Object ARight)
		{
			if (HandleExceptionTranslation(E, VarType(ALeft), VarType(ARight)))
			{
				VarInvalidInvokeError(AMethod, VarType(ALeft), VarType(ARight));
			}
		}
		
		/// <summary>
		/// One-value form of the invoke translation.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static void UnhandledInvokeException(System.Exception E, [In] System.String AMethod, [Variant] [In] System.Object AValue)
		{
			if (HandleExceptionTranslation(E, VarType(AValue)))
			{
				VarInvalidInvokeError(AMethod, VarType(AValue));
			}
		}
		
		/// <summary>
		/// Registers ASystemType and returns its custom code (index + 256). If the type is already
		/// registered, its existing code is returned. If BeginWrite returns false, nothing is
		/// registered and the result is -1.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Int32 RegisterCustomVariantType([In] System.Type ASystemType)
		{
			System.Int32 Result;
			if (CustomVarTypeLocker.BeginWrite())
			{
				try
				{
					System.Int32 VType;
					// This linear search for an exact match makes registration idempotent. The
					// early return still runs the finally block, so the write lock is released.
					for (System.Int32 V = 0, stop = LastCustomVarType + 1; V != stop; V++)
					{
						if (CustomVarTypes[V].Equals(ASystemType))
						{
							return checked((V + VtFirstCustom));
						}
					}
					VType = checked((LastCustomVarType + 1));
					// If the limit is exceeded, the error thrown here passes through the finally
					// block, so the lock is released and the registry stays unchanged.
					if (VType > VtLastCustomIndex)
					{
						VarTooManyCustomTypesError();
					}
					if (VType >= ((CustomVarTypes != null) ? CustomVarTypes.Length : 0))
					{
						System.Type[] NewTypes = CustomVarTypes;
						// Rounds capacity up to the next multiple of 15 above VType: VType 0 gives
						// (0/15+1)*15 = 15; VType 15 gives 30; VType 29 gives 30.
						System.Int32 NewLen = checked(((VType / CustomTypesGrowBy + 1) * CustomTypesGrowBy));
						CustomVarTypes = new System.Type[NewLen];
						if (NewTypes != null)
						{
							// Copies the existing entries into the larger array so that every
							// earlier index keeps its type and code.
							System.Array.Copy(NewTypes, CustomVarTypes, System.Math.Min(NewTypes.Length, NewLen));
						}
					}
					CustomVarTypes[VType] = ASystemType;
					// LastCustomVarType is updated only after the slot is filled. Every loop
					// bounds itself by this value, so a reader never sees an index whose slot has
					// not been assigned.
					LastCustomVarType = VType;
					Result = checked((VType + VtFirstCustom));
				}
				finally
				{
					CustomVarTypeLocker.EndWrite();
				}
			}
			else
			{
				Result = -1;
			}
			return Result;
		}
		
		/// <summary>
		/// Searches the registry for a type whose class name matches AClassName (CompareStrings
		/// returns 0). On a match it builds an instance with the public parameterless constructor.
		/// The result reports whether ACustomVariant is non-null afterwards.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean FindCustomVariantType([In] System.String AClassName, [Variant] out System.Object ACustomVariant)
		{
			// The out value is set to Unassigned() first, so it has a defined value when no name
			// matches or the matched type has no parameterless constructor.
			ACustomVariant = Unassigned();
			CustomVarTypeLocker.BeginRead();
			try
			{
				for (System.Int32 Index = 0, stop = LastCustomVarType + 1; Index != stop; Index++)
				{
					if (Elrevia.Delphi.Units.System.CompareStrings(Elrevia.Delphi.TObjectHelper.ClassName(Elrevia.Delphi.Units.System.GetMetaTypeObject(CustomVarTypes[Index].TypeHandle)), AClassName) == 0)
					{
						System.Type InstanceType = CustomVarTypes[Index];
						ConstructorInfo constructorInfo = InstanceType.GetConstructor(new System.Type[0]);
						if (constructorInfo != null)
						{
							ACustomVariant = constructorInfo.Invoke(new object[0]);
						}
						// The search stops at the first match even if no instance could be built,
						// so a later type with the same class name is never tried.
						break;
					}
				}
			}
			finally
			{
				CustomVarTypeLocker.EndRead();
			}
			return ACustomVariant != null;
		}
		
		/// <summary>
		/// Delegates to VarTypeOfObject, which uses the value's runtime type.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Int32 VarType([Variant] [In] System.Object AValue)
		{
			return VarTypeOfObject(AValue);
		}
		
		/// <summary>
		/// Maps a System.Type to a code. A null type gives VtEmpty. Other types are looked up by
		/// TypeCode. When the table gives VtVariant, the type is checked in turn as Currency,
		/// TDateTime, array, and then as a registered custom type.
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Int32 VarType([In] System.Type ASystemType)
		{
			System.Int32 Result;
			if (ASystemType == null)
			{
				Result = VtEmpty;
			}
			else
			{
				// The table is indexed by the TypeCode's integer value, so it must have an entry
				// for every TypeCode.
				Result = Elrevia.Vcl.Units.Variants.CTypeCodeToVarTypeArray[(System.Int32)System.Type.GetTypeCode(ASystemType)];
				if (Result == VtVariant)
				{
					if (ASystemType.Equals(typeof(Elrevia.Delphi.Currency)))
					{
						Result = VtCurrency;
					}
					else
					{
						if (ASystemType.Equals(typeof(Elrevia.Delphi.TDateTime)))
						{
							Result = VtDate;
						}
						else
						{
							if (ASystemType.IsArray)
							{
								// Default for arrays: an array of variants. This applies to jagged
								// arrays, whose element type is itself an array.
								Result = VtVariant | VtArray;
								if (ASystemType.HasElementType)
								{
									System.Type sType = ASystemType.GetElementType();
									if (!sType.IsArray)
									{
										// For a one-level array the element code is found by
										// recursion and combined with the flag; for example int[]
										// gives VtArray | VarType(typeof(int)).
										Result = VtArray | VarType(ASystemType.GetElementType());
									}
								}
							}
							else
							{
								CustomVarTypeLocker.BeginRead();
								try
								{
									// An exact match is tried first, so a type registered in its
									// own right gets its own code and not the code of a registered
									// base type.
									for (System.Int32 Type = 0, stop = LastCustomVarType + 1; Type != stop; Type++)
									{
										if (CustomVarTypes[Type].Equals(ASystemType))
										{
											return checked((Type + VtFirstCustom));
										}
									}
									// The second pass accepts subclasses or implementers of a
									// registered type. The first registered assignable entry wins,
									// and the finally block releases the read lock on return.
									for (System.Int32 Type = 0, stop = LastCustomVarType + 1; Type != stop; Type++)
									{
										if (CustomVarTypes[Type].IsAssignableFrom(ASystemType))
										{
											return checked((Type + VtFirstCustom));
										}
									}
								}
								finally
								{
									CustomVarTypeLocker.EndRead();
								}
							}
						}
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Null gives VtEmpty. Any other object is classified by its runtime type through
		/// VarType(Type).
		/// </summary>
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Int32 VarTypeOfObject([In] System.Object AObject)
		{
			System.Int32 Result;
			if (AObject == null)
			{
				Result = VtEmpty;
			}
			else
			{
				Result = VarType(AObject.GetType());
			}
			return Result;
		}
		
		// #region VarType* methods
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.String VarTypeAsText([In] [Variant] System.Object AValue)
		{
			System.String Result;
			System.Int32 LVarType = VarType(AValue);
			if ((LVarType & VtArray) != 0)
			{
				// XOR removes the array flag: for an int array the code 8192 | c becomes c, and
				// that code is described.
				Result = Elrevia.Vcl.Units.SysUtils.Format("Array of %s", new object[]{VarTypeAsText(LVarType ^ VtArray)});
			}
			else
			{
				if (LVarType == VtVariant)
				{
					Result = Elrevia.Delphi.TObjectHelper.ClassName(Elrevia.Delphi.Units.System.GetMetaObject(AValue));
				}
				else
				{
					Result = VarTypeAsText(LVarType);
				}
			}
			return Result;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.String VarTypeAsText([In] System.Int32 AVarType)
		{
			System.String Result = default(System.String);
			System.Type LSystemType;
			if ((AVarType & VtArray) != 0)
			{
				Result = Elrevia.Vcl.Units.SysUtils.Format("Array of %s", new object[]{VarTypeAsText(AVarType ^ VtArray)});
			}
			else
			{
				if ((AVarType >= VtEmpty) && (AVarType <= VtLastStandard))
				{
					Result = Elrevia.Vcl.Units.Variants.CVarTypeAsText[AVarType];
				}
				else
				{
					LSystemType = VarTypeToSystemType(AVarType);
					if (LSystemType != null)
					{
						Result = Elrevia.Delphi.TObjectHelper.ClassName(Elrevia.Delphi.Units.System.GetMetaTypeObject(LSystemType.TypeHandle));
					}
					else
					{
						VarInvalidVarTypeError(AVarType);
					}
				}
			}
			return Result;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Type VarTypeToSystemType([In] System.Int32 AVarType)
		{
			System.Type Result = null;
			if ((AVarType >= VtEmpty) && (AVarType <= VtLastStandard))
			{
				Result = Elrevia.Vcl.Units.Variants.CVarTypeToClass[AVarType];
			}
			else
			{
				if ((AVarType & VtArray) != 0)
				{
					VarIsAnArrayError();
				}
				else
				{
					CustomVarTypeLocker.BeginRead();
					try
					{
						// Code 257 gives index 1. Codes 24..255 give a negative index and codes
						// past the last registered index are too high; both throw before the array
						// is read.
						System.Int32 Index = checked(AVarType - VtFirstCustom);
						if ((Index < 0) || (Index > LastCustomVarType))
						{
							VarInvalidVarTypeError(AVarType);
						}
						Result = CustomVarTypes[Index];
					}
					finally
					{
						CustomVarTypeLocker.EndRead();
					}
				}
			}
			return Result;
		}
		
		// #endregion

		// #region Type casting functions
		[Elrevia.Delphi.TMethod(38)]
		[return: Variant]
		public static System.Object Unassigned()
		{
			return op_Implicit((System.DBNull)null);
		}
		
		[Elrevia.Delphi.TMethod(38)]
		[return: Variant]
		public static System.Object Null()
		{
			return System.Convert.DBNull;
		}
		// #endregion

		// #region State checking functions
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean IsEmpty([Variant] [In] System.Object AValue)
		{
			// Checks for a null reference only; a DBNull value is not empty.
			return AValue == null;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean IsNull([Variant] [In] System.Object AValue)
		{
			return AValue is DBNull;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean IsClear([Variant] [In] System.Object AValue)
		{
			System.Boolean Result;
			System.Int32 ItemIndex;
			TSimpleType AType = FindSimpleType(AValue, out ItemIndex);
			switch (AType)
			{
				case TSimpleType.stEmp:
					{
						Result = true;
						break;
					}
				case TSimpleType.stObj:
					{
						if (!FindObjectInvoke(AValue, new string[]{"IsClear", "get_IsClear"}, new object[]{}, out Result))
						{
							Result = false;
						}
						break;
					}
				default:
					Result = false;
					break;
			}
			return Result;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static void Clear([Variant] ref System.Object AValue)
		{
			AValue = Unassigned();
		}
		
		// #endregion

		[Elrevia.Delphi.TMethod(38)]
		[return: Variant]
		public static System.Object Copy([In] [Variant] System.Object AValue)
		{
			System.Object Result;
			if (AValue == null)
			{
				Result = Unassigned();
			}
			else
			{
				if (AValue is ValueType)
				{
					Result = AValue;
				}
				else
				{
					if (AValue is ICloneable)
					{
						Result = ((ICloneable)AValue).Clone();
					}
					else
					{
						VarInvalidOpError("Copy", VarType(AValue));
						Result = Unassigned();
					}
				}
			}
			return Result;
		}
		
		// #region Conversion functions
		[Elrevia.Delphi.TMethod(38)]
		[return: Variant]
		public static System.Object CopyAsVarType([In] [Variant] System.Object AValue, [In] System.Int32 AVarType)
		{
			// Passes Reattempt true. An array code or an invalid code fails inside
			// VarTypeToSystemType before any conversion starts.
			return CopyAsSystemType(AValue, VarTypeToSystemType(AVarType), true);
		}
		
		[Elrevia.Delphi.TMethod(38)]
		[return: Variant]
		public static System.Object CopyAsSystemType([In] [Variant] System.Object AValue, [In] System.Type ASystemType, [DefaultParameterValue(true)] System.Boolean Reattempt)
		{
			System.Object Result;
			try
			{
				if ((ASystemType != null) && ASystemType.IsInstanceOfType(AValue))
				{
					Result = AValue;
				}
				else
				{
					TypeCode TypeCode;
					if (ASystemType != null)
					{
						TypeCode = System.Type.GetTypeCode(ASystemType);
					}
					else
					{
						// A null target type is routed through TypeCode.Empty, so the switch
						// returns Unassigned for it.
						TypeCode = TypeCode.Empty;
					}
					// With NullStrictConvert set, a DBNull source converts only to DBNull. Any
					// other target raises the null-cast error, which the outer catch then passes
					// to UnhandledConversionException.
					if (NullStrictConvert && IsNull(AValue))
					{
						if (TypeCode == TypeCode.DBNull)
						{
							Result = Null();
						}
						else
						{
							VarTypeNullCastError(VarType(ASystemType));
							Result = Unassigned();
						}
					}
					else
					{
						try
						{
							switch (TypeCode)
							{
								case TypeCode.Empty:
							{
										Result = Unassigned();
										break;
							}
								case TypeCode.DBNull:
							{
										Result = Null();
										break;
							}
								case TypeCode.Boolean:
							{
										Result = op_Implicit(ToBoolean(AValue));
										break;
							}
								case TypeCode.Char:
							{
										Result = op_Implicit(ToChar(AValue));
										break;
							}
								case TypeCode.SByte:
							{
										Result = op_Implicit(ToSByte(AValue));
										break;
							}
								case TypeCode.Byte:
							{
										Result = op_Implicit(ToByte(AValue));
										break;
							}
								case TypeCode.Int16:
							{
										Result = op_Implicit(ToInt16(AValue));
										break;
							}
								case TypeCode.UInt16:
							{
										Result = op_Implicit(ToUInt16(AValue));
										break;
							}
								case TypeCode.Int32:
							{
										Result = op_Implicit(ToInt32(AValue));
										break;
							}
								case TypeCode.UInt32:
							{
										Result = op_Implicit(ToUInt32(AValue));
										break;
							}
								case TypeCode.Int64:
							{
										Result = op_Implicit(ToInt64(AValue));
										break;
							}
								case TypeCode.UInt64:
							{
										Result = op_Implicit(ToUInt64(AValue));
										break;
							}
								case TypeCode.Single:
							{
										Result = op_Implicit(ToSingle(AValue));
										break;
							}
								case TypeCode.Double:
							{
										Result = op_Implicit(ToDouble(AValue));
										break;
							}
								case TypeCode.Decimal:
							{
										Result = ToDecimal(AValue);
										break;
							}
								case TypeCode.DateTime:
							{
										Result = ToDateTime(AValue);
										break;
							}
								case TypeCode.String:
							{
										Result = op_Implicit(ToString(AValue));
										break;
							}
								case TypeCode.Object:
								default:
									// ASystemType is non-null here, because a null target took the
									// Empty case.
									if (ASystemType.Equals(typeof(Elrevia.Delphi.Currency)))
									{
										Result = ToCurrency(AValue);
									}
									else
									{
										if (ASystemType.Equals(typeof(Elrevia.Delphi.TDateTime)))
										{
											Result = ToTDateTime(AValue);
										}
										else
										{
											Result = ConvertToType(AValue, ASystemType);
										}
									}
							break;
							}
						}
						catch (System.Exception E)
						{
							// If a conversion fails with anything but an overflow, one retry is
							// made through ReattemptConversion. A rethrown overflow, or a failure
							// of the retry, reaches the outer catch.
							if (Reattempt && !(E is EVariantTypeCastOverflowError))
							{
								Result = ReattemptConversion(AValue, ASystemType);
							}
							else
							{
								throw;
							}
						}
					}
				}
			}
			catch (System.Exception E)
			{
				// Every failure inside the method ends here. It is translated into a cast error
				// naming both codes if HandleExceptionTranslation agrees. Otherwise the result is
				// the empty value.
				UnhandledConversionException(E, VarType(AValue), VarType(ASystemType));
				Result = Unassigned();
			}
			return Result;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.String ToStr([Variant] [In] System.Object AValue, [In] [DefaultParameterValue("")] System.String ANullString)
		{
			System.String Result = "";
			System.Int32 ItemIndex;
			switch (FindSimpleType(AValue, out ItemIndex))
			{
				case TSimpleType.stEmp:
					break;
				
				case TSimpleType.stNul:
					Result = ANullString;
					break;
				
				default:
					Result = ToString(AValue);
					break;
			}
			return Result;
		}
		// #endregion

		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean InRange([Variant] [In] System.Object AValue, [Variant] [In] System.Object AMin, [Variant] [In] System.Object AMax)
		{
			return op_GreaterThanOrEqual(AValue, AMin) && op_LessThanOrEqual(AValue, AMax);
		}
		
		[Elrevia.Delphi.TMethod(38)]
		[return: Variant]
		public static System.Object EnsureRange([Variant] [In] System.Object AValue, [Variant] [In] System.Object AMin, [Variant] [In] System.Object AMax)
		{
			System.Object Result;
			if (op_LessThan(AValue, AMin))
			{
				Result = AMin;
			}
			else
			{
				if (op_GreaterThan(AValue, AMax))
				{
					Result = AMax;
				}
				else
				{
					Result = AValue;
				}
			}
			return Result;
		}

		// #region Comparison functions
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean SameValue([Variant] [In] System.Object ALeft, [Variant] [In] System.Object ARight)
		{
			System.Boolean Result;
			System.Int32 LType = VarType(ALeft);
			System.Int32 RType = VarType(ARight);
			if (LType == VtEmpty)
			{
				Result = RType == VtEmpty;
			}
			else
			{
				if (LType == VtNull)
				{
					Result = RType == VtNull;
				}
				else
				{
					if ((RType >= VtEmpty) && (RType <= VtNull))
					{
						Result = false;
					}
					else
					{
						Result = op_Equality(ALeft, ARight);
					}
				}
			}
			return Result;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static TVariantRelationship CompareValue([Variant] [In] System.Object ALeft, [Variant] [In] System.Object ARight)
		{
			TVariantRelationship Result;
			System.Int32 LType = VarType(ALeft);
			System.Int32 RType = VarType(ARight);
			if (LType == VtEmpty)
			{
				// The table is indexed by 1 when both sides are empty and by 0 otherwise.
				Result = VariantRelationTables.CBooleanToRelationship[(RType == VtEmpty) ? 1 : 0];
			}
			else
			{
				if (LType == VtNull)
				{
					Result = VariantRelationTables.CBooleanToRelationship[(RType == VtNull) ? 1 : 0];
				}
				else
				{
					if ((RType >= VtEmpty) && (RType <= VtNull))
					{
						Result = TVariantRelationship.vrNotEqual;
					}
					else
					{
						if (op_Equality(ALeft, ARight))
						{
							Result = TVariantRelationship.vrEqual;
						}
						else
						{
							if (op_LessThan(ALeft, ARight))
							{
								Result = TVariantRelationship.vrLessThan;
							}
							else
							{
								if (op_GreaterThan(ALeft, ARight))
								{
									Result = TVariantRelationship.vrGreaterThan;
								}
								else
								{
									Result = TVariantRelationship.vrNotEqual;
								}
							}
						}
					}
				}
			}
			return Result;
		}
		// #endregion

		// #region varArray* functions
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean IsArray([In] [Variant] System.Object AValue)
		{
			return (VarType(AValue) & VtArray) != 0;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Boolean ArrayElementsType([In] [Variant] System.Object AValue, out System.Int32 AVarType)
		{
			System.Boolean Result;
			System.Int32 VType = VarType(AValue);
			Result = (VType & VtArray) != 0;
			if (Result)
			{
				AVarType = VType ^ VtArray;
			}
			else
			{
				AVarType = 0;
			}
			return Result;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		
		public static System.Int32 ArrayElementsType([In] [Variant] System.Object AValue)
		{
			System.Int32 Result;
			if (!ArrayElementsType(AValue, out Result))
			{
				VarNotAnArrayError();
			}
			return Result;
		}
		
		[Elrevia.Delphi.TMethod(38)]
		[return: Variant]
		public static System.Object ArrayCreate([In] System.Int32[] ABounds, System.Int32 AVarType)
		{
			return ArrayCreate(ABounds, VarTypeToSystemType(AVarType));
		}
		// #endregion
	}
}
