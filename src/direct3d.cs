using System.Runtime.CompilerServices;
using Types = Elrevia.Vcl.Units.Types;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace direct_3d
{
    namespace Units
    {
        public sealed class direct_3d
        {
            static direct_3d() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(direct_3d).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(config.Units.config).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class Direct3DTypeRefs
            {
                private static CustomVertex CustomVertex;

                private static Direct3DForm Direct3DForm;

                private static TDev TDev;
            }
        }
    }
}
