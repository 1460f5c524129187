// Stand-in for SlimDX.DirectSound (not the real library): a buffer reads its sound file and keeps
// whether it plays; nothing is heard.
namespace SlimDX.DirectSound
{
	public enum PlayFlags { None = 0, Looping = 1 }

	public class DirectSound : ComObject
	{
	}

	public class SecondarySoundBuffer : ComObject
	{
		public bool Playing { get; private set; }

		public SecondarySoundBuffer(DirectSound device, string fileName) { ReadFile(fileName); }

		public void Play(int priority, PlayFlags flags) { Playing = true; }
		public void Stop() { Playing = false; }
	}
}
