namespace Elrevia
{
   namespace Vcl
   {
      /// <summary>
      /// Alias marker for OleVariant. Its values are held in an object.
      /// </summary>
      [global::Elrevia.Delphi.TAliasAttribute(typeof(object))]
      public class OleVariant : global::Elrevia.Delphi.TUniqueTypeModifier
      {
        public static global::System.Type GetImplType() { return typeof(object); }
      }
   }

   namespace Vcl
   {
      [global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.TypInfo")]
      public partial class TTypeData
      {
         /// <summary>
         /// The type as passed, possibly an alias marker. FTypeInfo holds the type it is
         /// implemented by.
         /// </summary>
         internal global::System.Type FUniqueTypeInfo;
         internal global::System.Type FTypeInfo;
         internal TTypeKind FTypeKind;
         internal global::System.TypeCode FTypeCode;
         /// <summary>
         /// Marks which lazily computed values below are already filled in.
         /// </summary>
         internal TCachedDataBits FCachedDataBits;
         internal long FMinValue;
         internal long FMaxValue;
         internal global::System.Reflection.MethodInfo FParamsMethod;
         internal global::System.Reflection.ParameterInfo[] FParams;

         internal void InvalidTypeInfoError()
         {
            throw new Elrevia.Vcl.EPropertyTypeInfoError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidTypeInfoType"));
         }

         internal void InvalidIndexError(int Index)
         {
            // Passing the index-error factory makes CreateFmt build an
            // EPropertyTypeInfoIndexError, with Index formatted into the list-index message.
            throw Elrevia.Vcl.EPropertyError.CreateFmt(Elrevia.Vcl.EPropertyTypeInfoIndexError.TypeInfoIndexErrorFactory.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SListIndexError"), new object[]{Index});
         }


         public TTypeData(global::System.Type ATypeInfo)
         {
            FUniqueTypeInfo = ATypeInfo;
            // FUniqueTypeInfo keeps the type as passed, which UnitName reads attributes from. Kind
            // and type code come from the implementation type, so it has to be resolved before
            // them.
            FTypeInfo = Elrevia.Vcl.Units.TypInfo.FindImplType(ATypeInfo);
            FTypeKind = Elrevia.Vcl.TTypeInfoHelper.TypeKind(FTypeInfo);
            FTypeCode = global::System.Type.GetTypeCode(FTypeInfo);
         }

         public TTypeKind TypeKind()
         {
           return FTypeKind;
         }

         /// <summary>
         /// Maps the type code to an ordinal size and sign. Codes not listed throw.
         /// </summary>
         public TOrdType OrdType()
         {
         	TOrdType Result;
          switch(FTypeCode){
          case System.TypeCode.Int16:
           Result =  TOrdType.otSWord; 
           break;
          case System.TypeCode.Int32:
           Result =  TOrdType.otSLong; 
           break;
          // Boolean reports as a signed byte. Int64, Char and every other code throw.
          case System.TypeCode.Boolean:
          case System.TypeCode.SByte:
           Result =  TOrdType.otSByte; 
           break;
          case System.TypeCode.Byte:
           Result =  TOrdType.otUByte; 
           break;
          case System.TypeCode.UInt16:
           Result =  TOrdType.otUWord; 
           break;
          case System.TypeCode.UInt32:
           Result =  TOrdType.otULong; 
           break;
          default:
             InvalidTypeInfoError(); 
             // InvalidTypeInfoError always throws, so this assignment is never reached. It only
             // keeps Result definitely assigned, as in the other error branches.
             Result =  TOrdType.otSByte;
             break;
          }
           return Result;
         }

         public string EnumUnitName()
         {
           return UnitName();
         }

         public TFloatType FloatType()
         {
         	TFloatType Result;
          switch(FTypeCode){
          case System.TypeCode.Single:
           Result =  TFloatType.ftSingle; 
           break;
          case System.TypeCode.Double:
           Result =  TFloatType.ftDouble; 
           break;
          default:
            // Types without a Single or Double type code are matched by their implementation type.
            // Anything else throws.
            if (FTypeInfo.Equals(typeof(Elrevia.Delphi.TDateTime)))
              Result = TFloatType.ftDouble;
            else if (FTypeInfo.Equals(typeof(Elrevia.Delphi.Currency)))
              Result = TFloatType.ftCurr;
            else 
            { 
              InvalidTypeInfoError(); 
              Result =  TFloatType.ftSingle;
            } 
            break;
          }
           return Result;
         }

         public long MinInt64Value()
         {
           return MinValue();
         }

         public long MaxInt64Value()
         {
           return MaxValue();
         }

         public byte MaxLength()
         {
         	byte Result;
             // 255 is returned when the type has no TShortStringAttribute. Only the first such
             // attribute on the type itself counts, not one on a base type.
             Result = 255; Elrevia.Delphi.TShortStringAttribute PPer;
             object[] attrs = FTypeInfo.GetCustomAttributes(typeof(Elrevia.Delphi.TShortStringAttribute), false);
             if ((attrs != null ? attrs.Length : 0) > 0) 
              { PPer = (Elrevia.Delphi.TShortStringAttribute)attrs[0];
                Result = PPer.Size;
              }
           return Result;
         }

         public global::System.Type CompType()
         {
         	global::System.Type Result;
          switch(FTypeKind){
          case Vcl.TTypeKind.tkSet:
           // Only set types have a component type. Others throw.
           Result =  Elrevia.Vcl.Units.TypInfo.GetSetEnumType(FTypeInfo); 
           break;
          default:
            InvalidTypeInfoError(); 
            Result = null;
            break;
          }
           return Result;
         }

         [return: global::Elrevia.Delphi.TAliasType(typeof(global::Elrevia.Delphi.ClassReference))]
         public global::Elrevia.Delphi.ClassReference ClassType()
         {
         	global::Elrevia.Delphi.ClassReference Result;
          switch(FTypeKind){
          case Vcl.TTypeKind.tkClass:
           Result =  global::Elrevia.Delphi.Units.System.GetMetaTypeObject(FTypeInfo.TypeHandle); 
           break;
          default:
            InvalidTypeInfoError(); 
            Result = null;
            break;
          }
           return Result;
         }

         public global::System.Type ParentInfo()
         {
         	global::System.Type Result;
          switch(FTypeKind){
          case Vcl.TTypeKind.tkClass:
           // A class without a parent gives null rather than an error.
           if (global::Elrevia.Delphi.TObjectHelper.ClassParent(ClassType()) != null)
             Result =  global::Elrevia.Delphi.TObjectHelper.ClassInfo(global::Elrevia.Delphi.TObjectHelper.ClassParent(ClassType()));
           else
             Result = null;
           break;
          default:
            InvalidTypeInfoError(); 
            Result = null;
            break;
          }
           return Result;
         }

         public short PropCount()
         {
           return (short)Elrevia.Vcl.Units.TypInfo.GetArrayListOfBrowsableProps(FTypeInfo).Count;
         }

         public string UnitName()
         {
         	string Result;
           global::System.Attribute attr;
           // Lookup order: the proxy support, when it is set and answers, then a
           // TUnitNameAttribute on the type as passed (not inherited), else its namespace.
           if (Vcl.Units.TypInfo.ProxyTypInfoSupport == null || !Vcl.Units.TypInfo.ProxyTypInfoSupport.GetUnitName(FUniqueTypeInfo, out Result)) 
           { 
             attr = System.Attribute.GetCustomAttribute(FUniqueTypeInfo, typeof(Elrevia.Delphi.TUnitNameAttribute), false); 
             if (attr != null) 
               Result = (attr as Elrevia.Delphi.TUnitNameAttribute).UnitName;
               else { Result = FUniqueTypeInfo.Namespace; }
           }
           return Result;
         }

         public TMethodKind MethodKind()
         {
         	TMethodKind Result;
          // A delegate whose Invoke returns void is a procedure. Any other return type makes it a
          // function. Non-method types throw.
          if (GetMethodParams()) {
           if (ResultType() == null) {
             Result =  Vcl.TMethodKind.mkProcedure; 
           } else 
             Result =  TMethodKind.mkFunction; 
          } else {
             InvalidTypeInfoError(); 
             Result =  Vcl.TMethodKind.mkProcedure; 
           } 
           return Result;
         }

         public int ParamCount()
         {
         	int Result;
          // Non-method types throw rather than return 0.
          if (GetMethodParams()) {
           Result = FParams != null ? FParams.Length : 0;
          } else {
             InvalidTypeInfoError(); 
             Result =  0; 
           } 
           return Result;
         }

         [global::System.Runtime.CompilerServices.IndexerName("Params")]
         [global::System.ComponentModel.Browsable(false)]
         public global::System.Reflection.ParameterInfo this[int Index] { get { return get_Param(Index); } }
         /// <summary>
         /// Backs the Params indexer.
         /// </summary>
         public global::System.Reflection.ParameterInfo get_Param(int Index)
         {
         	// Null only satisfies definite assignment, since both error paths throw.
         	global::System.Reflection.ParameterInfo Result = null;
          if (GetMethodParams()) {
           // Valid indexes run from 0 to ParamCount - 1. Others raise EPropertyTypeInfoIndexError
           // with the index in its message.
           if (Index >= 0 && Index < ParamCount()) {
             Result =  FParams[Index]; 
           } else {
             InvalidIndexError(Index); 
           } 
          } else {
             InvalidTypeInfoError(); 
           } 
           return Result;
         }

         public TParamFlags ParamFlags(int Index)
         {
         	TParamFlags Result;
           global::System.Type AtType;
             System.Reflection.ParameterInfo PInfo = this[Index]; 
             // Reflection also marks out parameters as by-ref, so IsOut is tested first. The order
             // gives pfOut, then pfVar, then pfConst, else no flag.
             if (PInfo.IsOut) 
               Result = TParamFlags.pfOut; 
             else if (PInfo.ParameterType.IsByRef) 
               Result = TParamFlags.pfVar; 
             else 
             { 
                System.Attribute a; 
               // The const marker is looked up on the parameter's type, not on the parameter
               // itself.
               if (Elrevia.Vcl.Units.TypInfo.FindAttribute(PInfo.ParameterType, typeof(Elrevia.Delphi.TConstantParamAttribute), out a)) 
                 Result = TParamFlags.pfConst; 
                 else  
                   Result = (TParamFlags) 0;  
             } 
             AtType = PInfo.ParameterType; 
             // pfArray is added on top of the other flag, for arrays passed by value or by
             // reference. A ref int[] parameter gives pfVar plus pfArray.
             if (AtType.IsArray || (AtType.IsByRef && AtType.HasElementType && AtType.GetElementType().IsArray)) 
             { 
                Result |= TParamFlags.pfArray; 
             }
           return Result;
         }

         public string ParamName(int Index)
         {
         	string Result;
           global::System.Reflection.ParameterInfo PInfo;
             PInfo = this[Index]; 
             Result = PInfo.Name; 
           return Result;
         }

         public global::System.Type ParamType(int Index)
         {
         	global::System.Type Result;
             System.Reflection.ParameterInfo PInfo = this[Index]; global::System.Type typ;
              global::System.Type[] m = PInfo.GetOptionalCustomModifiers();
              // The first optional custom modifier, when there is one, replaces the declared type
              // before it is mapped to its unique type.
              if (m != null) 
              {
                if ((m != null ? m.Length : 0) > 0)
                  typ = m[0]; 
                else 
                  typ = PInfo.ParameterType; 
              }
              else typ = PInfo.ParameterType;
             Result = Elrevia.Vcl.Units.TypInfo.FindUniqueType(typ, PInfo); 
           return Result;
         }

         public string ParamTypeName(int Index)
         {
           return Elrevia.Vcl.Units.TypInfo.TypeToName(ParamType(Index));
         }

         public global::System.Type ResultType()
         {
         	global::System.Type Result = null;
             if (GetMethodParams()) 
             { 
               System.Reflection.ParameterInfo PInfo = FParamsMethod.ReturnParameter; global::System.Type typ;
                // The return type goes through the same modifier rule as the parameters, then is
                // mapped using the return value's own attributes.
                global::System.Type[] m = PInfo.GetOptionalCustomModifiers();
                if (m != null) 
                {
                  if ((m != null ? m.Length : 0) > 0)
                    typ = m[0]; 
                  else 
                    typ = FParamsMethod.ReturnType; 
                }
                else typ = FParamsMethod.ReturnType;
               Result = typ; 
               // A void return gives null, which MethodKind reads as a procedure.
               if (Result.Equals(typeof(void))) 
                 Result = null; 
               else 
                 Result = Elrevia.Vcl.Units.TypInfo.FindUniqueType(Result, FParamsMethod.ReturnTypeCustomAttributes);
               } else 
               { 
                  InvalidTypeInfoError(); 
               } 
           return Result;
         }

         public string ResultTypeName()
         {
           return Elrevia.Vcl.Units.TypInfo.TypeToName(ResultType());
         }

         public string IntfUnit()
         {
           return UnitName();
         }

         public global::System.Guid Guid()
         {
         	global::System.Guid Result = default(global::System.Guid);
          // Only interface types have a GUID here. Any other type throws.
          if (FTypeInfo.IsInterface) 
            Result = FTypeInfo.GUID;
          else 
             InvalidTypeInfoError();
           return Result;
         }

         public string DynUnitName()
         {
           return UnitName();
         }

         public void Free()
         {
           global::Elrevia.Delphi.TObjectHelper.Free(this);
         }

         [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static string ClassName(TTypeData.TypeDataFactory Self)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassName(Self);
         }

         [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static bool ClassNameIs(TTypeData.TypeDataFactory Self, [global::System.Runtime.InteropServices.In]string Name)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
         }

         [global::Elrevia.Delphi.TMethodAttribute(4u)]
         [return: global::Elrevia.Delphi.TAliasType(typeof(global::Elrevia.Delphi.ClassReference))]
         public static global::Elrevia.Delphi.ClassReference ClassParent(TTypeData.TypeDataFactory Self)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
         }

         [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static global::System.Type ClassInfo(TTypeData.TypeDataFactory Self)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
         }

         [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static bool InheritsFrom(TTypeData.TypeDataFactory Self, global::Elrevia.Delphi.ClassReference AClass)
         {
         	return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
         }

         [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static global::System.Reflection.MemberInfo MethodAddress(TTypeData.TypeDataFactory Self, [global::System.Runtime.InteropServices.In]string AName)
         {
         	return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
         }

         [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static string MethodName(TTypeData.TypeDataFactory Self, global::System.Reflection.MemberInfo ACode)
         {
         	return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
         }

         public global::System.Object FieldAddress([global::System.Runtime.InteropServices.In]string AName)
         {
         	return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
         }

         public void Dispatch(ref object Message)
         {
           Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
         }

         /// <exclude/>
         [global::System.Runtime.InteropServices.ComVisible(false)]
         [global::System.CLSCompliant(false)]
         public class TypeDataFactory : global::Elrevia.Delphi.ClassReference
         {
           /// <summary>
           /// Set once by the static constructor below.
           /// </summary>
           public static TTypeData.TypeDataFactory Instance;
           
           public TypeDataFactory(): base()
           {
             FInstanceTypeHandle = typeof(TTypeData).TypeHandle;
           }

           static TypeDataFactory()
           {
             Instance = new TTypeData.TypeDataFactory();
             // Creating the factory also runs TTypeData's static constructor, which in turn runs
             // the TypInfo unit's. This way the unit is set up before the first instance is made.
             global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTypeData).TypeHandle);
           }
           public virtual global::System.Object CreateInstance(System.Type ATypeInfo)
           {
             return new TTypeData(ATypeInfo);
           }
         }
         #region "Static constructor"

         static TTypeData()
         {
            // Forces the TypInfo unit's static constructor to run before this class is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.TypInfo).TypeHandle);
         }

         #endregion
      }
   }
}

namespace Elrevia
{
   namespace Vcl
   {
      [global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.TypInfo")]
      public class EPropertyTypeInfoError : Elrevia.Vcl.EPropertyError
      {
         #region "Static constructor"

         static EPropertyTypeInfoError()
         {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.TypInfo).TypeHandle);
         }

