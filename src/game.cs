/*
 * Runs the board game screen. A static class holds the 9 by 12 board, the 350-slot creature pool,
 * mesh handles, lights, the cursor, camera values and timer ids, and TGame drives all of them.
 * TGame.Reset loads assets once, guarded by Inited, then on every call rebuilds the board, spawn
 * zones, bases, holes and pool and recentres the cursor. Render first runs Controls, which moves
 * the camera from the mouse and the blue cursor from the keyboard and may ask for the menu. It
 * then advances the counters, spawns and moves creatures on their timers, and draws the
 * background, cells, walls, board contents, creatures and cursor. The mesh handles stay zero until
 * Reset has run once.
 */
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
        /// <summary>
        /// Slots whose Personnage is Empty are skipped when drawing; the pool goes to init_pop on
        /// each reset and to lets_pop and MoveMobs on timer ticks.
        /// </summary>
        public static TPersonnage[] pop_plateau = new TPersonnage[350 /* 0..349 */];

        /// <summary>
        /// Indexed [row, column], 0..8 by 0..11; Put, Render and placefleche all pass the row
        /// first.
        /// </summary>
        public static t_case[,] plateau = new t_case[9 /* 0..8 */, 12 /* 0..11 */];


        /// <summary>
        /// Mesh handles returned by Gfx.LoadMesh in TGame.Reset.
        /// </summary>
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

        /// <summary>
        /// The background texture, drawn through Sprt at the window origin before any mesh.
        /// </summary>
        public static Texture Fond;
        public static Sprite Sprt;

        /// <summary>
        /// Camera values built up from raw mouse deltas and sent to Gfx.CameraUpdate every frame;
        /// Reset never touches them, so the view carries over to a new game.
        /// </summary>
        public static float MouseX;
        public static float MouseY;
        public static float MouseZ;

        /// <summary>
        /// One cursor per colour; CBleu is the one moved by the keyboard and drawn by Render.
        /// </summary>
        public static TCurseur CBleu;
        public static TCurseur CJaune;
        public static TCurseur CRouge;
        public static TCurseur CVert;
        /// <summary>
        /// Light indices from Gfx.CreateLight, set in CreateLight; the L key passes Soleil to
        /// SwitchLight.
        /// </summary>
        public static int Soleil;
        public static int Lampe;
        /// <summary>
        /// Timer ids filled in by Counter.CreateTimer: timer1 (1500) paces spawning and timer2 (40)
        /// paces creature movement.
        /// </summary>
        public static int timer1;
        public static int timer2;

        public static GState Controls(ref TGfx Gfx, ref TSound Snd, ref TControl CID,
            ref TCounter Counter)
        {
            // Stays SSame unless Escape is touched, which asks for SMenu; the other keys act at
            // once and leave the state alone.
            GState result = GState.SSame;
            CID.Mouse.UpdateState();
            // The camera turns only while mouse button 1 is held, with scaled deltas, so a
            // horizontal delta of 250 adds 0.5 to MouseX. The vertical delta is subtracted.
            if (CID.Mouse.State.IsPressed(1))
            {
                MouseX = (float) (MouseX + CID.Mouse.State.X / 500.0);
                MouseY = (float) (MouseY - CID.Mouse.State.Y / 500.0);
            }
            // The wheel applies whether or not a button is held, at a finer scale, so a delta of
            // 120 adds 0.048.
            MouseZ = (float) (MouseZ + CID.Mouse.State.Z / 2500.0);
            Gfx.CameraUpdate(MouseX, MouseY, MouseZ);
            // Only the blue cursor is driven here, acting for player 1.
            UpdateCurseur(ref CBleu, ref CID, 1);
            if (CID.Keyboard.Touched(Keys.Escape))
            {
                result = GState.SMenu;
            }
            if (CID.Keyboard.Touched(Keys.L))
            {
                // After the switch, prints the light's enabled state read back from the device,
                // then calls RaiseInOutError after the console write.
                Gfx.SwitchLight(Soleil);
                TextOutput.Output.WriteWideString("Lumiere ", 0).WriteInteger(Soleil, 0).WriteWideString(" : ", 0).WriteBoolean(Gfx.Dev.IsLightEnabled(Soleil), 0).WriteLn();
                Elrevia.Delphi.Units.System.RaiseInOutError();
            }
            if (CID.Keyboard.Touched(Keys.M))
            {
                // Flips the lighting render state, so any nonzero value becomes 0 and 0 becomes 1.
                Gfx.Dev.SetRenderState(RenderState.Lighting, Gfx.Dev.GetRenderState(RenderState.Lighting) == 0 ? 1 : 0);
                TextOutput.Output.WriteWideString("Eclairage : ", 0).WriteInteger(Gfx.Dev.GetRenderState(RenderState.Lighting), 0).WriteLn();
                Elrevia.Delphi.Units.System.RaiseInOutError();
            }
            // Restarts the controls timer only when it has fired and at least one key is down.
            if (Counter.Timers[Counter.ControlsTimer].Status && CID.Keyboard.PressedKeys.Count != 0)
            {
                Counter.Reset(Counter.ControlsTimer);
            }
            return result;
        }

        public static void PosCurseur(ref TCurseur C, double X, double Y)
        {
            // Cells are the truncated real position, so 6.5, 5.5 gives X 6 and Y 5, while RealX
            // and RealY keep the fraction for smooth steps.
            C.X = (int) Elrevia.Delphi.Units.System.TruncToInt64(X);
            C.Y = (int) Elrevia.Delphi.Units.System.TruncToInt64(Y);
            C.RealX = X;
            C.RealY = Y;
        }

        public static void UpdateCurseur(ref TCurseur C, ref TControl CID, int Player)
        {
            // Z, Q, S and D each move by MoveStep only if the step stays in bounds, keeping RealX
            // between 1 and 13 and RealY between 1 and 10. Q raises X and D lowers it, matching
            // the mirrored columns in Place.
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
            // Cell coordinates are recomputed on every call, even with no key held, so they always
            // follow RealX and RealY.
            C.X = (int) Elrevia.Delphi.Units.System.TruncToInt64(C.RealX);
            C.Y = (int) Elrevia.Delphi.Units.System.TruncToInt64(C.RealY);
            // With IsPressed, placefleche runs on every frame a key is held. Left and Right map to
            // FDroite and FGauche, swapped like the columns in Place.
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

        public static void CreateLight(ref TGfx Gfx)
        {
            // Each light is filled in through Gfx.Lights, committed with UpdateLight, then passed
            // to SwitchLight. Soleil is a grey directional light pointing straight down, and Lampe
            // is an orange spot with green specular at (3, 3, 3), aimed back along (-1, -1, -1)
            // toward the origin.
            Soleil = Gfx.CreateLight();
            Gfx.Lights[Soleil].Type = LightType.Directional;
            Gfx.Lights[Soleil].Direction = new Vector3(0f, -1f, 0f);
            Gfx.Lights[Soleil].Diffuse = (Color4) Color.Gray;
            Gfx.UpdateLight(Soleil);
            Gfx.SwitchLight(Soleil);
            Lampe = Gfx.CreateLight();
            Gfx.Lights[Lampe].Type = LightType.Spot;
            Gfx.Lights[Lampe].Direction = new Vector3(-1f, -1f, -1f);
            Gfx.Lights[Lampe].Diffuse = (Color4) Color.Orange;
            Gfx.Lights[Lampe].Specular = (Color4) Color.Green;
            Gfx.Lights[Lampe].Position = new Vector3(3f, 3f, 3f);
            Gfx.UpdateLight(Lampe);
            Gfx.SwitchLight(Lampe);
        }

    }


}
namespace game
{
    using CMain;
    using static game.Units.game;
    using static gametypes.Units.gametypes;
    using static Moteurphys.Units.Moteurphys;

