/*
 * Wraps a Direct3D 9 device through SlimDX. TGfx builds the window and device from a TConfig, then
 * hands out integer handles that index its own lists of fonts, meshes and lights. CameraInit sets
 * the projection and a starting view before drawing, and CameraUpdate moves the view afterwards.
 * TMeshMats loads a mesh file with a material and an optional texture for each subset, and
 * DrawMesh applies them subset by subset.
 */
using System.Runtime.CompilerServices;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace Graphics
{
    namespace Units
    {
        using gfx;

        public sealed class GraphicsUnit
        {
            static GraphicsUnit() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(GraphicsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(config.Units.config).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(direct_3d.Units.direct_3d).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class GraphicsTypeRefs
            {
                private static TMeshMats TMeshMats;

                private static TCustomVertex TCustomVertex;

                private static TGfx TGfx;
            }
        }
    }
}
namespace gfx
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using config;
    using direct_3d;
    using SlimDX;
    using SlimDX.Direct3D9;
    using Font = SlimDX.Direct3D9.Font;

    // A vertex record in direct_3d.CustomVertex's format.
    [Elrevia.Delphi.TUnitName("Graphics")]
    public struct TCustomVertex
    {
        public Vector3 Position;
        public int Color;
    }

    // A mesh with the material and texture of each of its subsets.
    [Elrevia.Delphi.TUnitName("Graphics")]
    public class TMeshMats
    {
        public Mesh Mesh;
        public Material[] Mats;
        public Texture[] Texs;

        /// <summary>
        /// Mats and Texs get one entry per material in the file, and DrawMesh treats entry i as
        /// subset i. When a texture name is null or empty, that subset keeps a null texture, so
        /// DrawMesh leaves stage 0 unbound. Texture names are appended to PATH_GFX by plain
        /// concatenation.
        /// </summary>
        public TMeshMats(Device Dev, string FileName)
        {
            Mesh = Mesh.FromFile(Dev, FileName);
            ExtendedMaterial[] E = Mesh.GetMaterials();
            Mats = new Material[E.Length];
            Texs = new Texture[E.Length];
            for (int i = 0; i < E.Length; i++)
            {
                Mats[i] = E[i].MaterialD3D;
                if (!string.IsNullOrEmpty(E[i].TextureFileName))
                    Texs[i] = Texture.FromFile(Dev, gametypes.Units.gametypes.PATH_GFX + E[i].TextureFileName);
            }
        }
    }

    [Elrevia.Delphi.TUnitName("Graphics")]
    public class TGfx
    {
        public Direct3DForm Fen;
        public TDev D3D;
        public Device Dev;
        public Sprite Sprt;
        public List<Font> Fonts = new List<Font>();
        public List<TMeshMats> Meshes = new List<TMeshMats>();
        public Light[] Lights = new Light[0];

        /// <summary>
        /// The form is shown before CreateDevice receives it, and the sprite needs the finished
        /// device, so these steps keep this order. Full screen here means a borderless, maximised
        /// window.
        /// </summary>
        public TGfx(TConfig Config)
        {
            Fen = new Direct3DForm();
            Fen.Text = "Rastata Rocket !";
            Fen.ClientSize = new Size(Config.ResolutionWidth, Config.ResolutionHeight);
            if (Config.FullScreen)
            {
                Fen.FormBorderStyle = FormBorderStyle.None;
                Fen.WindowState = FormWindowState.Maximized;
            }
            Fen.Show();
            D3D = new TDev();
            Dev = D3D.CreateDevice(Fen, Config);
            Sprt = new Sprite(Dev);
        }

        /// <summary>
        /// Returns the font's index in Fonts, which is the handle DrawText takes; the first font
        /// gets 0.
        /// </summary>
        public int CreateFont(string Name, int Size, FontStyle Style)
        {
            Fonts.Add(new Font(Dev, new System.Drawing.Font(Name, Size, Style)));
            return Fonts.Count - 1;
        }

        public void DrawText(int F, string Text, Point Pos, Color C)
        {
            Fonts[F].DrawString(null, Text, Pos.X, Pos.Y, (Color4) C);
        }

        public Texture LoadTexture(string FileName)
        {
            return Texture.FromFile(Dev, FileName);
        }

        public void DrawTexture(Texture T, Point Pos)
        {
            // Each call opens and closes its own alpha-blended sprite batch, and the white tint
            // leaves the texture's colours unchanged.
            Sprt.Begin(SpriteFlags.AlphaBlend);
            Sprt.Draw(T, new Vector3(Pos.X, Pos.Y, 0f), (Color4) Color.White);
            Sprt.End();
        }

        public int CreateLight()
        {
            // Grows the array by one zeroed Light and returns its index. The caller fills
            // Lights[i], then calls UpdateLight to pass it to the device and SwitchLight to turn
            // it on or off.
            Array.Resize(ref Lights, Lights.Length + 1);
            return Lights.Length - 1;
        }

        public void UpdateLight(int i)
        {
            Dev.SetLight(i, Lights[i]);
        }

        public void SwitchLight(int i)
        {
            Dev.EnableLight(i, !Dev.IsLightEnabled(i));
        }

        public void CameraInit()
        {
            // Uses a 45-degree field of view, the client area's aspect ratio (800x600 gives
            // 1.333), a near plane of 1 and a far plane of 100.
            Dev.SetTransform(TransformState.Projection, Matrix.PerspectiveFovLH((float) Math.PI / 4f,
                (float) Fen.ClientSize.Width / Fen.ClientSize.Height, 1f, 100f));
            CameraUpdate(0f, 0f, 0f);
        }

        // Turns the view around the board's centre by X (around) and Y (up), nearer by Z.
        public void CameraUpdate(float X, float Y, float Z)
        {
            // Z=0 puts the eye 16 units from the origin and Z=0.5 puts it 6 units away. The
            // elevation, 0.9+Y radians, is clamped to 0.1..1.5, which stays short of straight
            // overhead, where the Y up vector would line up with the view direction. With all
            // inputs at zero, the eye sits at about (0, 12.5, -9.9).
            double D = 16.0 - 20.0 * Z, A = Math.Max(0.1, Math.Min(1.5, 0.9 + Y));
            Vector3 Eye = new Vector3((float) (D * Math.Cos(A) * Math.Sin(X)), (float) (D * Math.Sin(A)),
                (float) (-D * Math.Cos(A) * Math.Cos(X)));
            Dev.SetTransform(TransformState.View, Matrix.LookAtLH(Eye, new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f)));
        }

        public int LoadMesh(string FileName)
        {
            Meshes.Add(new TMeshMats(Dev, FileName));
            return Meshes.Count - 1;
        }

        public void DrawMesh(int M, Matrix World)
        {
            // The world matrix is set once for all subsets, and each subset then gets its own
            // material and texture before it is drawn.
            Dev.SetTransform(TransformState.World, World);
            for (int i = 0; i < Meshes[M].Mats.Length; i++)
            {
                Dev.Material = Meshes[M].Mats[i];
                Dev.SetTexture(0, Meshes[M].Texs[i]);
                Meshes[M].Mesh.DrawSubset(i);
            }
        }
    }
}
