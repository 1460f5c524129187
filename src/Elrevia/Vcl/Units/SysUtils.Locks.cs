using System.Collections.Generic;
using System.Threading;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// Filled by InitSysLocale; PriLangID and SubLangID are the two parts of the language ID in
	/// DefaultLCID.
	/// </summary>
	public struct TSysLocale
	{
		public int DefaultLCID;
		public ushort PriLangID, SubLangID;
		public bool FarEast, MiddleEast;
	}

	/// <summary>Many readers or one writer at a time; a thread may take it again, or write while it reads.</summary>
	[TUnitName("Elrevia.Vcl.SysUtils")]
	public class TMultiReadExclusiveWriteSynchronizer : IReadWriteSync
	{
		private readonly ReaderWriterLock FLock = new ReaderWriterLock();
		/// <summary>
		/// One entry per open BeginWrite: the upgrade cookie, or null for a plain acquire. It is
		/// pushed after the writer lock is taken and popped before release, so only the writer
		/// touches it.
		/// </summary>
		private readonly Stack<LockCookie?> FUpgrades = new Stack<LockCookie?>();
		private int FWrites;

		public void BeginRead() { FLock.AcquireReaderLock(Timeout.Infinite); }
		public void EndRead() { FLock.ReleaseReaderLock(); }

		/// <summary>True when no other thread wrote between this call and the lock being granted.</summary>
		public bool BeginWrite()
		{
			// Read before waiting, because giving up the reader lock to upgrade can let another
			// writer finish first.
			int Seen = Volatile.Read(ref FWrites);
			LockCookie? Cookie = null;
			if (FLock.IsReaderLockHeld)
				Cookie = FLock.UpgradeToWriterLock(Timeout.Infinite);
			else
				FLock.AcquireWriterLock(Timeout.Infinite);
			FUpgrades.Push(Cookie);
			return Seen == FWrites;
		}

		public void EndWrite()
		{
			LockCookie? Cookie = FUpgrades.Pop();
			// Counted while the writer lock is still held, so a waiting BeginWrite sees the final
			// count.
			FWrites++;
			if (Cookie.HasValue)
			{
				LockCookie C = Cookie.Value;
				FLock.DowngradeFromWriterLock(ref C);
			}
			else
				FLock.ReleaseWriterLock();
		}
	}

	public sealed partial class SysUtils
	{
		public static string SysErrorMessage(int ErrorCode) { return new System.ComponentModel.Win32Exception(ErrorCode).Message; }
	}
}
