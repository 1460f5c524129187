using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System;

namespace Elrevia.Vcl.Units
{
	/// <summary>Exposes RTTI type information and provides access to published properties of classes at run time.</summary>
	/// <remarks>TypInfo provides an interface to runtime type information. This information is compatible with Visual Component Library (VCL) software components. In addition to name information (types, properties, methods), the most commonly used data structures are the type information (<tt>TTypeInfo</tt>) and property information (<tt>TPropInfo</tt>) pointers. <tt>TTypeInfo</tt> points to all of the type information (such as name, size) for a certain type. <tt>TPropInfo</tt> includes information about the access and storage methods for a particular property. TypInfo is used in conjunction with Classes.</remarks>
	public sealed class TypInfo
	{
		/// <summary>Separates components of a qualified name (demarks one level of class qualifier).</summary>
		public static string DotSep;

		/// <summary>Contains the names of the two boolean identifiers.</summary>
		public static string[] BooleanIdents;

		/// <summary>Interface is used for supporting "handle-like" flat APIs in which the RTTI functions are not directly accessible (such as ActiveX Controls).</summary>
		public static IProxyTypInfoSupport ProxyTypInfoSupport = null;

		/// <summary>Cache of type data, keyed by type.</summary>
		internal static Hashtable TypeDataCache;

		/// <summary>Cache of type kinds, keyed by type.</summary>
		internal static Hashtable TypeKindCache;

		/// <summary>Display names of the common primitive types, keyed by type.</summary>
		internal static Hashtable TypeNames;

		/// <summary>Ordinal values of False and True.</summary>
		internal static readonly int[] CTruthTable;

		/// <summary>Returns the name of the type given an information pointer into its run-time type information.</summary>
		/// <param name="ATypeInfo">Type to get name for.</param>
		/// <returns>Name of the specified type.</returns>
		/// <remarks>Use TypeToName to get the name of the type specified by ATypeInfo.</remarks>
		static internal string TypeToName(Type ATypeInfo)
		{
			// A null type yields an empty name before the Hashtable lookup is reached, because
			// Hashtable rejects a null key.
			if (ATypeInfo == null)
			{
				return "";
			}

			// Only one level of by-ref or array is removed, and the checks below test the
			// resulting element type. So typeof(int[]) and a by-ref int both resolve to int and
			// return "Integer".
			if (ATypeInfo.IsByRef || ATypeInfo.IsArray)
			{
				ATypeInfo = ATypeInfo.GetElementType();
			}

			// Hashtable returns null for a missing key, and that selects the class-name fallback.
			object KnownName = TypeNames[ATypeInfo];

			string Result;
			if (KnownName != null)
			{
				Result = (string) KnownName;
			}
			else
			{
				Result = TObjectHelper.ClassName(Elrevia.Delphi.Units.System.GetMetaTypeObject(ATypeInfo.TypeHandle));
			}

			// A trailing "&" is dropped. As with the other CopyString calls, the start position is
			// 1-based.
			if (ATypeInfo.IsByRef && StrUtils.EndsStr("&", Result))
			{
				Result = Elrevia.Delphi.Units.System.CopyString(Result, 1, Result.Length - 1);
			}

			if
			(
				(
					ATypeInfo.IsArray
				) || (
					(
						ATypeInfo.IsByRef
					) && (
						(
							ATypeInfo.HasElementType
						) && (
							ATypeInfo.GetElementType().IsArray
						)
					)
				)
			)
			{
				// The two-character "[]" suffix is removed, so a name ending in "X[]" becomes "X".
				if (StrUtils.EndsStr("[]", Result))
				{
					Result = Elrevia.Delphi.Units.System.CopyString(Result, 1, Result.Length - 2);
				}
			}

			return Result;
		}

		/// <summary>Clears the type information cache.</summary>
		/// <remarks>Call ClearTypeInfoCache to clear the type information cache.</remarks>
		public static void ClearTypeInfoCache()
		{
			// New tables are assigned rather than the old ones being cleared, so code that already
			// fetched a table keeps its old contents.
			TypInfo.TypeDataCache = new Hashtable();
			TypInfo.TypeKindCache = new Hashtable();
		}

