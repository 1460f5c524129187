/*
 * Places an arrow piece on a game board stored as a two-dimensional array of cells. Before its own
 * empty Initialize runs, it forces the static setup of the units it depends on.
 */
using System;
using System.Runtime.CompilerServices;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;

namespace AI
{
    namespace Units
    {
        public sealed class AIUnit
        {
            static AIUnit() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(AIUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Moteurphys.Units.Moteurphys).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(pathfinder.Units.pathfinder).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                Initialize();
            }

            /// <summary>
            /// The coordinates are 1-based: a=1, b=1 writes plateau[0,0], and coordinates outside
            /// the array throw. An occupied cell is left as it is, so the call does nothing rather
            /// than overwrite it. The timer stores Environment.TickCount, the milliseconds since
            /// the system started.
            /// </summary>
            public static void placefleche(gametypes.t_contenu arrow, int a, int b, ref Moteurphys.t_case[,] plateau, int player)
            {
                if (plateau[a - 1, b - 1].contenu == gametypes.t_contenu.Vide)
                {
                    plateau[a - 1, b - 1].contenu = arrow;
                    plateau[a - 1, b - 1].joueur = player;
                    plateau[a - 1, b - 1].timer = Environment.TickCount;
                }
            }

            public static void Initialize()
            {
            }
        }
    }
}
