using System.Runtime.CompilerServices;
using Classes = Elrevia.Vcl.Units.Classes;
using TypInfo = Elrevia.Vcl.Units.TypInfo;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace input
{
    namespace Units
    {
        public sealed class input
        {
            static input() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(input).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class InputTypeRefs
            {
                private static TKeyboard TKeyboard;

                private static SlimDX.DirectInput.Device<SlimDX.DirectInput.MouseState> DeviceMouse;

                private static TMouse TMouse;

                private static TControl TControl;
            }
        }
    }
}
