/*
 * Plays sound files through one DirectSound device, keeping at most one looping music buffer and
 * one one-shot effect buffer alive. Play loads and starts a new buffer on each call and retires
 * the buffer it replaces, while Stop ends and releases only the music.
 */
using System.Runtime.CompilerServices;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace sound
{
    namespace Units
    {
        public sealed class sound
        {
            static sound() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(sound).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class SoundTypeRefs
            {
                private static TSound TSound;
            }
        }
    }
}
namespace sound
{
    using SlimDX.DirectSound;

    [Elrevia.Delphi.TUnitName("sound")]
    public class TSound
    {
        /// <summary>
        /// Made with each TSound; every buffer built by Play is tied to it.
        /// </summary>
        public DirectSound Device = new DirectSound();
        public SecondarySoundBuffer Music, Effect;

        // Plays a file of PATH_SND once, in place of the last one played once, or in a loop in place of the looping one.
        public void Play(string FileName, bool Loop)
        {
            // FileName is appended to PATH_SND as given, with no separator added, and the file is
            // loaded into a fresh buffer on every call.
            SecondarySoundBuffer B = new SecondarySoundBuffer(Device, gametypes.Units.gametypes.PATH_SND + FileName);
            B.Play(0, Loop ? PlayFlags.Looping : PlayFlags.None);
            if (Loop)
            {
                // Stop must run before Music is reassigned, since it releases whatever Music
                // refers to; in the other order it would dispose the buffer that just started.
                Stop();
                Music = B;
            }
            else
            {
                if (Effect != null)
                {
                    // The previous effect is disposed even if it is still sounding, so only the
                    // latest effect is kept.
                    Effect.Dispose();
                }
                Effect = B;
            }
        }

        /// <summary>
        /// Clears Music after releasing it, so a second call does nothing; the effect buffer is
        /// left alone.
        /// </summary>
        public void Stop()
        {
            if (Music != null)
            {
                Music.Stop();
                Music.Dispose();
                Music = null;
            }
        }
    }
}
