/*
 * Declares three types: a link that ties a client object to a TBasicAction, an exception type for
 * component errors, and the abstract base for buffered stream filers. Each type has a nested
 * factory that acts as its class reference. The factory's static constructor creates the shared
 * Instance and then forces the outer type's static constructor, which runs the Classes unit's
 * static constructor, so unit setup comes before either type is used. The static methods that take
 * the factory as Self forward to TObjectHelper or ExceptionHelper. The link keeps its registration
 * with an action in step as the action is replaced or the link is disposed.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

/* Elrevia.Vcl.Classes */
namespace Elrevia.Vcl
{
  /// <summary>
  /// Holds one action in FAction and stays registered for that action's changes while assigned;
  /// changes reach the single OnChange handler through Change.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Classes")]
  public class TBasicActionLink : System.IDisposable
  {
    /// <summary>
    /// Class reference for TBasicActionLink; FInstanceTypeHandle records the outer type so the
    /// shared helpers can resolve it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class TBasicActionLinkFactory : Elrevia.Delphi.ClassReference
    {
      /// <summary>
      /// Shared factory, assigned once by the static constructor below, before any static member of
      /// the factory is first used.
      /// </summary>
      public static TBasicActionLink.TBasicActionLinkFactory Instance;
      public TBasicActionLinkFactory() : base()
      {
        this.FInstanceTypeHandle = typeof(TBasicActionLink).TypeHandle;
      }
      static TBasicActionLinkFactory()
      {
        TBasicActionLink.TBasicActionLinkFactory.Instance = new TBasicActionLink.TBasicActionLinkFactory();
        // Runs after Instance is assigned, so when TBasicActionLink's own static constructor runs,
        // the factory instance already exists.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBasicActionLink).TypeHandle);
      }
      /// <summary>
      /// Builds a link for the given client; the client is handed to AssignClient during
      /// construction.
      /// </summary>
      public virtual object CreateInstance(object AClient)
      {
        return new TBasicActionLink(AClient);
      }
    }
    
