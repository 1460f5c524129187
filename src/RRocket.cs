/*
 * Program entry point: writes a title banner and the version string to console output, making an
 * I/O check call after each write, then hands control to main.GameInit, which builds the game and
 * does not return until its message loop ends.
 */
using System;
using CMain.Units;
using config.Units;
using counter.Units;
using direct_3d.Units;
using game.Units;
using gametypes.Units;
using Graphics.Units;
using input.Units;
using AI.Units;
using Gameplay.Units;
using main.Units;
using menu.Units;
using Moteurphys.Units;
using sound.Units;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using pathfinder.Units;


namespace RRocket.Units
{
    public sealed class RRocket
    {
        public static readonly string VERSION;

        static RRocket()
        {
            // Set once in the static constructor and printed in the startup banner.
            VERSION = "0.8";
        }

        [STAThread]
        public static void Main()
        {
            RunApplication();
        }

        public static void RunApplication()
        {
            TextOutput.Output.WriteWideString("Rastata Rocket !", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            TextOutput.Output.WriteWideString("Version ", 0).WriteWideString(VERSION, 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            TextOutput.Output.WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            main.Units.main.GameInit();
        }

    }


}
