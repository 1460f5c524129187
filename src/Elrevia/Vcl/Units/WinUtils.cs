/*
 * Holds two shared statics: a window-class record named "TPUtilWindow" and a delegate for the
 * default window procedure. The static constructor builds the record, forces seven unit classes to
 * initialize, then creates the delegate.
 */
using System;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Delphi.Units;
using System.Resources;
using System.Runtime.CompilerServices;

using System_String = System.String;

namespace Elrevia.Vcl.Units
{
	public sealed class WinUtils
	{
		internal static TFNWndProc DefWindowProcDelegate;
		internal static tagWNDCLASS UtilWindowClass;
		static WinUtils()
		{
			// A struct local must have every field assigned before it is copied as a whole, so
			// each field is set one by one.
			tagWNDCLASS wndClass;
			wndClass.style=0;
			// The window procedure is null here, and this code never sets it.
			wndClass.lpfnWndProc=null;
			wndClass.cbClsExtra=0;
			wndClass.cbWndExtra=0;
			wndClass.hInstance=System.IntPtr.Zero;
			wndClass.hIcon=System.IntPtr.Zero;
			wndClass.hCursor=System.IntPtr.Zero;
			wndClass.hbrBackground=System.IntPtr.Zero;
			wndClass.lpszMenuName="";
			wndClass.lpszClassName="TPUtilWindow";
			UtilWindowClass=wndClass;
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
			CreateDefWindowProcDelegate();
		}
		/// <summary>
		/// Calling this again replaces the stored delegate with a new instance.
		/// </summary>
		public static void CreateDefWindowProcDelegate()
		{
			// Because the delegate sits in a static field, it stays reachable for as long as the
			// type is loaded.
			DefWindowProcDelegate=new TFNWndProc(Windows.DefWindowProc);
		}
	}
}