         #endregion
         public EPropertyTypeInfoError() : base()
         {
         }

         public EPropertyTypeInfoError(string message) : base(message)
         {
         }

         public EPropertyTypeInfoError(string message, System.Exception innerException) : base(message, innerException)
         {
         }

         /// <exclude/>
         [global::System.CLSCompliant(false)]
         [global::System.Runtime.InteropServices.ComVisible(false)]
         public class TypeInfoErrorFactory : global::Elrevia.Vcl.EPropertyError.PropertyErrorFactory
         {
           public static EPropertyTypeInfoError.TypeInfoErrorFactory Instance;
           
           public TypeInfoErrorFactory(): base()
           {
             FInstanceTypeHandle = typeof(EPropertyTypeInfoError).TypeHandle;
             // FClassParent links to the parent's factory, so the class-reference chain follows
             // the exception hierarchy. Reading that Instance runs the parent factory's static
             // constructor first.
             FClassParent = Elrevia.Vcl.EPropertyError.PropertyErrorFactory.Instance;
           }

           static TypeInfoErrorFactory()
           {
             Instance = new EPropertyTypeInfoError.TypeInfoErrorFactory();
             global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EPropertyTypeInfoError).TypeHandle);
           }
           public virtual global::System.Object CreateInstance()
           {
             return new EPropertyTypeInfoError();
           }
           public virtual global::System.Object CreateInstance(string message)
           {
             return new EPropertyTypeInfoError(message);
           }
           public virtual global::System.Object CreateInstance(string message, global::System.Exception innerException)
           {
             return new EPropertyTypeInfoError(message, innerException);
           }
         }
      }
   }
}

