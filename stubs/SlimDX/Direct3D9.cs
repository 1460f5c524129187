// Stand-in for SlimDX.Direct3D9 (not the real library): the device keeps the render states, lights and
// transforms it is given and answers from them; drawing draws nothing; loading reads the file.
using System;
using System.Collections.Generic;

namespace SlimDX.Direct3D9
{
	[Flags]
	public enum ClearFlags { Target = 1, ZBuffer = 2 }
	public enum DeviceType { Hardware = 1 }
	[Flags]
	public enum CreateFlags { HardwareVertexProcessing = 0x40 }
	public enum RenderState { Lighting = 137 }
	public enum TransformState { View = 2, Projection = 3, World = 256 }
	public enum LightType { Point = 1, Spot = 2, Directional = 3 }
	[Flags]
	public enum SpriteFlags { AlphaBlend = 16 }

	public struct Light
	{
		public LightType Type;
		public Color4 Diffuse, Specular;
		public Vector3 Position, Direction;
	}

	public struct Material
	{
		public Color4 Diffuse;
	}

	public struct ExtendedMaterial
	{
		public Material MaterialD3D;
		public string TextureFileName;
	}

	public class PresentParameters
	{
		public int BackBufferWidth, BackBufferHeight;
		public bool Windowed;
	}

	public class Direct3D : ComObject
	{
	}

	public class Device : ComObject
	{
		readonly Dictionary<RenderState, int> states = new Dictionary<RenderState, int> { { RenderState.Lighting, 1 } };
		readonly Dictionary<int, Light> lights = new Dictionary<int, Light>();
		readonly Dictionary<int, bool> enabled = new Dictionary<int, bool>();
		readonly Dictionary<TransformState, Matrix> transforms = new Dictionary<TransformState, Matrix>();

		public Material Material { get; set; }

		/// <summary>
		/// This stub ignores every argument and never fails, whereas the SlimDX constructor creates
		/// a device on the given adapter and window and throws when it cannot.
		/// </summary>
		public Device(Direct3D direct3D, int adapter, DeviceType deviceType, IntPtr controlHandle, CreateFlags createFlags, PresentParameters presentParameters) { }

		public void SetRenderState(RenderState state, int value) { states[state] = value; }
		public int GetRenderState(RenderState state) { int v; states.TryGetValue(state, out v); return v; }
		public void SetLight(int index, Light light) { lights[index] = light; }
		public void EnableLight(int index, bool enable) { enabled[index] = enable; }
		public bool IsLightEnabled(int index) { bool v; enabled.TryGetValue(index, out v); return v; }
		public void SetTransform(TransformState state, Matrix value) { transforms[state] = value; }
		public Matrix GetTransform(TransformState state) { Matrix m; return transforms.TryGetValue(state, out m) ? m : Matrix.Identity; }

		public void SetTexture(int sampler, Texture texture) { }
		public void Clear(ClearFlags flags, Color4 color, float zdepth, int stencil) { }
		public void BeginScene() { }
		public void EndScene() { }
		public void Present() { }
	}

	public class Texture : ComObject
	{
		/// <summary>
		/// Only checks that the file exists and reads its bytes, so a file that is no image still
		/// gives a texture here, where SlimDX throws.
		/// </summary>
		public static Texture FromFile(Device device, string fileName) { ReadFile(fileName); return new Texture(); }
	}

	public class Mesh : ComObject
	{
		public static Mesh FromFile(Device device, string fileName) { ReadFile(fileName); return new Mesh(); }

		// The stand-in does not parse the file: one subset with a white material and no texture.
		public ExtendedMaterial[] GetMaterials()
		{
			return new[] { new ExtendedMaterial { MaterialD3D = new Material { Diffuse = (Color4) System.Drawing.Color.White } } };
		}

		public void DrawSubset(int subset) { }
	}

	public class Sprite : ComObject
	{
		public Sprite(Device device) { }

		public void Begin(SpriteFlags flags) { }
		public void Draw(Texture texture, Vector3 position, Color4 color) { }
		public void End() { }
	}

	public class Font : ComObject
	{
		public Font(Device device, System.Drawing.Font font) { }

		public void DrawString(Sprite sprite, string text, int x, int y, Color4 color) { }
	}
}
