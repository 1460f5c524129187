/*
 * Runs the start menu. TMenu loads two pairs of button textures and a font once. Each frame it
 * centres a play button and a quit button, shows the highlighted texture under the mouse, and
 * turns a click into a state change. The static helper turns the OS cursor into window client
 * coordinates and tests it against a rectangle, optionally also requiring mouse button 0. Reset
 * starts the menu music on every call, and Render runs Reset itself if it never has.
 */
using System.Drawing;
using System.Windows.Forms;
using gametypes.Units;
using gfx;
using input;
using sound.Units;
using SlimDX.Direct3D9;


namespace menu.Units
{
    public sealed class menu
    {
        /// <summary>
        /// Even slots hold the normal button images and odd slots the highlighted ones, with 0/1
        /// for play and 2/3 for quit.
        /// </summary>
        public static Texture[] T = new Texture[4];


        public static int Font;
        public static Point Pos;

        /// <summary>
        /// Client position is the OS cursor minus the window's on-screen client origin. Bounds are
        /// strict, so a point on an edge is outside, and nothing matches while the window lacks
        /// focus.
        /// </summary>
        public static bool CheckPos(ref TGfx Gfx, ref TControl CID, double XMin, double XMax, double YMin,
            double YMax)
        {
            return Gfx.Fen.Focused && Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X > XMin &&
                Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X < XMax &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y > YMin &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y < YMax;
        }

        /// <summary>
        /// Same test as CheckPos, with mouse button 0 also held in the input state, so a held
        /// button keeps returning true on each frame.
        /// </summary>
        public static bool CheckClick(ref TGfx Gfx, ref TControl CID, double XMin, double XMax, double YMin,
            double YMax)
        {
            return Gfx.Fen.Focused && CID.Mouse.State.IsPressed(0) &&
                Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X > XMin &&
                Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X < XMax &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y > YMin &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y < YMax;
        }

    }


}
namespace menu
{
    using System.Drawing;
    using CMain;
    using counter;
    using gametypes;
    using gfx;
    using input;
    using sound;
    using G = gametypes.Units.gametypes;
    using M = menu.Units.menu;

    [Elrevia.Delphi.TUnitName("menu")]
    public class TMenu : TMain
    {
        public override void Reset(ref TGfx Gfx, ref TSound Snd, ref TControl CID, ref TCounter C)
        {
            // Font and text position are set only on the first call, so a later window resize does
            // not move the version line.
            if (!Inited)
            {
                M.T[0] = Gfx.LoadTexture(G.PATH_GFX_MENU + "jouer.png");
                M.T[1] = Gfx.LoadTexture(G.PATH_GFX_MENU + "jouer_on.png");
                M.T[2] = Gfx.LoadTexture(G.PATH_GFX_MENU + "quitter.png");
                M.T[3] = Gfx.LoadTexture(G.PATH_GFX_MENU + "quitter_on.png");
                M.Font = Gfx.CreateFont("lucida console", 12, FontStyle.Regular);
                M.Pos = new Point(8, Gfx.Fen.ClientSize.Height - 24);
                Inited = true;
            }
            // The music restarts on every Reset, not only the first.
            Snd.Play(G.MENU_MUSIC, true);
        }

        // The buttons are 256 x 64, play above quit, in the middle of the window.
        public override GState Render(ref TGfx Gfx, ref TSound Snd, ref TControl CID, ref TCounter C)
        {
            GState Result = GState.SSame;
            if (!Inited)
                Reset(ref Gfx, ref Snd, ref CID, ref C);
            CID.Mouse.UpdateState();
            // In an 800 by 600 client area X is 272 and Y is 220, so play spans 220..284 and quit
            // spans 316..380, 32 pixels lower.
            int X = Gfx.Fen.ClientSize.Width / 2 - 128, Y = Gfx.Fen.ClientSize.Height / 2 - 80;
            Gfx.DrawTexture(M.T[M.CheckPos(ref Gfx, ref CID, X, X + 256, Y, Y + 64) ? 1 : 0], new Point(X, Y));
            Gfx.DrawTexture(M.T[M.CheckPos(ref Gfx, ref CID, X, X + 256, Y + 96, Y + 160) ? 3 : 2], new Point(X, Y + 96));
            Gfx.DrawText(M.Font, "Rastata Rocket ! " + RRocket.Units.RRocket.VERSION, M.Pos, Color.White);
            // Play is tested first and the boxes do not overlap, so at most one state change
            // happens per frame. Play stops the music and plays the click before asking for SGame.
            if (M.CheckClick(ref Gfx, ref CID, X, X + 256, Y, Y + 64))
            {
                Snd.Stop();
                Snd.Play(G.MENU_CLICK, false);
                Result = GState.SGame;
            }
            else if (M.CheckClick(ref Gfx, ref CID, X, X + 256, Y + 96, Y + 160))
                Result = GState.SStop;
            return Result;
        }
    }
}
