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
        public static Texture[] T = new Texture[4];


        public static int Font;
        public static Point Pos;

        public static bool CheckPos(ref TGfx Gfx, ref TControl CID, double XMin, double XMax, double YMin,
            double YMax)
        {
            bool result;
            if (Gfx.Fen.Focused && Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X > XMin &&
                Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X < XMax &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y > YMin &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y < YMax)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        public static bool CheckClick(ref TGfx Gfx, ref TControl CID, double XMin, double XMax, double YMin,
            double YMax)
        {
            bool result;
            if (Gfx.Fen.Focused && CID.Mouse.State.IsPressed(0) &&
                Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X > XMin &&
                Control.MousePosition.X - Gfx.Fen.PointToScreen(new Point(0, 0)).X < XMax &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y > YMin &&
                Control.MousePosition.Y - Gfx.Fen.PointToScreen(new Point(0, 0)).Y < YMax)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

    }


}
