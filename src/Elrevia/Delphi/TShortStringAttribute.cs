/*
 * Defines an attribute for structs that stores one byte Size and exposes it through a read-only
 * property. A nested ClassReference factory singleton records the attribute's type handle and
 * builds instances from a given size.
 */
namespace Elrevia.Delphi
{
   [global::System.AttributeUsage(global::System.AttributeTargets.Struct)]
   [global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Delphi.System")]
   public class TShortStringAttribute : global::System.Attribute
   {
      /// <summary>
      /// Set only by the constructor, and because it is a byte the size ranges from 0 to 255.
      /// </summary>
      private byte FSize;

      public TShortStringAttribute(byte Size)
      {
         FSize = Size;
      }

      [global::System.ComponentModel.Browsable(false)]
      public byte Size { get { return FSize; } }

      /// <exclude/>
      [global::System.CLSCompliant(false)]
      [global::System.Runtime.InteropServices.ComVisible(false)]
      public class ShortStringAttributeFactory : global::Elrevia.Delphi.ClassReference
      {
        public static TShortStringAttribute.ShortStringAttributeFactory Instance;
        
        public ShortStringAttributeFactory(): base()
        {
          FInstanceTypeHandle = typeof(TShortStringAttribute).TypeHandle;
        }

        static ShortStringAttributeFactory()
        {
          // The singleton is created before the attribute's class constructor runs, so Instance is
          // already set if that chain reaches back here.
          Instance = new TShortStringAttribute.ShortStringAttributeFactory();
          global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TShortStringAttribute).TypeHandle);
        }
        public virtual global::System.Object CreateInstance(byte Size)
        {
          return new TShortStringAttribute(Size);
        }
      }
      #region "Static constructor"

      static TShortStringAttribute()
      {
         // Runs the Elrevia.Delphi.Units.System class constructor first, so that type's static
         // setup comes before this attribute's.
         global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      }

      #endregion
   }
}