    /// <summary>
    /// Game screen, driven by the main loop through Reset and Render.
    /// </summary>
    [Elrevia.Delphi.TUnitName("game")]
    public class TGame : TMain
    {
        public override void Reset(ref TGfx Gfx, ref TSound Snd, ref TControl CID, ref TCounter C)
        {
            // Meshes, texture, sprite, lights and both timers are created once, so repeated resets
            // do not reload or duplicate them.
            if (!Inited)
            {
                MBbleu = Gfx.LoadMesh(PATH_GFX + "bbleu.x");
                Mbjaune = Gfx.LoadMesh(PATH_GFX + "bjaune.x");
                Mbrouge = Gfx.LoadMesh(PATH_GFX + "brouge.x");
                Mbvert = Gfx.LoadMesh(PATH_GFX + "bvert.x");
                MCase = Gfx.LoadMesh(PATH_GFX + "case.x");
                MCBleu = Gfx.LoadMesh(PATH_GFX + "cbleu.x");
                MCJaune = Gfx.LoadMesh(PATH_GFX + "cjaune.x");
                MCRouge = Gfx.LoadMesh(PATH_GFX + "crouge.x");
                MCVert = Gfx.LoadMesh(PATH_GFX + "cvert.x");
                MFbleu = Gfx.LoadMesh(PATH_GFX + "fbleu.x");
                MFjaune = Gfx.LoadMesh(PATH_GFX + "fjaune.x");
                MFrouge = Gfx.LoadMesh(PATH_GFX + "frouge.x");
                Mfverte = Gfx.LoadMesh(PATH_GFX + "fverte.x");
                Mmiaouss = Gfx.LoadMesh(PATH_GFX + "miaouss.x");
                Mmurgame = Gfx.LoadMesh(PATH_GFX + "murgame.x");
                MMur = Gfx.LoadMesh(PATH_GFX + "mur.x");
                Mpop = Gfx.LoadMesh(PATH_GFX + "pop.x");
                Mrattatac = Gfx.LoadMesh(PATH_GFX + "rattatac.x");
                MSouris = Gfx.LoadMesh(PATH_GFX + "souris.x");
                MTrou = Gfx.LoadMesh(PATH_GFX + "trou.x");
                Fond = Gfx.LoadTexture(PATH_GFX + "fond.png");
                Sprt = new Sprite(Gfx.Dev);
                CreateLight(ref Gfx);
                Counter.CreateTimer(ref timer1, 1500, true);
                Counter.CreateTimer(ref timer2, 40, true);
                Inited = true;
            }
            // plateau_de_base lays out the base board first, and the Put calls then overwrite
            // single cells, so they must come after it.
            plateau_de_base(ref plateau);
            // Spawn zones sit on row 4 at both edge columns with opposite directions, bases for
            // players 1 to 4 fill the four inner quarters, and holes sit on the top and bottom
            // rows.
            Put(4, 0, t_contenu.ZoneDePop, TDirection.Droite, 0);
            Put(4, 11, t_contenu.ZoneDePop, TDirection.Gauche, 0);
            Put(2, 3, t_contenu.Base, TDirection.Haut, 1);
            Put(2, 8, t_contenu.Base, TDirection.Haut, 2);
            Put(6, 3, t_contenu.Base, TDirection.Haut, 3);
            Put(6, 8, t_contenu.Base, TDirection.Haut, 4);
            Put(0, 5, t_contenu.Trou, TDirection.Haut, 0);
            Put(8, 6, t_contenu.Trou, TDirection.Haut, 0);
            init_pop(ref pop_plateau);
            // Centres the cursor at cell X 6, Y 5.
            PosCurseur(ref CBleu, 6.5, 5.5);
        }

