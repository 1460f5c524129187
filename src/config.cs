/*
 * Reads the display settings, full screen and resolution, from the Windows registry into a
 * TConfig. Any value that is missing gets its default written first.
 */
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

    [Elrevia.Delphi.TUnitName("config")]
    public class TConfig
    {
        /// <summary>
        /// Init fills these fields, and TGfx uses them to size and style its window.
        /// </summary>
        public bool FullScreen;
        public int ResolutionWidth;
        public int ResolutionHeight;

        /// <summary>
        /// Passing true to OpenKey creates the key when it is absent. Each missing value then gets
        /// its default written, so the three reads that follow always find a value. A first run
        /// therefore stores the defaults for later runs to read back.
        /// </summary>
        public void Init()
        {
            Elrevia.Vcl.TRegistry Reg = new Elrevia.Vcl.TRegistry();
            Reg.OpenKey(gametypes.Units.gametypes.REG_PATH, true);
            if (!Reg.ValueExists(gametypes.Units.gametypes.KEY_FULLSCREEN))
                Reg.WriteBool(gametypes.Units.gametypes.KEY_FULLSCREEN, gametypes.Units.gametypes.DEF_FULLSCREEN);
            if (!Reg.ValueExists(gametypes.Units.gametypes.KEY_RESOLUTIONX))
                Reg.WriteInteger(gametypes.Units.gametypes.KEY_RESOLUTIONX, gametypes.Units.gametypes.DEF_RESOLUTIONX);
            if (!Reg.ValueExists(gametypes.Units.gametypes.KEY_RESOLUTIONY))
                Reg.WriteInteger(gametypes.Units.gametypes.KEY_RESOLUTIONY, gametypes.Units.gametypes.DEF_RESOLUTIONY);
            FullScreen = Reg.ReadBool(gametypes.Units.gametypes.KEY_FULLSCREEN);
            ResolutionWidth = Reg.ReadInteger(gametypes.Units.gametypes.KEY_RESOLUTIONX);
            ResolutionHeight = Reg.ReadInteger(gametypes.Units.gametypes.KEY_RESOLUTIONY);
            // The key is closed before the registry object that opened it is freed.
            Reg.CloseKey();
            Reg.Free();
        }
    }
}
