/*
 * End-to-end tests that run the game itself. One test starts the built program as a separate mono
 * process, reads its console and presses its menu with xdotool. Every other test opens a Session,
 * drives it with pointer moves, clicks and keys, and waits with Session.Until for the static state
 * reached through G and M to change. Some calls are wrapped in s.Ui. The mouse assertions rely on
 * Device.GetCurrentState, which reports the movement and wheel turns gathered since its previous
 * call. The teardown assertions rely on ComObject.Dispose setting Disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using gametypes;
using Moteurphys;
using SlimDX;
using SlimDX.Direct3D9;
using Xunit;
using G = game.Units.game;
using M = main.Units.main;

namespace RRocket.Tests
{
    public class JobsTests
    {
        /// <summary>
        /// G.plateau is a rectangular array, which enumerates only as plain objects, so
        /// Cast&lt;t_case&gt;() is what lets LINQ walk every cell.
        /// </summary>
        private static int Count(t_contenu contenu)
        {
            return G.plateau.Cast<t_case>().Count(k => k.contenu == contenu);
        }

        /// <summary>
        /// A slot counts as a live mob when its Personnage is anything but Empty, because freed
        /// slots stay in the array.
        /// </summary>
        private static int Mobs()
        {
            return G.pop_plateau.Count(p => p.Personnage != TPersonnageList.Empty);
        }

        [Fact]
        public void StartShowsTheMenuAndQuitEndsTheProgram()
        {
            // A fresh folder under the temporary path becomes the child's HOME, so the run does
            // not see what earlier runs left under the home folder.
            string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // The program starts from the folder of the main assembly, and its standard output is
            // redirected so the test can read its console lines.
            ProcessStartInfo start = new ProcessStartInfo("mono", "RRocket.exe")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Path.GetDirectoryName(typeof(M).Assembly.Location) };
            start.EnvironmentVariables["HOME"] = home;
            using (Process game = Process.Start(start))
            {
                string output = "";
                // Seeding line with an empty string makes output begin with a newline, which is
                // why the next assertion expects one first; the loop stops at the launch line or,
                // if the stream ends, at null.
                for (string line = ""; line != null && !output.Contains("Lancement !"); line = game.StandardOutput.ReadLine()) output += line + "\n";
                Assert.StartsWith("\nRastata Rocket !\nVersion 0.8\n", output);
                Assert.Contains("Lancement !", output);
                // Gives the window time to show before the pointer moves onto it.
                Thread.Sleep(1000);
                // The window is 1024 x 768 at the screen's corner; quit is under play in its middle.
                Session.Xdotool("mousemove 512 432");
                Session.Xdotool("mousedown 1");
                // WaitForExit returns false after ten seconds, so a press the menu ignores fails
                // the test here instead of hanging it.
                Assert.True(game.WaitForExit(10000));
                // The button is released only after the exit check, so the display is not left
                // with it held for later tests.
                Session.Xdotool("mouseup 1");
                Assert.Equal(0, game.ExitCode);
            }
        }

        [Fact]
        public void SettingsComeFromTheRegistryWithDefaultsWrittenWhenAbsent()
        {
            // Once the session has started, the key must exist and hold the 768 height the window
            // was given.
            using (new Session())
            {
                Assert.Equal(new System.Drawing.Size(1024, 768), M.Gfx.Fen.ClientSize);
                Elrevia.Vcl.TRegistry reg = new Elrevia.Vcl.TRegistry();
                Assert.True(reg.OpenKey(gametypes.Units.gametypes.REG_PATH, false));
                Assert.False(reg.ReadBool("FullScreen"));
                Assert.Equal(768, reg.ReadInteger("ResolutionHeight"));
                // The width written here must be what a fresh TConfig reads back, while the
                // untouched height keeps 768.
                reg.WriteInteger("ResolutionWidth", 800);
                reg.CloseKey();
            }
            config.TConfig again = new config.TConfig();
            again.Init();
            Assert.Equal(800, again.ResolutionWidth);
            Assert.Equal(768, again.ResolutionHeight);
        }

        [Fact]
        public void TheMenuLightsTheHoveredButtonAndPlaysOnAClick()
        {
            using (Session s = new Session())
            {
                // Music playing is taken as the sign that the menu is up before the pointer moves.
                Session.Until(() => M.Snd.Music != null && M.Snd.Music.Playing);
                System.Drawing.Size size = M.Gfx.Fen.ClientSize;
                // At 1024 x 768 the pointer goes to (512, 336). That point lies inside the box
                // given to CheckPos below, x 384 to 640 and y 304 to 368, which is 256 wide and 64
                // high just above the middle.
                s.MouseTo(size.Width / 2, size.Height / 2 - 48);
                bool lit = false;
                s.Ui(() => lit = menu.Units.menu.CheckPos(ref M.Gfx, ref M.CID, size.Width / 2 - 128, size.Width / 2 + 128, size.Height / 2 - 80, size.Height / 2 - 16));
                Assert.True(lit);
                s.Click();
                // A click on play must switch the active screen and drop the menu music.
                Session.Until(() => M.Active == M.Game);
                Assert.Null(M.Snd.Music);
                // The next sound played once frees the click's buffer.
                SlimDX.DirectSound.SecondarySoundBuffer click = M.Snd.Effect;
                s.Ui(() => M.Snd.Play(gametypes.Units.gametypes.MENU_CLICK, false));
                // Disposed is the flag ComObject.Dispose sets, so this checks that the old buffer
                // was disposed and the new one was not.
                Assert.True(click.Disposed && !M.Snd.Effect.Disposed);
            }
        }

        [Fact]
        public void EachGameStartsOnANewBoard()
        {
            using (Session s = new Session())
            {
                s.ClickMenu(true);
                Session.Until(() => M.Active == M.Game);
                s.Ui(() => { });
                // A new board has two spawn cells, four bases and two holes; [0,0] and [8,11] are
                // the opposite corners of the 9 x 12 board, walled on their outer sides.
                Assert.Equal(2, Count(t_contenu.ZoneDePop));
                Assert.Equal(4, Count(t_contenu.Base));
                Assert.Equal(2, Count(t_contenu.Trou));
                Assert.True(G.plateau[0, 0].murhaut && G.plateau[0, 0].murgauche && G.plateau[8, 11].murbas && G.plateau[8, 11].murdroit);
                Assert.Equal(0, Mobs());
                // No mob exists at the start, so waiting until some appear gives the second game a
                // populated board that it must clear.
                Session.Until(() => Mobs() > 0);
                s.Key(Keys.Escape);
                Session.Until(() => M.Active == M.Menu);
                s.ClickMenu(true);
                Session.Until(() => M.Active == M.Game);
                s.Ui(() => { });
                Assert.Equal(0, Mobs());
            }
        }

        [Fact]
        public void MobsPopAtTheSpawnCellsAndWalk()
        {
            using (Session s = new Session())
            {
                s.ClickMenu(true);
                Session.Until(() => Mobs() > 0);
                TPersonnage mob = G.pop_plateau[0];
                // Graph holds 1-based coordinates, so rounding and subtracting 1 gives the plateau
                // indexes of the cell the mob stands on.
                Assert.Equal(t_contenu.ZoneDePop, G.plateau[(int) Math.Round(mob.Graph.x) - 1, (int) Math.Round(mob.Graph.y) - 1].contenu);
                // The wait ends once the mob in the first slot has moved along y or left the
                // board.
                Session.Until(() => G.pop_plateau[0].Graph.y != mob.Graph.y || G.pop_plateau[0].Personnage == TPersonnageList.Empty);
            }
        }

        [Fact]
        public void TheCursorStaysOnTheBoardAndLaysArrows()
        {
            using (Session s = new Session())
            {
                s.ClickMenu(true);
                Session.Until(() => M.Active == M.Game);
                s.Key(Keys.Z, 800);
                s.Key(Keys.D, 1200);
                // After long presses of Z and D the cursor ends at (1, 1); cursor coordinates are
                // 1-based, so the arrow laid there lands in plateau[0,0].
                Assert.Equal(1, G.CBleu.X);
                Assert.Equal(1, G.CBleu.Y);
                s.Key(Keys.Up);
                Assert.Equal(t_contenu.FHaut, G.plateau[0, 0].contenu);
                Assert.Equal(1, G.plateau[0, 0].joueur);
            }
        }

        [Fact]
        public void TheRightButtonTurnsTheView()
        {
            using (Session s = new Session())
            {
                s.ClickMenu(true);
                Session.Until(() => M.Active == M.Game);
                Matrix before = M.Gfx.Dev.GetTransform(TransformState.View);
                s.MouseTo(300, 300);
                // In xdotool, button 3 is the right button and button 4 is the wheel turned up.
                Session.Xdotool("mousedown 3");
                Thread.Sleep(100);
                s.MouseTo(400, 300);
                Thread.Sleep(100);
                Session.Xdotool("mouseup 3");
                // Dragging with the right button held moves the pointer 100 pixels right, and that
                // alone must change the view.
                Assert.NotEqual(before, M.Gfx.Dev.GetTransform(TransformState.View));
                // The wheel turned forward brings the eye nearer the board's centre.
                float far = EyeDistance(M.Gfx.Dev.GetTransform(TransformState.View));
                Session.Xdotool("click 4");
                // One notch arrives as a wheel message of +120 that Device adds to Z; the eye must
                // end more than 0.1 nearer than before.
                Session.Until(() => EyeDistance(M.Gfx.Dev.GetTransform(TransformState.View)) < far - 0.1);
            }
        }

        [Fact]
        public void LAndMSwitchTheSunAndTheLighting()
        {
            using (Session s = new Session())
            {
                s.ClickMenu(true);
                Session.Until(() => M.Active == M.Game);
                s.Key(Keys.L);
                s.Key(Keys.M);
                s.Key(Keys.L);
                // Each key prints one line: L turns light 0 off and then on again, and M in
                // between reports lighting 0.
                Assert.Contains("Lumiere 0 : False\nEclairage : 0\nLumiere 0 : True\n", s.Output.Replace("\r", ""));
            }
        }

        [Fact]
        public void ClosingTheWindowFreesEverythingAndEndsTheGame()
        {
            // The session is disposed by hand instead of with using, so s can still be inspected
            // afterwards.
            Session s = new Session();
            s.Dispose();
            // Each of these flags is set only by ComObject.Dispose, so closing must have disposed
            // the sound device, both graphics objects and the mouse device.
            Assert.True(M.Snd.Device.Disposed && M.Gfx.Dev.Disposed && M.Gfx.D3D.D3d.Disposed && M.CID.Mouse.Mouse.Disposed);
            Assert.True(s.Ended);
        }

        [Fact]
        public void FontsAndMeshesGetSuccessiveIndexesAndAMissingMeshFails()
        {
            using (Session s = new Session())
            {
                int[] got = new int[4];
                Exception missing = null;
                s.Ui(() =>
                {
                    got[0] = M.Gfx.CreateFont("lucida console", 10, System.Drawing.FontStyle.Bold);
                    got[1] = M.Gfx.CreateFont("lucida console", 10, System.Drawing.FontStyle.Bold);
                    got[2] = M.Gfx.LoadMesh(gametypes.Units.gametypes.PATH_GFX + "case.x");
                    got[3] = M.Gfx.LoadMesh(gametypes.Units.gametypes.PATH_GFX + "case.x");
                    try { M.Gfx.LoadMesh(gametypes.Units.gametypes.PATH_GFX + "absent.x"); }
                    catch (Exception e) { missing = e; }
                });
                Assert.Equal(got[0] + 1, got[1]);
                Assert.Equal(got[2] + 1, got[3]);
                Assert.IsType<FileNotFoundException>(missing);
                // Equal fonts and the same mesh loaded twice get successive indexes instead of
                // sharing one; the count one past the last good index shows that the failed load
                // added no entry.
                Assert.Equal(got[3] + 1, M.Gfx.Meshes.Count);
            }
        }

        /// <summary>
        /// For a view built like LookAtLH, whose upper 3 x 3 is a rotation, M41 to M43 are the
        /// eye's coordinates along the three axes, negated, so their length is the eye's distance
        /// from the world origin.
        /// </summary>
        private static float EyeDistance(Matrix view)
        {
            return (float) Math.Sqrt(view.M41 * view.M41 + view.M42 * view.M42 + view.M43 * view.M43);
        }

        [Fact]
        public void TheCameraTurnsAroundTheBoardAndComesNearer()
        {
            using (Session s = new Session())
            {
                Matrix[] views = new Matrix[3];
                s.Ui(() =>
                {
                    views[0] = M.Gfx.Dev.GetTransform(TransformState.View);
                    // A turn of 0.5 alone must change the view yet keep the eye's distance to
                    // three decimals; adding 0.2 as the third argument must bring the eye more
                    // than one unit nearer.
                    M.Gfx.CameraUpdate(0.5f, 0f, 0f);
                    views[1] = M.Gfx.Dev.GetTransform(TransformState.View);
                    M.Gfx.CameraUpdate(0.5f, 0f, 0.2f);
                    views[2] = M.Gfx.Dev.GetTransform(TransformState.View);
                });
                Assert.NotEqual(views[0], views[1]);
                Assert.Equal(EyeDistance(views[0]), EyeDistance(views[1]), 3);
                Assert.True(EyeDistance(views[2]) < EyeDistance(views[1]) - 1f);
            }
        }

        [Fact]
        public void TheFrameRateIsCounted()
        {
            using (new Session())
            {
                // FPS is read only after more than a second of running, so at least one full
                // second of frames has been counted.
                Thread.Sleep(1200);
                Assert.InRange(M.Counter.FPS, 1, 1000);
            }
        }
    }
}
