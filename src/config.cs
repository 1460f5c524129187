using System.Runtime.CompilerServices;
using Types = Elrevia.Vcl.Units.Types;
using Registry = Elrevia.Vcl.Units.Registry;
using Windows = Elrevia.Vcl.Units.Windows;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace config
{
    namespace Units
    {
        public sealed class config
        {
            static config() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(config).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Registry).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class ConfigTypeRefs
            {
                private static TConfig TConfig;
            }
        }
    }
}
