/*
 * Declares Win32 entry points for registry access in advapi32, message formatting in kernel32, and
 * window and system-metric calls in user32, plus registry root and access-mask constants. Handles
 * pass as pointer-sized nint values tagged THandle. Registry calls return a Win32 status code, 0
 * on success, and report failure through that code rather than through the last-error value. Key
 * handles returned by RegOpenKeyEx, RegCreateKeyEx or RegConnectRegistry must be released with
 * RegCloseKey. The static constructor forces System and Types before calling InitializeWindows.
 */
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Elrevia.Vcl.Units
{
	internal sealed class Windows
	{
		[DllImport("advapi32.dll", CharSet = CharSet.Ansi, EntryPoint = "RegCloseKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegCloseKey([THandle] nint hKey);
		/// <summary>
		/// CharSet.Auto makes the runtime bind the wide-character export on Windows, so strings
		/// cross as UTF-16; every Auto declaration below works the same way. A null machine name
		/// connects to the local registry.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegConnectRegistry", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegConnectRegistry(string lpMachineName, [THandle] nint hKey, [THandle] out nint phkResult);
		/// <summary>
		/// Reserved must be 0, and lpClass may be zero. lpdwDisposition reports whether the key was
		/// newly created or an existing key was opened. phkResult is valid only when the return
		/// value is 0.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegCreateKeyEx", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegCreateKeyEx([THandle] nint hKey, string lpSubKey, uint Reserved, nint lpClass, uint dwOptions, uint samDesired, nint lpSecurityAttributes, [THandle] out nint phkResult, out uint lpdwDisposition);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegDeleteKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegDeleteKey([THandle] nint hKey, string lpSubKey);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegDeleteValue", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegDeleteValue([THandle] nint hKey, string lpValueName);
		/// <summary>
		/// lpcbName goes in as the StringBuilder capacity in characters and comes back as the name
		/// length without the terminator. Enumerate from index 0 upward until the call returns
		/// ERROR_NO_MORE_ITEMS.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegEnumKeyEx", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegEnumKeyEx([THandle] nint hKey, uint dwIndex, StringBuilder lpName, ref uint lpcbName, nint lpReserved, StringBuilder lpClass, nint lpcbClass, nint lpftLastWriteTime);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegEnumValue", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegEnumValue([THandle] nint hKey, uint dwIndex, StringBuilder lpValueName, ref uint lpcbValueName, nint lpReserved, nint lpType, nint lpData, nint lpcbData);
		[DllImport("advapi32.dll", CharSet = CharSet.Ansi, EntryPoint = "RegFlushKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegFlushKey([THandle] nint hKey);
		/// <summary>
		/// Loading, unloading, saving, restoring and replacing hives need backup or restore
		/// privileges on the calling token.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegLoadKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegLoadKey([THandle] nint hKey, string lpSubKey, string lpFile);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegOpenKeyEx", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegOpenKeyEx([THandle] nint hKey, string lpSubKey, uint ulOptions, uint samDesired, [THandle] out nint phkResult);
		/// <summary>
		/// The two ref counts are marshalled in as well as out, so give them a value before the
		/// call. Outputs typed nint that are not wanted take zero.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegQueryInfoKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegQueryInfoKey([THandle] nint hKey, nint lpClass, nint lpcbClass, nint lpReserved, ref uint lpcSubKeys, ref uint lpcbMaxSubKeyLen, nint lpcbMaxClassLen, out uint lpcValues, out uint lpcbMaxValueNameLen, out uint lpcbMaxValueLen, nint lpcbSecurityDescriptor, out _FILETIME lpftLastWriteTime);
		/// <summary>
		/// Pairs with the nint overload below: call that one with zero data to get the size in
		/// lpcbData, then call this one with a buffer of that many bytes. If the buffer is too
		/// small, the call returns ERROR_MORE_DATA and sets lpcbData to the size needed.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegQueryValueEx", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegQueryValueEx([THandle] nint hKey, string lpValueName, nint lpReserved, out uint lpType, [In] [Out] byte[] lpData, ref uint lpcbData);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegQueryValueEx", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegQueryValueEx([THandle] nint hKey, string lpValueName, nint lpReserved, out uint lpType, nint lpData, ref uint lpcbData);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegReplaceKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegReplaceKey([THandle] nint hKey, string lpSubKey, string lpNewFile, string lpOldFile);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegRestoreKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegRestoreKey([THandle] nint hKey, string lpFile, uint dwFlags);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegSaveKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegSaveKey([THandle] nint hKey, string lpFile, nint lpSecurityAttributes);
		/// <summary>
		/// cbData counts bytes, and string data must include its terminating null. For example,
		/// "ab" in UTF-16 is 3 characters times 2 bytes, which is 6.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegSetValueEx", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegSetValueEx([THandle] nint hKey, string lpValueName, uint Reserved, uint dwType, [In] byte[] lpData, uint cbData);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegUnLoadKey", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegUnLoadKey([THandle] nint hKey, string lpSubKey);
		/// <summary>
		/// nSize is the StringBuilder capacity in characters. The result is the number of
		/// characters written, and 0 means failure, in which case the last-error value is set.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "FormatMessage", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint FormatMessage(uint dwFlags, nint lpSource, uint dwMessageId, uint dwLanguageId, StringBuilder lpBuffer, uint nSize, nint Arguments);
		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "DefWindowProc", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern nint DefWindowProc([THandle] nint hWnd, uint Msg, [THandle] nint wParam, [THandle] nint lParam);
		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetSystemMetrics", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetSystemMetrics(int nIndex);
		/// <summary>
		/// Casting to int first makes the value negative, so the conversion to nint sign-extends.
		/// On 64-bit the handle becomes 0xFFFFFFFF80000001, matching how Windows widens its
		/// predefined root keys.
		/// </summary>
		internal const nint HKEY_CURRENT_USER = unchecked((int)0x80000001);
		internal const uint READ_CONTROL = 0x00020000, STANDARD_RIGHTS_READ = READ_CONTROL;
		/// <summary>
		/// The WOW64 flags are ORed into samDesired to choose the 64-bit or 32-bit registry view;
		/// use at most one of them.
		/// </summary>
		internal const uint KEY_QUERY_VALUE = 0x0001, KEY_ENUMERATE_SUB_KEYS = 0x0008, KEY_WOW64_64KEY = 0x0100, KEY_WOW64_32KEY = 0x0200;
		/// <summary>
		/// KEY_READ is STANDARD_RIGHTS_READ, KEY_QUERY_VALUE and KEY_ENUMERATE_SUB_KEYS plus a 0x10
		/// bit that has no named constant here: 0x20000 + 0x1 + 0x8 + 0x10 = 0x20019.
		/// </summary>
		internal const uint KEY_READ = 0x00020019, KEY_ALL_ACCESS = 0x000F003F;
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
			InitializeWindows();
		}
		internal static void InitializeWindows()
		{
		}
		private static class Win32TypeRefs
		{
			private static Elrevia.Delphi.LongBool BOOL;
			private static nint LPCWSTR;
			private static THandleHelper THandleHelper;
			private static nint PSID;
			private static nint PSECURITY_DESCRIPTOR;
			private static nint FARPROC;
			private static nint TFarProc;
			private static nint PROC_22;
			private static _FILETIME _FILETIME;
			private static _FILETIME TFileTime;
			private static _FILETIME FILETIME;
			private static nint ENUMRESTYPEPROC;
			private static nint ENUMRESNAMEPROC;
			private static nint ENUMRESLANGPROC;
			private static nint TWinTrustSubject;
			private static TFNWndProc TFNWndProc;
			private static tagWNDCLASS tagWNDCLASS;
			private static tagWNDCLASS TWndClass;
			private static tagWNDCLASS WNDCLASS;
			private static nint HDEVNOTIFY;
		}
	}
}
