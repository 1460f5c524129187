/*
 * Holds two types, an internal mapping record and an exception, each paired with a nested
 * ClassReference factory singleton. IdentMapping pairs an integer System.Type with the two
 * delegates that convert between identifiers and integers. Its instance and static members forward
 * to TObjectHelper, and the static members take the factory singleton as Self instead of an
 * object. EEnumerationError extends EPropertyError, and its factory links to the parent factory
 * through FClassParent. Every static constructor forces another type's class constructor to run
 * first, which fixes the order of static initialization.
 */
namespace Elrevia
{
   namespace Vcl
   {
      /// <summary>
      /// Plain holder with public, writable fields. The constructor stores its arguments without
      /// checks, so a null type or delegate is kept as given.
      /// </summary>
      internal class IdentMapping
      {
         public global::System.Type IntegerType;
         public TIdentToInt IdentToInt;
         public TIntToIdent IntToIdent;

         public IdentMapping(global::System.Type AIntegerType, TIdentToInt AIdentToInt, TIntToIdent AIntToIdent)
         {
            IntegerType = AIntegerType;
            IdentToInt = AIdentToInt;
            IntToIdent = AIntToIdent;
         }

         public void Free()
         {
           global::Elrevia.Delphi.TObjectHelper.Free(this);
         }

         [return: global::Elrevia.Delphi.TAliasType(typeof(global::Elrevia.Delphi.ClassReference))]
         public global::Elrevia.Delphi.ClassReference ClassType()
         {
           return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
         }

        /// <summary>
        /// These static class-level queries receive the factory rather than an instance, so they
        /// can be called without constructing an IdentMapping. Each one returns whatever
        /// TObjectHelper gives for that factory.
        /// </summary>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static string ClassName(IdentMapping.IdentMappingFactory Self)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassName(Self);
         }

        [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static bool ClassNameIs(IdentMapping.IdentMappingFactory Self, [global::System.Runtime.InteropServices.In]string Name)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
         }

        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        [return: global::Elrevia.Delphi.TAliasType(typeof(global::Elrevia.Delphi.ClassReference))]
         public static global::Elrevia.Delphi.ClassReference ClassParent(IdentMapping.IdentMappingFactory Self)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
         }

        [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static global::System.Type ClassInfo(IdentMapping.IdentMappingFactory Self)
         {
         	return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
         }

        [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static bool InheritsFrom(IdentMapping.IdentMappingFactory Self, global::Elrevia.Delphi.ClassReference AClass)
         {
         	return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
         }

        [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static global::System.Reflection.MemberInfo MethodAddress(IdentMapping.IdentMappingFactory Self, [global::System.Runtime.InteropServices.In]string AName)
         {
         	return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
         }

        [global::Elrevia.Delphi.TMethodAttribute(4u)]
         public static string MethodName(IdentMapping.IdentMappingFactory Self, global::System.Reflection.MemberInfo ACode)
         {
         	return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
         }

         /// <summary>
         /// The instance-level counterparts pass this to TObjectHelper instead of the factory.
         /// </summary>
         public global::System.Object FieldAddress([global::System.Runtime.InteropServices.In]string AName)
         {
         	return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
         }

         public void Dispatch(ref global::System.Object Message)
         {
           // Message is passed by ref, so anything TObjectHelper.Dispatch assigns to it is visible
           // to the caller afterward.
           Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
         }

         /// <summary>
         /// Singleton class reference for IdentMapping. It is reached through Instance and used as
         /// Self by the static methods above.
         /// </summary>
         [global::System.Runtime.InteropServices.ComVisible(false)]
         [global::System.CLSCompliant(false)]
         public class IdentMappingFactory : global::Elrevia.Delphi.ClassReference
         {
           public static IdentMapping.IdentMappingFactory Instance;

           public IdentMappingFactory(): base()
           {
             // FInstanceTypeHandle comes from ClassReference and tells the base class which
             // concrete type this factory stands for.
             FInstanceTypeHandle = typeof(IdentMapping).TypeHandle;
           }
           
           static IdentMappingFactory()
           {
             // Instance is set before IdentMapping's class constructor is forced to run, so the
             // singleton exists if that initialization refers back to it.
             Instance = new IdentMapping.IdentMappingFactory();
             global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdentMapping).TypeHandle);
           }
           /// <summary>
           /// Returns object rather than IdentMapping, so callers must cast the result. The
           /// arguments reach the constructor unchanged.
           /// </summary>
           public virtual object CreateInstance(global::System.Type AIntegerType, TIdentToInt AIdentToInt, TIntToIdent AIntToIdent)
           {
             return new IdentMapping(AIntegerType, AIdentToInt, AIntToIdent);
           }
         }
         #region "Static constructor"

         static IdentMapping()
         {
            // Forces the Elrevia.Vcl.Units.Classes class constructor to run before any
            // IdentMapping static use. The exception below triggers Elrevia.Vcl.Units.TypInfo
            // instead.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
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
      public class EEnumerationError : Elrevia.Vcl.EPropertyError
      {
         #region "Static constructor"

         static EEnumerationError()
         {
            // Runs the TypInfo unit's class constructor before EEnumerationError's own static
            // state is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.TypInfo).TypeHandle);
         }

         #endregion
         /// <summary>
         /// The three constructors pass through to EPropertyError unchanged, so message and inner
         /// exception behave as in the base exception.
         /// </summary>
         public EEnumerationError() : base()
         {
         }

         public EEnumerationError(string message) : base(message)
         {
         }

         public EEnumerationError(string message, global::System.Exception innerException) : base(message, innerException)
         {
         }

         [global::System.CLSCompliant(false)]
         [global::System.Runtime.InteropServices.ComVisible(false)]
         public class EnumerationErrorFactory : global::Elrevia.Vcl.EPropertyError.PropertyErrorFactory
         {
           public static EEnumerationError.EnumerationErrorFactory Instance;
           
           public EnumerationErrorFactory(): base()
           {
             FInstanceTypeHandle = typeof(EEnumerationError).TypeHandle;
             // Links this factory to EPropertyError's factory so parent lookups can climb the
             // hierarchy. Reading PropertyErrorFactory.Instance first runs that factory's static
             // constructor, because the explicit static constructor makes initialization happen on
             // first access.
             FClassParent = Elrevia.Vcl.EPropertyError.PropertyErrorFactory.Instance;
           }

           static EnumerationErrorFactory()
           {
             // Instance is assigned before EEnumerationError's class constructor runs, which keeps
             // the singleton available during that initialization.
             Instance = new EEnumerationError.EnumerationErrorFactory();
             global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EEnumerationError).TypeHandle);
           }
           /// <summary>
           /// The overloads mirror the exception's three constructors one for one, and each returns
           /// a new, unthrown exception typed as object.
           /// </summary>
           public virtual global::System.Object CreateInstance()
           {
             return new EEnumerationError();
           }
           public virtual global::System.Object CreateInstance(string message)
           {
             return new EEnumerationError(message);
           }
           public virtual global::System.Object CreateInstance(string message, global::System.Exception innerException)
           {
             return new EEnumerationError(message, innerException);
           }
         }
      }
   }
}