namespace Elrevia
{
   namespace Vcl
   {
      [global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.TypInfo")]
      public class EPropertyTypeInfoIndexError : Elrevia.Vcl.EPropertyTypeInfoError
      {
         #region "Static constructor"

         static EPropertyTypeInfoIndexError()
         {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.TypInfo).TypeHandle);
         }

         #endregion
         public EPropertyTypeInfoIndexError() : base()
         {
         }

         public EPropertyTypeInfoIndexError(string message) : base(message)
         {
         }

         public EPropertyTypeInfoIndexError(string message, System.Exception innerException) : base(message, innerException)
         {
         }

         /// <exclude/>
         [global::System.Runtime.InteropServices.ComVisible(false)]
         [global::System.CLSCompliant(false)]
         public class TypeInfoIndexErrorFactory : global::Elrevia.Vcl.EPropertyTypeInfoError.TypeInfoErrorFactory
         {
           /// <summary>
           /// The new modifier hides the base Instance, so each factory type keeps its own single
           /// instance.
           /// </summary>
           public static new EPropertyTypeInfoIndexError.TypeInfoIndexErrorFactory Instance;
           
           public TypeInfoIndexErrorFactory(): base()
           {
             FInstanceTypeHandle = typeof(EPropertyTypeInfoIndexError).TypeHandle;
             // Links this factory to its parent's, so InheritsFrom and ClassParent walk up to
             // EPropertyTypeInfoError.
             FClassParent = Elrevia.Vcl.EPropertyTypeInfoError.TypeInfoErrorFactory.Instance;
           }

           static TypeInfoIndexErrorFactory()
           {
             Instance = new EPropertyTypeInfoIndexError.TypeInfoIndexErrorFactory();
             global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EPropertyTypeInfoIndexError).TypeHandle);
           }
           /// <summary>
           /// These overrides let code holding a base-typed factory create the index error type.
           /// </summary>
           public override global::System.Object CreateInstance()
           {
             return new EPropertyTypeInfoIndexError();
           }
           public override global::System.Object CreateInstance(string message)
           {
             return new EPropertyTypeInfoIndexError(message);
           }
           public override global::System.Object CreateInstance(string message, global::System.Exception innerException)
           {
             return new EPropertyTypeInfoIndexError(message, innerException);
           }
         }
      }
   }
}
