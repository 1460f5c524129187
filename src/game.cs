using System;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Delphi;
using counter;
using gametypes;
using gfx;
using input;
using Moteurphys;
using sound;
using SlimDX;
using SlimDX.Direct3D9;


namespace game.Units
{
    public sealed class game
    {
        public static TPersonnage[] pop_plateau = new TPersonnage[350 /* 0..349 */];

        public static t_case[,] plateau = new t_case[9 /* 0..8 */, 12 /* 0..11 */];


        public static int MBbleu;
        public static int Mbjaune;
        public static int Mbrouge;
        public static int Mbvert;
        public static int MCase;
        public static int MCBleu;
        public static int MCJaune;
        public static int MCRouge;
        public static int MCVert;
        public static int MFbleu;
        public static int MFjaune;
        public static int MFrouge;
        public static int Mfverte;
        public static int Mmiaouss;
        public static int Mmurgame;
        public static int MMur;
        public static int Mpop;
        public static int Mrattatac;
        public static int MSouris;
        public static int MTrou;

        public static Texture Fond;
        public static Sprite Sprt;

        public static float MouseX;
        public static float MouseY;
        public static float MouseZ;

        public static TCurseur CBleu;
        public static TCurseur CJaune;
        public static TCurseur CRouge;
        public static TCurseur CVert;
        public static int Soleil;
        public static int Lampe;
        public static int timer1;
        public static int timer2;

        public static GState Controls(ref TGfx Gfx, ref TSound Snd, ref TControl CID,
            ref TCounter Counter)
        {
            GState result;
            result = gametypes.GState.SSame;
            CID.Mouse.UpdateState();
            if (CID.Mouse.State.IsPressed(1))
            {
                MouseX = (float) (MouseX + CID.Mouse.State.X / 500.0);
                MouseY = (float) (MouseY - CID.Mouse.State.Y / 500.0);
            }
            MouseZ = (float) (MouseZ + CID.Mouse.State.Z / 2500.0);
            Gfx.CameraUpdate(MouseX, MouseY, MouseZ);
            UpdateCurseur(ref CBleu, ref CID, 1);
            if (CID.Keyboard.Touched(Keys.Escape))
            {
                result = gametypes.GState.SMenu;
            }
            if (CID.Keyboard.Touched(Keys.L))
            {
                Gfx.SwitchLight(Soleil);
                TextOutput.Output.WriteWideString("Lumiere ", 0).WriteInteger(Soleil, 0).WriteWideString(" : ", 0).WriteBoolean(Gfx.Dev.IsLightEnabled(Soleil), 0).WriteLn();
                Elrevia.Delphi.Units.System.RaiseInOutError();
            }
            if (CID.Keyboard.Touched(Keys.M))
            {
                Gfx.Dev.SetRenderState(RenderState.Lighting, Gfx.Dev.GetRenderState(RenderState.Lighting) == 0 ? 1 : 0);
                TextOutput.Output.WriteWideString("Eclairage : ", 0).WriteInteger(Gfx.Dev.GetRenderState(RenderState.Lighting), 0).WriteLn();
                Elrevia.Delphi.Units.System.RaiseInOutError();
            }
            if (Counter.Timers[Counter.ControlsTimer].Status && CID.Keyboard.PressedKeys.Count != 0)
            {
                Counter.Reset(Counter.ControlsTimer);
            }
            return result;
        }

        public static void PosCurseur(ref TCurseur C, double X, double Y)
        {
            C.X = (int) Elrevia.Delphi.Units.System.TruncToInt64(X);
            C.Y = (int) Elrevia.Delphi.Units.System.TruncToInt64(Y);
            C.RealX = X;
            C.RealY = Y;
        }

        public static void UpdateCurseur(ref TCurseur C, ref TControl CID, int Player)
        {
            if (CID.Keyboard.IsPressed(Keys.Z) && C.RealY > 1.0 + gametypes.Units.gametypes.MoveStep)
            {
                C.RealY -= gametypes.Units.gametypes.MoveStep;
            }
            if (CID.Keyboard.IsPressed(Keys.Q) && C.RealX < 13.0 - gametypes.Units.gametypes.MoveStep)
            {
                C.RealX = C.RealX + gametypes.Units.gametypes.MoveStep;
            }
            if (CID.Keyboard.IsPressed(Keys.S) && C.RealY < 10.0 - gametypes.Units.gametypes.MoveStep)
            {
                C.RealY += gametypes.Units.gametypes.MoveStep;
            }
            if (CID.Keyboard.IsPressed(Keys.D) && C.RealX > 1.0 + gametypes.Units.gametypes.MoveStep)
            {
                C.RealX -= gametypes.Units.gametypes.MoveStep;
            }
            C.X = (int) Elrevia.Delphi.Units.System.TruncToInt64(C.RealX);
            C.Y = (int) Elrevia.Delphi.Units.System.TruncToInt64(C.RealY);
            if (CID.Keyboard.IsPressed(Keys.Up))
            {
                AI.Units.AIUnit.placefleche(t_contenu.FHaut, C.Y, C.X, ref plateau, Player);
            }
            if (CID.Keyboard.IsPressed(Keys.Down))
            {
                AI.Units.AIUnit.placefleche(t_contenu.FBas, C.Y, C.X, ref plateau, Player);
            }
            if (CID.Keyboard.IsPressed(Keys.Left))
            {
                AI.Units.AIUnit.placefleche(t_contenu.FDroite, C.Y, C.X, ref plateau, Player);
            }
            if (CID.Keyboard.IsPressed(Keys.Right))
            {
                AI.Units.AIUnit.placefleche(t_contenu.FGauche, C.Y, C.X, ref plateau, Player);
            }
        }

        public static unsafe void CreateLight(ref TGfx Gfx)
        {
            Soleil = Gfx.CreateLight();
            fixed (Light* ptr = &Gfx.Lights[Soleil])
            {
                (*ptr).Type = LightType.Directional;
                (*ptr).Direction = new Vector3(0f, -1f, 0f);
                (*ptr).Diffuse = (Color4) Color.Gray;
            }
            Gfx.UpdateLight(Soleil);
            Gfx.SwitchLight(Soleil);
            Lampe = Gfx.CreateLight();
            fixed (Light* ptr2 = &Gfx.Lights[Lampe])
            {
                (*ptr2).Type = LightType.Spot;
                (*ptr2).Direction = new Vector3(-1f, -1f, -1f);
                (*ptr2).Diffuse = (Color4) Color.Orange;
                (*ptr2).Specular = (Color4) Color.Green;
                (*ptr2).Position = new Vector3(3f, 3f, 3f);
            }
            Gfx.UpdateLight(Lampe);
            Gfx.SwitchLight(Lampe);
        }

    }


}
