/*
 * Declares a unit with no members beyond its static constructor. That constructor forces the class
 * constructors of the runtime, physics, SysUtils and game type units to run, then calls the empty
 * Initialize.
 */
using System.Runtime.CompilerServices;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;

namespace Gameplay
{
    namespace Units
    {
        public sealed class GameplayUnit
        {
            static GameplayUnit() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(GameplayUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Moteurphys.Units.Moteurphys).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }
        }
    }
}
