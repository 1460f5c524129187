/*
 * Records passed to and from Win32 calls: the rectangle, the two-halved FILETIME, the window-class
 * record with its window procedure, the registry key and value info, and a registry key holder
 * that closes its key when collected.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	public struct TRect
	{
		public int Left, Top, Right, Bottom;
	}

	public struct TPoint
	{
	}

	public struct TSize
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _FILETIME
	{
		/// <summary>
		/// The low and high 32 bits of one 64-bit FILETIME value, which is read back as high
		/// &lt;&lt; 32 | low.
		/// </summary>
		public uint dwLowDateTime, dwHighDateTime;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct tagWNDCLASS
	{
		public uint style;
		public TFNWndProc lpfnWndProc;
		public int cbClsExtra, cbWndExtra;
		public IntPtr hInstance, hIcon, hCursor, hbrBackground;
		public string lpszMenuName, lpszClassName;
	}

	[TUnitName("Elrevia.Vcl.Windows")]
	public class THandleHelper
	{
	}

	public struct TRegKeyInfo
	{
		public uint NumSubKeys, MaxSubKeyLen, NumValues, MaxValueLen, MaxDataLen;
		public _FILETIME FileTime;
	}

	public struct TRegDataInfo
	{
		public TRegDataType RegData;
		public uint DataSize;
	}

	/// <summary>The open registry key of a TRegistry; an unreleased key is closed when collected.</summary>
	[TUnitName("Elrevia.Vcl.Registry")]
	public class TRegKeyHandle
	{
		public IntPtr Handle;
		public bool LazyWrite;

		/// <summary>
		/// Runs on the finalizer thread, so code that closes the key earlier has to set Handle to
		/// IntPtr.Zero, or RegCloseKey is called on it a second time here.
		/// </summary>
		~TRegKeyHandle()
		{
			if (Handle != IntPtr.Zero)
				Windows.RegCloseKey(Handle);
		}
	}
}
