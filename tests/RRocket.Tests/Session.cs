using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Elrevia.Delphi;
using M = main.Units.main;

namespace RRocket.Tests
{
    // One run of the game in this process: main.GameInit on its own thread, as RRocket.exe starts it,
    // with the console lines kept and the registry under a fresh home folder.
    public sealed class Session : IDisposable
    {
        private readonly StringWriter output = new StringWriter();
        /// <summary>
        /// Static, with one thread for all sessions. GameInit blocks for the whole game, so a
        /// session's GameInit starts only after the previous one returns.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> runs = new System.Collections.Concurrent.BlockingCollection<Action>();
        private static Thread ui;
        private readonly ManualResetEvent ended = new ManualResetEvent(false);

        public Session()
        {
            // A fresh folder for each session means each one starts with no stored settings.
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName);
            TextOutput.Output.Writer = TextWriter.Synchronized(output);
            // Active is cleared so the wait below sees this session's GameInit and not state left
            // by the previous one.
            M.Active = null;
            if (ui == null)
            {
                ui = new Thread(() => { foreach (Action run in runs.GetConsumingEnumerable()) run(); }) { IsBackground = true };
                // Windows Forms needs a single-threaded apartment, and it must be set before
                // Start.
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
            }
            // ended is set only when GameInit returns, that is once the game has ended.
            runs.Add(() => { M.GameInit(); ended.Set(); });
            // Input and Ui calls need the window created and focused and the counter holding its
            // two timers.
            Until(() => M.Active != null && M.Gfx.Fen.IsHandleCreated && M.Gfx.Fen.Focused && M.Counter.Timers.Length == 2);
        }

        public string Output { get { return output.ToString(); } }

        public bool Ended { get { return ended.WaitOne(0); } }

        public void Ui(Action action)
        {
            // Invoke blocks until the action has run on the window's thread, and exceptions come
            // back to the caller.
            M.Gfx.Fen.Invoke(action);
        }

        public static void Until(Func<bool> condition, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms) throw new TimeoutException();
                Thread.Sleep(20);
            }
        }

        // A key held for a few frames, through the window's own key handlers.
        public void Key(Keys key, int ms = 100)
        {
            // The events go straight to the keyboard handlers, and the hold lets a few frames see
            // the key.
            Ui(() => M.CID.Keyboard.KeyDown(M.Gfx.Fen, new KeyEventArgs(key)));
            Thread.Sleep(ms);
            Ui(() => M.CID.Keyboard.KeyUp(M.Gfx.Fen, new KeyEventArgs(key)));
        }

        // The pointer moved to a point of the window's client area, through the window system.
        public void MouseTo(int x, int y)
        {
            Point origin = Point.Empty;
            // PointToScreen must run on the window's thread, and xdotool works in screen
            // coordinates.
            Ui(() => origin = M.Gfx.Fen.PointToScreen(Point.Empty));
            Xdotool("mousemove " + (origin.X + x) + " " + (origin.Y + y));
            Thread.Sleep(100);
        }

        public static void Xdotool(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
                p.WaitForExit();
        }

        // A press of a mouse button (1 left, 3 right), held for a few frames.
        public void Click(int button = 1, int ms = 200)
        {
            Xdotool("mousedown " + button);
            Thread.Sleep(ms);
            Xdotool("mouseup " + button);
            Thread.Sleep(100);
        }

        // The menu's buttons, as TMenu draws them: play, then quit below it.
        public void ClickMenu(bool play)
        {
            Size size = M.Gfx.Fen.ClientSize;
            // Quit sits 96 px below play.
            MouseTo(size.Width / 2, size.Height / 2 - 48 + (play ? 0 : 96));
            Click();
        }

        public void Dispose()
        {
            // The window is closed only while the game still runs. The wait then gives GameInit up
            // to 5 s to return.
            if (!Ended) Ui(() => M.Gfx.Fen.Close());
            ended.WaitOne(5000);
        }
    }
}
