/*
 * Wraps the Win32 registry API around two handles: a root key and an optional current key. Callers
 * open a key and then read or write typed values under it. Paths that IsRelative rejects lose
 * their first character and resolve from the root key; other paths resolve from the current key
 * when one is open. Reads funnel through GetData and writes through PutData, and both act on
 * whatever handle is current. DeleteKey, CopyValue, CopyValues and CopyKeys temporarily swap that
 * handle with SetCurrentKey and restore it afterwards, so the current key is shared state those
 * paths depend on.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
	[TUnitName("Elrevia.Vcl.Registry")]
	[RegistryPermission(SecurityAction.LinkDemand, Unrestricted=true)]
	public class TRegistry : IDisposable {
 		/// <summary>
 		/// Holds the handle of the open key together with the lazy-write flag; a zero handle means
 		/// no key is open.
 		/// </summary>
 		internal TRegKeyHandle FCurrentKey;
		/// <summary>
		/// Base for non-relative paths, and for relative paths while no current key is open.
		/// </summary>
		internal IntPtr FRootKey;
		internal string FCurrentPath;
		/// <summary>
		/// Set by RegistryConnect so that the next SetRootKey closes the remote root handle before
		/// replacing it.
		/// </summary>
		internal bool FCloseRootKey;
		/// <summary>
		/// Access mask used by GetKey and OpenKey. OpenKeyReadOnly overwrites it with whichever
		/// mask succeeded, while KeyExists narrows it only for the duration of its call.
		/// </summary>
		internal uint FAccess;
		/// <summary>
		/// Guards Dispose so a second call does nothing.
		/// </summary>
		protected internal bool Disposed_;
		[return: THandle] internal IntPtr GetCurrentKey() {
 			return FCurrentKey.Handle;
 		}

		internal bool GetLazyWrite() {
 			return FCurrentKey.LazyWrite;
 		}

 		internal void SetLazyWrite(bool Value) {
 			FCurrentKey.LazyWrite = Value;
 		}

 		/// <summary>
 		/// Does nothing when the value matches the current root. Otherwise it closes a connected
 		/// remote root, stores the new root and closes the current key, so no key opened under the
 		/// old root stays current.
 		/// </summary>
 		internal void SetRootKey([THandle] IntPtr Value) {
 			if (RootKey!=(Value)) {
 				if (FCloseRootKey) {
 					Windows.RegCloseKey(RootKey);
 					FCloseRootKey = false;
 				}
 				FRootKey = Value;
 				CloseKey();
 			}
 		}

 		/// <summary>
 		/// Closes the previous key first, flushing it unless LazyWrite is set, then takes ownership
 		/// of the new handle and records the path returned by CurrentPath.
 		/// </summary>
 		protected internal void ChangeKey([THandle] IntPtr Value, [In] string Path) {
 			CloseKey();
 			FCurrentKey.Handle = Value;
 			FCurrentPath = Path;
 		}
 
 		/// <summary>
 		/// Returns the current key only when a key is open and the path is relative. For example,
 		/// with no key open every path resolves against RootKey.
 		/// </summary>
 		[return: THandle] protected internal IntPtr GetBaseKey(bool Relative) {
 			IntPtr Result;
 			if ((CurrentKey==IntPtr.Zero)||(!Relative)) {
 				Result = RootKey;
 			} else {
 				Result = CurrentKey;
 			}
 			return Result;
 		}
 
 		/// <summary>
 		/// RegQueryValueEx updates BufSize to the number of bytes actually stored, and that count
 		/// becomes the result. Any nonzero status throws ERegistryException naming the value,
 		/// including a value larger than the buffer.
 		/// </summary>
 		protected internal int GetData([In] string Name, byte[] Buffer, uint BufSize, ref TRegDataType RegData) {
 			int Result;
 			uint DataType=0;
 			if (Windows.RegQueryValueEx(CurrentKey, Name, IntPtr.Zero, out DataType, Buffer, ref BufSize)!=0/*ERROR_SUCCESS*/) {
 				throw ERegistryException.CreateFmt(ERegistryException.ExceptionKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SRegGetDataFailed"),new object[] { Name });
 			};
 			Result = (int)BufSize;
 			RegData = Elrevia.Vcl.Units.Registry.DataTypeToRegData((int)DataType);
 			return Result;
 		}

 		/// <summary>
 		/// Opens the key with FAccess and returns a new handle that the caller must close. The
 		/// status code is not checked, so callers test the handle against zero instead.
 		/// </summary>
 		[return: THandle] protected internal IntPtr GetKey([In] string Key) {
 			IntPtr Result;
 			bool Rel;
 			string fK;
 			fK = Key;
 			Rel = Elrevia.Vcl.Units.Registry.IsRelative(fK);
 			if (!Rel) {
 				// DeleteString is 1-based here, so this removes only the first character.
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			Result = IntPtr.Zero;
 			Windows.RegOpenKeyEx(GetBaseKey(Rel), fK, 0, FAccess, out Result);
 			return Result;
 		}

 		/// <summary>
 		/// Maps the TRegDataType back to its Win32 type code and writes to the current key; any
 		/// nonzero status throws.
 		/// </summary>
 		protected internal void PutData([In] string Name, byte[] Buffer, int BufSize, TRegDataType RegData) {
 			int DataType;
 			DataType = Elrevia.Vcl.Units.Registry.RegDataToDataType(RegData);
 			if (Windows.RegSetValueEx(CurrentKey, Name, 0, (uint)DataType, Buffer, (uint)BufSize)!=0/*ERROR_SUCCESS*/) {
 				throw ERegistryException.CreateFmt(ERegistryException.ExceptionKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SRegSetDataFailed"),new object[] { Name });
 			};
 		}

 		protected internal void SetCurrentKey([THandle] IntPtr Value) {
 			FCurrentKey.Handle = Value;
 		}
 
 		/// <summary>
 		/// FCurrentKey must exist before RootKey is assigned. The assignment goes through
 		/// SetRootKey, which calls CloseKey, and CloseKey reads the current handle.
 		/// </summary>
 		public TRegistry() {
 			FCurrentKey = new TRegKeyHandle();
 			RootKey = Windows.HKEY_CURRENT_USER;
 			FAccess = Windows.KEY_ALL_ACCESS;
 			LazyWrite = true;
 		}

		/// <summary>
		/// Runs the default constructor, then replaces the full-access mask with the given one.
		/// </summary>
		public TRegistry(uint AAccess) : this() {
 			FAccess = AAccess;
 		}
 
		/// <summary>
		/// Closes the current key and suppresses finalization of the handle wrapper.
		/// </summary>
		public virtual void Dispose() {
 			if (!Disposed_) {
 				CloseKey();
 				GC.SuppressFinalize(FCurrentKey);
 				Disposed_ = true;
 			}
 		}

		/// <summary>
		/// Does nothing when no key is open. Otherwise it flushes only when LazyWrite is false,
		/// closes the handle and clears the path.
		/// </summary>
		public void CloseKey() {
 			if (CurrentKey!=IntPtr.Zero) {
 				if (!LazyWrite) {
 					Windows.RegFlushKey(CurrentKey);
 				}
 				Windows.RegCloseKey(CurrentKey);
 				FCurrentKey.Handle = IntPtr.Zero;
 				FCurrentPath = "";
 			}
 		}

 		/// <summary>
 		/// Creates or opens the key with full access regardless of FAccess, then closes it straight
 		/// away, so the current key is unchanged. Failure throws instead of returning false, so any
 		/// return value is true.
 		/// </summary>
 		public bool CreateKey([In] string Key) {
 			bool Result;
 			IntPtr TempKey;
 			bool Rel;
 			string fK;
 			TempKey = IntPtr.Zero;
 			fK = Key;
 			Rel = Elrevia.Vcl.Units.Registry.IsRelative(fK);
 			if (!Rel) {
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			if (Windows.RegCreateKeyEx(GetBaseKey(Rel), fK, 0, IntPtr.Zero, 0, Windows.KEY_ALL_ACCESS, IntPtr.Zero, out TempKey, out uint Op)==0/*ERROR_SUCCESS*/) {
 				Windows.RegCloseKey(TempKey);
 				Result = true;
 			} else {
 				throw ERegistryException.CreateFmt(ERegistryException.ExceptionKind.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SRegCreateFailed"),new object[] { Key });
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Deletes a key and, recursively, its whole subtree. The target is made current while it
 		/// is scanned, so GetKeyInfo reads it and the recursive calls on child names work from it.
 		/// The previous current key is then restored before the empty key itself is deleted.
 		/// </summary>
 		public bool DeleteKey([In] string Key) {
 			bool Result;
 			int I;
 			bool Rel;
 			StringBuilder KeyName;
 			uint L;
 			string fK;
 			fK = Key;
 			Rel = Elrevia.Vcl.Units.Registry.IsRelative(fK);
 			if (!Rel) {
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			IntPtr PrevKey = CurrentKey;
 			IntPtr HKey = GetKey(Key);
 			TRegKeyInfo Info = new TRegKeyInfo();
 			if (HKey!=IntPtr.Zero) {
 				try {
 					SetCurrentKey(HKey);
 					if (GetKeyInfo(ref Info)) {
 						// One extra character of capacity is reserved beyond the longest subkey
 						// name reported by GetKeyInfo.
 						KeyName = new StringBuilder((int)(Info.MaxSubKeyLen+1));
 						// Enumerates from the last index down to zero, so deleting a child does
 						// not shift the indexes still to be visited.
 						for (I=((int)Info.NumSubKeys)-1; I>=0; I--) {
 							// L is reset on every pass because RegEnumKeyEx overwrites it with the
 							// length of the returned name.
 							L = (uint)(KeyName.Capacity);
 							if (Windows.RegEnumKeyEx(HKey, (uint)(I), KeyName, ref L, IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero)==0/*ERROR_SUCCESS*/) {
 								DeleteKey(KeyName.ToString());
 							};
 						};
 					};
 				} finally {
 					SetCurrentKey(PrevKey);
 					Windows.RegCloseKey(HKey);
 				}
 			};
 			// Runs after the finally block has restored the previous current key, so the base is
 			// resolved from the caller's key rather than from the one being deleted.
 			Result = (Windows.RegDeleteKey(GetBaseKey(Rel), fK)==0/*ERROR_SUCCESS*/);
 			return Result;
 		}

 		public bool DeleteValue([In] string Name) {
 			return Windows.RegDeleteValue(CurrentKey, Name)==0/*ERROR_SUCCESS*/;
 		}

 		/// <summary>
 		/// Passes a null data buffer, so only the size and type are returned. The type is mapped
 		/// even when the query fails.
 		/// </summary>
 		public bool GetDataInfo([In] string ValueName, ref TRegDataInfo Value) {
 			bool Result;
 			uint rDataType;
 			Result = (Windows.RegQueryValueEx(CurrentKey, ValueName, IntPtr.Zero, out rDataType, IntPtr.Zero, ref Value.DataSize)==0/*ERROR_SUCCESS*/);
 			Value.RegData = Elrevia.Vcl.Units.Registry.DataTypeToRegData((int)rDataType);
 			return Result;
 		}

 		/// <summary>
 		/// Returns -1 when the value cannot be queried, which keeps it distinct from an existing
 		/// zero-length value.
 		/// </summary>
 		public int GetDataSize([In] string ValueName) {
 			int Result;
 			TRegDataInfo Info;
 			Info = new TRegDataInfo();
 			if (GetDataInfo(ValueName, ref Info)) {
 				Result = (int)(Info.DataSize);
 			} else {
 				Result = -1;
 			}
 			return Result;
 		}

 		public TRegDataType GetDataType([In] string ValueName) {
 			TRegDataType Result;
 			TRegDataInfo Info;
 			Info = new TRegDataInfo();
 			if (GetDataInfo(ValueName, ref Info)) {
 				Result = Info.RegData;
 			} else {
 				Result = TRegDataType.rdUnknown;
 			}
 			return Result;
 		}

 		/// <summary>
 		/// On a Far East locale under the NT platform, the reported maximum subkey and value name
 		/// lengths are doubled. For example, 20 becomes 40, and the callers size their name buffers
 		/// from these fields.
 		/// </summary>
 		public bool GetKeyInfo(ref TRegKeyInfo Value) {
 			bool Result;
 			Result = (Windows.RegQueryInfoKey(CurrentKey, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref Value.NumSubKeys, ref Value.MaxSubKeyLen, IntPtr.Zero, out Value.NumValues, out Value.MaxValueLen, out Value.MaxDataLen, IntPtr.Zero, out Value.FileTime)==0/*ERROR_SUCCESS*/);
 			if (Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast && (Elrevia.Vcl.Units.SysUtils.Win32Platform==2/*VER_PLATFORM_WIN32_NT*/)) {
 				Value.MaxSubKeyLen =(uint)((int)(Value.MaxSubKeyLen)*2);
 				Value.MaxValueLen =(uint)((int)(Value.MaxValueLen)*2);
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Clears the list first, so it stays empty when GetKeyInfo fails.
 		/// </summary>
 		public void GetKeyNames(TStrings Strings) {
 			int Count;
 			int I;
 			StringBuilder KeyName;
 			uint L;
 			TRegKeyInfo Info;
 			Info = new TRegKeyInfo();
 			Strings.Clear();
 			if (GetKeyInfo(ref Info)) {
 				KeyName = new StringBuilder((int)(Info.MaxSubKeyLen+1));
 				Count = ((int)Info.NumSubKeys)-1;
 				for (I=0; I<=Count; I++) {
 					L = (uint)(KeyName.Capacity);
 					Windows.RegEnumKeyEx(CurrentKey, (uint)(I), KeyName, ref L, IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero);
 					Strings.Add(KeyName.ToString());
 				};
 			};
 		}

 		/// <summary>
 		/// Mirrors GetKeyNames for value names, sizing the buffer from MaxValueLen.
 		/// </summary>
 		public void GetValueNames(TStrings Strings) {
 			int Count;
 			int I;
 			StringBuilder ValueName;
 			uint L;
 			TRegKeyInfo Info;
 			Info = new TRegKeyInfo();
 			Strings.Clear();
 			if (GetKeyInfo(ref Info)) {
 				ValueName = new StringBuilder((int)(Info.MaxValueLen+1));
 				Count = ((int)Info.NumValues)-1;
 				for (I=0; I<=Count; I++) {
 					L = (uint)(ValueName.Capacity);
 					Windows.RegEnumValue(CurrentKey, (uint)(I), ValueName, ref L, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
 					Strings.Add(ValueName.ToString());
 				};
 			};
 		}

 		public bool HasSubKeys() {
 			bool Result;
 			TRegKeyInfo Info;
 			Info = new TRegKeyInfo();
 			Result = ((GetKeyInfo(ref Info))&&(Info.NumSubKeys>0));
 			return Result;
 		}

 		/// <summary>
 		/// Tests existence with read-only rights, keeping only the WOW64 view bits of FAccess, so a
 		/// key that could not be opened with the configured mask can still be found. FAccess is
 		/// restored in the finally block.
 		/// </summary>
 		public bool KeyExists([In] string Key) {
 			bool Result;
 			uint SaveAccess = FAccess;
 			try {
 				FAccess = Windows.STANDARD_RIGHTS_READ|Windows.KEY_QUERY_VALUE|Windows.KEY_ENUMERATE_SUB_KEYS|(FAccess&(Windows.KEY_WOW64_64KEY|Windows.KEY_WOW64_32KEY));
 				IntPtr Temp = GetKey(Key);
 				if (Temp!=IntPtr.Zero) {
 					Windows.RegCloseKey(Temp);
 				}
 				Result = (Temp!=IntPtr.Zero);
 			} finally {
 				FAccess = SaveAccess;
 			}
 			return Result;
 		}

 		/// <summary>
 		/// The hive is loaded under RootKey whatever the current key is, because the relative flag
 		/// is used only to trim the path.
 		/// </summary>
 		public bool LoadKey([In] string Key, [In] string FileName) {
 			bool Result;
 			string fK;
 			fK = Key;
 			if (!(Elrevia.Vcl.Units.Registry.IsRelative(fK))) {
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			Result = (Windows.RegLoadKey(RootKey, fK, FileName)==0/*ERROR_SUCCESS*/);
 			return Result;
 		}

 		/// <summary>
 		/// Does nothing unless OldName exists and NewName does not. Values are copied first and
 		/// then subkeys recursively, and the old key is deleted only when Delete is set. Both
 		/// handles are closed in finally blocks.
 		/// </summary>
 		public void MoveKey([In] string OldName, [In] string NewName, bool Delete) {
 			if (KeyExists(OldName)&&(!KeyExists(NewName))) {
 				IntPtr OldKey = GetKey(OldName);
 				if (OldKey!=IntPtr.Zero) {
 					try {
 						CreateKey(NewName);
 						IntPtr NewKey = GetKey(NewName);
 						if (NewKey!=IntPtr.Zero) {
 							try {
 								TRegistry.CopyValues(this, OldKey, NewKey);
 								TRegistry.CopyKeys(this, OldKey, NewKey);
 								if (Delete) {
 									DeleteKey(OldName);
 								};
 							} finally {
 								Windows.RegCloseKey(NewKey);
 							}
 						};
 					} finally {
 						Windows.RegCloseKey(OldKey);
 					}
 				};
 			};
 		}

 		/// <summary>
 		/// Opens the key when CanCreate is false, or creates it otherwise, using FAccess, and makes
 		/// it the current key. A relative path opened under an open key is recorded as CurrentPath,
 		/// a backslash, then the new part; for example "A" and "B" give "A\B".
 		/// </summary>
 		public bool OpenKey([In] string Key, bool CanCreate) {
 			bool Result;
 			bool Rel;
 			IntPtr TempKey;
 			string fK;
 			fK = Key;
 			Rel = Elrevia.Vcl.Units.Registry.IsRelative(fK);
 			if (!Rel) {
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			TempKey = IntPtr.Zero;
 			// An empty path is opened rather than created; RegOpenKeyEx with an empty subkey
 			// returns a new handle to the base key itself.
 			if ((!CanCreate)||(Elrevia.Delphi.Units.System.CompareStrings(fK, "")==0)) {
 				Result = (Windows.RegOpenKeyEx(GetBaseKey(Rel), fK, 0, FAccess, out TempKey)==0/*ERROR_SUCCESS*/);
 			} else {
 				Result = (Windows.RegCreateKeyEx(GetBaseKey(Rel), fK, 0, IntPtr.Zero, 0, FAccess, IntPtr.Zero, out TempKey, out uint Op)==0/*ERROR_SUCCESS*/);
 			};
 			if (Result) {
 				if ((CurrentKey!=IntPtr.Zero)&&Rel) {
 					fK = CurrentPath+"\\"+fK;
 				};
 				ChangeKey(TempKey, fK);
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Tries three successively narrower read masks, each keeping only the WOW64 bits of
 		/// FAccess. The first mask that succeeds is stored in FAccess, so later GetKey, OpenKey and
 		/// KeyExists calls use that reduced mask until Access is set again.
 		/// </summary>
 		public bool OpenKeyReadOnly([In] string Key) {
 			bool Result;
 			bool Rel;
 			uint ReadAccess;
 			IntPtr TempKey;
 			string fK;
 			fK = Key;
 			Rel = Elrevia.Vcl.Units.Registry.IsRelative(fK);
 			if (!Rel) {
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			TempKey = IntPtr.Zero;
 			ReadAccess = FAccess&(Windows.KEY_WOW64_32KEY|Windows.KEY_WOW64_64KEY);
 			Result = (Windows.RegOpenKeyEx(GetBaseKey(Rel), fK, 0, Windows.READ_CONTROL|Windows.KEY_READ|ReadAccess, out TempKey)==0/*ERROR_SUCCESS*/);
 			if (Result) {
 				FAccess = Windows.READ_CONTROL|Windows.KEY_READ|ReadAccess;
 			} else {
 				Result = (Windows.RegOpenKeyEx(GetBaseKey(Rel), fK, 0, Windows.STANDARD_RIGHTS_READ|Windows.KEY_QUERY_VALUE|Windows.KEY_ENUMERATE_SUB_KEYS|ReadAccess, out TempKey)==0/*ERROR_SUCCESS*/);
 				if (Result) {
 					FAccess = Windows.STANDARD_RIGHTS_READ|Windows.KEY_QUERY_VALUE|Windows.KEY_ENUMERATE_SUB_KEYS|ReadAccess;
 				} else {
 					Result = (Windows.RegOpenKeyEx(GetBaseKey(Rel), fK, 0, Windows.KEY_QUERY_VALUE|ReadAccess, out TempKey)==0/*ERROR_SUCCESS*/);
 					if (Result) {
 						FAccess = Windows.KEY_QUERY_VALUE|ReadAccess;
 					};
 				};
 			};
 			if (Result) {
 				if ((CurrentKey!=IntPtr.Zero)&&Rel) {
 					fK = CurrentPath+"\\"+fK;
 				};
 				ChangeKey(TempKey, fK);
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Expects an 8-byte binary value. GetData throws if the stored value is longer, and a
 		/// wrong type or a shorter length is passed to ReadError after the bytes are decoded.
 		/// </summary>
 		public Currency ReadCurrency([In] string Name) {
 			Currency Result;
 			int Len;
 			byte[] D = new byte[8];
 			TRegDataType RegData = default(TRegDataType);
 			{
 				// Copies D into a fresh 8-byte array, so D ends up as a zero-filled buffer of
 				// exactly 8 bytes.
 				int CopyLen;
 				byte[] tempVarOfs_D = new byte[8];
 				if (D!=null) {
 					CopyLen = D.Length;
 					if (CopyLen>8) {
 						CopyLen = 8;
 					};
 					if (CopyLen>0) {
 						Array.Copy(D, tempVarOfs_D, CopyLen);
 					};
 				};
 				D = tempVarOfs_D;
 			}
 			Len = GetData(Name, D, 8, ref RegData);
 			Result = Currency.FromBytes(D);
 			if ((RegData!=(TRegDataType.rdBinary))||(Len!=(8))) {
 				Elrevia.Vcl.Units.Registry.ReadError(Name);
 			};
 			return Result;
 		}

		/// <summary>
		/// Returns the stored size, or 0 when the value cannot be queried. Only binary or unknown
		/// types are read, and a value larger than BufSize goes to ReadError instead of being read.
		/// </summary>
		public int ReadBinaryData([In] string Name, byte[] Buffer, int BufSize) {
			int Result;
			TRegDataInfo Info;
			TRegDataType RegData;
			Info = new TRegDataInfo();
			if (GetDataInfo(Name, ref Info)) {
				Result = (int)Info.DataSize;
				RegData = Info.RegData;
				if (RegData==TRegDataType.rdBinary||RegData==TRegDataType.rdUnknown) {
					if (Result<=(BufSize)) {
						GetData(Name, Buffer, (uint)(Result), ref RegData);
					} else {
						Elrevia.Vcl.Units.Registry.ReadError(Name);
					}
				} else {
					Elrevia.Vcl.Units.Registry.ReadError(Name);
				}
			} else {
				Result = 0;
			}
			return Result;
		}

 		/// <summary>
 		/// Any nonzero integer reads as true.
 		/// </summary>
 		public bool ReadBool([In] string Name) {
 			return ReadInteger(Name)!=0;
 		}

 		public TDateTime ReadDate([In] string Name) {
 			return ReadDateTime(Name);
 		}

 		/// <summary>
 		/// Date and time values are stored as the 8-byte double written by WriteFloat.
 		/// </summary>
 		public TDateTime ReadDateTime([In] string Name) {
 			return (TDateTime)(ReadFloat(Name));
 		}

 		/// <summary>
 		/// Same 8-byte binary layout and checks as ReadCurrency, decoded with BitConverter in the
 		/// machine's byte order.
 		/// </summary>
 		public double ReadFloat([In] string Name) {
 			double Result;
 			int Len;
 			byte[] D = new byte[8];
 			TRegDataType RegData = default(TRegDataType);
 			{
 				int CopyLen;
 				byte[] tempVarOfs_D = new byte[8];
 				if (D!=null) {
 					CopyLen = D.Length;
 					if (CopyLen>8) {
 						CopyLen = 8;
 					};
 					if (CopyLen>0) {
 						Array.Copy(D, tempVarOfs_D, CopyLen);
 					};
 				};
 				D = tempVarOfs_D;
 			}
 			Len = GetData(Name, D, 8, ref RegData);
 			Result = BitConverter.ToDouble(D, 0);
 			if ((RegData!=(TRegDataType.rdBinary))||(Len!=(8))) {
 				Elrevia.Vcl.Units.Registry.ReadError(Name);
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Reads into a 4-byte buffer, so GetData throws on longer values. Only the type is checked
 		/// against rdInteger afterwards; the length is not.
 		/// </summary>
 		public int ReadInteger([In] string Name) {
 			int Result;
 			byte[] Data = new byte[4];
 			TRegDataType RegData = default(TRegDataType);
 			byte[] tempVarOfs_Data = new byte[4];
 			if (Data!=null) {
 				int Len;
 				Len = Data.Length;
 				if (Len>4) {
 					Len = 4;
 				};
 				if (Len>0) {
 					Array.Copy(Data, tempVarOfs_Data, Len);
 				};
 			};
 			Data = tempVarOfs_Data;
 			GetData(Name, Data, 4, ref RegData);
 			Result = BitConverter.ToInt32(Data, 0);
 			if (RegData!=(TRegDataType.rdInteger)) {
 				Elrevia.Vcl.Units.Registry.ReadError(Name);
 			};
 			return Result;
 		}

 		/// <summary>
 		/// A missing value (size -1) or an empty one (size 0) yields an empty string without any
 		/// error.
 		/// </summary>
 		public string ReadString([In] string Name) {
 			string Result = null;
 			int Len;
 			byte[] Buffer = null;
 			TRegDataType RegData = default(TRegDataType);
 			Len = GetDataSize(Name);
 			if (Len>0) {
 				{
 					int CopyLen;
 					int AllocLen = Len<0? 0 :Len;
 					byte[] tempVarOfs_Buffer = new byte[AllocLen];
 					byte[] tempRef_Buffer = Buffer;
 					if (Len>0 && tempRef_Buffer!=null) {
 						CopyLen = tempRef_Buffer.Length;
 						if (CopyLen>Len) {
 							CopyLen = Len;
 						};
 						if (CopyLen>0) {
 							Array.Copy(tempRef_Buffer, tempVarOfs_Buffer, CopyLen);
 						};
 					};
 					Buffer = tempVarOfs_Buffer;
 				}
 				GetData(Name, Buffer, (uint)(Len), ref RegData);
 				if (RegData==TRegDataType.rdString||RegData==TRegDataType.rdExpandString) {
 					{
 						int CopyLen;
 						// Drops the last SystemDefaultCharSize bytes before decoding. For example,
 						// 6 bytes with a char size of 2 leave 4 bytes to decode.
 						int NewLen = (int)(Len-(Marshal.SystemDefaultCharSize));
 						int AllocLen = NewLen<0? 0 :NewLen;
 						byte[] tempVarOfs_Buffer = new byte[AllocLen];
 						byte[] tempRef_Buffer = Buffer;
 						if (NewLen>0 && tempRef_Buffer!=null) {
 							CopyLen = tempRef_Buffer.Length;
 							if (CopyLen>NewLen) {
 								CopyLen = NewLen;
 							};
 							if (CopyLen>0) {
 								Array.Copy(tempRef_Buffer, tempVarOfs_Buffer, CopyLen);
 							};
 						};
 						Buffer = tempVarOfs_Buffer;
 					}
 					Result = Elrevia.Delphi.Units.System.PlatformStringOf(Buffer);
 				} else {
 					Elrevia.Vcl.Units.Registry.ReadError(Name);
 				}
 			} else {
 				Result = "";
 			}
 			return Result;
 		}

 		public TDateTime ReadTime([In] string Name) {
 			return ReadDateTime(Name);
 		}

 		/// <summary>
 		/// Connects to the remote machine's predefined key matching the current RootKey. On success
 		/// the remote handle becomes the root, which closes the current key through SetRootKey, and
 		/// the flag makes the next root change close that handle.
 		/// </summary>
 		public bool RegistryConnect([In] string UNCName) {
 			bool Result;
 			IntPtr TempKey;
 			Result = (Windows.RegConnectRegistry(UNCName, RootKey, out TempKey)==0/*ERROR_SUCCESS*/);
 			if (Result) {
 				RootKey = TempKey;
 				FCloseRootKey = true;
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Does nothing unless OldName exists and NewName does not, or when the old value is empty.
 		/// The data keeps its original type, and the old value is deleted before the new one is
 		/// written.
 		/// </summary>
 		public void RenameValue([In] string OldName, [In] string NewName) {
 			int Len;
 			TRegDataType RegData = default(TRegDataType);
 			byte[] Data = null;
 			if (ValueExists(OldName)&&!(ValueExists(NewName))) {
 				Len = GetDataSize(OldName);
 				if (Len>0) {
 					{
 						int CopyLen;
 						int AllocLen = Len<0? 0 :Len;
 						byte[] tempVarOfs_Data = new byte[AllocLen];
 						byte[] tempRef_Data = Data;
 						if (Len>0 && tempRef_Data!=null) {
 							CopyLen = tempRef_Data.Length;
 							if (CopyLen>Len) {
 								CopyLen = Len;
 							};
 							if (CopyLen>0) {
 								Array.Copy(tempRef_Data, tempVarOfs_Data, CopyLen);
 							};
 						};
 						Data = tempVarOfs_Data;
 					}
 					Len = GetData(OldName, Data, (uint)(Len), ref RegData);
 					DeleteValue(OldName);
 					PutData(NewName, Data, Len, RegData);
 				};
 			};
 		}

 		/// <summary>
 		/// Resolves the key the same way OpenKey does, against the current key for relative paths
 		/// and against the root otherwise.
 		/// </summary>
 		public bool ReplaceKey([In] string Key, [In] string FileName, [In] string BackUpFileName) {
 			bool Result;
 			bool Rel;
 			string fK;
 			fK = Key;
 			Rel = Elrevia.Vcl.Units.Registry.IsRelative(fK);
 			if (!Rel) {
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			Result = (Windows.RegReplaceKey(GetBaseKey(Rel), fK, FileName, BackUpFileName)==0/*ERROR_SUCCESS*/);
 			return Result;
 		}

 		/// <summary>
 		/// Opens the key with FAccess through GetKey and returns false when it cannot be opened;
 		/// the handle is closed in every case.
 		/// </summary>
 		public bool RestoreKey([In] string Key, [In] string FileName) {
 			bool Result;
 			IntPtr RKey;
 			Result = false;
 			RKey = GetKey(Key);
 			if (RKey!=IntPtr.Zero) {
 				try {
 					Result = (Windows.RegRestoreKey(RKey, FileName, 0)==0/*ERROR_SUCCESS*/);
 				} finally {
 					Windows.RegCloseKey(RKey);
 				}
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Same open-and-close pattern as RestoreKey, writing the key's subtree to the file
 		/// instead.
 		/// </summary>
 		public bool SaveKey([In] string Key, [In] string FileName) {
 			bool Result;
 			IntPtr RKey;
 			Result = false;
 			RKey = GetKey(Key);
 			if (RKey!=IntPtr.Zero) {
 				try {
 					Result = (Windows.RegSaveKey(RKey, FileName, IntPtr.Zero)==0/*ERROR_SUCCESS*/);
 				} finally {
 					Windows.RegCloseKey(RKey);
 				}
 			};
 			return Result;
 		}

 		/// <summary>
 		/// Like LoadKey, this is always resolved against RootKey.
 		/// </summary>
 		public bool UnLoadKey([In] string Key) {
 			bool Result;
 			string fK;
 			fK = Key;
 			if (!(Elrevia.Vcl.Units.Registry.IsRelative(fK))) {
 				Elrevia.Delphi.Units.System.DeleteString(ref fK, 1, 1);
 			};
 			Result = (Windows.RegUnLoadKey(RootKey, fK)==0/*ERROR_SUCCESS*/);
 			return Result;
 		}

 		/// <summary>
 		/// A value exists exactly when GetDataInfo can query it, whatever its type or size.
 		/// </summary>
 		public bool ValueExists([In] string Name) {
 			bool Result;
 			TRegDataInfo Info = new TRegDataInfo();
 			Result = GetDataInfo(Name, ref Info);
 			return Result;
 		}

 		/// <summary>
 		/// Stored as 8 bytes of binary, the layout ReadCurrency checks for.
 		/// </summary>
 		public void WriteCurrency([In] string Name, Currency Value) {
 			PutData(Name, Currency.ToBytes(Value), 8, TRegDataType.rdBinary);
 		}

		public void WriteBinaryData([In] string Name, byte[] Buffer, int BufSize) {
			PutData(Name, Buffer, BufSize, TRegDataType.rdBinary);
		}

		/// <summary>
		/// Stored as integer 1 or 0, so ReadBool can read it back.
		/// </summary>
		public void WriteBool([In] string Name, bool Value) {
 			WriteInteger(Name, Value?1:0);
 		}

		public void WriteDate([In] string Name, TDateTime Value) {
 			WriteDateTime(Name, Value);
 		}

		public void WriteDateTime([In] string Name, TDateTime Value) {
 			WriteFloat(Name, (double)(Value));
 		}

 		/// <summary>
 		/// Stored as binary rather than as a dedicated type, so ReadFloat recognises it only by the
 		/// binary type and an 8-byte length.
 		/// </summary>
 		public void WriteFloat([In] string Name, double Value) {
 			PutData(Name, BitConverter.GetBytes(Value), 8, TRegDataType.rdBinary);
 		}

 		/// <summary>
 		/// Writes the 4 bytes in BitConverter's machine byte order, tagged rdInteger.
 		/// </summary>
 		public void WriteInteger([In] string Name, int Value) {
 			PutData(Name, BitConverter.GetBytes(Value), 4, TRegDataType.rdInteger);
 		}

 		/// <summary>
 		/// The byte count comes from PlatformBytesOf; a null buffer writes a zero-length string.
 		/// </summary>
 		public void WriteString([In] string Name, [In] string Value) {
 			byte[] Buffer;
 			Buffer = Elrevia.Delphi.Units.System.PlatformBytesOf(Value);
 			PutData(Name, Buffer, Buffer!=null? Buffer.Length :0, TRegDataType.rdString);
 		}

 		public void WriteExpandString([In] string Name, [In] string Value) {
 			byte[] Buffer;
 			Buffer = Elrevia.Delphi.Units.System.PlatformBytesOf(Value);
 			PutData(Name, Buffer, Buffer!=null? Buffer.Length :0, TRegDataType.rdExpandString);
 		}

 		public void WriteTime([In] string Name, TDateTime Value) {
 			WriteDateTime(Name, Value);
 		}
 
 		/// <summary>
 		/// Class reference for TRegistry. Its static constructor forces TRegistry's static
 		/// initialization, and the two CreateInstance overloads mirror the two constructors.
 		/// </summary>
 		[System.Runtime.InteropServices.ComVisible(false)]
 		[CLSCompliant(false)]
 		public class
 			TRegistryClass : ClassReference {
 			public static TRegistryClass Default=new TRegistryClass();
 			static TRegistryClass() {
 				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRegistry).TypeHandle);
 			}
 			public TRegistryClass() {
 				FInstanceTypeHandle = typeof(TRegistry).TypeHandle;
 			}
 			public virtual object CreateInstance() {
 				return new TRegistry();
 			}
 			public virtual object CreateInstance(uint AAccess) {
 				return new TRegistry(AAccess);
 			}
 		}

 		/// <summary>
 		/// Zero whenever no key is open, which is the condition that GetBaseKey and CloseKey test.
 		/// </summary>
 		[Browsable(false), THandle] public IntPtr CurrentKey {
 			[return: THandle] get {
 				return GetCurrentKey();
 			}
 		}

 		[Browsable(false)] public string CurrentPath {
 			get {
 				return FCurrentPath;
 			}
 		}

 		[Browsable(false)] public bool LazyWrite {
 			get {
 				return GetLazyWrite();
 			}
 			set {
 				SetLazyWrite(value);
 			}
 		}

		/// <summary>
		/// The setter goes through SetRootKey, so assigning a different root closes the current
		/// key.
		/// </summary>
		[Browsable(false), THandle] public IntPtr RootKey {
			[return: THandle] get {
				return FRootKey;
			}
			[param: THandle] set {
				SetRootKey(value);
			}
		}

		/// <summary>
		/// Setting this does not reopen the current key; it only affects keys opened later.
		/// </summary>
		[Browsable(false)] public uint Access {
 			get {
 				return FAccess;
 			}
 			set {
 				FAccess = value;
 			}
 		}
        public void Free() {
 			TObjectHelper.Free(this);
 		}

 		[return: TAliasType(typeof(ClassReference))] public ClassReference ClassType() {
 			return TObjectHelper.ClassType(this);
 		}

 		[TMethod(4)] public static string ClassName(TRegistryClass Self) {
 			return TObjectHelper.ClassName(Self);
 		}

 		[TMethod(4)] public static bool ClassNameIs(TRegistryClass Self, [In] string Name) {
 			return TObjectHelper.ClassNameIs(Self, Name);
 		}

 		[TMethod(4)] [return: TAliasType(typeof(ClassReference))] public static ClassReference ClassParent(TRegistryClass Self) {
 			return TObjectHelper.ClassParent(Self);
 		}

 		[TMethod(4)] public static Type ClassInfo(TRegistryClass Self) {
 			return TObjectHelper.ClassInfo(Self);
 		}

 		[TMethod(4)] public static bool InheritsFrom(TRegistryClass Self, ClassReference AClass) {
 			return TObjectHelper.InheritsFrom(Self, AClass);
 		}

 		[TMethod(4)] public static System.Reflection.MemberInfo MethodAddress(TRegistryClass Self, [In] string AName) {
 			return TObjectHelper.MethodAddress(Self, AName);
 		}

 		[TMethod(4)] public static string MethodName(TRegistryClass Self, System.Reflection.MemberInfo ACode) {
 			return TObjectHelper.MethodName(Self, ACode);
 		}

 		public object FieldAddress([In] string AName) {
 			return TObjectHelper.FieldAddress(this, AName);
 		}

 		public void Dispatch(ref object Message) {
 			TObjectHelper.Dispatch(this, ref Message);
 		}

 		/// <summary>
 		/// Runs the Registry unit's static initializer before any TRegistry member is used.
 		/// </summary>
 		static TRegistry() {
 			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Registry).TypeHandle);
 		}

 		/// <summary>
 		/// Makes SrcKey current to read the value, switches to DestKey to write it, then switches
 		/// back. The caller's current key is restored on both normal and exceptional exit.
 		/// Zero-length or unreadable values are skipped.
 		/// </summary>
 		static private void CopyValue([In] TRegistry Self, [THandle] IntPtr SrcKey, [THandle] IntPtr DestKey, [In] string Name) {
 			int Len;
 			{
 				IntPtr PrevKey;
 				IntPtr CurKey;
 				byte[] Data = null;
 				TRegDataType RegData = default(TRegDataType);
 				PrevKey = Self.CurrentKey;
 				Self.SetCurrentKey(SrcKey);
 				try {
 					Len = Self.GetDataSize(Name);
 					if (Len>0) {
 						int CopyLen;
 						int AllocLen = Len<0? 0 :Len;
 						byte[] tempVarOfs_Data = new byte[AllocLen];
 						byte[] tempRef_Data = Data;
 						if (Len>0 && tempRef_Data!=null) {
 							CopyLen = tempRef_Data.Length;
 							if (CopyLen>Len) {
 								CopyLen = Len;
 							};
 							if (CopyLen>0) {
 								Array.Copy(tempRef_Data, tempVarOfs_Data, CopyLen);
 							};
 						};
 						Data = tempVarOfs_Data;
 						Len = Self.GetData(Name, Data, (uint)(Len), ref RegData);
 						CurKey = Self.CurrentKey;
 						Self.SetCurrentKey(DestKey);
 						try {
 							Self.PutData(Name, Data, Len, RegData);
 						} finally {
 							Self.SetCurrentKey(CurKey);
 						}
 					}
 				} catch {
 					Self.SetCurrentKey(PrevKey);
 					throw;
 				}
 				Self.SetCurrentKey(PrevKey);
 			}
 		}

 		/// <summary>
 		/// Copies the key's default value and then every enumerated value. While reading, SrcKey is
 		/// current, and the caller's key is restored afterwards.
 		/// </summary>
 		static private void CopyValues([In] TRegistry Self, [THandle] IntPtr SrcKey, [THandle] IntPtr DestKey) {
 			int Count;
 			int I;
 			StringBuilder ValueName;
 			uint L;
 			TRegKeyInfo Info;
 			{
 				IntPtr PrevKey;
 				Info = new TRegKeyInfo();
 				PrevKey = Self.CurrentKey;
 				Self.SetCurrentKey(SrcKey);
 				try {
 					if (Self.GetKeyInfo(ref Info)) {
 						// The empty name is the key's default value. When it is absent,
 						// GetDataSize returns -1 and nothing is copied.
 						TRegistry.CopyValue(Self, SrcKey, DestKey, "");
 						ValueName = new StringBuilder((int)(Info.MaxValueLen+1));
 						Count = ((int)Info.NumValues)-1;
 						for (I=0; I<=Count; I++) {
 							// L is reset on every pass because RegEnumValue overwrites it with the
 							// name's length.
 							L = (uint)(ValueName.Capacity);
 							if (Windows.RegEnumValue(SrcKey, (uint)(I), ValueName, ref L, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero)==0/*ERROR_SUCCESS*/) {
 								TRegistry.CopyValue(Self, SrcKey, DestKey, ValueName.ToString());
 							};
 						};
 					};
 				} catch {
 					Self.SetCurrentKey(PrevKey);
 					throw;
 				}
 				Self.SetCurrentKey(PrevKey);
 			}
 		}

 		/// <summary>
 		/// Copies subkeys depth-first. For each child, it opens the source while SrcKey is current,
 		/// then makes DestKey current so CreateKey and GetKey resolve the child name there, and
 		/// recurses with the two new handles.
 		/// </summary>
 		static private void CopyKeys([In] TRegistry Self, [THandle] IntPtr SrcKey, [THandle] IntPtr DestKey) {
 			int Count;
 			int I;
 			StringBuilder KeyName;
 			uint L;
 			TRegKeyInfo Info;
 			{
 				IntPtr PrevKey;
 				Info = new TRegKeyInfo();
 				PrevKey = Self.CurrentKey;
 				Self.SetCurrentKey(SrcKey);
 				try {
 					if (Self.GetKeyInfo(ref Info)) {
 						KeyName = new StringBuilder((int)(Info.MaxSubKeyLen+1));
 						Count = ((int)Info.NumSubKeys)-1;
 						for (I=0; I<=Count; I++) {
 							// Reset to the same size the buffer was created with, since
 							// RegEnumKeyEx overwrites it.
 							L = Info.MaxSubKeyLen+1;
 							if (Windows.RegEnumKeyEx(SrcKey, (uint)(I), KeyName, ref L, IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero)==0/*ERROR_SUCCESS*/) {
 								IntPtr Src = Self.GetKey(KeyName.ToString());
 								if (Src!=IntPtr.Zero) {
 									try {
 										IntPtr PrevDest = Self.CurrentKey;
 										Self.SetCurrentKey(DestKey);
 										try {
 											Self.CreateKey(KeyName.ToString());
 											IntPtr Dest = Self.GetKey(KeyName.ToString());
 											try {
 												TRegistry.CopyValues(Self, Src, Dest);
 												TRegistry.CopyKeys(Self, Src, Dest);
 											} finally {
 												Windows.RegCloseKey(Dest);
 											}
 										} catch {
 											// Restores the handle that was current before DestKey
 											// was switched in, then rethrows; the outer catch
 											// restores the caller's key.
 											Self.SetCurrentKey(PrevDest);
 											throw;
 										}
 										Self.SetCurrentKey(PrevDest);
 									} finally {
 										Windows.RegCloseKey(Src);
 									}
 								};
 							};
 						};
 					};
 				} catch {
 					Self.SetCurrentKey(PrevKey);
 					throw;
 				}
 				Self.SetCurrentKey(PrevKey);
 			}
 		}
	}
}
