using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Reflection;
namespace Elrevia.Vcl
{
    /// <summary>
    /// The range is 1 to 0x7FFFFFFF (2147483647, int.MaxValue). The top bit of the uint is never
    /// set, so every valid value also fits in an int.
    /// </summary>
    [Elrevia.Delphi.TUInt32Subrange(1, 0x7FFFFFFF, typeof(uint))]
    [Elrevia.Delphi.TSubrange]
    public enum TSoundexLength : uint
    {
        MinValue = 1,
        MaxValue = 0x7FFFFFFF
    }
    public delegate bool TCompareTextProc(string AText, string AOther);
    /// <summary>
    /// Each member is a distinct bit, so states combine. Twelve bits are used, from 1 up to 2048,
    /// leaving the top four bits of the ushort free.
    /// </summary>
    [Serializable]
    [Elrevia.Delphi.TSetElementType(typeof(ComponentState))]
    [Flags]
    public enum TComponentState : ushort
    {
        /// <summary>
        /// Object is being loaded from a persistent state. <br />
        /// </summary>
        csLoading = 1,
        /// <summary>
        /// Object is being read from a stream. <br />
        /// </summary>
        csReading = 2,
        /// <summary>
        /// Object is being written to a stream. <br />
        /// </summary>
        csWriting = 4,
        /// <summary>
        /// Object is being destroyed. <br />
        /// </summary>
        csDestroying = 8,
        /// <summary>
        /// Object is part of the design environment of an application. <br />
        /// </summary>
        csDesigning = 16,
        /// <summary>
        /// Originated from a TWriter's ancestor. <br />
        /// </summary>
        csAncestor = 32,
        /// <summary>
        /// A component is being updated. <br />
        /// </summary>
        csUpdating = 64,
        /// <summary>
        /// Object is furnishing file fixup references. <br />
        /// </summary>
        csFixups = 128,
        /// <summary>
        /// Object has a FreeNotification list. <br />
        /// </summary>
        csFreeNotification = 256,
        csInline = 512,
        csDesignInstance = 1024,
        /// <summary>
        /// 2048 is bit 11 and the highest bit in use. A new state needs 4096 or above, and 32768 is
        /// the last value a ushort can hold.
        /// </summary>
        csNotificationSent = 2048
    }
    /// <summary>
    /// Four of the byte's eight bits are used (1, 2, 4, 8), so at most four more styles fit.
    /// </summary>
    [Serializable]
    [Elrevia.Delphi.TSetElementType(typeof(ComponentStyle))]
    [Flags]
    public enum TComponentStyle : byte
    {
        csInheritable = 1,
        csCheckPropAvail = 2,
        /// <summary>
        /// Component is subcomponent. <br />
        /// </summary>
        csSubComponent = 4,
        csTransient = 8
    }
    public delegate void TCreateComponentEvent(TReader Reader, [Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))] Elrevia.Delphi.ClassReference ComponentClass, ref Component Component);
    /// <summary>
    /// This is an ordinal choice rather than a flag set, so exactly one value applies at a time.
    /// </summary>
    public enum TDuplicates : byte
    {
        /// <summary>
        /// string duplicates are ignored. <br />
        /// </summary>
        dupIgnore = 0,
        /// <summary>
        /// string duplicates are accepted. <br />
        /// </summary>
        dupAccept = 1,
        /// <summary>
        /// string duplicates cause an exception. <br />
        /// </summary>
        dupError = 2
    }
    /// <summary>
    /// Handle-sized arguments and the result are IntPtr marked with THandle, so their width follows
    /// the process bitness. Only p2 is a fixed 32-bit uint.
    /// </summary>
    [return: THandle]
    public delegate IntPtr TFNWndProc([THandle] IntPtr p1, uint p2, [THandle] IntPtr p3, [THandle] IntPtr p4);
    /// <summary>
    /// These are ordinals. TFilerFlags holds the matching bits, each equal to 1 shifted left by the
    /// ordinal: ffChildPos 1 becomes 2, ffInline 2 becomes 4. Both enums must change together.
    /// </summary>
    public enum TFilerFlag : byte
    {
        /// <summary>
        /// True if the object being read or written is inherited from a previous form. <br />
        /// </summary>
        ffInherited = 0,
        /// <summary>
        /// True if the object being read or written is a TControl with a nonzero parent. <br />
        /// </summary>
        ffChildPos = 1,
        /// <summary>
        /// True if the object being read is part of an inline control definition. <br />
        /// </summary>
        ffInline = 2
    }
    /// <summary>
    /// A zero value here is the empty set. In TFilerFlag, zero is the ordinal ffInherited.
    /// </summary>
    [Serializable]
    [Elrevia.Delphi.TSetElementType(typeof(TFilerFlag))]
    [Flags]
    public enum TFilerFlags : byte
    {
        /// <summary>
        /// True if the object being read or written is inherited from a previous form. <br />
        /// </summary>
        ffInherited = 1,
        /// <summary>
        /// True if the object being read or written is a TControl with a nonzero parent. <br />
        /// </summary>
        ffChildPos = 2,
        /// <summary>
        /// True if the object being read is part of an inline control definition. <br />
        /// </summary>
        ffInline = 4
    }
    public delegate void TFindAncestorEvent(TWriter Writer, Component Component, string Name, ref Component Ancestor, ref Component RootAncestor);
    public delegate void TFindComponentClassEvent(TReader Reader, string ClassName, [Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))] ref Elrevia.Delphi.ClassReference ComponentClass);
    public delegate void TFindComponentInstanceEvent(TReader Reader, string Name, ref object Instance);
    public delegate Component TFindGlobalComponent(string Name);
    public delegate void TFindMethodEvent(TReader Reader, string MethodName, ref System.Reflection.MemberInfo Address, ref bool Error);
    public delegate void TFindMethodInstanceEvent(TReader Reader, string MethodName, ref Elrevia.Delphi.TMethod Method, ref bool Error);
    public delegate void TFindMethodNameEvent(TWriter Writer, Elrevia.Delphi.TMethod Method, ref string MethodName);
    public enum TFloatFormat : byte
    {
        /// <summary>
        /// General number representation. <br />
        /// </summary>
        ffGeneral = 0,
        /// <summary>
        /// Exponential format. <br />
        /// </summary>
        ffExponent = 1,
        /// <summary>
        /// Fixed point format. <br />
        /// </summary>
        ffFixed = 2,
        /// <summary>
        /// Separated number format. <br />
        /// </summary>
        ffNumber = 3,
        /// <summary>
        /// Localized currency format. <br />
        /// </summary>
        ffCurrency = 4,
    }
    public enum TFloatType : byte
    {
        /// <summary>
        /// 32-bit single-precision float or floating point value. <br />
        /// </summary>
        ftSingle = 0,
        /// <summary>
        /// 64-bit double-precision float or floating point value. <br />
        /// </summary>
        ftDouble = 1,
        /// <summary>
        /// Extended-precision float or floating point value. <br />
        /// </summary>
        ftExtended = 2,
        /// <summary>
        /// 64-bit Comp floating point value. <br />
        /// </summary>
        ftComp = 3,
        /// <summary>
        /// 64-bit Currency floating point value. <br />
        /// </summary>
        ftCurr = 4
    }
    public delegate void TGetChildProc(Component Child);
    public delegate void TGetClass([Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))] Elrevia.Delphi.ClassReference AClass);
    public delegate void TGetLookupInfoEvent(ref MarshalByRefObject Ancestor, ref Component Root, ref Component LookupRoot, ref Component RootAncestor);
    public delegate bool TIdentToInt(string Ident, ref int Int);
    public delegate bool TIntToIdent(int Int, ref string Ident);
    public delegate bool TIsUniqueGlobalComponentName(string Name);
    public enum TListAssignOp : byte
    {
        /// <summary>
        /// The list items are copied. <br />
        /// </summary>
        laCopy = 0,
        /// <summary>
        /// The list uses only items that are in both itself and the source list. <br />
        /// </summary>
        laAnd = 1,
        /// <summary>
        /// The list uses items in either itself or the source list. <br />
        /// </summary>
        laOr = 2,
        /// <summary>
        /// The list uses only items that are in either itself or the source list, but not both. <br />
        /// </summary>
        laXor = 3,
        /// <summary>
        /// The list removes items that exist in itself and the source list. <br />
        /// </summary>
        laSrcUnique = 4,
        /// <summary>
        /// The list removes items that exist in the source list. <br />
        /// </summary>
        laDestUnique = 5
    }
    public enum TListNotification : byte
    {
        /// <summary>
        /// Item is added to the list. <br />
        /// </summary>
        lnAdded = 0,
        /// <summary>
        /// Item is removed from the list. <br />
        /// </summary>
        lnExtracted = 1,
        /// <summary>
        /// Item is deleted from the list. <br />
        /// </summary>
        lnDeleted = 2
    }
    public delegate int TListSortCompare(object Item1, object Item2);
    public enum TLocaleOptions : byte
    {
        /// <summary>
        /// Culture invariant locale information. <br />
        /// </summary>
        loInvariantLocale = 0,
        /// <summary>
        /// Current user locale information. <br />
        /// </summary>
        loUserLocale = 1
    }
    public enum TMethodKind : byte
    {
        /// <summary>
        /// A normal procedure. <br />
        /// </summary>
        mkProcedure = 0,
        /// <summary>
        /// A normal function. <br />
        /// </summary>
        mkFunction = 1,
        /// <summary>
        /// A constructor procedure. <br />
        /// </summary>
        mkConstructor = 2,
        /// <summary>
        /// A destructor procedure. <br />
        /// </summary>
        mkDestructor = 3,
        /// <summary>
        /// A class procedure. <br />
        /// </summary>
        mkClassProcedure = 4,
        /// <summary>
        /// A class function. <br />
        /// </summary>
        mkClassFunction = 5,
        /// <summary>
        /// A class constructor procedure. <br />
        /// </summary>
        mkClassConstructor = 6,
        /// <summary>
        /// An operator or implicit conversion overload. <br />
        /// </summary>
        mkOperatorOverload = 7,
        /// <summary>
        /// Safecall procedure. <br />
        /// </summary>
        mkSafeProcedure = 8,
        /// <summary>
        /// Safecall function. <br />
        /// </summary>
        mkSafeFunction = 9
    }
    public delegate void TNotifyEvent(object Sender);
    public enum TNullCompareRule : byte
    {
        /// <summary>
        /// Comparison raises an exception on null strings. <br />
        /// </summary>
        ncrError = 0,
        /// <summary>
        /// null equals null or empty string, all other strings larger. <br />
        /// </summary>
        ncrStrict = 1,
        /// <summary>
        /// null and empty string are the same, the less than all other strings. <br />
        /// </summary>
        ncrLoose = 2
    }
    public enum TOperation : byte
    {
        /// <summary>
        /// A component is being inserted. <br />
        /// </summary>
        opInsert = 0,
        /// <summary>
        /// A component is being removed. <br />
        /// </summary>
        opRemove = 1
    }
    /// <summary>
    /// Values pair up by width: even values are signed, odd values unsigned, and width grows every
    /// two steps. For example, 3 is the unsigned 16-bit member. Reordering changes what every
    /// stored ordinal means.
    /// </summary>
    public enum TOrdType : byte
    {
        /// <summary>
        /// An 8-bit signed ordinal type. <br />
        /// </summary>
        otSByte = 0,
        /// <summary>
        /// An 8-bit unsigned ordinal type. <br />
        /// </summary>
        otUByte = 1,
        /// <summary>
        /// A 16-bit signed ordinal type. <br />
        /// </summary>
        otSWord = 2,
        /// <summary>
        /// A 16-bit unsigned ordinal type. <br />
        /// </summary>
        otUWord = 3,
        /// <summary>
        /// A 32-bit signed ordinal type. <br />
        /// </summary>
        otSLong = 4,
        /// <summary>
        /// A 32-bit unsigned ordinal type. <br />
        /// </summary>
        otULong = 5
    }
    /// <summary>
    /// These are ordinals 0 to 5, and TParamFlags holds the matching bits 1 shifted left by each:
    /// pfOut 5 becomes 32. Keep both in the same order.
    /// </summary>
    public enum TParamFlag : byte
    {
        /// <summary>
        /// Argument is passed by reference. <br />
        /// </summary>
        pfVar = 0,
        /// <summary>
        /// Argument is constant. <br />
        /// </summary>
        pfConst = 1,
        /// <summary>
        /// Array of type specified by AType. <br />
        /// </summary>
        pfArray = 2,
        pfAddress = 3,
        pfReference = 4,
        /// <summary>
        /// Argument is output only. <br />
        /// </summary>
        pfOut = 5
    }
    /// <summary>
    /// Six bits are used, up to 32, so a byte leaves room for two more flags.
    /// </summary>
    [Serializable]
    [Elrevia.Delphi.TSetElementType(typeof(TParamFlag))]
    [Flags]
    public enum TParamFlags : byte
    {
        /// <summary>
        /// Argument is passed by reference. <br />
        /// </summary>
        pfVar = 1,
        /// <summary>
        /// Argument is constant. <br />
        /// </summary>
        pfConst = 2,
        /// <summary>
        /// Array of type specified by AType. <br />
        /// </summary>
        pfArray = 4,
        pfAddress = 8,
        pfReference = 16,
        /// <summary>
        /// Argument is output only. <br />
        /// </summary>
        pfOut = 32
    }
    public delegate void TReadComponentsProc(Component Component);
    public delegate void TReaderError(TReader Reader, string Message, ref bool Handled);
    public delegate void TReaderProc(TReader Reader);
    public delegate void TReferenceNameEvent(TReader Reader, ref string Name);
    public enum TRegDataType : byte
    {
        /// <summary>
        /// The data's registry data type could not be determined. <br />
        /// </summary>
        rdUnknown = 0,
        /// <summary>
        /// Either a string value or a boolean value. <br />
        /// </summary>
        rdString = 1,
        /// <summary>
        /// An unexpanded string value containing unexpandable environment variables. <br />
        /// </summary>
        rdExpandString = 2,
        /// <summary>
        /// An integer value. <br />
        /// </summary>
        rdInteger = 3,
        /// <summary>
        /// A binary value or unknown value type. <br />
        /// </summary>
        rdBinary = 4
    }
    public enum TSeekOrigin : byte
    {
        /// <summary>
        /// The beginning position. <br />
        /// </summary>
        soBeginning = 0,
        /// <summary>
        /// The current position. <br />
        /// </summary>
        soCurrent = 1,
        /// <summary>
        /// The ending position. <br />
        /// </summary>
        soEnd = 2
    }
    public delegate void TSetNameEvent(TReader Reader, Component Component, ref string Name);
    /// <summary>
    /// The values are explicit, 0 to 12. Code comparing or storing them depends on this order, so
    /// new members go at the end.
    /// </summary>
    public enum TSimpleType : byte
    {
        /// <summary>
        /// Error variant. <br />
        /// </summary>
        stErr = 0,
        /// <summary>
        /// Unassigned variant. <br />
        /// </summary>
        stEmp = 1,
        /// <summary>
        /// Null variant. <br />
        /// </summary>
        stNul = 2,
        /// <summary>
        /// Boolean variant. <br />
        /// </summary>
        stBoo = 3,
        /// <summary>
        /// 32-bit signed integer variant. <br />
        /// </summary>
        stI32 = 4,
        /// <summary>
        /// 32-bit unsigned integer variant. <br />
        /// </summary>
        stU32 = 5,
        /// <summary>
        /// 64-bit signed integer variant. <br />
        /// </summary>
        stI64 = 6,
        /// <summary>
        /// 64-bit unsigned integer variant. <br />
        /// </summary>
        stU64 = 7,
        /// <summary>
        /// 128-bit scaled integer decimal variant. <br />
        /// </summary>
        stDec = 8,
        /// <summary>
        /// DateTime variant. <br />
        /// </summary>
        stDtm = 9,
        /// <summary>
        /// 64-bit double precision floating point variant. <br />
        /// </summary>
        stDbl = 10,
        /// <summary>
        /// AnsiString variant. <br />
        /// </summary>
        stStr = 11,
        /// <summary>
        /// Object reference variant. <br />
        /// </summary>
        stObj = 12
    }
    public delegate void TStreamProc(TStream Stream);
    /// <summary>
    /// Five bits are used, up to 16. sdStrictDelimiter has no ordinal counterpart documented here,
    /// but it follows the same doubling.
    /// </summary>
    [Serializable]
    [Elrevia.Delphi.TSetElementType(typeof(StringDelimiterKind))]
    [Flags]
    public enum TStringsDefined : byte
    {
        /// <summary>
        /// string delimiter is defined in the string. <br />
        /// </summary>
        sdDelimiter = 1,
        /// <summary>
        /// string quote char is defined in the string. <br />
        /// </summary>
        sdQuoteChar = 2,
        /// <summary>
        /// string name-value separator is defined in the string. <br />
        /// </summary>
        sdNameValueSeparator = 4,
        /// <summary>
        /// string line break is defined in the string. <br />
        /// </summary>
        sdLineBreak = 8,
        sdStrictDelimiter = 16
    }
    /// <summary>
    /// These are ordinals 0 to 17. TTypeKinds holds the matching bits 1 shifted left by each, and
    /// both must stay in step.
    /// </summary>
    public enum TTypeKind : byte
    {
        /// <summary>
        /// Unknown kind. <br />
        /// </summary>
        tkUnknown = 0,
        /// <summary>
        /// Integer type. <br />
        /// </summary>
        tkInteger = 1,
        /// <summary>
        /// Character type. <br />
        /// </summary>
        tkChar = 2,
        /// <summary>
        /// Enumeration type. <br />
        /// </summary>
        tkEnumeration = 3,
        /// <summary>
        /// Real type. <br />
        /// </summary>
        tkFloat = 4,
        /// <summary>
        /// AnsiString type. <br />
        /// </summary>
        tkString = 5,
        /// <summary>
        /// Set type. <br />
        /// </summary>
        tkSet = 6,
        /// <summary>
        /// Class type. <br />
        /// </summary>
        tkClass = 7,
        /// <summary>
        /// Method pointer type. <br />
        /// </summary>
        tkMethod = 8,
        /// <summary>
        /// WideChar type. <br />
        /// </summary>
        tkWChar = 9,
        /// <summary>
        /// AnsiString type. <br />
        /// </summary>
        tkLString = 10,
        /// <summary>
        /// WideString type. <br />
        /// </summary>
        tkWString = 11,
        /// <summary>
        /// Variant type. <br />
        /// </summary>
        tkVariant = 12,
        /// <summary>
        /// Array type. <br />
        /// </summary>
        tkArray = 13,
        /// <summary>
        /// Record type. <br />
        /// </summary>
        tkRecord = 14,
        /// <summary>
        /// Interface type. <br />
        /// </summary>
        tkInterface = 15,
        /// <summary>
        /// Int64 type. <br />
        /// </summary>
        tkInt64 = 16,
        /// <summary>
        /// Variant dynamic array type. <br />
        /// </summary>
        tkDynArray = 17
    }
    /// <summary>
    /// This is uint rather than ushort because tkDynArray is 1 shifted left by 17, which is 131072
    /// and exceeds a ushort's 65535. A byte would hold only the first eight kinds.
    /// </summary>
    [Serializable]
    [Elrevia.Delphi.TSetElementType(typeof(TTypeKind))]
    [Flags]
    public enum TTypeKinds : uint
    {
        /// <summary>
        /// Type is unknown or has no data. <br />
        /// </summary>
        tkUnknown = 1,
        /// <summary>
        /// Integer type. <br />
        /// </summary>
        tkInteger = 2,
        /// <summary>
        /// Character type. <br />
        /// </summary>
        tkChar = 4,
        /// <summary>
        /// Enumeration type. <br />
        /// </summary>
        tkEnumeration = 8,
        /// <summary>
        /// Real type. <br />
        /// </summary>
        tkFloat = 16,
        /// <summary>
        /// AnsiString type. <br />
        /// </summary>
        tkString = 32,
        /// <summary>
        /// Set type. <br />
        /// </summary>
        tkSet = 64,
        /// <summary>
        /// Class type. <br />
        /// </summary>
        tkClass = 128,
        /// <summary>
        /// Method pointer type. <br />
        /// </summary>
        tkMethod = 256,
        /// <summary>
        /// WideChar type. <br />
        /// </summary>
        tkWChar = 512,
        /// <summary>
        /// AnsiString type. <br />
        /// </summary>
        tkLString = 1024,
        /// <summary>
        /// WideString type. <br />
        /// </summary>
        tkWString = 2048,
        /// <summary>
        /// Variant type. <br />
        /// </summary>
        tkVariant = 4096,
        /// <summary>
        /// Array type. <br />
        /// </summary>
        tkArray = 8192,
        /// <summary>
        /// Record type. <br />
        /// </summary>
        tkRecord = 16384,
        /// <summary>
        /// Interface type. <br />
        /// </summary>
        tkInterface = 32768,
        /// <summary>
        /// Int64 type. <br />
        /// </summary>
        tkInt64 = 65536,
        /// <summary>
        /// Variant dynamic array type. <br />
        /// </summary>
        tkDynArray = 131072
    }
    /// <summary>
    /// Every member has an explicit value from 0 to 21, so each fits in one byte. Changing a value
    /// changes what that byte means.
    /// </summary>
    public enum TValueType : byte
    {
        /// <summary>
        /// No data type. <br />
        /// </summary>
        vaNull = 0,
        /// <summary>
        /// Null terminated set of string values. <br />
        /// </summary>
        vaList = 1,
        /// <summary>
        /// 8-bit signed integer. <br />
        /// </summary>
        vaInt8 = 2,
        /// <summary>
        /// 16-bit signed integer. <br />
        /// </summary>
        vaInt16 = 3,
        /// <summary>
        /// 32-bit signed integer. <br />
        /// </summary>
        vaInt32 = 4,
        /// <summary>
        /// Extended floating point field. <br />
        /// </summary>
        vaExtended = 5,
        /// <summary>
        /// AnsiString field. <br />
        /// </summary>
        vaString = 6,
        /// <summary>
        /// String field with identifier format. <br />
        /// </summary>
        vaIdent = 7,
        /// <summary>
        /// Boolean field always set to false. <br />
        /// </summary>
        vaFalse = 8,
        /// <summary>
        /// Boolean field always set to true. <br />
        /// </summary>
        vaTrue = 9,
        /// <summary>
        /// Binary string field. <br />
        /// </summary>
        vaBinary = 10,
        /// <summary>
        /// Set type field. <br />
        /// </summary>
        vaSet = 11,
        /// <summary>
        /// AnsiString field. <br />
        /// </summary>
        vaLString = 12,
        /// <summary>
        /// NIL pointer field. <br />
        /// </summary>
        vaNil = 13,
        /// <summary>
        /// A collection. <br />
        /// </summary>
        vaCollection = 14,
        /// <summary>
        /// 32-bit IEEE floating point field. <br />
        /// </summary>
        vaSingle = 15,
        /// <summary>
        /// 64-bit fixed point currency field. <br />
        /// </summary>
        vaCurrency = 16,
        /// <summary>
        /// Date and time field. <br />
        /// </summary>
        vaDate = 17,
        /// <summary>
        /// WString field. <br />
        /// </summary>
        vaWString = 18,
        /// <summary>
        /// 64-bit integer field. <br />
        /// </summary>
        vaInt64 = 19,
        /// <summary>
        /// UTF8 string. <br />
        /// </summary>
        vaUTF8String = 20,
        /// <summary>
        /// Double floating point field. <br />
        /// </summary>
        vaDouble = 21
    }
    /// <summary>
    /// vrNotEqual is separate from less and greater, covering pairs that are unequal without being
    /// ordered.
    /// </summary>
    public enum TVariantRelationship : byte
    {
        /// <summary>
        /// If both sides in comparison are equal. <br />
        /// </summary>
        vrEqual = 0,
        /// <summary>
        /// Is Less Than comparison. <br />
        /// </summary>
        vrLessThan = 1,
        /// <summary>
        /// Is Greater Than comparison. <br />
        /// </summary>
        vrGreaterThan = 2,
        /// <summary>
        /// Is Not Equal comparison. <br />
        /// </summary>
        vrNotEqual = 3
    }
    public delegate void TWriterProc(TWriter Writer);
}
namespace Elrevia.Vcl
{
    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Classes")]
    public partial class TComponentSite : System.IDisposable, System.ComponentModel.ISite, System.IServiceProvider, System.ComponentModel.IContainer
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ComponentSiteClass : Elrevia.Delphi.ClassReference
        {
            public ComponentSiteClass()
            {
                FInstanceTypeHandle = typeof(TComponentSite).TypeHandle;
            }
            /// <summary>
            /// Instance is assigned before TComponentSite's static constructor is forced. Static
            /// code in TComponentSite that reads ComponentSiteClass.Instance therefore finds it
            /// set. RunClassConstructor runs that constructor at most once.
            /// </summary>
            static ComponentSiteClass()
            {
                Instance = new TComponentSite.ComponentSiteClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TComponentSite).TypeHandle);
            }
            /// <summary>
            /// This is virtual so a derived class reference can build a different site for the same
            /// component and owner.
            /// </summary>
            public virtual object CreateInstance(Component AInstance, Component AOwner) { return new TComponentSite(AInstance, AOwner); }
        }
        internal System.ComponentModel.IContainer get_Container()
        {
            // This returns a container only when there is an owner whose Site implements
            // IContainer. With no owner, no site, or a site of another kind, it returns null.
            if (FOwner != null && (FOwner.Site is System.ComponentModel.IContainer)) { return (System.ComponentModel.IContainer) FOwner.Site; } 
            else { return null; }
        }
        internal bool get_DesignMode()
        {
            // Design mode is read only from this site's own csDesigning bit, not from the owner.
            return (FComponentState & TComponentState.csDesigning) != 0;
        }
        protected internal void Dispose() { }
        void System.IDisposable.Dispose() { Dispose(); }
        protected internal System.ComponentModel.IComponent get_Component()
        {
            return FComponent;
        }
        protected internal string get_Name()
        {
            return FName;
        }
        protected internal void set_Name(string Value) { FName = Value; }
        protected internal object GetService(System.Type serviceType)
        {
            // No service is offered for any type, so callers always receive null.
            return null;
        }
        object System.IServiceProvider.GetService(System.Type serviceType) { return GetService(serviceType); }
        /// <summary>
        /// An IComponent that is not a Component reaches InsertComponent as null through the "as"
        /// casts.
        /// </summary>
        protected internal void Add(System.ComponentModel.IComponent Component) { TComponentHelper.InsertComponent(FComponent as Component, Component as Component); }
        void System.ComponentModel.IContainer.Add(System.ComponentModel.IComponent Component) { Add(Component); }
        /// <summary>
        /// The name is set through the class helper before insertion, so the component already
        /// carries Name when InsertComponent runs.
        /// </summary>
        protected internal void Add(System.ComponentModel.IComponent Component, string Name) { Component component; component = Component as Component; (Elrevia.Delphi.Units.System.GetClassHelper(component, typeof(TComponentHelper)) as IComponentContainer).set_Name(Name); Add(Component); }
        void System.ComponentModel.IContainer.Add(System.ComponentModel.IComponent Component, string Name) { Add(Component, Name); }
        protected internal void Remove(System.ComponentModel.IComponent Component) { TComponentHelper.RemoveComponent(FComponent as Component, Component as Component); }
        void System.ComponentModel.IContainer.Remove(System.ComponentModel.IComponent Component) { Remove(Component); }
        System.ComponentModel.ComponentCollection System.ComponentModel.IContainer.Components
        {
            get
            {
                // This builds a copy. Components added or removed afterwards do not appear in the
                // returned collection. An entry that is not an IComponent makes the cast throw
                // InvalidCastException.
                int count = FComponents.Count;
                System.ComponentModel.IComponent[] lComps = new System.ComponentModel.IComponent[count < 0 ? 0 : count];
                for (int I = 0; I < FComponents.Count; I++)
                {
                    lComps[I] = (System.ComponentModel.IComponent) FComponents[I];
                }
                return new System.ComponentModel.ComponentCollection(lComps);
            }
        }
        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(Elrevia.Delphi.ClassReference))]
        public Elrevia.Delphi.ClassReference ClassType() { return TObjectHelper.ClassType(this); }
        /// <summary>
        /// Class-level methods receive the class reference as Self in place of an instance, and
        /// forward to TObjectHelper.
        /// </summary>
        [TMethod(4)]
        public static string ClassName(Elrevia.Vcl.TComponentSite.ComponentSiteClass Self) { return TObjectHelper.ClassName(Self); }
        [TMethod(4)]
        public static bool ClassNameIs(Elrevia.Vcl.TComponentSite.ComponentSiteClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethod(4)]
        [return: TAliasType(typeof(Elrevia.Delphi.ClassReference))]
        public static Elrevia.Delphi.ClassReference ClassParent(Elrevia.Vcl.TComponentSite.ComponentSiteClass Self) { return TObjectHelper.ClassParent(Self); }
        [TMethod(4)]
        public static System.Type ClassInfo(Elrevia.Vcl.TComponentSite.ComponentSiteClass Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethod(4)]
        public static bool InheritsFrom(Elrevia.Vcl.TComponentSite.ComponentSiteClass Self, Elrevia.Delphi.ClassReference AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Vcl.TComponentSite.ComponentSiteClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(4)]
        public static string MethodName(Elrevia.Vcl.TComponentSite.ComponentSiteClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        static TComponentSite()
        {
            // This forces the Classes unit's static initialization before any TComponentSite
            // static member is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
        }
    }
}
