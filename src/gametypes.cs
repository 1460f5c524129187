/*
 * Holds the game's shared settings and orientation matrices as static fields, plus a cursor struct
 * and four byte-backed enums. The static constructor first assigns the defaults, the paths and the
 * registry names. It then forces the System unit initializer and builds the matrices: one identity
 * matrix reused for MID and MHaut, and rotations about the Y axis for the other three.
 */
using System;
using System.Runtime.CompilerServices;
using SlimDX;

namespace gametypes.Units
{
	public sealed class gametypes
	{
		
		static gametypes()
		{
			DEF_FULLSCREEN = false;
			DEF_RESOLUTIONX = 1024;
			DEF_RESOLUTIONY = 768;
			PATH_GFX = "gfx\\";
			PATH_GFX_MENU = "gfx\\menu\\";
			PATH_SND = "snd\\";
			MENU_MUSIC = "menu.mp3";
			MENU_CLICK = "click.mp3";
			REG_PATH = "\\Software\\RalteRia\\Rastata Rocket!\\";
			KEY_FULLSCREEN = "FullScreen";
			KEY_RESOLUTIONX = "ResolutionWidth";
			KEY_RESOLUTIONY = "ResolutionHeight";
			MoveStep = 0.2;
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			InitializeMatrices();
		}
		public static void InitializeMatrices()
		{
			// SlimDX.Matrix is a struct, so MID and MHaut each receive a copy of the identity;
			// reassigning one later leaves the others unchanged.
			Identity = SlimDX.Matrix.Identity;
			MID = Identity;
			MHaut = MID;
			// The angles are in radians: a quarter turn each way about Y, and a half turn for
			// MBas. The double computed from Math.PI is narrowed to float for SlimDX.
			MGauche = SlimDX.Matrix.RotationY((float)(Math.PI / 2));
			MDroite = SlimDX.Matrix.RotationY((float)(-Math.PI / 2));
			MBas = SlimDX.Matrix.RotationY((float)Math.PI);
		}
		
		#region Fields
		
		public static readonly bool DEF_FULLSCREEN;
		
		
		public static readonly int DEF_RESOLUTIONX;
		
		
		
		
		public static readonly int DEF_RESOLUTIONY;
		
		
		
		
		
		public static readonly string PATH_GFX;
		
		
		
		
		
		public static readonly string PATH_GFX_MENU;
		
		
		
		
		
		public static readonly string PATH_SND;
		
		
		
		
		
		public static readonly string MENU_MUSIC;
		
		
		
		
		
		public static readonly string MENU_CLICK;
		
		
		
		
		
		public static readonly string REG_PATH;
		
		
		
		
		
		public static readonly string KEY_FULLSCREEN;
		
		
		
		
		
		public static readonly string KEY_RESOLUTIONX;
		
		
		
		
		
		public static readonly string KEY_RESOLUTIONY;
		
		
		
		
		
		public static readonly double MoveStep;
		
		
		
		
		
		/// <summary>
		/// Unlike the fields above, these six are not readonly, so any code can reassign them.
		/// InitializeMatrices is also public and rebuilds all six from scratch when called again.
		/// </summary>
		public static SlimDX.Matrix Identity;
		
		
		
		
		
		public static SlimDX.Matrix MID;
		
		
		
		
		
		public static SlimDX.Matrix MHaut;
		
		
		
		
		
		public static SlimDX.Matrix MGauche;
		
		
		
		
		
		public static SlimDX.Matrix MDroite;
		
		
		
		
		
		public static SlimDX.Matrix MBas;
		#endregion
	}
}
namespace gametypes
{
	[Elrevia.Delphi.TUnitName("gametypes")]
	public struct TCurseur
	{
		public int X;
		public int Y;
		public double RealX;
		public double RealY;
	}
	/// <summary>
	/// Byte-backed; numbering runs from 0 to 4 without gaps.
	/// </summary>
	public enum GState : byte
	{
		/// <summary>
		/// Ne change pas l'état. <br />
		/// </summary>
		SSame = 0,
		SMenu = 1,
		/// <summary>
		/// Le jeu joue. <br />
		/// </summary>
		SGame = 2,
		SStop = 3,
		/// <summary>
		/// Problème. <br />
		/// </summary>
		SErr = 4
	}
	public enum TDirection : byte
	{
		Haut = 0,
		Bas = 1,
		Gauche = 2,
		Droite = 3
	}
	public enum TPersonnageList : byte
	{
		/// <summary>
		/// Souris. <br />
		/// </summary>
		Souris = 0,
		/// <summary>
		/// Chat. <br />
		/// </summary>
		Chat = 1,
		/// <summary>
		/// Souris_b. <br />
		/// </summary>
		Souris_b = 2,
		Souris_50 = 3,
		Empty = 4
	}
	public enum t_contenu : byte
	{
		ZoneDePop = 0,
		Base = 1,
		Trou = 2,
		FHaut = 3,
		FBas = 4,
		FGauche = 5,
		FDroite = 6,
		Vide = 7
	}
}
