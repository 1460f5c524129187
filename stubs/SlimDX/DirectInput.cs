// Stand-in for SlimDX.DirectInput (not the real library): the mouse reads the window system's pointer
// and buttons through Windows Forms, and the wheel turns that reach the program's windows.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SlimDX.DirectInput
{
	public static class DirectInput
	{
		public static void Initialize() { }
	}

	public static class SystemGuid
	{
		public static readonly Guid Mouse = new Guid("6f1d2b60-d5a0-11cf-bfc7-444553540000");
	}

	public class MouseState
	{
		public int X, Y, Z;
		public MouseButtons Buttons;

		// 0 left, 1 right, 2 middle.
		public bool IsPressed(int button)
		{
			return (Buttons & (button == 0 ? MouseButtons.Left : button == 1 ? MouseButtons.Right : MouseButtons.Middle)) != 0;
		}
	}

	public class Device<T> : ComObject, IMessageFilter where T : MouseState, new()
	{
		Point last;
		int wheel;

		public Device(Guid subsystem) { }

		public void Acquire()
		{
			last = Cursor.Position;
			Application.AddMessageFilter(this);
		}

		// WM_MOUSEWHEEL: the turn is in the high word, 120 a notch, positive away from the user.
		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg == 0x020A)
				wheel += (short) ((long) m.WParam >> 16);
			return false;
		}

		// The pointer's movement and the wheel's turn since the last call, and the buttons held now.
		public T GetCurrentState()
		{
			Point p = Cursor.Position;
			T state = new T { X = p.X - last.X, Y = p.Y - last.Y, Z = wheel, Buttons = Control.MouseButtons };
			last = p;
			wheel = 0;
			return state;
		}
	}
}
