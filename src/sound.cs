using System.Runtime.CompilerServices;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace sound
{
    namespace Units
    {
        public sealed class sound
        {
            static sound() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(sound).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class SoundTypeRefs
            {
                private static TSound TSound;
            }
        }
    }
}
