/*
 * Declares a unit with no members beyond its static constructor. That constructor makes the class
 * constructors of the runtime, SysUtils and physics units run, then calls the empty Initialize.
 */
using System.Runtime.CompilerServices;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace pathfinder
{
    namespace Units
    {
        public sealed class pathfinder
        {
            static pathfinder() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(pathfinder).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Moteurphys.Units.Moteurphys).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }
        }
    }
}
