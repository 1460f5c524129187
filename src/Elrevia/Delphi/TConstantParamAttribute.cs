/*
 * Declares a parameterless attribute class with a nested ClassReference factory. The factory
 * records the attribute's type handle and can create new instances. Each static constructor first
 * forces another type's class constructor to run.
 */
namespace Elrevia.Delphi
{
   [global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Delphi.System")]
   public class TConstantParamAttribute : global::System.Attribute
   {
      #region "Static constructor"

      static TConstantParamAttribute()
      {
         // Runs the Elrevia.Delphi.Units.System class constructor before this attribute's static
         // state is first used.
         global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      }

      #endregion
      public TConstantParamAttribute()
      {
      }

      /// <exclude/>
      [global::System.CLSCompliant(false)]
      [global::System.Runtime.InteropServices.ComVisible(false)]
      public class ConstantParamAttributeFactory : global::Elrevia.Delphi.ClassReference
      {
        public static TConstantParamAttribute.ConstantParamAttributeFactory Instance;
        
        public ConstantParamAttributeFactory(): base()
        {
          FInstanceTypeHandle = typeof(TConstantParamAttribute).TypeHandle;
        }

        static ConstantParamAttributeFactory()
        {
          // Instance is assigned before the attribute's class constructor is triggered, so code
          // reached from there sees a non-null singleton.
          Instance = new TConstantParamAttribute.ConstantParamAttributeFactory();
          global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TConstantParamAttribute).TypeHandle);
        }
        public virtual global::System.Object CreateInstance()
        {
          return new TConstantParamAttribute();
        }
      }
   }
}