        public override GState Render(ref TGfx Gfx, ref TSound Snd, ref TControl CID, ref TCounter C)
        {
            // Input and counters come first so timer status is fresh, then simulation, then the
            // background sprite, then meshes drawn over it.
            GState Result = Controls(ref Gfx, ref Snd, ref CID, ref C);
            Counter.Update(true);
            // On each timer1 tick every ZoneDePop cell is handed to lets_pop.
            if (Counter.Timers[timer1].Status)
                foreach (t_case K in plateau)
                    if (K.contenu == t_contenu.ZoneDePop)
                        lets_pop(ref pop_plateau, K);
            if (Counter.Timers[timer2].Status)
                MoveMobs(ref plateau, ref pop_plateau, timer2);
            Sprt.Begin(SpriteFlags.AlphaBlend);
            Sprt.Draw(Fond, new Vector3(0f, 0f, 0f), (Color4) Color.White);
            Sprt.End();
            // Indexed by a direction's ordinal and by an arrow's offset from FHaut, so this order
            // must match both TDirection and the arrow contents that follow FHaut.
            Matrix[] Turn = { MHaut, MBas, MGauche, MDroite };
            // Indexed by joueur - 1, so bases and arrows need a player from 1 to 4.
            int[] B = { MBbleu, Mbjaune, Mbrouge, Mbvert }, F = { MFbleu, MFjaune, MFrouge, Mfverte };
            for (int r = 0; r < 9; r++)
                for (int c = 0; c < 12; c++)
                {
                    t_case K = plateau[r, c];
                    // Cells are placed 1-based, so cell [0, 0] goes to Place(1, 1), which is X
                    // 5.5, Z 4.
                    Matrix At = Place(r + 1, c + 1);
                    Gfx.DrawMesh(MCase, At);
                    // Walls are turned by a side matrix and then moved to the cell, because SlimDX
                    // multiplies row vectors left to right.
                    if (K.murhaut) Gfx.DrawMesh(MMur, MHaut * At);
                    if (K.murbas) Gfx.DrawMesh(MMur, MBas * At);
                    if (K.murgauche) Gfx.DrawMesh(MMur, MGauche * At);
                    if (K.murdroit) Gfx.DrawMesh(MMur, MDroite * At);
                    if (K.contenu == t_contenu.ZoneDePop) Gfx.DrawMesh(Mpop, Turn[(int) K.direction] * At);
                    else if (K.contenu == t_contenu.Base) Gfx.DrawMesh(B[K.joueur - 1], At);
                    else if (K.contenu == t_contenu.Trou) Gfx.DrawMesh(MTrou, At);
                    else if (K.contenu != t_contenu.Vide) Gfx.DrawMesh(F[K.joueur - 1], Turn[K.contenu - t_contenu.FHaut] * At);
                }
            // Chat and Souris_50 each have their own mesh, every other non-empty kind uses
            // MSouris, and Dir turns the mesh the same way as for spawn zones.
            foreach (TPersonnage P in pop_plateau)
                if (P.Personnage != TPersonnageList.Empty)
                    Gfx.DrawMesh(P.Personnage == TPersonnageList.Chat ? Mmiaouss : P.Personnage == TPersonnageList.Souris_50 ? Mrattatac : MSouris,
                        Turn[(int) P.Dir] * Place(P.Graph.x, P.Graph.y));
            // The cursor cell is passed unshifted, since its X 1..12 and Y 1..9 already match
            // Place's 1-based columns and rows.
            Gfx.DrawMesh(MCBleu, Place(CBleu.Y, CBleu.X));
            return Result;
        }

        static void Put(int Row, int Col, t_contenu Contenu, TDirection Dir, int Joueur)
        {
            // Sets only contents, direction and owner of one cell and leaves its walls as
            // plateau_de_base set them.
            plateau[Row, Col].contenu = Contenu;
            plateau[Row, Col].direction = Dir;
            plateau[Row, Col].joueur = Joueur;
        }

        // The board in the world, centred on the origin: row 1 at the back, column 1 on the right (Q moves left).
        static Matrix Place(double Row, double Col)
        {
            // Column 1 maps to X 5.5 and column 12 to -5.5, and row 1 maps to Z 4 and row 9 to -4.
            return Matrix.Translation((float) (6.5 - Col), 0f, (float) (5.0 - Row));
        }
    }
}