		/// <summary>Raises an EPropertyConvertError with a message indicating that an error occurred while converting a Value for a given property (AName).</summary>
		/// <param name="AName">The name of the property that generated the error.</param>
		/// <remarks>Call PropertyNotRightType to raise an EPropertyConvertError exception indicating that the property is not the expected type. AName specifies the property that generated the error.</remarks>
		static internal void PropertyNotRightType([In] string AName)
		{
			throw EPropertyError.CreateFmt(EPropertyConvertError.PropertyConvertErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidPropertyType"), new object[] { AName });
		}

		/// <summary>Raises an EEnumerationError indicating that a value being set has no corresponding entry within the enumerated type.</summary>
		/// <param name="AElement">The name of the invalid enumeration element.</param>
		/// <remarks>Call EnumerationNotFound to raise an EEnumerationError indicating that the AElement specified does not exist in the enumerated type for the property being accessed.</remarks>
		static internal void EnumerationNotFound([In] string AElement)
		{
			// An empty element name would give a blank message, so "(None)" is shown instead. Both
			// branches throw.
			if (Elrevia.Delphi.Units.System.CompareStrings(AElement, "") != 0)
			{
				throw EPropertyError.CreateFmt(EEnumerationError.EnumerationErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SUnknownEnumName"), new object[] { AElement });
			}
			else
			{
				throw EPropertyError.CreateFmt(EEnumerationError.EnumerationErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SUnknownEnumName"), new object[] { "(None)" });
			}
		}

		/// <summary>Raises an EEnumerationError indicating that a numeric value being set has no corresponding entry within the enumerated type.</summary>
		/// <param name="AElement">The numeric equivalent of the undefined enumeration element.</param>
		static internal void EnumerationNotFound([In] int AElement)
		{
			throw EPropertyError.CreateFmt(EEnumerationError.EnumerationErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SUnknownEnumValue"), new object[] { AElement });
		}

		/// <summary>Gets the default value declared for a property through <tt>DefaultValueAttribute</tt>.</summary>
		/// <param name="APropInfo">Property to examine.</param>
		/// <returns>Declared default value, or null if none is declared.</returns>
		public static object GetPropDefault(MemberInfo APropInfo)
		{
			object AValue;
			Attribute attribute;

			// Only an attribute of exactly DefaultValueAttribute counts. Its Value may itself be
			// null, which reads the same as no default.
			if (TypInfo.FindAttribute(APropInfo, typeof(DefaultValueAttribute), out attribute))
			{
				AValue = ((DefaultValueAttribute) attribute).Value;
			}
			else
			{
				AValue = null;
			}

			return AValue;
		}

		/// <summary>Gets the default value as specified in an object's type information.</summary>
		/// <param name="APropInfo">Pointer to type information describing the property that contains the default value. APropInfo must be the information for an ordinal property.</param>
		/// <returns>Default value. Returns <tt>Integer.MinValue</tt> if an error occurred.</returns>
		/// <remarks>A new object's properties are set to their default values. Default values are specified in the object's type information. The <tt>DefaultValueAttribute</tt> attribute declares default values to the compiler, which puts them into the object's type information.
		/// <para>GetOrdPropDefault gets the default value of the ordinal property given by APropInfo, as specified in an object's type information. Default values for ordinal properties are declared to the system as follows:</para>
		/// <code>[System.ComponentModel.DefaultValue(AIntegerValue)]</code></remarks>
		public static int GetOrdPropDefault(MemberInfo APropInfo)
		{
			object AValue = TypInfo.GetPropDefault(APropInfo);

			if (AValue != null)
			{
				// Convert.ToInt32 turns a bool default true into 1 (not -1 as in CTruthTable) and
				// parses a string default. A value outside the Int32 range raises
				// OverflowException.
				return Convert.ToInt32(AValue);
			}
			else
			{
				// int.MinValue marks "no default", so a declared default of int.MinValue cannot be
				// told apart from none.
				return int.MinValue;
			}
		}

		/// <summary><para>Returns an enumeration object for an enumeration type "built" from its CLS Type with the numeric equivalent Value specified.</para></summary>
		/// <param name="ATypeInfo">The corresponding <tt>Type</tt> for an enumerated value. Can be obtained through TypInfo's <tt>GetPropInfo</tt> from <tt>TPropInfo</tt>.</param>
		/// <param name="Value">The numeric equivalent of the enumerated name value. This value is zero based.</param>
		/// <returns>Enumeration object corresponding to the value specified.</returns>
		public static object GetEnumObject(Type ATypeInfo, int Value)
		{
			object Result = default;
			try
			{
				if
				(
					(
						ATypeInfo.Equals(typeof(bool))
					) || (
						(
							ATypeInfo.Equals(typeof(ByteBool))
						) || (
							(
								ATypeInfo.Equals(typeof(WordBool))
							) || (
								ATypeInfo.Equals(typeof(LongBool))
							)
						)
					)
				)
				{
					// For bool and its three wrappers, any non-zero Value gives true. The result
					// is a boxed bool even when ATypeInfo is one of the wrappers.
					Result = Value != 0;
				}
				else
				{
					// Enum.ToObject accepts numbers that match no declared member and returns them
					// unchanged. It throws for a type that is not an enum, and the catch turns
					// that into a null Result and so into EEnumerationError.
					Result = Enum.ToObject(ATypeInfo, Value);
				}
			}
			catch (Exception)
			{
				Result = default;
			}

			if (Result == null)
			{
				// EnumerationNotFound throws on every path, so a null Result never reaches the
				// return.
				TypInfo.EnumerationNotFound(Value);
			}

			return Result;
		}

		/// <summary><para>Returns an enumeration object for an enumeration type "built" from its CLS Type with the enumerated name Value specified.</para></summary>
		/// <param name="ATypeInfo">The corresponding <tt>Type</tt> for an enumerated value. Can be obtained through TypInfo's <tt>GetPropInfo</tt> from <tt>TPropInfo</tt>.</param>
		/// <param name="AName">Enumerated name value of the enumeration element to retrieve.</param>
		/// <returns>Enumeration object corresponding to the enumerated name Value.</returns>
		public static object GetEnumObject(Type ATypeInfo, [In] string AName)
		{
			object Result;

			if (ATypeInfo.Equals(typeof(bool)))
			{
				Result = SysUtils.StrToBool(AName, false);
			}
			else if (ATypeInfo.Equals(typeof(ByteBool)))
			{
				// True is stored as -1 in the wrapper's width and false as 0. This is the same
				// encoding that CTruthTable and SetOrdProp use.
				Result = (ByteBool) (sbyte) (SysUtils.StrToBool(AName, false) ? -1 : 0);
			}
			else if (ATypeInfo.Equals(typeof(WordBool)))
			{
				Result = (WordBool) (short) (SysUtils.StrToBool(AName, false) ? -1 : 0);
			}
			else if (ATypeInfo.Equals(typeof(LongBool)))
			{
				Result = (LongBool) (SysUtils.StrToBool(AName, false) ? -1 : 0);
			}
			else
			{
				// Enum.Parse is case-sensitive and throws ArgumentException for an unknown name.
				// It also accepts a numeric string or a comma-separated list of names.
				Result = Enum.Parse(ATypeInfo, AName);
			}

			if (Result == null)
			{
				TypInfo.EnumerationNotFound(AName);
			}

			return Result;
		}

		/// <summary>Gets the type information record corresponding to a specified type inforamtion pointer, ATypeInfo.</summary>
		/// <param name="ATypeInfo">Information pointer into run-time type information. ATypeInfo specifies the type to obtain information for.</param>
		/// <returns>Type information record for a specified type information pointer, ATypeInfo.</returns>
		/// <remarks>Use GetTypeData to get type information for the specified type information pointer, ATypeInfo.</remarks>
		public static TTypeData GetTypeData(Type ATypeInfo)
		{
			return TTypeInfoHelper.TypeData(ATypeInfo);
		}

		/// <summary>Returns the ordinal value of an enumeration object whose Value is that of the enumerated named value.</summary>
		/// <param name="ATypeInfo">Type information, specifying an ordinal type. ATypeInfo must specify the name of an enumerated type.</param>
		/// <param name="Value">Value of the enumerated name.</param>
		/// <returns>Enumeration name corresponding to the ordinal value, Value.</returns>
		/// <remarks>GetEnumName converts the Value parameter to an ordinal and returns the corresponding name. ATypeInfo is a pointer to type information and must specify an enumerated type.</remarks>
		public static string GetEnumName(Type ATypeInfo, int Value)
		{
			// ToString gives "True" or "False" for the bool types, comma-joined names for a flags
			// value, and the number itself for an undefined value such as 99.
			return TypInfo.GetEnumObject(ATypeInfo, Value).ToString();
		}

		/// <summary>Returns the enumerated type object representing the set identified in the Names list.</summary>
		/// <param name="ATypeInfo">Type information, specifying a set type.</param>
		/// <param name="ANames">Bracketed list of ';'-delimited enumeration members.</param>
		/// <returns>Set of enumerated type elements.</returns>
		/// <exception cref="EPropertyError">No corresponding element exists from the list of element names in ANames as found within ATypeInfo.</exception>
		static internal object GetSetObject(Type ATypeInfo, [In] string ANames)
		{
			int I = 1;
			int Len = ANames?.Length ?? 0;
			int size;
			object ElementAsSet;
			object Result;

			int SetBits = 0;

			if (I <= Len)
			{
				do
				{
					// Tab, space, comma and both brackets are all separators, so "[a,b]", "a b"
					// and "a,,b" parse alike. A ';' is not a separator and stays part of a name.
					switch (ANames[I - 1])
					{
					case '\t':
					case ' ':
					case ',':
					case '[':
					case ']':
						I = I + 1;
						continue;
					}

					// size counts the characters up to the next separator or the end of ANames. A
					// break inside the switch only leaves the switch, which is why a second break
					// follows to leave the for. The default case's continue advances size.
					for (size = 0; I + size <= Len; size++)
					{
						switch (ANames[I + size - 1])
						{
						case '\t':
						case ' ':
						case ',':
						case '[':
						case ']':
							break;
						default:
							continue;
						}

						break;
					}

					if (size != 0)
					{
						// Example: for "[a,bc]" (Len 6), the tokens are taken at I=2 with size=1
						// ("a") and at I=4 with size=2 ("bc"). The loop then ends at I=7.
						string S = Elrevia.Delphi.Units.System.CopyString(ANames, I, size);

						// Enum.Parse is case-sensitive here and throws ArgumentException for an
						// unknown name. It also accepts a numeric token such as "3" as that value.
						ElementAsSet = Enum.Parse(ATypeInfo, S);

						if (ElementAsSet != null)
						{
							// Members are ORed as Int32, so a member value outside the Int32 range
							// raises OverflowException. Example: if a = 1 and bc = 4, SetBits ends
							// as 5.
							SetBits |= Convert.ToInt32(ElementAsSet);
						}
						else
						{
							TypInfo.EnumerationNotFound(S);
						}
					}

					I += size;
				} while (I <= Len);
			}

			// Enum.ToObject keeps any bit combination, including ones that no member declares.
			Result = Enum.ToObject(ATypeInfo, SetBits);

			if (Result == null)
			{
				TypInfo.EnumerationNotFound(ANames);
			}

			return Result;
		}

		/// <summary>Returns the ordinal equivalent of the enumerated self type set of name(s) specified.</summary>
		/// <param name="ATypeInfo">The corresponding <tt>Type</tt> for a set ordinal value. Can be obtained through TypInfo's <tt>GetPropInfo</tt> from <tt>TPropInfo</tt>.</param>
		/// <param name="Names">The list of enumeration value names in string form. This must be a bracketed list of ';'-delimited enumeration members. Only valid set data is supported.</param>
		/// <returns>Ordinal equivalent of the enumerated self-type set of name(s) specified.</returns>
		public static int GetSetValue(Type ATypeInfo, [In] string Names)
		{
			// Convert.ToInt32 takes the set's numeric value, and it raises OverflowException when
			// that value exceeds the Int32 range.
			return Convert.ToInt32(TypInfo.GetSetObject(ATypeInfo, Names));
		}

		/// <summary>Returns the type of the property specified.</summary>
		/// <param name="APropInfo">Pointer to type information describing the property.</param>
		/// <returns>Type of the property specified.</returns>
		/// <remarks>KindOf returns the type of the property specified by APropInfo. Types are identified by constants in the enumerated type <tt>TTypeKind</tt>.</remarks>
		public static TTypeKind KindOf(MemberInfo APropInfo)
		{
			return TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(APropInfo));
		}

		/// <summary>Returns whether the specified type has FlagsAttribute...</summary>
		/// <param name="ATypeInfo">The type to test.</param>
		/// <returns>Returns whether the type has FlagsAttribute.</returns>
		static internal bool TypeInfoIndicatesFlags(Type ATypeInfo)
		{
			Attribute attribute;

			return TypInfo.FindAttribute(ATypeInfo, typeof(FlagsAttribute), out attribute);
		}

		/// <summary>Returns whether the specified type has a statically assigned range.</summary>
		/// <param name="ATypeInfo">The type to test.</param>
		/// <returns>Returns whether the type has a statically assigned range.</returns>
		static internal bool TypeInfoIndicatesRangedOrd(Type ATypeInfo)
		{
			bool Result;
			FieldInfo fi;
			Attribute attr;

			// A ranged ordinal needs TSubrangeAttribute and a public static MaxValue field whose
			// type is the type itself.
			if (Result = TypInfo.FindAttribute(ATypeInfo, typeof(TSubrangeAttribute), out attr))
			{
				if ((fi = ATypeInfo.GetField("MaxValue", BindingFlags.Public | BindingFlags.Static)) == null)
				{
					// Without a MaxValue field, the type counts as ranged only if it has no public
					// static fields at all. Every enum member is a public static field, so an enum
					// with members but no MaxValue is not ranged.
					FieldInfo[] flds = ATypeInfo.GetFields(BindingFlags.Public | BindingFlags.Static);

					Result = (flds?.Length ?? 0) == 0;
				}
				else
				{
					Result = ATypeInfo.Equals(fi.FieldType);
				}
			}

			return Result;
		}

		/// <summary>Returns the "implementation type" of the ATypeInfo specified.</summary>
		/// <param name="ATypeInfo">The type to find the implementation type for.</param>
		/// <returns>Returns the "implementation type" of the ATypeInfo specified.</returns>
		static internal Type FindImplType(Type ATypeInfo)
		{
			Type Result;

			// Types deriving from TUniqueTypeModifier resolve through a public static GetImplType
			// method, and alias types resolve through GetOriginalType. Both are found by name and
			// called with no arguments.
			if (TObjectHelper.InheritsFrom(Elrevia.Delphi.Units.System.GetMetaTypeObject(ATypeInfo.TypeHandle), TUniqueTypeModifier.UniqueTypeModifierFactory.Instance))
			{
				try
				{
					Result = (Type) ATypeInfo.InvokeMember("GetImplType", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static, null, null, null);
				}
				catch (Exception)
				{
					// Any exception, such as a missing method, an exception thrown inside it, or a
					// result that is not a Type, falls back to ATypeInfo itself.
					Result = ATypeInfo;
				}
			}
			else if (TObjectHelper.InheritsFrom(Elrevia.Delphi.Units.System.GetMetaTypeObject(ATypeInfo.TypeHandle), TAliasTypeBase.AliasTypeBaseFactory.Instance))
			{
				try
				{
					Result = (Type) ATypeInfo.InvokeMember("GetOriginalType", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static, null, null, null);
				}
				catch (Exception)
				{
					Result = ATypeInfo;
				}
			}
			else
			{
				Result = ATypeInfo;
			}

			return Result;
		}

		/// <summary>Returns the "unique type" of the ATypeInfo specified for the specified attribute provider.</summary>
		/// <param name="ATypeInfo">The type to find the unique type for.</param>
		/// <param name="AttributeProvider">The attribute provider to search for a TUniqueTypeModifierAttribute.</param>
		/// <returns>Returns the "unique type" of the ATypeInfo specified for the specified attribute provider.</returns>
		static internal Type FindUniqueType(Type ATypeInfo, ICustomAttributeProvider AttributeProvider)
		{
			Type Result;
			object[] attrs = AttributeProvider.GetCustomAttributes(typeof(TUniqueTypeModifier), false);

			if ((attrs?.Length ?? 0) > 0)
			{
				// The first TUniqueTypeModifier attribute found is itself the marker, and its
				// runtime type is returned. It takes precedence over TAliasTypeAttribute. With
				// inherit set to false, only attributes declared directly on the provider count.
				Result = attrs[0].GetType();
			}
			else
			{
				attrs = AttributeProvider.GetCustomAttributes(typeof(TAliasTypeAttribute), false);

				if ((attrs?.Length ?? 0) > 0)
				{
					Result = ((TAliasTypeAttribute) attrs[0]).AliasType;
				}
				else
				{
					Result = ATypeInfo;
				}
			}

			return Result;
		}

		/// <summary>Returns the type of a property given a Type.</summary>
		/// <param name="ATypeInfo">The type of an object to acquire data on.</param>
		/// <returns>Returns the type of a property given a Type.</returns>
		public static TTypeKind KindOf(Type ATypeInfo)
		{
			// Kinds are cached under the type passed in, not under its implementation type, so an
			// alias and its original type get separate entries. A null type throws from the
			// Hashtable lookup.
			object CachedKind = TypeKindCache[ATypeInfo];

			TTypeKind Result;
			if (CachedKind != null)
			{
				Result = (TTypeKind) CachedKind;
			}
			else
			{
				Type ImplType = FindImplType(ATypeInfo);
				// The local TypeCode shadows the enum's name. Comparisons such as TypeCode ==
				// TypeCode.Int64 still reach the enum member through C#'s rule for a name that
				// matches its own type. For an enum, GetTypeCode reports the code of its
				// underlying integer type.
				var TypeCode = Type.GetTypeCode(ImplType);

				// Order matters among the enum branches. AnsiChar is an enum but reports tkChar. A
				// [Flags] enum reports tkSet even if it also carries a subrange attribute. The
				// bool wrappers are enumerations. Only after these is the subrange check made.
				if (ImplType.IsEnum)
				{
					if (ImplType.Equals(typeof(AnsiChar)))
					{
						Result = TTypeKind.tkChar;
					}
					else if (TypeInfoIndicatesFlags(ImplType))
					{
						Result = TTypeKind.tkSet;
					}
					else if (ImplType.Equals(typeof(ByteBool)) || ImplType.Equals(typeof(WordBool)) || ImplType.Equals(typeof(LongBool)))
					{
						Result = TTypeKind.tkEnumeration;
					}
					else if (TypeInfoIndicatesRangedOrd(ImplType))
					{
						// A subrange over a 64-bit base reports tkInt64, and any narrower base
						// reports tkInteger.
						if (TypeCode == TypeCode.Int64 || TypeCode == TypeCode.UInt64)
						{
							Result = TTypeKind.tkInt64;
						}
						else
						{
							Result = TTypeKind.tkInteger;
						}
					}
					else
					{
						Result = TTypeKind.tkEnumeration;
					}
				}
				else if (ImplType.IsPrimitive)
				{
					switch (TypeCode)
					{
						case TypeCode.Boolean:
							Result = TTypeKind.tkEnumeration;
							break;
						case TypeCode.Byte:
							Result = TTypeKind.tkInteger;
							break;
						case TypeCode.Char:
							Result = TTypeKind.tkWChar;
							break;
						case TypeCode.DateTime:
							Result = TTypeKind.tkRecord;
							break;
						case TypeCode.DBNull:
							Result = TTypeKind.tkUnknown;
							break;
						case TypeCode.Decimal:
							Result = TTypeKind.tkRecord;
							break;
						case TypeCode.Double:
							Result = TTypeKind.tkFloat;
							break;
						case TypeCode.Empty:
							Result = TTypeKind.tkUnknown;
							break;
						case TypeCode.Int16:
							Result = TTypeKind.tkInteger;
							break;
						case TypeCode.Int32:
							Result = TTypeKind.tkInteger;
							break;
						case TypeCode.Int64:
							Result = TTypeKind.tkInt64;
							break;
						case TypeCode.SByte:
							Result = TTypeKind.tkInteger;
							break;
						case TypeCode.Single:
							Result = TTypeKind.tkFloat;
							break;
						case TypeCode.String:
							Result = TTypeKind.tkWString;
							break;
						case TypeCode.UInt16:
							Result = TTypeKind.tkInteger;
							break;
						case TypeCode.UInt32:
							Result = TTypeKind.tkInteger;
							break;
						case TypeCode.UInt64:
							Result = TTypeKind.tkInt64;
							break;
						default:
							Result = TTypeKind.tkUnknown;
							break;
					}
				}
				else if (ImplType.IsInterface)
				{
					Result = TTypeKind.tkInterface;
				}
				else if (ImplType.IsArray)
				{
					// A byte array reports tkString, and an array of any other element type
					// reports tkArray. Arrays are tested before IsValueType and IsClass because an
					// array type is a class.
					TypeCode = Type.GetTypeCode(ImplType.GetElementType());
					if (TypeCode == TypeCode.Byte)
					{
						Result = TTypeKind.tkString;
					}
					else
					{
						Result = TTypeKind.tkArray;
					}
				}
				else if (ImplType.IsValueType)
				{
					if (ImplType.Equals(typeof(TDateTime)))
					{
						Result = TTypeKind.tkFloat;
					}
					else if (ImplType.Equals(typeof(Currency)))
					{
						Result = TTypeKind.tkFloat;
					}
					else if (ImplType.Equals(typeof(AnsiString)))
					{
						Result = TTypeKind.tkLString;
					}
					else if (ImplType.Equals(typeof(ShortString)))
					{
						Result = TTypeKind.tkString;
					}
					else
					{
						var attrs = ImplType.GetCustomAttributes(typeof(TShortStringAttribute), false);

						// A value type carrying TShortStringAttribute reports tkString. Any other
						// struct not listed above reports tkRecord.
						if ((attrs?.Length ?? 0) > 0)
						{
							Result = TTypeKind.tkString;
						}
						else
						{
							Result = TTypeKind.tkRecord;
						}
					}
				}
				else if (ImplType.IsClass)
				{
					if (TypeCode == TypeCode.String)
					{
						Result = TTypeKind.tkWString;
					}
					else if (ImplType.IsSubclassOf(typeof(Delegate)))
					{
						// Any delegate type reports tkMethod, whatever its signature.
						Result = TTypeKind.tkMethod;
					}
					else if (ATypeInfo.Equals(typeof(Variant)) || ATypeInfo.Equals(typeof(OleVariant)))
					{
						Result = TTypeKind.tkVariant;
					}
					else
					{
						Result = TTypeKind.tkClass;
					}
				}
				else
				{
					Result = TTypeKind.tkUnknown;
				}

				// The kind is computed once per type. Later calls return the cached kind until
				// ClearTypeInfoCache or InitializeTypeNames replaces the table.
				TypInfo.TypeKindCache[ATypeInfo] = Result;
			}

			return Result;
		}

		/// <summary>Gets a pointer to the type information for a specified property.</summary>
		/// <param name="AClass">Class type containing the property.</param>
		/// <param name="APropName">Name of the property. Must not be the empty string.</param>
		/// <param name="AKinds">Type kinds to search for.</param>
		/// <returns>Pointer to the type information for the specified property.</returns>
		public static MemberInfo GetPropInfo([TAliasType(typeof(ClassReference))] ClassReference AClass, [In] string APropName, TTypeKinds AKinds = default)
		{
			// With the default AKinds of 0, no kind filtering is done.
			return TypInfo.GetPropInfo(TObjectHelper.ClassInfo(AClass), APropName, AKinds);
		}

		/// <summary>Returns whether the custom attribute of the specified type was found on the APropInfo specified.</summary>
		/// <param name="APropInfo">Reflection info for the property.</param>
		/// <param name="AAttributeType">Attribute type to look for.</param>
		/// <param name="AAttribute">If an attribute is found, it will replace the existing value of this var parameter.</param>
		/// <returns>Returns whether the custom attribute of the specified type was found on the APropInfo specified.</returns>
		static public bool FindAttribute([In] MemberInfo APropInfo, Type AAttributeType, out Attribute AAttribute)
		{
			Attribute[] attributesOnWhichToSearch;
			int index, highIndex;

			// AAttribute is cleared first, so a null member or a failed search returns false with
			// a null out value.
			AAttribute = null;

			if (APropInfo != null)
			{
				// GetCustomAttributes with inherit set to true also returns subclasses of
				// AAttributeType. The loop keeps only an exact type match, so an attribute derived
				// from the requested one is ignored.
				attributesOnWhichToSearch = Attribute.GetCustomAttributes(APropInfo, AAttributeType, true);

				for (index = 0, highIndex = (attributesOnWhichToSearch?.Length ?? 0) - 1; index <= highIndex; index++)
				{
					if (attributesOnWhichToSearch[index].GetType().Equals(AAttributeType))
					{
						AAttribute = attributesOnWhichToSearch[index];
						break;
					}
				}
			}

			return AAttribute != null;
		}

		/// <summary>Returns whether the custom attribute of the specified type was found on the ATypeInfo specified.</summary>
		/// <param name="ATypeInfo">Type to search.</param>
		/// <param name="AAttributeType">Attribute type to look for.</param>
		/// <param name="AAttribute">If an attribute is found, it will replace the existing value of this var parameter.</param>
		/// <returns>Returns whether the custom attribute of the specified type was found on the ATypeInfo specified.</returns>
		static public bool FindAttribute([In] Type ATypeInfo, Type AAttributeType, out Attribute AAttribute)
		{
			Attribute[] attributesOnWhichToSearch;
			int index, highIndex;

			AAttribute = null;

			if (ATypeInfo != null)
			{
				// As in the member overload, only an exact attribute type match counts, including
				// attributes inherited from base types.
				attributesOnWhichToSearch = Attribute.GetCustomAttributes(ATypeInfo, AAttributeType, true);

				for (index = 0, highIndex = (attributesOnWhichToSearch?.Length ?? 0) - 1; index <= highIndex; index++)
				{
					if (attributesOnWhichToSearch[index].GetType().Equals(AAttributeType))
					{
						AAttribute = attributesOnWhichToSearch[index];
						break;
					}
				}
			}

			return AAttribute != null;
		}

		/// <summary>Returns true if the property is Browsable, and is DesignerSerializationVisibility.Visible if it has that attribute.</summary>
		/// <param name="APropInfo">Property to examine.</param>
		/// <returns>Returns true if the property is Browsable, and is DesignerSerializationVisibility.Visible if it has that attribute.</returns>
		static internal bool UsableProp([In] MemberInfo APropInfo)
		{
			Attribute[] attributes;
			Attribute attribute;
			int index, highIndex;

			bool Result = false;

			// A null member is never usable, which is how GetPropInfo turns a failed lookup into
			// null.
			if (APropInfo != null)
			{
				attributes = Attribute.GetCustomAttributes(APropInfo, true);

				attribute = null;
				for (index = 0, highIndex = (attributes?.Length ?? 0) - 1; index <= highIndex; index++)
				{
					// The first BrowsableAttribute found decides, and its absence counts as
					// browsable.
					if (attributes[index] is BrowsableAttribute)
					{
						attribute = attributes[index];
						break;
					}
				}

				if (attribute == null || ((BrowsableAttribute) attribute).Browsable)
				{
					attribute = null;
					for (index = 0, highIndex = (attributes?.Length ?? 0) - 1; index <= highIndex; index++)
					{
						if (attributes[index] is DesignerSerializationVisibilityAttribute)
						{
							attribute = attributes[index];
							break;
						}
					}

					// Only Hidden excludes the member. Visible and Content both count as usable
					// here, whereas IsStoredProp stores only Visible.
					if (attribute == null || ((DesignerSerializationVisibilityAttribute) attribute).Visibility != DesignerSerializationVisibility.Hidden)
					{
						// A set property whose type data has no component type is excluded.
						if (!(TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(APropInfo)) == TTypeKind.tkSet && TTypeInfoHelper.TypeData(TPropInfoHelper.TypeInfo(APropInfo)).CompType() == null))
						{
							Result = true;
						}
					}
				}
			}

			return Result;
		}

		/// <summary>Gets a pointer to the type information for a specified property.</summary>
		/// <param name="ATypeInfo">Type to search.</param>
		/// <param name="APropName">Name of the property.</param>
		/// <param name="AKinds">Type kinds to search for.</param>
		/// <returns>Gets a pointer to the type information for a specified property.</returns>
		public static MemberInfo GetPropInfo(Type ATypeInfo, [In] string APropName, TTypeKinds AKinds)
		{
			MemberInfo Result = null;

			try
			{
				// GetProperty with no flags searches public instance and static properties across
				// the hierarchy. It throws AmbiguousMatchException when more than one property
				// matches the name.
				Result = ATypeInfo.GetProperty(APropName);
			}
			catch (AmbiguousMatchException)
			{
#region XE
// <remarks>
// Currently, as of Delphi 2007, .NET does not track override hiding properly, and as such, if you extend a class and then hide one of its properties
// using override, you do not actually get an exception, because it does not consider the override to be a hiding of the virtual definition. However,
// if you extend or inherit the extended definition, the reflection routine will scan all properties and return AmbiguousMatchException if there is
// more than one.
// </remarks>
#endregion
				while (Result == null && ATypeInfo != null)
				{
					try
					{
						// Each type is searched with DeclaredOnly, moving to the base type after a
						// success or an ambiguity, so the most derived declaration wins. When
						// nothing is found, ATypeInfo ends as null, which skips the event lookup
						// below.
						Result = ATypeInfo.GetProperty(APropName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
						ATypeInfo = ATypeInfo.BaseType;
					}
					catch (AmbiguousMatchException)
					{
						ATypeInfo = ATypeInfo.BaseType;
					}
				}
			}

			if (Result != null)
			{
				// An AKinds of 0 means no kind filter.
				if (AKinds != 0)
				{
					TTypeKind PropType = TypInfo.KindOf(Result);

					// Each kind is tested as bit (1 << ordinal) of AKinds, so a kind with ordinal
					// k survives only if bit k is set. For example, ordinal 5 needs the value 32
					// in AKinds. A kind whose ordinal is 32 or more can never pass the filter.
					if (((byte) PropType < 32 ? (int) AKinds & 1 << (byte) PropType : 0) == 0)
					{
						Result = null;
					}
				}
			}
			else if (AKinds == 0 || (AKinds & TTypeKinds.tkMethod) != 0)
			{
				// Events are looked up only when no property matched and either no filter is given
				// or the filter includes tkMethod. The kind filter above is not applied to an
				// event.
				if (ATypeInfo != null)
				{
					Result = ATypeInfo.GetEvent(APropName);
				}
			}

			// Properties and events alike must pass UsableProp. A member hidden by
			// Browsable(false) or by Hidden serialization visibility is reported as not found.
			if (!UsableProp(Result))
			{
				Result = null;
			}

			return Result;
		}

		/// <summary>Gets the array of properties of the specified Type.</summary>
		/// <param name="ATypeInfo">Type to get the array from.</param>
		/// <returns>Array of properties found.</returns>
		static internal ArrayList GetArrayListOfBrowsableProps(Type ATypeInfo)
		{
			int index, highIndex;

			var bindingFlags = BindingFlags.Public | BindingFlags.Instance;
			// Only public instance members are listed: properties first, then events, each in the
			// order reflection returns them.
			var props = ATypeInfo.GetProperties(bindingFlags);
			var events = ATypeInfo.GetEvents(bindingFlags);

			var result = new ArrayList();

			for (index = 0, highIndex = (props?.Length ?? 0) - 1; index <= highIndex; index++)
			{
				if (UsableProp(props[index])) result.Add(props[index]);
			}

			for (index = 0, highIndex = (events?.Length ?? 0) - 1; index <= highIndex; index++)
			{
				if (UsableProp(events[index])) result.Add(events[index]);
			}

			return result;
		}

		/// <summary>Gets the array of properties of the specified ArrayList.</summary>
		/// <param name="AArray">ArrayList to get the array from.</param>
		/// <returns>Array of properties found.</returns>
		static internal MemberInfo[] GetPropListFromArrayList(ArrayList AArray)
		{
			MemberInfo[] Result = new MemberInfo[AArray.Count];

			// CopyTo requires every element to be a MemberInfo. The list built by
			// GetArrayListOfBrowsableProps holds only PropertyInfo and EventInfo objects.
			AArray.CopyTo(Result);

			return Result;
		}

		/// <summary>Returns the array of properties of the ATypeInfo specified.</summary>
		/// <param name="ATypeInfo">Type of object to get properties for.</param>
		/// <returns>Array of properties found.</returns>
		static public MemberInfo[] GetPropInfos(Type ATypeInfo)
		{
			return TypInfo.GetPropListFromArrayList(TypInfo.GetArrayListOfBrowsableProps(ATypeInfo));
		}

		/// <summary>Returns array of properties of the AObject specified.</summary>
		/// <param name="AObject">Object to get properties for.</param>
		/// <returns>Array of properties found.</returns>
		static public MemberInfo[] GetPropList(object AObject)
		{
			return TypInfo.GetPropInfos(AObject.GetType());
		}

		/// <summary>Determines which properties of AInstance should be written out when writing the owning object's properties.</summary>
		/// <param name="AInstance">Object for which the property resides.</param>
		/// <param name="APropInfo">Property that is requested to be checked for this determination.</param>
		/// <returns>Returns true if the property should be written out when writing the owning object's properties.</returns>
		static public bool IsStoredProp(object AInstance, MemberInfo APropInfo)
		{
			Attribute[] attrs;
			Attribute attribute;
			int index, highIndex;

			bool Result = true;

			// The rules apply in this order. NonSerializedAttribute means not stored. Otherwise a
			// DesignerSerializationVisibilityAttribute decides, and only Visible is stored.
			// Otherwise a public bool accessor whose name starts with "stored_" is invoked on
			// AInstance. If none of these applies, including for events, the member is stored.
			attrs = Attribute.GetCustomAttributes(APropInfo, true);

			attribute = null;
			for (index = 0, highIndex = (attrs?.Length ?? 0) - 1; index <= highIndex; index++)
			{
				if (attrs[index] is NonSerializedAttribute)
				{
					attribute = attrs[index];
					break;
				}
			}

			if (attribute != null)
			{
				Result = false;
			}
			else
			{
				attribute = null;
				for (index = 0, highIndex = (attrs?.Length ?? 0) - 1; index <= highIndex; index++)
				{
					if (attrs[index] is DesignerSerializationVisibilityAttribute)
					{
						attribute = attrs[index];
						break;
					}
				}

				if (attribute != null)
				{
					Result = ((DesignerSerializationVisibilityAttribute) attribute).Visibility == DesignerSerializationVisibility.Visible;
				}
				else if (APropInfo is PropertyInfo)
				{
					MethodInfo[] methods = ((PropertyInfo) APropInfo).GetAccessors();
					for (index = 0, highIndex = (methods?.Length ?? 0) - 1; index <= highIndex; index++)
					{
						if (methods[index].ReturnType.Equals(typeof(bool)) && StrUtils.StartsStr("stored_", methods[index].Name))
						{
							// Only the first matching accessor is called. An exception it throws
							// arrives wrapped in TargetInvocationException, because the call goes
							// through reflection.
							Result = Convert.ToBoolean(methods[index].Invoke(AInstance, null));
							break;
						}
					}
				}
			}

			return Result;
		}

		/// <summary>Returns the Boolean value of the property specified in APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a Boolean or enumerated Boolean property.</param>
		/// <returns>Value of the property specified.</returns>
		/// <remarks>GetBooleanProp returns the value of the property identified by APropInfo. Since the boolean type is actually an enumerated type exposed as a special ByteBool, WordBool, or LongBool, the return value is an object and must be casted.</remarks>
		static internal bool GetBooleanProp(object AInstance, MemberInfo APropInfo)
		{
			// Only System.Boolean unboxes to bool. GetOrdProp routes just that type code here.
			return (bool) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a Boolean property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a Boolean property.</param>
		/// <param name="Value">New value to assign. Must be a Boolean value.</param>
		/// <remarks>SetBooleanProp sets the property identified by APropInfo to Value.
		/// <para>Since boolean is an enumerated type, you can use them as you would any other enumerated type.</para></remarks>
		static internal void SetBooleanProp(object AInstance, MemberInfo APropInfo, bool Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the Short value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a short property.</param>
		/// <returns>Short value of the property specified by APropInfo.</returns>
		/// <remarks>GetSmallIntProp returns the value of the short property identified by APropInfo. Since the short type is actually a signed 16bit integer, the return value is an object and must be casted.</remarks>
		static internal short GetSmallIntProp(object AInstance, MemberInfo APropInfo)
		{
			return (short) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a Short property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a short property.</param>
		/// <param name="Value">New value to assign. Must be a Short value.</param>
		/// <remarks>SetSmallIntProp sets the property identified by APropInfo to Value.
		/// <para>Since short is a non-enumerated type, you must use the exposed signed 16bit integer type.</para></remarks>
		static internal void SetSmallIntProp(object AInstance, MemberInfo APropInfo, short Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the ShortInt value of the property specified in APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a ShortInt property.</param>
		/// <returns>ShortInt value of the property specified in APropInfo.</returns>
		/// <remarks>GetShortIntProp returns the value of the ShortInt property identified by APropInfo. Since ShortInt is actually a signed 8bit integer, the return value is an object and must be casted.</remarks>
		static internal sbyte GetShortIntProp(object AInstance, MemberInfo APropInfo)
		{
			return (sbyte) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a ShortInt property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a ShortInt property.</param>
		/// <param name="Value">New value to assign. Must be a ShortInt value.</param>
		/// <remarks>SetShortIntProp sets the property identified by APropInfo to Value.
		/// <para>Since ShortInt is a non-enumerated type, you must use the exposed signed 8bit integer type.</para></remarks>
		static internal void SetShortIntProp(object AInstance, MemberInfo APropInfo, sbyte Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the integer value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to an integer property.</param>
		/// <returns>Integer value of the property specified in APropInfo.</returns>
		/// <remarks>GetIntegerProp returns the value of the integer property identified by APropInfo. Since the integer type is actually a 32bit integer, the return value is an object and must be casted.</remarks>
		static internal int GetIntegerProp(object AInstance, MemberInfo APropInfo)
		{
			// Unboxing needs the exact boxed type, or for an enum its underlying type. A property
			// of any other type throws InvalidCastException here.
			return (int) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets an Integer property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to an integer property.</param>
		/// <param name="Value">New value to assign. Must be an integer value.</param>
		/// <remarks>SetIntegerProp sets the property identified by APropInfo to Value.
		/// <para>Since integer is a non-enumerated type, you must use the exposed signed 32bit integer type.</para></remarks>
		static internal void SetIntegerProp(object AInstance, MemberInfo APropInfo, int Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the Byte value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a byte property.</param>
		/// <returns>Byte value of the property specified in APropInfo.</returns>
		/// <remarks>GetByteProp returns the value of the Byte property identified by APropInfo. Since the Byte type is actually an unsigned 8bit integer, the return value is an object and must be casted.</remarks>
		static internal byte GetByteProp(object AInstance, MemberInfo APropInfo)
		{
			return (byte) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a Byte property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a byte property.</param>
		/// <param name="Value">New value to assign. Must be a Byte value.</param>
		/// <remarks>SetByteProp sets the property identified by APropInfo to Value.
		/// <para>Since the Byte type is a non-enumerated type, you must use the exposed unsigned 8bit integer type.</para></remarks>
		static internal void SetByteProp(object AInstance, MemberInfo APropInfo, byte Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the Word value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a Word property.</param>
		/// <returns>Word value of the property specified in APropInfo.</returns>
		/// <remarks>GetWordProp returns the value of the Word property identified by APropInfo. Since the Word type is actually an unsigned 16bit integer, the return value is an object and must be casted.</remarks>
		static internal ushort GetWordProp(object AInstance, MemberInfo APropInfo)
		{
			return (ushort) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a Word property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a Word property.</param>
		/// <param name="Value">New value to assign. Must be a Word value.</param>
		/// <remarks>SetWordProp sets the property identified by APropInfo to Value.
		/// <para>Since the Word type is a non-enumerated type, you must use the exposed unsigned 16bit integer type.</para></remarks>
		static internal void SetWordProp(object AInstance, MemberInfo APropInfo, ushort Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the LongWord value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a LongWord property.</param>
		/// <returns>LongWord value of the property specified in APropInfo.</returns>
		/// <remarks>GetLongWordProp returns the value of the LongWord property identified by APropInfo. Since the LongWord type is actually an unsigned 32bit integer, the return value is an object and must be casted.</remarks>
		static internal uint GetLongWordProp(object AInstance, MemberInfo APropInfo)
		{
			return (uint) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a LongWord property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a LongWord property.</param>
		/// <param name="Value">New value to assign. Must be a LongWord value.</param>
		/// <remarks>SetLongWordProp sets the property identified by APropInfo to Value.
		/// <para>Since the LongWord type is a non-enumerated type, you must use the exposed unsigned 32bit integer type.</para></remarks>
		static internal void SetLongWordProp(object AInstance, MemberInfo APropInfo, uint Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the AnsiChar value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a AnsiChar property.</param>
		/// <returns>AnsiChar value of the property specified in APropInfo.</returns>
		/// <remarks>GetAnsiCharProp returns the value of the AnsiChar property identified by APropInfo. Since the AnsiChar type is actually an unsigned 8bit Ansi character, the return value is an object and must be casted.</remarks>
		static internal AnsiChar GetAnsiCharProp(object AInstance, MemberInfo APropInfo)
		{
			return (AnsiChar) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a AnsiChar property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a AnsiChar property.</param>
		/// <param name="Value">New value to assign. Must be a AnsiChar value.</param>
		/// <remarks>SetAnsiCharProp sets the property identified by APropInfo to Value.
		/// <para>Since the AnsiChar type is a non-enumerated type, you must use the exposed Ansi character type.</para></remarks>
		static internal void SetAnsiCharProp(object AInstance, MemberInfo APropInfo, AnsiChar Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the WideChar value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a WideChar property.</param>
		/// <returns>WideChar value of the property specified in APropInfo.</returns>
		/// <remarks>GetWideCharProp returns the value of the WideChar property identified by APropInfo. Since the WideChar type is actually an unsigned 16bit Unicode character, the return value is an object and must be casted.</remarks>
		static internal char GetWideCharProp(object AInstance, MemberInfo APropInfo)
		{
			return (char) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a WideChar property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to a WideChar property.</param>
		/// <param name="Value">New value to assign. Must be a WideChar value.</param>
		/// <remarks>SetWideCharProp sets the property identified by APropInfo to Value.
		/// <para>Since the WideChar type is a non-enumerated type, you must use the exposed Unicode character type.</para></remarks>
		static internal void SetWideCharProp(object AInstance, MemberInfo APropInfo, char Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns an ordinal numeric equivalent of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information describing the property to read. APropInfo must point to an ordinal property.</param>
		/// <returns>Ordinal numeric value equivalent of the property specified .</returns>
		/// <remarks>GetOrdProp returns the value of the ordinal property identified by APropInfo as a signed 32bit integer numeric equivalent (even if the property is not a signed 32bit integer).</remarks>
		public static int GetOrdProp(object AInstance, MemberInfo APropInfo)
		{
			int Result = 0;

			if (APropInfo is PropertyInfo)
			{
				Type AInfoProp = ((PropertyInfo) APropInfo).PropertyType;

				// For an enum-typed property, GetTypeCode returns the underlying integer's code,
				// so enums land in the integer cases. Unboxing a boxed enum to its underlying type
				// is allowed, so those getters work for them too.
				switch (Type.GetTypeCode(AInfoProp))
				{
					case TypeCode.Boolean:
						// CTruthTable maps true to -1 (all bits set) and false to 0, so a Boolean
						// property reads as ordinal -1. SetOrdProp treats any non-zero value as
						// true, so -1 round-trips.
						Result = TypInfo.CTruthTable[TypInfo.GetBooleanProp(AInstance, APropInfo) ? 1 : 0];
						break;
					case TypeCode.SByte:
						Result = TypInfo.GetShortIntProp(AInstance, APropInfo);
						break;
					case TypeCode.Int16:
						Result = TypInfo.GetSmallIntProp(AInstance, APropInfo);
						break;
					case TypeCode.Int32:
						Result = TypInfo.GetIntegerProp(AInstance, APropInfo);
						break;
					case TypeCode.Byte:
						// AnsiChar shares the Byte type code, so it is picked out by exact type
						// before the plain byte getter is used.
						if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(AnsiChar)))
						{
							Result = (byte) TypInfo.GetAnsiCharProp(AInstance, APropInfo);
						}
						else
						{
							Result = TypInfo.GetByteProp(AInstance, APropInfo);
						}
						break;
					case TypeCode.UInt16:
						Result = TypInfo.GetWordProp(AInstance, APropInfo);
						break;
					case TypeCode.UInt32:
						// In an unchecked context the cast wraps values above int.MaxValue. For
						// example, 4294967295 reads as -1 and 2147483648 reads as -2147483648.
						Result = (int) TypInfo.GetLongWordProp(AInstance, APropInfo);
						break;
					case TypeCode.Char:
						Result = TypInfo.GetWideCharProp(AInstance, APropInfo);
						break;
					default:
						TypInfo.PropertyNotRightType(APropInfo.Name);
						break;
				}
			}
			else
			{
				TypInfo.PropertyNotRightType(APropInfo.Name);
			}

			return Result;
		}

		/// <summary>Sets an ordinal property to the specified numeric Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to an ordinal property.</param>
		/// <param name="Value">New value to assign.</param>
		/// <remarks>SetOrdProp sets the ordinal property identified by APropInfo to the numeric Value. Value must be a signed 32bit integer even if the ordinal property is not a signed 32bit integer.</remarks>
		public static void SetOrdProp(object AInstance, MemberInfo APropInfo, [In] int Value)
		{
			if (APropInfo is PropertyInfo)
			{
				// Enum types are handled before the type-code switch, so the setter receives a
				// value of the enum type itself rather than a raw integer.
				if (TPropInfoHelper.TypeInfo(APropInfo).IsEnum)
				{
					if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(ByteBool)))
					{
						// The bool wrappers store any non-zero Value as -1 and zero as 0, so 5 and
						// -1 both become true.
						TypInfo.SetObjectProp(AInstance, APropInfo, (ByteBool)(Value != 0 ? (sbyte) -1 : (sbyte) 0), false);
					}
					else if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(WordBool)))
					{
						TypInfo.SetObjectProp(AInstance, APropInfo, (WordBool)(Value != 0 ? (short) -1 : (short) 0), false);
					}
					else if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(LongBool)))
					{
						TypInfo.SetObjectProp(AInstance, APropInfo, (LongBool)(Value != 0 ? -1 : 0), false);
					}
					else
					{
						// GetEnumObject does not check that Value names a declared member, so an
						// undefined number such as 99 is stored as is.
						TypInfo.SetObjectProp(AInstance, APropInfo, TypInfo.GetEnumObject(((PropertyInfo) APropInfo).PropertyType, Value), false);
					}
				}
				else
				{
					Type AInfoProp = ((PropertyInfo) APropInfo).PropertyType;

					switch (Type.GetTypeCode(AInfoProp))
					{
						case TypeCode.Boolean:
							// Any non-zero Value is true, which matches the -1 that GetOrdProp
							// reports for true.
							TypInfo.SetBooleanProp(AInstance, APropInfo, Value != 0);
							break;
						case TypeCode.SByte:
							// The cast keeps the low 8 bits, so 200 becomes -56.
							TypInfo.SetShortIntProp(AInstance, APropInfo, (sbyte) Value);
							break;
						case TypeCode.Int16:
							// The cast keeps the low 16 bits, so 70000 becomes 4464.
							TypInfo.SetSmallIntProp(AInstance, APropInfo, (short) Value);
							break;
						case TypeCode.Int32:
							TypInfo.SetIntegerProp(AInstance, APropInfo, Value);
							break;
						case TypeCode.Byte:
							if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(AnsiChar)))
							{
								TypInfo.SetAnsiCharProp(AInstance, APropInfo, (AnsiChar) (byte) Value);
							}
							else
							{
								// The cast keeps the low 8 bits, so 300 becomes 44.
								TypInfo.SetByteProp(AInstance, APropInfo, (byte) Value);
							}
							break;
						case TypeCode.UInt16:
							TypInfo.SetWordProp(AInstance, APropInfo, (ushort) Value);
							break;
						case TypeCode.UInt32:
							// A negative Value wraps, so -1 becomes 4294967295.
							TypInfo.SetLongWordProp(AInstance, APropInfo, (uint) Value);
							break;
						case TypeCode.Char:
							// The cast keeps the low 16 bits, so 65601 becomes 'A' (65).
							TypInfo.SetWideCharProp(AInstance, APropInfo, (char) Value);
							break;
						default:
							TypInfo.PropertyNotRightType(APropInfo.Name);
							break;
					}
				}
			}
			else
			{
				TypInfo.PropertyNotRightType(APropInfo.Name);
			}
		}

		/// <summary>Sets an enumerated property to the specified enumerated name Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to an enumerated property.</param>
		/// <param name="Value">New value to assign.</param>
		/// <remarks>SetEnumProp sets the enumerated property identified by APropInfo to the enumerated name Value. Value must be a valid identifier of one of the elements in the enumerated type.</remarks>
		public static void SetEnumProp(object AInstance, MemberInfo APropInfo, [In] string Value)
		{
			// APropInfo must be a PropertyInfo. An EventInfo fails the cast with
			// InvalidCastException.
			TypInfo.SetObjectProp(AInstance, APropInfo, TypInfo.GetEnumObject(((PropertyInfo) APropInfo).PropertyType, Value), false);
		}

		/// <summary>Sets a Set property to the specified list of enumerated set elements names, Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a set property.</param>
		/// <param name="Value">List of set elements to set.</param>
		/// <remarks>SetSetProp sets the set property identified by APropInfo to Value. Value must be a bracketed list of names of elements of the set's base enumerated type, separated by commas with no intervening spaces.<example>'[a,b,c]'</example></remarks>
		public static void SetSetProp(object AInstance, MemberInfo APropInfo, [In] string Value)
		{
			// Spaces and tabs in Value are accepted as separators as well as commas. APropInfo
			// must be a PropertyInfo.
			TypInfo.SetObjectProp(AInstance, APropInfo, TypInfo.GetSetObject(((PropertyInfo) APropInfo).PropertyType, Value), false);
		}

		/// <summary>Returns the enumerated type of the set as specified in the Type's properties.</summary>
		/// <param name="ATypeInfo">Pointer to type information for the property to read. Must specify a set property.</param>
		/// <returns>Enumerated type of the set as specified in the Type's properties.</returns>
		public static Type GetSetEnumType(Type ATypeInfo)
		{
			Attribute attribute;

			// Returns null unless a TSetElementTypeAttribute of exactly that type is present.
			if (TypInfo.FindAttribute(ATypeInfo, typeof(TSetElementTypeAttribute), out attribute))
			{
				return ((TSetElementTypeAttribute) attribute).ElementType;
			}
			else
			{
				return null;
			}
		}

		/// <summary>Returns the object reference of the property specified in APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a class type, interface type, or variant property.</param>
		/// <param name="MinClass">Minimum acceptable class type for the returned object. The default for this parameter is nil. If the returned object is not an instance of MinClass or a descendant of MinClass, GetObjectProp returns nil instead of the object. If MinClass is nil, no class check is made.</param>
		/// <returns>Object reference for the property specified in APropInfo.</returns>
		/// <remarks>GetObjectProp returns the value of the object property identified by APropInfo.</remarks>
		public static object GetObjectProp(object AInstance, MemberInfo APropInfo, [TAliasType(typeof(ClassReference))] ClassReference MinClass = null)
		{
			object Result;

			// APropInfo must be a PropertyInfo with a public getter, because GetGetMethod()
			// returns null otherwise. Getter exceptions are not unwrapped here and arrive as
			// TargetInvocationException.
			Result = ((PropertyInfo) APropInfo).GetGetMethod().Invoke(AInstance, null);

			// When MinClass is null, MinClass?.InstanceType() yields null, and null == false is
			// false, so no class check is made. Only a definite false from IsInstanceOfType clears
			// Result.
			if ((Result != null) && MinClass?.InstanceType().IsInstanceOfType(Result) == false)
			{
				Result = null;
			}

			return Result;
		}

		/// <summary>Sets an object reference property to the specified class instance Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to type information for the property to set. APropInfo must point to an object property.</param>
		/// <param name="Value">New value to assign. Value must be an instance of the class type specified in the declaration of APropInfo or an instance of one of its descendants.</param>
		/// <param name="ValidateClass">Determines whether Value is checked against the class type of the property before it is assigned. If false, the value specified will not be inspected
		/// but assignment could cause an exception to be thrown resulting from an InvalidCastException.
		/// <para>A <tt>nil</tt> Value always passes the check.</para></param>
		/// <returns>Returns success or not depending upon the validation of the object specified compared against the APropInfo type.
		/// <para>Returns false if ValidateClass is true and Value is not an object of the type expected by APropInfo.</para></returns>
		/// <remarks><tt>SetObjectProp</tt> modifies the property identified by APropInfo so that it refers to the instance of the object specified by Value.</remarks>
		public static bool SetObjectProp(object AInstance, MemberInfo APropInfo, object Value, bool ValidateClass = true)
		{
			// A null Value always passes, and a false ValidateClass skips the check. Otherwise
			// Value must be an instance of the property's class. On failure nothing is assigned
			// and false is returned. The typed setters pass false, and SetInterfaceProp passes
			// true.
			bool Result = Value == null || ValidateClass == false || TypInfo.GetObjectPropClass(APropInfo).InstanceType().IsInstanceOfType(Value);

			if (Result)
			{
				object[] values = {Value};
				try
				{
					((PropertyInfo) APropInfo).GetSetMethod().Invoke(AInstance, values);
				}
				catch (TargetInvocationException E)
				{
					// Rethrowing the inner exception lets callers catch the setter's own exception
					// type rather than the reflection wrapper.
					throw E.InnerException;
				}
			}

			return Result;
		}

		/// <summary>Returns the class type of an object property described by APropInfo.</summary>
		/// <param name="APropInfo">Pointer to type information for an object property.</param>
		/// <returns>Returns the class type of an object property described by APropInfo.</returns>
		/// <remarks>GetObjectPropClass returns the class type referred to by an object property described by APropInfo.</remarks>
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference GetObjectPropClass(MemberInfo APropInfo)
		{
			ClassReference Result = null;

			// Returns null when no type information is available for the member.
			if (TPropInfoHelper.TypeInfo(APropInfo) != null)
			{
				Result = Elrevia.Delphi.Units.System.GetMetaTypeObject(TPropInfoHelper.TypeInfo(APropInfo).TypeHandle);
			}

			return Result;
		}

		/// <summary>Returns the string value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information describing the property to read. APropInfo must point to an Unicode or Delphi WideString type.</param>
		/// <returns>String value of the property specified.</returns>
		/// <remarks>GetWideStrProp returns the value of the string property (Unicode or Delphi WideString type) identified by APropInfo.</remarks>
		static public string GetWideStrProp(object AInstance, MemberInfo APropInfo)
		{
			object obj = TypInfo.GetObjectProp(AInstance, APropInfo);

			// A null property value reads as "". A value that is not a string gives null through
			// the as cast.
			return obj != null ? obj as string : "";
		}

		/// <summary>Sets a string property to the specified string Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to an Unicode or Delphi WideString property.</param>
		/// <param name="Value">The string value to set the property to. Value must be a valid identifier of class string or type Delphi WideString.</param>
		/// <remarks>SetWideStrProp sets the string property identified by APropInfo to the string Value.</remarks>
		static public void SetWideStrProp(object AInstance, MemberInfo APropInfo, [In] string Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Sets a string property to the text of an AnsiString Value.</summary>
		/// <param name="AInstance">Instance to assign to.</param>
		/// <param name="APropInfo">Property to assign on.</param>
		/// <param name="Value">Value to assign.</param>
		static public void SetAnsiStrProp(object AInstance, MemberInfo APropInfo, [In] AnsiString Value)
		{
			// The property receives the string built from Value's bytes, not the AnsiString
			// itself.
			TypInfo.SetObjectProp(AInstance, APropInfo, Elrevia.Delphi.Units.System.BytesToAnsiString(Value.Data), false);
		}

		/// <summary>Returns the floating-point value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a float (Single or Double) property.</param>
		/// <returns>Returns the floating-point value of the property specified by APropInfo.</returns>
		/// <remarks>GetFloatProp returns the value of the floating-point property (Single or Double type) identified by APropInfo.</remarks>
		static internal System.Single GetSingleProp(object AInstance, MemberInfo APropInfo)
		{
			return (System.Single) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a floating point property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a float (Single or Double) property.</param>
		/// <param name="Value">Floating point value to set the property to. Value must be a valid identifier of type Single or Double.</param>
		/// <remarks>SetFloatProp sets the float property identified by APropInfo to the floating-point value Value.</remarks>
		static internal void SetSingleProp(object AInstance, MemberInfo APropInfo, System.Single Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the floating-point value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a float (Single or Double) property.</param>
		/// <returns>Returns the floating-point value of the property specified by APropInfo.</returns>
		/// <remarks>GetFloatProp returns the value of the floating-point property (Single or Double type) identified by APropInfo.</remarks>
		static internal System.Double GetDoubleProp(object AInstance, MemberInfo APropInfo)
		{
			return (System.Double) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a floating point property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a float (Single or Double) property.</param>
		/// <param name="Value">Floating point value to set the property to. Value must be a valid identifier of type Single or Double.</param>
		/// <remarks>SetFloatProp sets the float property identified by APropInfo to the floating-point value Value.</remarks>
		static internal void SetDoubleProp(object AInstance, MemberInfo APropInfo, System.Double Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the floating-point value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a float (Single or Double) property.</param>
		/// <returns>Returns the floating-point value of the property specified by APropInfo.</returns>
		/// <remarks>GetFloatProp returns the value of the floating-point property (Single or Double type) identified by APropInfo.</remarks>
		static internal TDateTime GetTDateTimeProp(object AInstance, MemberInfo APropInfo)
		{
			return (TDateTime) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a floating point property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a float (Single or Double) property.</param>
		/// <param name="Value">Floating point value to set the property to. Value must be a valid identifier of type Single or Double.</param>
		/// <remarks>SetFloatProp sets the float property identified by APropInfo to the floating-point value Value.</remarks>
		static internal void SetTDateTimeProp(object AInstance, MemberInfo APropInfo, TDateTime Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the floating-point value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a float (Single or Double) property.</param>
		/// <returns>Returns the floating-point value of the property specified by APropInfo.</returns>
		/// <remarks>GetFloatProp returns the value of the floating-point property (Single or Double type) identified by APropInfo.</remarks>
		static internal Currency GetCurrencyProp(object AInstance, MemberInfo APropInfo)
		{
			return (Currency) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a floating point property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a float (Single or Double) property.</param>
		/// <param name="Value">Floating point value to set the property to. Value must be a valid identifier of type Single or Double.</param>
		/// <remarks>SetFloatProp sets the float property identified by APropInfo to the floating-point value Value.</remarks>
		static internal void SetCurrencyProp(object AInstance, MemberInfo APropInfo, Currency Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the floating-point value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a float (Single or Double) property.</param>
		/// <returns>Returns the floating-point value of the property specified by APropInfo.</returns>
		/// <remarks>GetFloatProp returns the value of the floating-point property (Single or Double type) identified by APropInfo.</remarks>
		public static double GetFloatProp(object AInstance, MemberInfo APropInfo)
		{
			double Result = 0.0;

			if (APropInfo is PropertyInfo)
			{
				Type AInfoProp = ((PropertyInfo) APropInfo).PropertyType;

				switch (Type.GetTypeCode(AInfoProp))
				{
					case TypeCode.Single:
						// Single widens to double exactly, so 0.1f reads as 0.10000000149011612.
						Result = TypInfo.GetSingleProp(AInstance, APropInfo);
						break;
					case TypeCode.Double:
						Result = TypInfo.GetDoubleProp(AInstance, APropInfo);
						break;
					default:
						if (AInfoProp.Equals(typeof(TDateTime)))
						{
							Result = (double) TypInfo.GetTDateTimeProp(AInstance, APropInfo);
						}
						else if (AInfoProp.Equals(typeof(Currency)))
						{
							Result = (double) TypInfo.GetCurrencyProp(AInstance, APropInfo);
						}
						else
						{
							TypInfo.PropertyNotRightType(APropInfo.Name);
						}
						break;
				}
			}
			else
			{
				TypInfo.PropertyNotRightType(APropInfo.Name);
			}

			return Result;
		}

		/// <summary>Sets a floating point property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a float (Single or Double) property.</param>
		/// <param name="Value">Floating point value to set the property to. Value must be a valid identifier of type Single or Double.</param>
		/// <remarks>SetFloatProp sets the float property identified by APropInfo to the floating-point value Value.</remarks>
		public static void SetFloatProp(object AInstance, MemberInfo APropInfo, [In] double Value)
		{
			float f;
			if (APropInfo is PropertyInfo)
			{
				Type AInfoProp = ((PropertyInfo) APropInfo).PropertyType;

				// The local is named TypeCode, like the System.TypeCode enum. In the case labels
				// below, TypeCode.Single still binds to the enum member, because C# lets a simple
				// name resolve either way when a local's type has the same name as the local.
				// Renaming the local to something of another type would break those labels.
				var TypeCode = Type.GetTypeCode(AInfoProp);

				switch (TypeCode)
				{
					case TypeCode.Single:
						// Narrowing to float turns values beyond the float range into infinity.
						// Those values, and a NaN Value, raise OverflowException instead of being
						// stored. For example, 1e39 overflows, while 1e-50 silently becomes 0.
						f = (float) Value;
						if (float.IsInfinity(f) || float.IsNaN(f))
						{
							throw new OverflowException();
						}
						TypInfo.SetSingleProp(AInstance, APropInfo, f);
						break;
					case TypeCode.Double:
						// A double target stores NaN and infinities unchanged.
						TypInfo.SetDoubleProp(AInstance, APropInfo, Value);
						break;
					default:
						if (AInfoProp.Equals(typeof(TDateTime)))
						{
							// TDateTime and Currency use their own explicit conversions from
							// double.
							TypInfo.SetTDateTimeProp(AInstance, APropInfo, (TDateTime) Value);
						}
						else if (AInfoProp.Equals(typeof(Currency)))
						{
							TypInfo.SetCurrencyProp(AInstance, APropInfo, (Currency) Value);
						}
						else
						{
							TypInfo.PropertyNotRightType(APropInfo.Name);
						}
						break;
				}
			}
			else
			{
				TypInfo.PropertyNotRightType(APropInfo.Name);
			}
		}

		/// <summary>Returns the Variant value of the property specified in APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a Variant property.</param>
		/// <returns>Variant value of the property specified.</returns>
		/// <remarks>GetVariantProp returns the value of the variant property identified by APropInfo.</remarks>
		[return: Variant]
		public static object GetVariantProp(object AInstance, MemberInfo APropInfo)
		{
			return TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a Variant property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a Variant property.</param>
		/// <param name="Value">Variant value to set the property to. Value must be a valid identifier of type Variant.</param>
		/// <remarks>SetVariantProp sets the Variant property identified by APropInfo to the value Value.</remarks>
		public static void SetVariantProp(object AInstance, MemberInfo APropInfo, [In] [Variant] object Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the signed 64-bit integer value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to a signed 64-bit integer (Int64).</param>
		/// <returns>Signed 64-bit integer value of the property specified by APropInfo.</returns>
		/// <remarks>GetSInt64Prop returns the value of the signed 64-bit property of type Int64 identified by APropInfo.</remarks>
		static internal long GetSInt64Prop(object AInstance, MemberInfo APropInfo)
		{
			return (long) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets a signed 64-bit integer property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a signed 64-bit integer (Int64) property.</param>
		/// <param name="Value">Signed 64-bit integer value to set the property to. Value must be a valid identifier of type Int64.</param>
		/// <remarks>SetSInt64Prop sets the signed 64-bit integer property identified by APropInfo to the value Value.</remarks>
		static internal void SetSInt64Prop(object AInstance, MemberInfo APropInfo, [In] long Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the unsigned 64-bit integer value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information for the property to read. APropInfo must point to an unsigned 64-bit integer (UInt64).</param>
		/// <returns>Unsigned 64-bit integer value of the property specified by APropInfo.</returns>
		/// <remarks>GetUInt64Prop returns the value of the unsigned 64-bit property of type UInt64 identified by APropInfo.</remarks>
		static internal ulong GetUInt64Prop(object AInstance, MemberInfo APropInfo)
		{
			return (ulong) TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets an unsigned 64-bit integer property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to an unsigned 64-bit integer (UInt64) property.</param>
		/// <param name="Value">Unsigned 64-bit integer value to set the property to. Value must be a valid identifier of type UInt64.</param>
		/// <remarks>SetUInt64Prop sets the unsigned 64-bit integer property identified by APropInfo to the value Value.</remarks>
		static internal void SetUInt64Prop(object AInstance, MemberInfo APropInfo, [In] ulong Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, false);
		}

		/// <summary>Returns the numeric value of the property specified by APropInfo.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to type information describing the property to read. APropInfo must point to a signed 64-bit integer (Int64) or ordinal property.</param>
		/// <returns>Numeric value of the property specified by APropInfo.</returns>
		/// <remarks>GetInt64Prop returns the value of the signed 64-bit property of type Int64 or an ordinal property identified by APropInfo. If the property is an ordinal property, GetInt64Prop converts it to its numeric equivalent and sign-extends it to 64 bits.</remarks>
		public static long GetInt64Prop(object AInstance, MemberInfo APropInfo)
		{
			long Result = 0L;

			if (APropInfo is PropertyInfo)
			{
				Type AInfoProp = ((PropertyInfo) APropInfo).PropertyType;

				switch (Type.GetTypeCode(AInfoProp))
				{
					case TypeCode.Int64:
						Result = TypInfo.GetSInt64Prop(AInstance, APropInfo);
						break;
					case TypeCode.UInt64:
						// The cast reinterprets the bits, so 18446744073709551615 reads as -1.
						Result = (long) TypInfo.GetUInt64Prop(AInstance, APropInfo);
						break;
					default:
						// Other types go through GetOrdProp, whose int result is sign-extended. So
						// a UInt32 of 4294967295 reads as -1 here too, and non-ordinal types
						// throw.
						Result = TypInfo.GetOrdProp(AInstance, APropInfo);
						break;
				}
			}
			else
			{
				TypInfo.PropertyNotRightType(APropInfo.Name);
			}

			return Result;
		}

		/// <summary>Sets an int64 property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a signed 64-bit integer (Int64) or ordinal property.</param>
		/// <param name="Value">Numeric value to set the property to. Value is truncated to the appropriate value and stored depending on the type of property being set.</param>
		/// <remarks>SetInt64Prop sets the signed 64-bit integer property or ordinal property identified by APropInfo to the numeric value Value, converting Value to the appropriate ordinal value if necessary. If the property is an ordinal property, SetInt64Prop calls SetOrdProp to set the property.</remarks>
		public static void SetInt64Prop(object AInstance, MemberInfo APropInfo, [In] long Value)
		{
			if (APropInfo is PropertyInfo)
			{
				Type AInfoProp = ((PropertyInfo) APropInfo).PropertyType;

				switch (Type.GetTypeCode(AInfoProp))
				{
					case TypeCode.Int64:
						TypInfo.SetSInt64Prop(AInstance, APropInfo, Value);
						break;
					case TypeCode.UInt64:
						// The cast reinterprets the bits, so -1 becomes 18446744073709551615.
						TypInfo.SetUInt64Prop(AInstance, APropInfo, (ulong) Value);
						break;
					default:
						// Only the low 32 bits reach SetOrdProp, so 4294967297 becomes 1 and
						// 4294967296 becomes 0.
						TypInfo.SetOrdProp(AInstance, APropInfo, (int) Value);
						break;
				}
			}
			else
			{
				TypInfo.PropertyNotRightType(APropInfo.Name);
			}
		}

		/// <summary>Returns whether or not a property is readable.</summary>
		/// <param name="APropInfo">Pointer to type information describing the property to use.</param>
		/// <returns>Returns whether the property can be read from.</returns>
		public static bool CanRead(MemberInfo APropInfo)
		{
			bool Result;

			if (APropInfo is PropertyInfo)
			{
				Result = ((PropertyInfo) APropInfo).CanRead;
			}
			else
			{
				// Any member that is not a PropertyInfo, such as an event, reports readable.
				Result = true;
			}

			return Result;
		}

		/// <summary>Returns whether or not a property is writeable.</summary>
		/// <param name="APropInfo">Pointer to type information describing the property to use.</param>
		/// <returns>Returns whether the property can be written to.</returns>
		public static bool CanWrite(MemberInfo APropInfo)
		{
			bool Result;

			if (APropInfo is PropertyInfo)
			{
				Result = ((PropertyInfo) APropInfo).CanWrite;
			}
			else
			{
				// Any member that is not a PropertyInfo, such as an event, reports writable.
				Result = true;
			}

			return Result;
		}

		/// <summary>Returns the method pointer of the property specified by APropInfo, regardless of whether the method is assigned.</summary>
		/// <param name="AInstance">Object from which to get the property.</param>
		/// <param name="APropInfo">Pointer to information describing the property to read. APropInfo must point to a method property. The referenced method need not be assigned.</param>
		/// <returns>Method pointer of the property specified by APropInfo or nil if the method is unassigned. When the method is unassigned, no exception occurs. </returns>
		/// <remarks>GetMethodProp returns the method pointer of the property identified by APropInfo, regardless of whether the method is assigned.</remarks>
		public static TMethod GetMethodProp(object AInstance, MemberInfo APropInfo)
		{
			TMethod AMethod;

			// The proxy gets the first chance. Only when it is absent or returns false does the
			// reflection path run. Otherwise its AMethod is returned as is.
			if (ProxyTypInfoSupport == null || !ProxyTypInfoSupport.GetMethodProp(AInstance, APropInfo, out AMethod))
			{
				if (!(APropInfo is EventInfo))
				{
					throw EPropertyError.CreateFmt(EMethodPropertyError.MethodPropertyErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidPropertyType"), new object[] { APropInfo.Name });
				}

				// The getter is looked up as "get_" plus the member name on the instance's runtime
				// class, not on the type that supplied APropInfo.
				var GetMethod = TObjectHelper.ClassInfo(Elrevia.Delphi.Units.System.GetMetaObject(AInstance)).GetMethod("get_" + APropInfo.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod);
				if (GetMethod == null)
				{
					var AEvent = TObjectHelper.ClassInfo(Elrevia.Delphi.Units.System.GetMetaObject(AInstance)).GetEvent(APropInfo.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod);
					if (AEvent != null)
					{
						// With no getter but a matching event, an empty method is returned,
						// because EventInfo offers no way to read an event's attached handlers.
						AMethod = (TMethod) (Delegate) null;
					}
					else
					{
						throw EPropertyError.CreateFmt(EMethodPropertyAccessError.MethodPropertyAccessErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidMethodPropertyAccessor"), new object[] { APropInfo.Name });
					}
				}
				else
				{
					// A getter result that is not a Delegate becomes null through the as cast
					// before the conversion.
					AMethod = (TMethod) (GetMethod.Invoke(AInstance, new object[]{}) as Delegate);
				}
			}

			return AMethod;
		}

		/// <summary>Sets a method property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to a method property. The type of the referenced method is immaterial.</param>
		/// <param name="Value">Method pointer to set the property to. Value must be a valid method pointer of any method type.</param>
		/// <remarks>SetMethodProp sets the method property identified by APropInfo to the method pointed to by Value.</remarks>
		public static void SetMethodProp(object AInstance, MemberInfo APropInfo, [In] TMethod Value)
		{
			// As in GetMethodProp, the proxy is tried first, and a true result ends the call.
			if (ProxyTypInfoSupport == null || !ProxyTypInfoSupport.SetMethodProp(AInstance, APropInfo, Value))
			{
				if (!(APropInfo is EventInfo))
				{
					throw EPropertyError.CreateFmt(EMethodPropertyError.MethodPropertyErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidPropertyType"), new object[] { APropInfo.Name });
				}

				Delegate AMethod;
				// An empty Value becomes a null delegate.
				if (Value.IsEmpty())
				{
					AMethod = null;
				}
				else
				{
					// The method named Value.Code.Name is bound on Value.Data to the event's
					// handler type, with overloads chosen by the handler's signature.
					// CreateDelegate throws ArgumentException when nothing matches.
					AMethod = Delegate.CreateDelegate(((EventInfo) APropInfo).EventHandlerType, Value.Data, Value.Code.Name);

					if (AMethod == null)
					{
						throw EPropertyError.CreateFmt(EMethodPropertyDelegateError.MethodPropertyDelegateErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidMethodPropertyDelegate"), new object[] { APropInfo.Name });
					}
				}

				// The event is resolved on the instance's runtime class. Because the delegate is
				// built first, a binding failure is reported before a missing event.
				var AEvent = TObjectHelper.ClassInfo(Elrevia.Delphi.Units.System.GetMetaObject(AInstance)).GetEvent(APropInfo.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod);
				if (AEvent == null)
				{
					throw EPropertyError.CreateFmt(EMethodPropertyAccessError.MethodPropertyAccessErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidMethodPropertyAccessor"), new object[] { APropInfo.Name });
				}
				else
				{
					AEvent.AddEventHandler(AInstance, AMethod);
				}
			}
		}

		/// <summary>Gets an interface property specified by name.</summary>
		/// <param name="AInstance">Object to get.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to an interface property.</param>
		/// <remarks>GetInterfaceProp get the interface property identified by APropInfo.</remarks>
		[return: IInterface]
		public static object GetInterfaceProp(object AInstance, MemberInfo APropInfo)
		{
			return TypInfo.GetObjectProp(AInstance, APropInfo);
		}

		/// <summary>Sets an interface property specified by name to a specified Value.</summary>
		/// <param name="AInstance">Object to set.</param>
		/// <param name="APropInfo">Pointer to information describing the property to set. APropInfo must point to an interface property.</param>
		/// <param name="Value">Interface to set the property to. Value must be a valid interface type, or nil to clear the property.</param>
		/// <remarks>SetInterfaceProp sets the interface property identified by APropInfo to the interface referred to by Value.</remarks>
		public static void SetInterfaceProp(object AInstance, MemberInfo APropInfo, [In] [IInterface] object Value)
		{
			TypInfo.SetObjectProp(AInstance, APropInfo, Value, true);
		}

		static TypInfo()
		{
			DotSep = ".";
			// BooleanIdents must exist before InitializeTypeNames runs, because that method fills
			// the two slots in place.
			BooleanIdents = new string[] { "", "" };
			// True's ordinal is -1 (all bits set), which matches the encoding of the bool
			// wrappers.
			CTruthTable = new int[] {0, -1};

			// InitializeTypeNames also creates both caches through ClearTypeInfoCache, so it must
			// run before any KindOf call.
			InitializeTypeNames();
		}

		public static void InitializeTypeNames()
		{
			BooleanIdents[0] = bool.FalseString;
			BooleanIdents[1] = bool.TrueString;

			// Rerunning this method discards every cached kind along with the type names.
			TypInfo.ClearTypeInfoCache();
			TypeNames = new Hashtable();
			// Only these six types get fixed names, and other types fall back to their class name
			// in TypeToName. By-ref and array forms resolve through their element type.
			TypeNames[typeof(string)] = "string";
			TypeNames[typeof(System.SByte)] = "ShortInt";
			TypeNames[typeof(System.Int16)] = "SmallInt";
			TypeNames[typeof(System.Int32)] = "Integer";
			TypeNames[typeof(System.UInt16)] = "Word";
			TypeNames[typeof(System.UInt32)] = "LongWord";
		}
	}
}
