/*
 * Declares the contracts and small value types of a component and streaming model. These include
 * enums for collection changes, component state and style, delimiters and boolean text rules. They
 * also include interfaces for designer notification, persistence, child containment, design-time
 * collections, type-info access and read/write locking. Internal structs bundle the values handled
 * together while components are read, written or looked up. Only declarations appear here, and all
 * behaviour comes from their implementers.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    /// <summary>
    /// Extracting and deleting are kept as separate kinds of change.
    /// </summary>
    public enum TCollectionNotification : byte
    {
        cnAdded = 0,
        cnExtracting = 1,
        cnDeleting = 2,
    }

    /// <summary>
    /// The fixed Guid gives this interface a stable COM identity, and inheriting IServiceProvider
    /// means implementers also answer GetService.
    /// </summary>
    [Guid("B971E807-E3A6-11D1-AAB1-00C04FB16FBC")]
    public interface IDesignerNotify : IServiceProvider
    {
        void Modified();
        void Notification(MarshalByRefObject AnObject, TOperation Operation);
    }

    /// <summary>
    /// Hidden from COM and marked not CLS-compliant, so other .NET languages are not promised to be
    /// able to use it.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public interface IPersistentComponent
    {
        IDesignerNotify GetRootDesigner();
        string GetNamePath();
        void Assign(MarshalByRefObject Source);
        MarshalByRefObject GetOwner();
        void DefineProperties(TFiler Filer);
        void AssignTo(MarshalByRefObject Dest);
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public interface IComponentContainer
    {
        void set_Name([In, TComponentName] string NewName);
        bool UpdateAction(TBasicAction Action);
        void SetParentComponent(System.ComponentModel.Component Value);
        bool HasParent();
        System.ComponentModel.Component GetParentComponent();
        bool ExecuteAction(TBasicAction Action);
        void WriteState(TWriter Writer);
        void ValidateInsert(System.ComponentModel.Component AComponent);
        void ValidateContainer(System.ComponentModel.Component AComponent);
        /// <summary>
        /// Receives both the current and the new name, so an implementer sees the change before it
        /// is applied.
        /// </summary>
        void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName);
        void Updated();
        void Updating();
        void SetChildOrder(System.ComponentModel.Component Child, int Order);
        void SetName([In, TComponentName] string NewName);
        void ReadState(TReader Reader);
        void PaletteCreated();
        void Notification(System.ComponentModel.Component AComponent, TOperation Operation);
        void Loaded();
        System.ComponentModel.Component GetChildParent();
        System.ComponentModel.Component GetChildOwner();
        void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root);
    }

    /// <summary>
    /// GetAttr takes an attribute index, and GetItemAttr takes the same index plus an item index.
    /// </summary>
    public interface IDesignCollection
    {
        int GetAttrCount();
        string GetAttr(int Index);
        string GetItemAttr(int Index, int ItemIndex);
    }

    public interface IDesignCollectionItem
    {
        MarshalByRefObject GetOwner();
    }

    public enum TBooleanToStringRule : byte
    {
        bsrAsIs = 0,
        bsrLower = 1,
        bsrUpper = 2,
    }

    /// <summary>
    /// These values are positions 0 to 11, not bit masks, so a set of them would need 1 &lt;&lt;
    /// value, as TCachedDataBits does for its own bits.
    /// </summary>
    public enum ComponentState : byte
    {
        csLoading = 0,
        csReading = 1,
        csWriting = 2,
        csDestroying = 3,
        csDesigning = 4,
        csAncestor = 5,
        csUpdating = 6,
        csFixups = 7,
        csFreeNotification = 8,
        csInline = 9,
        csDesignInstance = 10,
        csNotificationSent = 11,
    }

    /// <summary>
    /// Component is passed by ref, so a handler can hand back a different component for the caller
    /// to use.
    /// </summary>
    public delegate void TAncestorNotFoundEvent(TReader Reader, string ComponentName,
        [TAliasType(typeof(ClassReference))] ClassReference ComponentClass,
        ref System.ComponentModel.Component Component);

    /// <summary>
    /// These are also positions (0 to 3), not masks.
    /// </summary>
    public enum ComponentStyle : byte
    {
        csInheritable = 0,
        csCheckPropAvail = 1,
        csSubComponent = 2,
        csTransient = 3,
    }

    /// <summary>
    /// All three return bool, and the two getters deliver their value through an out parameter.
    /// </summary>
    public interface IProxyTypInfoSupport
    {
        bool GetMethodProp(object AInstance, MemberInfo APropInfo, out TMethod AMethod);
        bool SetMethodProp(object AInstance, MemberInfo APropInfo, [In] TMethod AMethod);
        bool GetUnitName(Type ATypeInfo, out string AUnitName);
    }

    /// <summary>
    /// Reads and writes each come as a Begin and End pair, and only BeginWrite returns a value.
    /// </summary>
    [Guid("7B108C52-1D8F-4CDB-9CDF-57E071193D3F")]
    public interface IReadWriteSync
    {

        void BeginRead();

        void EndRead();

        bool BeginWrite();

        void EndWrite();
    }

    public enum TCachedDataBit : byte
    {

        ciMinValue = 0,

        ciMaxValue = 1,

        ciParams = 2,
    }

    /// <summary>
    /// Set form of TCachedDataBit, where each member equals 1 shifted by the matching bit's value.
    /// For example, ciParams (2) becomes 4, and ciMinValue with ciParams together is 5.
    /// </summary>
    [Flags, Serializable, TSetElementType(typeof(TCachedDataBit))]
    public enum TCachedDataBits : byte
    {
        ciMinValue = 1,
        ciMaxValue = 2,
        ciParams = 4,
    }


    /// <summary>
    /// LayoutKind.Auto lets the runtime reorder fields, so these structs cannot be marshalled to
    /// native code by their layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct GroupClassInfo
    {
        public ClassReference AGroupClass;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ValueBox
    {
        public object Value;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ComponentRef
    {
        public object Intf;

        public System.ComponentModel.Component Value;
    }

    /// <summary>
    /// Keeps finished and not-finished entries in two separate lists.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct AsyncLists
    {

        public TList FinishedList;

        public TList NotFinishedList;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct WriterHolder
    {
        public TWriter Writer;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct FilerHolder
    {
        public TFiler Filer;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct PropertyPath
    {
        public MarshalByRefObject AInstance;
        public string PropPath;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct PropertyBinding
    {
        public MarshalByRefObject Instance;

        public MemberInfo PropInfo;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct StringHolder
    {
        public string S;
    }

    /// <summary>
    /// Bundles the values handled while one component is read: its name and class name, the
    /// component and result, its subcomponents and the filer flags.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ComponentReaderState
    {
        public System.ComponentModel.Component[] SubComponents;

        public TFilerFlags Flags;

        public System.ComponentModel.Component Component;

        public string CompClass;

        public System.ComponentModel.Component Result;
        public string CompName;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct PropertyAncestorInfo
    {
        public MemberInfo PropInfo;
        public Type PropType;
        public MarshalByRefObject Instance;
        public bool AncestorValid;
    }

    /// <summary>
    /// Context kept together for a component lookup: instance and property, ancestor and whether it
    /// applies, root, lookup root and root ancestor, writer and the method-name event.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ComponentLookupState
    {
        public object Instance;

        public MemberInfo PropInfo;
        public bool AncestorValid;

        public MarshalByRefObject Ancestor;
        public System.ComponentModel.Component RootAncestor;
        public System.ComponentModel.Component Root;
        public TFindMethodNameEvent OnFindMethodName;
        public TWriter Writer;
        public System.ComponentModel.Component LookupRoot;
    }

    /// <summary>
    /// Positions 0 to 4 naming which delimiter setting is meant.
    /// </summary>
    public enum StringDelimiterKind : byte
    {
        sdDelimiter = 0,
        sdQuoteChar = 1,
        sdNameValueSeparator = 2,
        sdLineBreak = 3,
        sdStrictDelimiter = 4,
    }
}
