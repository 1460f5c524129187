/*
 * Holds string keys, each a public const tagged with TResourceKeyString, whose value is the prefix
 * "Elrevia.Vcl.RTLConsts:" followed by the constant's own identifier. Code that reports one of
 * these conditions refers to the key, not to message text. The static constructor forces the
 * Elrevia.Delphi.Units.System type initializer and then calls InitializeConstants. Reading one of
 * the constants never runs that constructor, because the C# compiler copies const values straight
 * into the calling code.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// Sealed, and every member shown is static.
	/// </summary>
	public sealed class RTLConsts
	{
		
		/// <summary>
		/// Runs once, the first time a static member that is not a const is used, such as a call to
		/// InitializeConstants.
		/// </summary>
		static RTLConsts()
		{
			// RunClassConstructor runs the System unit's type initializer now if it has not run
			// yet, so that initializer is complete before InitializeConstants is called; if it
			// already ran, the call does nothing.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			InitializeConstants();
		}
		/// <summary>
		/// Public, so outside code can call it directly. Such a call first triggers the static
		/// constructor, which itself calls this method, so in that case the body runs twice and
		/// must tolerate being repeated.
		/// </summary>
		public static void InitializeConstants()
		{
		}
		
		#region Constants
		#region Elrevia.Vcl.RTLConsts.SAncestorNotFound
		/// <summary>
		/// Every key below has this shape: the attribute, then a const whose value is the prefix
		/// plus the identifier. For example, SAssignError holds
		/// "Elrevia.Vcl.RTLConsts:SAssignError".
		/// </summary>
		[TResourceKeyString()]
		public const string SAncestorNotFound  = "Elrevia.Vcl.RTLConsts:SAncestorNotFound";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SAssignError
		[TResourceKeyString()]
		public const string SAssignError  = "Elrevia.Vcl.RTLConsts:SAssignError";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SClassNotFound
		[TResourceKeyString()]
		public const string SClassNotFound  = "Elrevia.Vcl.RTLConsts:SClassNotFound";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SDuplicateClass
		[TResourceKeyString()]
		public const string SDuplicateClass  = "Elrevia.Vcl.RTLConsts:SDuplicateClass";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SDuplicateItem
		[TResourceKeyString()]
		public const string SDuplicateItem  = "Elrevia.Vcl.RTLConsts:SDuplicateItem";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SDuplicateName
		[TResourceKeyString()]
		public const string SDuplicateName  = "Elrevia.Vcl.RTLConsts:SDuplicateName";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidImage
		[TResourceKeyString()]
		public const string SInvalidImage  = "Elrevia.Vcl.RTLConsts:SInvalidImage";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidName
		[TResourceKeyString()]
		public const string SInvalidName  = "Elrevia.Vcl.RTLConsts:SInvalidName";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidProperty
		[TResourceKeyString()]
		public const string SInvalidProperty  = "Elrevia.Vcl.RTLConsts:SInvalidProperty";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidPropertyPath
		/// <summary>
		/// Because these are const, a changed value reaches other assemblies only after they are
		/// rebuilt against this one; until then they keep the old string.
		/// </summary>
		[TResourceKeyString()]
		public const string SInvalidPropertyPath  = "Elrevia.Vcl.RTLConsts:SInvalidPropertyPath";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidPropertyType
		[TResourceKeyString()]
		public const string SInvalidPropertyType  = "Elrevia.Vcl.RTLConsts:SInvalidPropertyType";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidPropertyValue
		[TResourceKeyString()]
		public const string SInvalidPropertyValue  = "Elrevia.Vcl.RTLConsts:SInvalidPropertyValue";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidMethodPropertyDelegate
		[TResourceKeyString()]
		public const string SInvalidMethodPropertyDelegate  = "Elrevia.Vcl.RTLConsts:SInvalidMethodPropertyDelegate";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidMethodPropertyAccessor
		[TResourceKeyString()]
		public const string SInvalidMethodPropertyAccessor  = "Elrevia.Vcl.RTLConsts:SInvalidMethodPropertyAccessor";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidRegType
		[TResourceKeyString()]
		public const string SInvalidRegType  = "Elrevia.Vcl.RTLConsts:SInvalidRegType";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SListCapacityError
		[TResourceKeyString()]
		public const string SListCapacityError  = "Elrevia.Vcl.RTLConsts:SListCapacityError";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SListCountError
		[TResourceKeyString()]
		public const string SListCountError  = "Elrevia.Vcl.RTLConsts:SListCountError";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SListIndexError
		[TResourceKeyString()]
		public const string SListIndexError  = "Elrevia.Vcl.RTLConsts:SListIndexError";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SPropertyException
		[TResourceKeyString()]
		public const string SPropertyException  = "Elrevia.Vcl.RTLConsts:SPropertyException";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SReadError
		[TResourceKeyString()]
		public const string SReadError  = "Elrevia.Vcl.RTLConsts:SReadError";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SReadOnlyProperty
		[TResourceKeyString()]
		public const string SReadOnlyProperty  = "Elrevia.Vcl.RTLConsts:SReadOnlyProperty";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SRegCreateFailed
		/// <summary>
		/// Keys are plain strings, so two constants with equal values would collide without any
		/// error. Each value here is distinct only because each suffix is a distinct identifier.
		/// </summary>
		[TResourceKeyString()]
		public const string SRegCreateFailed  = "Elrevia.Vcl.RTLConsts:SRegCreateFailed";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SRegGetDataFailed
		[TResourceKeyString()]
		public const string SRegGetDataFailed  = "Elrevia.Vcl.RTLConsts:SRegGetDataFailed";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SRegSetDataFailed
		[TResourceKeyString()]
		public const string SRegSetDataFailed  = "Elrevia.Vcl.RTLConsts:SRegSetDataFailed";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SUnknownGroup
		[TResourceKeyString()]
		public const string SUnknownGroup  = "Elrevia.Vcl.RTLConsts:SUnknownGroup";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SUnknownProperty
		[TResourceKeyString()]
		public const string SUnknownProperty  = "Elrevia.Vcl.RTLConsts:SUnknownProperty";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SWriteError
		[TResourceKeyString()]
		public const string SWriteError  = "Elrevia.Vcl.RTLConsts:SWriteError";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SUnknownEnumName
		[TResourceKeyString()]
		public const string SUnknownEnumName  = "Elrevia.Vcl.RTLConsts:SUnknownEnumName";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SUnknownEnumValue
		[TResourceKeyString()]
		public const string SUnknownEnumValue  = "Elrevia.Vcl.RTLConsts:SUnknownEnumValue";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SInvalidTypeInfoType
		[TResourceKeyString()]
		public const string SInvalidTypeInfoType  = "Elrevia.Vcl.RTLConsts:SInvalidTypeInfoType";
		#endregion
		#region Elrevia.Vcl.RTLConsts.SNoConstructorFound
		/// <summary>
		/// A new key needs its region, the attribute and the const together, with the same prefix
		/// and with the suffix equal to its identifier.
		/// </summary>
		[TResourceKeyString()]
		public const string SNoConstructorFound  = "Elrevia.Vcl.RTLConsts:SNoConstructorFound";
		#endregion
		#endregion
	}
}
