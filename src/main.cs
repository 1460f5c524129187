/*
 * Holds the game's shared state in static fields and drives it through window events. GameInit
 * builds config, timing, graphics, sound and input, and hooks the key, Paint and Closed handlers
 * on the window. It then creates the game and menu states and blocks in Application.Run with the
 * menu active. Each Paint draws the active state when the render timer is due and switches state
 * from the value Render returns. It then sleeps and invalidates the window so Paint runs again.
 * Closing the window calls QuitGame, which releases the devices and exits the loop.
 */
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using CMain;
using config;
using counter;
using gfx;
using input;
using game;
using gametypes;
using menu;
using sound;
using SlimDX;
using SlimDX.Direct3D9;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace main.Units
{
    public sealed class main
    {
        internal static TConfig Config;
        internal static TCounter Counter;
        internal static int FPSText;
        internal static Point FPSPos;
        internal static TGfx Gfx;
        internal static TSound Snd;
        internal static TControl CID;
        /// <summary>
        /// Always one of Game or Menu; Paint swaps it when Render asks for the other state.
        /// </summary>
        internal static TMain Active;
        internal static TMain Game;
        internal static TMain Menu;
        internal static bool ToQuit;


        public static void Paint(object sender, PaintEventArgs e)
        {
            Counter.Update(Counter.Timers[Counter.RenderTimer].Status);
            // Nothing is drawn while the render timer is not due or the window is minimized, but
            // the sleep and invalidate below still run.
            if (Counter.Timers[Counter.RenderTimer].Status &&
                Gfx.Fen.WindowState != FormWindowState.Minimized)
            {
                Gfx.Dev.Clear(ClearFlags.Target | ClearFlags.ZBuffer,
                    (Color4) Color.Black, 1f, 0);
                Gfx.Dev.BeginScene();
                // The chosen state is reset before it becomes active; a returned value not matched
                // here leaves Active as it is.
                switch (Active.Render(ref Gfx, ref Snd, ref CID, ref Counter))
                {
                    case GState.SMenu:
                        Menu.Reset(ref Gfx, ref Snd, ref CID, ref Counter);
                        Active = Menu;
                        break;
                    case GState.SGame:
                        Game.Reset(ref Gfx, ref Snd, ref CID, ref Counter);
                        Active = Game;
                        break;
                    // SStop only sets the flag, so the current frame is still finished and
                    // presented before the window closes.
                    case GState.SStop:
                        ToQuit = true;
                        break;
                    case GState.SErr:
                        QuitGame(null, null);
                        break;
                }
                Gfx.DrawText(FPSText, Counter.FPS.ToString(), FPSPos, Color.White);
                Gfx.Dev.EndScene();
                Gfx.Dev.Present();
            }
            if (ToQuit)
            {
                // Closing fires Closed, which GameInit wired to QuitGame.
                Gfx.Fen.Close();
            }
            SysUtils.Sleep(5U);
            // Invalidating after each paint queues the next Paint, so this handler acts as the
            // game loop.
            Gfx.Fen.Invalidate();
        }

        public static void QuitGame(object sender, EventArgs e)
        {
            Snd.Device.Dispose();
            Gfx.Dev.Dispose();
            Gfx.D3D.D3d.Dispose();
            CID.Mouse.Mouse.Dispose();
            Application.Exit();
        }


        public static void GameInit()
        {
            Config = new TConfig();
            Config.Init();
            Counter = new TCounter();
            TextOutput.Output.WriteWideString("Création de la couche de gestion graphique", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            Gfx = new TGfx(Config);
            TextOutput.Output.WriteWideString("Création de la couche sonore", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            Snd = new TSound();
            TextOutput.Output.WriteWideString("Chargement des contrôles", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            CID.Keyboard = new TKeyboard();
            CID.Mouse = new TMouse();
            Gfx.Fen.KeyPreview = true;
            Gfx.Fen.KeyDown += CID.Keyboard.KeyDown;
            Gfx.Fen.KeyUp += CID.Keyboard.KeyUp;
            Gfx.Fen.Paint += Paint;
            Gfx.Fen.Closed += QuitGame;
            TextOutput.Output.WriteWideString("Création des états de jeu", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            Game = new TGame();
            Menu = new TMenu();
            FPSText = Gfx.CreateFont("lucida console", 18, FontStyle.Regular);
            // The render timer must exist before Application.Run starts delivering Paint events,
            // which read it.
            Counter.CreateTimer(ref Counter.RenderTimer, 5, true);
            Counter.CreateTimer(ref Counter.ControlsTimer, 250, false);
            Gfx.CameraInit();
            TextOutput.Output.WriteWideString("Lancement !", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            TextOutput.Output.WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            FPSPos = new Point(0, 1);
            Active = Menu;
            ToQuit = false;
            Application.Run();
        }
    }
}