    /// <summary>
    /// Writes go through SetAction, not the field, so registration with the old and new action is
    /// updated on every assignment.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public TBasicAction Action
    {
      get
      {
        return this.FAction;
      }
      set
      {
        this.SetAction(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public event TNotifyEvent OnChange
    {
      // Synchronized locks on this link for the accessor body. Adding a handler stores it through
      // set_OnChange, replacing any handler stored earlier rather than combining with it.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.set_OnChange(value);
      }
      remove
      {
      }
    }
    
    /// <summary>
    /// Synchronized like set_OnChange, so a read and a write on the same link do not overlap.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnChange()
    {
      return this.FOnChange;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChange(TNotifyEvent Value)
    {
      this.FOnChange = Value;
    }
    
    protected internal virtual void AssignClient(object AClient)
    {
    }
    
    /// <summary>
    /// Passes the current FAction as the sender, so a handler sees whatever action is linked at
    /// that moment, which may be null.
    /// </summary>
    protected internal virtual void Change()
    {
      if (this.FOnChange != null)
      {
        this.FOnChange(this.FAction);
      }
    }
    
    /// <summary>
    /// Base links report true; descendants may override it to report otherwise.
    /// </summary>
    protected internal virtual bool IsOnExecuteLinked()
    {
      return true;
    }
    
    /// <summary>
    /// Object.Equals makes reassigning the same action a no-op, so a link is never registered twice
    /// with one action. Example: moving from action A to B unregisters from A, stores B, then
    /// registers with B; assigning null only unregisters from A.
    /// </summary>
    protected internal virtual void SetAction(TBasicAction Value)
    {
      if (!System.Object.Equals(Value, this.FAction))
      {
        if (this.FAction != null)
        {
          this.FAction.@UnRegisterChanges(this);
        }
        this.FAction = Value;
        if (Value != null)
        {
          Value.@RegisterChanges(this);
        }
      }
    }
    
    /// <summary>
    /// No-op in the base class; descendants that care about the client's execute handler override
    /// it.
    /// </summary>
    protected internal virtual void SetOnExecute(TNotifyEvent Value)
    {
    }
    
    /// <summary>
    /// AssignClient is virtual, so a descendant override runs here before that descendant's
    /// constructor body has run.
    /// </summary>
    public TBasicActionLink(object AClient) : base()
    {
      this.AssignClient(AClient);
    }
    
    /// <summary>
    /// Disposed_ makes a second call do nothing, so the action is unregistered at most once.
    /// FAction is kept, not cleared.
    /// </summary>
    public virtual void Dispose()
    {
      if (!this.Disposed_)
      {
        if (this.FAction != null)
        {
          this.FAction.@UnRegisterChanges(this);
        }
        this.Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Forwards to TObjectHelper.Free with this link.
    /// </summary>
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))]
    public Elrevia.Delphi.ClassReference ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Class-level methods take the factory as Self in place of an instance and forward it to
    /// TObjectHelper.
    /// </summary>
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string ClassName(TBasicActionLink.TBasicActionLinkFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(TBasicActionLink.TBasicActionLinkFactory Self, [System.Runtime.InteropServices.In] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))]
    public static Elrevia.Delphi.ClassReference ClassParent(TBasicActionLink.TBasicActionLinkFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(TBasicActionLink.TBasicActionLinkFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(TBasicActionLink.TBasicActionLinkFactory Self, Elrevia.Delphi.ClassReference AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(TBasicActionLink.TBasicActionLinkFactory Self, [System.Runtime.InteropServices.In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string MethodName(TBasicActionLink.TBasicActionLinkFactory Self, System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    /// <summary>
    /// Field lookup by name, forwarded to TObjectHelper with this instance.
    /// </summary>
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    /// <summary>
    /// Message is passed by reference, so the helper may replace it.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Sets the action's ActionComponent before calling Execute, so the action sees which component
    /// triggered it. Requires an assigned action, since FAction is used without a null check.
    /// </summary>
    public virtual bool Execute([System.Runtime.InteropServices.DefaultParameterValue(null)] System.ComponentModel.Component AComponent)
    {
      this.FAction.@ActionComponent = AComponent;
      return this.FAction.@Execute();
    }
    
    /// <summary>
    /// Returns the action's own Update result; like Execute, it needs an assigned action.
    /// </summary>
    public virtual bool Update()
    {
      return this.FAction.@Update();
    }
    
    /// <summary>
    /// Ensures the Classes unit's static constructor has run before this type is used.
    /// </summary>
    static TBasicActionLink()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
    }
    
    /// <summary>
    /// Single handler slot read by Change; written only through set_OnChange.
    /// </summary>
    internal TNotifyEvent FOnChange;
    
    /// <summary>
    /// Current action; changed through SetAction so registration stays in step with it.
    /// </summary>
    protected internal TBasicAction FAction;
    
    /// <summary>
    /// Set once by Dispose and never cleared.
    /// </summary>
    protected internal bool Disposed_;
  }
}

/* Elrevia.Vcl.Classes */
namespace Elrevia.Vcl
{
  /// <summary>
  /// Exception type for component errors, with a factory so that helper methods can create it from
  /// its class reference.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Classes")]
  public class EComponentError : System.Exception
  {
    /// <summary>
    /// Class reference for EComponentError, following the same setup order as the other factories.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class EComponentErrorFactory : Elrevia.Delphi.ClassReference
    {
      public static EComponentError.EComponentErrorFactory Instance;
      public EComponentErrorFactory() : base()
      {
        this.FInstanceTypeHandle = typeof(EComponentError).TypeHandle;
      }
      static EComponentErrorFactory()
      {
        EComponentError.EComponentErrorFactory.Instance = new EComponentError.EComponentErrorFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EComponentError).TypeHandle);
      }
      /// <summary>
      /// The three CreateInstance overloads map one to one onto the three constructors below.
      /// </summary>
      public virtual object CreateInstance()
      {
        return new EComponentError();
      }
      
      public virtual object CreateInstance(string message)
      {
        return new EComponentError(message);
      }
      
      public virtual object CreateInstance(string message, System.Exception innerException)
      {
        return new EComponentError(message, innerException);
      }
    }
    
    /// <summary>
    /// Forwards the message template and Args, plus the factory as the class to build, to
    /// ExceptionHelper.CreateFmt; the resulting exception is returned, not thrown.
    /// </summary>
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Exception CreateFmt(EComponentError.EComponentErrorFactory Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In()] params object[] Args)
    {
      return ExceptionHelper.CreateFmt(Self, Msg, Args);
    }
    
    /// <summary>
    /// Forwards the message and help context number unchanged to ExceptionHelper.CreateHelp.
    /// </summary>
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Exception CreateHelp(EComponentError.EComponentErrorFactory Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext)
    {
      return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }
    
    /// <summary>
    /// Args here is a plain array, not params, because AHelpContext follows it.
    /// </summary>
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Exception CreateFmtHelp(EComponentError.EComponentErrorFactory Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In()] object[] Args, int AHelpContext)
    {
      return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }
    
    /// <summary>
    /// CreateRes and CreateResFmt forward their arguments unchanged, with the factory, to the
    /// matching ExceptionHelper methods.
    /// </summary>
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Exception CreateRes(EComponentError.EComponentErrorFactory Self, [System.Runtime.InteropServices.In] string Msg)
    {
      return ExceptionHelper.CreateRes(Self, Msg);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Exception CreateResFmt(EComponentError.EComponentErrorFactory Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In()] params object[] Args)
    {
      return ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }
    
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))]
    public Elrevia.Delphi.ClassReference ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string ClassName(EComponentError.EComponentErrorFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(EComponentError.EComponentErrorFactory Self, [System.Runtime.InteropServices.In] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))]
    public static Elrevia.Delphi.ClassReference ClassParent(EComponentError.EComponentErrorFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(EComponentError.EComponentErrorFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(EComponentError.EComponentErrorFactory Self, Elrevia.Delphi.ClassReference AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(EComponentError.EComponentErrorFactory Self, [System.Runtime.InteropServices.In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string MethodName(EComponentError.EComponentErrorFactory Self, System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Runs the Classes unit's static constructor before the exception type is first used.
    /// </summary>
    static EComponentError()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
    }
    
    public EComponentError() : base() {}
    
    public EComponentError(string message) : base(message) {}
    
    public EComponentError(string message, System.Exception innerException) : base(message, innerException) {}
  }
}

/* Elrevia.Vcl.Classes */
namespace Elrevia.Vcl
{
  /// <summary>
  /// Abstract base for readers and writers: holds the stream, a byte buffer sized at construction,
  /// and the root, lookup root and ancestor used while filing.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Classes")]
  public abstract class TFiler
  {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class TFilerFactory : Elrevia.Delphi.ClassReference
    {
      public static TFiler.TFilerFactory Instance;
      public TFilerFactory() : base()
      {
        this.FInstanceTypeHandle = typeof(TFiler).TypeHandle;
      }
      static TFilerFactory()
      {
        TFiler.TFilerFactory.Instance = new TFiler.TFilerFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFiler).TypeHandle);
      }
      /// <summary>
      /// Returns null because TFiler is abstract and has no instance to create; descendant
      /// factories supply a real constructor call.
      /// </summary>
      public virtual object CreateInstance(TStream Stream, int BufSize)
      {
        return null;
      }
    }
    
    /// <summary>
    /// Writes go through the virtual SetRoot, so a descendant can react to a new root.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.ComponentModel.Component Root
    {
      get
      {
        return this.FRoot;
      }
      set
      {
        this.SetRoot(value);
      }
    }
    
    /// <summary>
    /// Read-only here; it returns FLookupRoot, which this class does not assign.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.ComponentModel.Component LookupRoot
    {
      get
      {
        return this.FLookupRoot;
      }
    }
    
    /// <summary>
    /// Plain field-backed property with no side effects on set.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.MarshalByRefObject Ancestor
    {
      get
      {
        return this.FAncestor;
      }
      set
      {
        this.FAncestor = value;
      }
    }
    
    /// <summary>
    /// Plain flag storage; the getter and setter only read and write FIgnoreChildren.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool IgnoreChildren
    {
      get
      {
        return this.FIgnoreChildren;
      }
      set
      {
        this.FIgnoreChildren = value;
      }
    }
    
    /// <summary>
    /// Descendants register a named property with read and write callbacks; HasData tells the filer
    /// whether there is data to handle.
    /// </summary>
    public abstract void DefineProperty([System.Runtime.InteropServices.In] string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData);
    
    /// <summary>
    /// Same contract as DefineProperty, but the callbacks work on a stream rather than on a reader
    /// or writer.
    /// </summary>
    public abstract void DefineBinaryProperty([System.Runtime.InteropServices.In] string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData);
    
    /// <summary>
    /// Each descendant decides how pending buffered bytes are settled with the stream.
    /// </summary>
    public abstract void FlushBuffer();
    
    /// <summary>
    /// Base behaviour only stores the value; overrides should keep FRoot assigned.
    /// </summary>
    protected internal virtual void SetRoot(System.ComponentModel.Component Value)
    {
      this.FRoot = Value;
    }
    
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))]
    public Elrevia.Delphi.ClassReference ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string ClassName(TFiler.TFilerFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(TFiler.TFilerFactory Self, [System.Runtime.InteropServices.In] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassReference))]
    public static Elrevia.Delphi.ClassReference ClassParent(TFiler.TFilerFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(TFiler.TFilerFactory Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(TFiler.TFilerFactory Self, Elrevia.Delphi.ClassReference AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(TFiler.TFilerFactory Self, [System.Runtime.InteropServices.In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string MethodName(TFiler.TFilerFactory Self, System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TFiler()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
    }
    
    /// <summary>
    /// Stream and buffer are set by the constructor; the constructor does not change FBufPos or
    /// FBufCount.
    /// </summary>
    internal TStream FStream;
    
    internal byte[] FBuffer;
    
    internal int FBufPos;
    
    internal int FBufCount;
    
    /// <summary>
    /// Backing fields for the public properties above.
    /// </summary>
    internal System.ComponentModel.Component FRoot;
    
    internal System.ComponentModel.Component FLookupRoot;
    
    internal System.MarshalByRefObject FAncestor;
    
    internal bool FIgnoreChildren;
    
    /// <summary>
    /// Stores the stream and allocates a fresh buffer of BufSize bytes. Contents of an existing
    /// buffer are copied over, up to the new length.
    /// </summary>
    public TFiler(TStream Stream, int BufSize) : base()
    {
      this.FStream = Stream;
      byte[] OldBuffer = this.FBuffer;
      int NewLength = BufSize;
      // A negative size is clamped to 0, so BufSize -5 yields an empty buffer instead of an
      // allocation error.
      if (BufSize < 0)
      {
        NewLength = 0;
      }
      byte[] NewBuffer = new byte[NewLength];
      // Copying needs a positive size and an existing buffer; with BufSize 0 the new buffer is
      // empty and nothing is copied.
      if (BufSize > 0 && OldBuffer != null)
      {
        int CopyCount;
        // Copy count is the smaller of the old length and BufSize. Example: an old length of 8192
        // with BufSize 4096 copies 4096 bytes.
        if ((CopyCount = OldBuffer.Length) > BufSize)
        {
          CopyCount = BufSize;
        }
        if (CopyCount > 0)
        {
          System.Array.Copy(OldBuffer, NewBuffer, CopyCount);
        }
      }
      this.FBuffer = NewBuffer;
    }
  }
}
