using System.Runtime.CompilerServices;
using DelphiSystem = Elrevia.Delphi.Units.System;

namespace CMain
{
    namespace Units
    {
        public sealed class CMain
        {
            static CMain() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(CMain).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(counter.Units.counter).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Graphics.Units.GraphicsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(sound.Units.sound).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(input.Units.input).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class MainTypeRefs
            {
                private static TMain TMain;
            }
        }
    }
}
