using System.Runtime.CompilerServices;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace Graphics
{
    namespace Units
    {
        using gfx;

        public sealed class GraphicsUnit
        {
            static GraphicsUnit() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(GraphicsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(config.Units.config).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(direct_3d.Units.direct_3d).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class GraphicsTypeRefs
            {
                private static TMeshMats TMeshMats;

                private static TCustomVertex TCustomVertex;

                private static TGfx TGfx;
            }
        }
    }
}
