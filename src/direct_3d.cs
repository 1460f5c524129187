/*
 * Sets up Direct3D 9 output through SlimDX. TDev creates a rendering device whose size and
 * windowed mode come from the game configuration. Direct3DForm is a window with its own background
 * painting switched off, so the device output can fill it. Touching Direct3DForm or its factory
 * forces this unit's initializer, which first initializes the System, config and Types units.
 */
using System.Runtime.CompilerServices;
using Types = Elrevia.Vcl.Units.Types;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace direct_3d
{
    namespace Units
    {
        public sealed class direct_3d
        {
            static direct_3d() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(direct_3d).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(config.Units.config).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class Direct3DTypeRefs
            {
                private static CustomVertex CustomVertex;

                private static Direct3DForm Direct3DForm;

                private static TDev TDev;
            }
        }
    }
}
namespace direct_3d
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using SlimDX.Direct3D9;

    // The vertex format of the game's vertex records (D3DFVF_XYZ | D3DFVF_DIFFUSE).
    [Elrevia.Delphi.TUnitName("direct_3d")]
    public struct CustomVertex
    {
        public const int Format = 0x042;
    }

    [Elrevia.Delphi.TUnitName("direct_3d")]
    public class TDev
    {
        /// <summary>
        /// A new Direct3D object is made with every TDev, and each device from CreateDevice is
        /// built on it.
        /// </summary>
        public Direct3D D3d = new Direct3D();

        /// <summary>
        /// Only back-buffer width, height and windowed mode come from Config; the other
        /// PresentParameters keep their SlimDX defaults. The device is a hardware device on adapter
        /// 0 with hardware vertex processing, bound to Fen's window handle.
        /// </summary>
        public Device CreateDevice(Control Fen, config.TConfig Config)
        {
            PresentParameters P = new PresentParameters();
            P.BackBufferWidth = Config.ResolutionWidth;
            P.BackBufferHeight = Config.ResolutionHeight;
            P.Windowed = !Config.FullScreen;
            return new Device(D3d, 0, DeviceType.Hardware, Fen.Handle, CreateFlags.HardwareVertexProcessing, P);
        }
    }

    [TUnitName("direct_3d")]
    public class Direct3DForm : Form
    {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Direct3DFormFactory : ClassReference
        {
            public static Direct3DForm.Direct3DFormFactory Instance;
            
            public virtual object Create()
            {
                object _result = new Direct3DForm();
                return _result;
            }

            public Direct3DFormFactory()
            {
                FInstanceTypeHandle = typeof(Direct3DForm).TypeHandle;
            }
            /// <summary>
            /// Instance is created first, then the form's static constructor forces the unit
            /// initializer.
            /// </summary>
            static Direct3DFormFactory()
            {
                Direct3DForm.Direct3DFormFactory.Instance = new Direct3DForm.Direct3DFormFactory();
                RuntimeHelpers.RunClassConstructor(typeof(Direct3DForm).TypeHandle);
            }
        }

        /// <summary>
        /// Opaque stops WinForms from painting the background, and AllPaintingInWmPaint keeps all
        /// painting in WM_PAINT, leaving the client area to the Direct3D device. EnableVisualStyles
        /// runs again with each new form.
        /// </summary>
        public Direct3DForm()
        {
            Application.EnableVisualStyles();
            SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint, true);
        }

        static Direct3DForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.direct_3d).TypeHandle);
        }
    }
}
