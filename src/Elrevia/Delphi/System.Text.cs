/*
 * Emulates Pascal-style text I/O over .NET TextReader and TextWriter objects, and declares the
 * runtime error exceptions. A Text holds a Reader, a Writer and a Mode value. Reads that check
 * Mode need it to equal 55217, and writes need it to share a bit with 55218. On failure they
 * record a code through Units.System.SetInOutRes rather than throw. Number reads skip blanks with
 * SeekEof, gather one token and parse it, while writes right-align by padding with spaces. Each
 * class has a nested factory singleton that records its type and, for exceptions, a parent
 * factory.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace Elrevia.Delphi
{
	/// <summary>
	/// Holds the shared console Text. Its Mode 55218 passes the write check but fails the read
	/// check, so ReadWideChar, ReadWideString, SeekEoln and ReadLn on Output take their error path.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class TextOutput
	{
		/// <summary>
		/// Its static constructor creates Instance and then forces TextOutput's static constructor,
		/// so Output exists by the time the factory is used.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TextOutputFactory : ClassReference
		{
			public static TextOutput.TextOutputFactory Instance;
			
			public virtual object Create()
			{
				object _result = new TextOutput();
				return _result;
			}

			public TextOutputFactory()
			{
				FInstanceTypeHandle = typeof(TextOutput).TypeHandle;
			}
			static TextOutputFactory()
			{
				TextOutput.TextOutputFactory.Instance = new TextOutput.TextOutputFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TextOutput).TypeHandle);
			}
		}

		public static Text Output;
		static TextOutput()
		{
			// Units.System is initialized before Output is built, so that unit is ready before any
			// Text call reaches SetInOutRes.
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
			Output = new Text();
			Output.Writer = Console.Out;
			Output.Reader = null;
			Output.Mode = 55218;
		}
	}

	/// <summary>
	/// A Text from TextFactory.Create starts with Mode 0 and a null Reader and Writer. Mode 0 fails
	/// both checks, so Mode and the matching stream must be set before use.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class Text
	{
		/// <summary>
		/// Its static constructor also runs Text's static constructor, so DefaultTextLineBreakStyle
		/// is set once the factory is in use.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TextFactory : ClassReference
		{
			public static Text.TextFactory Instance;
			
			public virtual object Create()
			{
				object _result = new Text();
				return _result;
			}

			public TextFactory()
			{
				FInstanceTypeHandle = typeof(Text).TypeHandle;
			}
			static TextFactory()
			{
				Text.TextFactory.Instance = new Text.TextFactory();
				RuntimeHelpers.RunClassConstructor(typeof(Text).TypeHandle);
			}
		}
		/// <summary>
		/// Compared for equality with 55217 by the read methods and ANDed with 55218 by the write
		/// methods. Eof, Eoln, SeekEof and the number readers do not look at it.
		/// </summary>
		public ushort Mode;

		public ushort Flags;

		public ITextDeviceFactory Factory;

		/// <summary>
		/// Eof and Eoln return false when this is null; the other read methods call it directly.
		/// </summary>
		public TextReader Reader;

		public TextWriter Writer;

		public string Filename;

		public static TTextLineBreakStyle DefaultTextLineBreakStyle;
		/// <summary>
		/// Only WriteLn flushes by itself, so text from the Write methods may stay buffered until
		/// this call or the next WriteLn.
		/// </summary>
		public void Flush()
		{
			if (Writer != null)
			{
				Writer.Flush();
			}
		}

		public bool Eof()
		{
			return Reader != null && Reader.Peek() == -1;
		}

		public bool Eoln()
		{
			int c;
			bool _result = false;
			if (Reader != null)
			{
				c = Reader.Peek();
				if (c != -1)
				{
					switch (Convert.ToChar(c))
					{
						case '\n':
						case '\r':
						case '\u001a':
						{
							_result = true;
							break;
						}
						default:
						{
							_result = false;
							break;
						}
					}
				}
				else
				{
					_result = true;
				}
			}
			return _result;
		}

		public bool SeekEof()
		{
			int c = Reader.Peek();
			char ch = (char)c;
			while (ch != '\u001a' && ch <= ' ' && c != -1)
			{
				Reader.Read();
				c = Reader.Peek();
				ch = (char)c;
			}
			return ch == '\u001a' || c == -1;
		}

		public bool SeekEoln()
		{
			char ch;
			bool _result = false;
			if (Mode == 55217)
			{
				ch = (char)Reader.Peek();
				while (ch <= ' ')
				{
					if (ch == '\n' || ch == '\r' || ch == '\u001a')
					{
						_result = true;
						break;
					}
					Reader.Read();
					ch = (char)Reader.Peek();
				}
			}
			else
			{
				// Records 104 and returns false without touching Reader.
				Units.System.SetInOutRes(104);
			}
			return _result;
		}

		public AnsiChar ReadAnsiChar()
		{
			return (AnsiChar)(byte)ReadWideChar();
		}

		public char ReadWideChar()
		{
			int c;
			char _result;
			if (Mode == 55217)
			{
				c = Reader.Read();
				if (c == -1)
				{
					_result = '\u001a';
				}
				else
				{
					_result = Convert.ToChar(c);
				}
			}
			else
			{
				Units.System.SetInOutRes(104);
				_result = '\u001a';
			}
			return _result;
		}

		public int ReadInteger()
		{
			int count;
			StringBuilder sb;
			int c;
			int code = 0;
			int _result;
			if (!SeekEof())
			{
				c = Reader.Peek();
				Reader.Read();
			}
			else
			{
				c = Reader.Read();
			}
			if ((char)c != '\u001a' && c != -1)
			{
				sb = new StringBuilder(32);
				sb.Append((char)c);
				count = 1;
				// count is 1 for the first character and the loop appends for counts 1 to 32, so a
				// token holds at most 33 characters; any rest stays in the reader.
				do
				{
					if (Reader.Peek() <= 32)
					{
						break;
					}
					sb.Append((char)Reader.Read());
					count++;
				}
				while (count <= 32);
				_result = Units.System.ValInt32(sb.ToString(), ref code);
				if (code != 0)
				{
					Units.System.SetInOutRes(106);
				}
			}
			else
			{
				_result = 0;
			}
			return _result;
		}

		/// <summary>
		/// Same scan as ReadInteger (blank skip, at most 33 characters, 0 at end), parsed with
		/// ValInt64.
		/// </summary>
		public long ReadInt64()
		{
			int count;
			StringBuilder sb;
			int c;
			int code = 0;
			long _result;
			if (!SeekEof())
			{
				c = Reader.Peek();
				Reader.Read();
			}
			else
			{
				c = Reader.Read();
			}
			if ((char)c != '\u001a' && c != -1)
			{
				sb = new StringBuilder(32);
				sb.Append((char)c);
				count = 1;
				do
				{
					if (Reader.Peek() <= 32)
					{
						break;
					}
					sb.Append((char)Reader.Read());
					count++;
				}
				while (count <= 32);
				_result = Units.System.ValInt64(sb.ToString(), ref code);
				if (code != 0)
				{
					Units.System.SetInOutRes(106);
				}
			}
			else
			{
				_result = 0L;
			}
			return _result;
		}

		/// <summary>
		/// Same scan again, parsed with ValUInt64; a nonzero code records 106.
		/// </summary>
		public ulong ReadUInt64()
		{
			int count;
			StringBuilder sb;
			int c;
			int code = 0;
			ulong _result;
			if (!SeekEof())
			{
				c = Reader.Peek();
				Reader.Read();
			}
			else
			{
				c = Reader.Read();
			}
			if ((char)c != '\u001a' && c != -1)
			{
				sb = new StringBuilder(32);
				sb.Append((char)c);
				count = 1;
				do
				{
					if (Reader.Peek() <= 32)
					{
						break;
					}
					sb.Append((char)Reader.Read());
					count++;
				}
				while (count <= 32);
				_result = Units.System.ValUInt64(sb.ToString(), ref code);
				if (code != 0)
				{
					Units.System.SetInOutRes(106);
				}
			}
			else
			{
				_result = 0UL;
			}
			return _result;
		}

		/// <summary>
		/// Converts one line read by ReadWideString to bytes, so the line break stays unread.
		/// </summary>
		public AnsiString ReadAnsiString()
		{
			AnsiString _result = new AnsiString();
			_result.Data = Units.System.StringToBytes(ReadWideString());
			return _result;
		}

		public string ReadWideString()
		{
			int c;
			StringBuilder s;
			string _result;
			if (Mode == 55217)
			{
				s = new StringBuilder(256);
				c = Reader.Peek();
				while (c != 10 && c != 13)
				{
					c = Reader.Read();
					if (c == -1)
					{
						break;
					}
					s.Append(Convert.ToChar(c));
					c = Reader.Peek();
				}
				_result = s.ToString();
			}
			else
			{
				Units.System.SetInOutRes(104);
				_result = "";
			}
			return _result;
		}

		/// <summary>
		/// Reads a line as bytes and passes them, with start 1 and maxLen, to CopyBytes. The copy
		/// goes into a 256-byte buffer via AssignBytes with limit 255, then into the result's own
		/// 256-byte Data.
		/// </summary>
		public ShortString ReadShortString(int maxLen)
		{
			ShortString _result = new ShortString();
			_result.Data = new byte[256];
			byte[] buffer = new byte[256];
			Units.System.AssignBytes(ref buffer, 255, Units.System.CopyBytes(ReadAnsiString().Data, 1, maxLen));
			Units.System.AssignShortString(ref _result.Data, buffer);
			return _result;
		}

		/// <summary>
		/// Same scan with a 64 limit (up to 65 characters), parsed in the invariant culture with
		/// NumberStyles.Float. "1.5e3" gives 1500, while "1,5" fails, records 106 and returns 0,
		/// the value TryParse leaves on failure.
		/// </summary>
		public double ReadFloat()
		{
			int count;
			StringBuilder sb;
			int c;
			double _result;
			if (!SeekEof())
			{
				c = Reader.Peek();
				Reader.Read();
			}
			else
			{
				c = Reader.Read();
			}
			if ((char)c != '\u001a' && c != -1)
			{
				sb = new StringBuilder(64);
				sb.Append((char)c);
				count = 1;
				do
				{
					if (Reader.Peek() <= 32)
					{
						break;
					}
					sb.Append((char)Reader.Read());
					count++;
				}
				while (count <= 64);
				if (!double.TryParse(sb.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out _result))
				{
					Units.System.SetInOutRes(106);
				}
			}
			else
			{
				_result = 0.0;
			}
			return _result;
		}

		/// <summary>
		/// Discards the rest of the current line with its terminator, the way past the break that
		/// ReadWideString leaves.
		/// </summary>
		public void ReadLn()
		{
			if (Mode == 55217)
			{
				Reader.ReadLine();
			}
			else
			{
				Units.System.SetInOutRes(104);
			}
		}

		public Text WriteAnsiChar(AnsiChar Ch, int Width)
		{
			return WriteWideChar((char)(byte)Ch, Width);
		}

		/// <summary>
		/// Right-aligns in a field of Width: Width 3 writes two spaces and the character, and Width
		/// 0 or 1 writes it alone. Any Mode sharing a set bit with 55218 passes; Mode 0 records 105
		/// and writes nothing. Returns this for chaining.
		/// </summary>
		public Text WriteWideChar(char Ch, int Width)
		{
			if ((Mode & 55218) != 0)
			{
				if (Width > 1)
				{
					WriteSpaces(Width - 1);
				}
				Writer.Write(Ch);
			}
			else
			{
				Units.System.SetInOutRes(105);
			}
			return this;
		}

		public Text WriteBoolean(bool Val, int Width)
		{
			Text _result;
			if (Val)
			{
				_result = WriteWideString("True", Width);
			}
			else
			{
				_result = WriteWideString("False", Width);
			}
			return _result;
		}

		public Text WriteInteger(int Val, int Width)
		{
			return WriteWideString(Convert.ToString(Val), Width);
		}

		/// <summary>
		/// Pads on the left with Width minus length spaces. When the string is longer, that count
		/// is zero or negative and the whole string is written, never cut. Example: "ab" with Width
		/// 5 gives "   ab". A null S counts as length 0.
		/// </summary>
		public Text WriteWideString([In] string S, int Width)
		{
			if ((Mode & 55218) != 0)
			{
				if (Width > 0)
				{
					WriteSpaces(Width - (S != null ? S.Length : 0));
				}
				Writer.Write(S);
			}
			else
			{
				Units.System.SetInOutRes(105);
			}
			return this;
		}

		public Text WriteAnsiString([In] AnsiString S, int Width)
		{
			return WriteWideString(Units.System.BytesToAnsiString(S.Data), Width);
		}

		public Text WriteShortString([In] ShortString s, int Width)
		{
			return WriteWideString(Units.System.BytesToString(s.Data), Width);
		}

		/// <summary>
		/// With Prec &gt; 0 a composite format such as "{0,8:F2}" makes string.Format align in the
		/// current culture, so 3.14159 becomes "    3.14" and WriteWideString adds nothing. A
		/// negative Width left-aligns. Otherwise the format "0.00000000000000E+0000" yields 14
		/// decimals and a four-digit signed exponent: 1234.5 becomes "1.23450000000000E+0003",
		/// padded by WriteWideString.
		/// </summary>
		public Text WriteFloat(double Val, int Width, int Prec)
		{
			Text _result;
			if (Prec > 0)
			{
				_result = WriteWideString(string.Format("{0," + Convert.ToString(Width) + ":F" + Convert.ToString(Prec) + "}", Val), Width);
			}
			else
			{
				_result = WriteWideString(Val.ToString("0." + Units.System.StringOfChar('0', 14) + "E+" + Units.System.StringOfChar('0', 4)), Width);
			}
			return _result;
		}

		public Text WriteInt64(long Val, int Width)
		{
			return WriteWideString(Convert.ToString(Val), Width);
		}

		public Text WriteUInt64(ulong Val, int Width)
		{
			return WriteWideString(Convert.ToString(Val), Width);
		}

		/// <summary>
		/// Writes the writer's own NewLine, then flushes so each finished line reaches the device
		/// at once.
		/// </summary>
		public void WriteLn()
		{
			if ((Mode & 55218) != 0)
			{
				Writer.WriteLine();
				Writer.Flush();
			}
			else
			{
				Units.System.SetInOutRes(105);
			}
		}

		/// <summary>
		/// Counts of zero or less write nothing, so callers may pass Width minus length unclamped.
		/// </summary>
		protected internal void WriteSpaces(int Count)
		{
			if (Count > 0)
			{
				Writer.Write(new string(' ', Count));
			}
		}

		static Text()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
			DefaultTextLineBreakStyle = TTextLineBreakStyle.tlbsCRLF;
		}
	}

	/// <summary>
	/// Adds no members to ERuntimeError; handlers tell it apart only by catching this type.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class EFileNotFound : ERuntimeError
	{
		/// <summary>
		/// Its FClassParent mirrors the base class. Reading ERuntimeErrorFactory.Instance runs that
		/// factory's static constructor first, so the link is set. The new Instance hides the base
		/// one, giving each factory class its own singleton.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EFileNotFoundFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new EFileNotFound.EFileNotFoundFactory Instance;
			
			public virtual object Create()
			{
				object _result = new EFileNotFound();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new EFileNotFound(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new EFileNotFound(message, innerException);
				return _result;
			}

			public EFileNotFoundFactory()
			{
				FInstanceTypeHandle = typeof(EFileNotFound).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static EFileNotFoundFactory()
			{
				EFileNotFound.EFileNotFoundFactory.Instance = new EFileNotFound.EFileNotFoundFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EFileNotFound).TypeHandle);
			}
		}

		static EFileNotFound()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public EFileNotFound()
		{
		}

		public EFileNotFound(string message) : base(message)
		{
		}

		public EFileNotFound(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Base of the runtime error exceptions; its constructors pass straight to Exception.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class ERuntimeError : Exception
	{
		/// <summary>
		/// Root factory: it sets no FClassParent, while every subclass factory shown points here.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ERuntimeErrorFactory : ClassReference
		{
			public static ERuntimeError.ERuntimeErrorFactory Instance;
			
			public virtual object Create()
			{
				object _result = new ERuntimeError();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new ERuntimeError(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new ERuntimeError(message, innerException);
				return _result;
			}

			public ERuntimeErrorFactory()
			{
				FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle;
			}
			static ERuntimeErrorFactory()
			{
				ERuntimeError.ERuntimeErrorFactory.Instance = new ERuntimeError.ERuntimeErrorFactory();
				RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
			}
		}

		static ERuntimeError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public ERuntimeError()
		{
		}

		public ERuntimeError(string message) : base(message)
		{
		}

		public ERuntimeError(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Same shape and factory wiring as EFileNotFound.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class EInvalidFilename : ERuntimeError
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EInvalidFilenameFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new EInvalidFilename.EInvalidFilenameFactory Instance;
			
			public virtual object Create()
			{
				object _result = new EInvalidFilename();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new EInvalidFilename(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new EInvalidFilename(message, innerException);
				return _result;
			}

			public EInvalidFilenameFactory()
			{
				FInstanceTypeHandle = typeof(EInvalidFilename).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static EInvalidFilenameFactory()
			{
				EInvalidFilename.EInvalidFilenameFactory.Instance = new EInvalidFilename.EInvalidFilenameFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EInvalidFilename).TypeHandle);
			}
		}

		static EInvalidFilename()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public EInvalidFilename()
		{
		}

		public EInvalidFilename(string message) : base(message)
		{
		}

		public EInvalidFilename(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Same shape and factory wiring as EFileNotFound.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class ETooManyOpenFiles : ERuntimeError
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ETooManyOpenFilesFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new ETooManyOpenFiles.ETooManyOpenFilesFactory Instance;
			
			public virtual object Create()
			{
				object _result = new ETooManyOpenFiles();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new ETooManyOpenFiles(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new ETooManyOpenFiles(message, innerException);
				return _result;
			}

			public ETooManyOpenFilesFactory()
			{
				FInstanceTypeHandle = typeof(ETooManyOpenFiles).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static ETooManyOpenFilesFactory()
			{
				ETooManyOpenFiles.ETooManyOpenFilesFactory.Instance = new ETooManyOpenFiles.ETooManyOpenFilesFactory();
				RuntimeHelpers.RunClassConstructor(typeof(ETooManyOpenFiles).TypeHandle);
			}
		}

		static ETooManyOpenFiles()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public ETooManyOpenFiles()
		{
		}

		public ETooManyOpenFiles(string message) : base(message)
		{
		}

		public ETooManyOpenFiles(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Same shape and factory wiring as EFileNotFound.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class EAccessDenied : ERuntimeError
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EAccessDeniedFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new EAccessDenied.EAccessDeniedFactory Instance;
			
			public virtual object Create()
			{
				object _result = new EAccessDenied();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new EAccessDenied(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new EAccessDenied(message, innerException);
				return _result;
			}

			public EAccessDeniedFactory()
			{
				FInstanceTypeHandle = typeof(EAccessDenied).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static EAccessDeniedFactory()
			{
				EAccessDenied.EAccessDeniedFactory.Instance = new EAccessDenied.EAccessDeniedFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EAccessDenied).TypeHandle);
			}
		}

		static EAccessDenied()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public EAccessDenied()
		{
		}

		public EAccessDenied(string message) : base(message)
		{
		}

		public EAccessDenied(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Same shape and factory wiring as EFileNotFound.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class EEndOfFile : ERuntimeError
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EEndOfFileFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new EEndOfFile.EEndOfFileFactory Instance;
			
			public virtual object Create()
			{
				object _result = new EEndOfFile();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new EEndOfFile(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new EEndOfFile(message, innerException);
				return _result;
			}

			public EEndOfFileFactory()
			{
				FInstanceTypeHandle = typeof(EEndOfFile).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static EEndOfFileFactory()
			{
				EEndOfFile.EEndOfFileFactory.Instance = new EEndOfFile.EEndOfFileFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EEndOfFile).TypeHandle);
			}
		}

		static EEndOfFile()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public EEndOfFile()
		{
		}

		public EEndOfFile(string message) : base(message)
		{
		}

		public EEndOfFile(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Same shape and factory wiring as EFileNotFound.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class EDiskFull : ERuntimeError
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EDiskFullFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new EDiskFull.EDiskFullFactory Instance;
			
			public virtual object Create()
			{
				object _result = new EDiskFull();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new EDiskFull(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new EDiskFull(message, innerException);
				return _result;
			}

			public EDiskFullFactory()
			{
				FInstanceTypeHandle = typeof(EDiskFull).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static EDiskFullFactory()
			{
				EDiskFull.EDiskFullFactory.Instance = new EDiskFull.EDiskFullFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EDiskFull).TypeHandle);
			}
		}

		static EDiskFull()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public EDiskFull()
		{
		}

		public EDiskFull(string message) : base(message)
		{
		}

		public EDiskFull(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Same shape and factory wiring as EFileNotFound.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class EFileNotOpenForInput : ERuntimeError
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EFileNotOpenForInputFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new EFileNotOpenForInput.EFileNotOpenForInputFactory Instance;
			
			public virtual object Create()
			{
				object _result = new EFileNotOpenForInput();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new EFileNotOpenForInput(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new EFileNotOpenForInput(message, innerException);
				return _result;
			}

			public EFileNotOpenForInputFactory()
			{
				FInstanceTypeHandle = typeof(EFileNotOpenForInput).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static EFileNotOpenForInputFactory()
			{
				EFileNotOpenForInput.EFileNotOpenForInputFactory.Instance = new EFileNotOpenForInput.EFileNotOpenForInputFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EFileNotOpenForInput).TypeHandle);
			}
		}

		static EFileNotOpenForInput()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public EFileNotOpenForInput()
		{
		}

		public EFileNotOpenForInput(string message) : base(message)
		{
		}

		public EFileNotOpenForInput(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Same shape and factory wiring as EFileNotFound.
	/// </summary>
	[TUnitName("Elrevia.Delphi.System")]
	public class EFileNotOpenForOutput : ERuntimeError
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EFileNotOpenForOutputFactory : ERuntimeError.ERuntimeErrorFactory
		{
			public static new EFileNotOpenForOutput.EFileNotOpenForOutputFactory Instance;
			
			public virtual object Create()
			{
				object _result = new EFileNotOpenForOutput();
				return _result;
			}

			public virtual object Create(string message)
			{
				object _result = new EFileNotOpenForOutput(message);
				return _result;
			}

			public virtual object Create(string message, Exception innerException)
			{
				object _result = new EFileNotOpenForOutput(message, innerException);
				return _result;
			}

			public EFileNotOpenForOutputFactory()
			{
				FInstanceTypeHandle = typeof(EFileNotOpenForOutput).TypeHandle;
				FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
			}
			static EFileNotOpenForOutputFactory()
			{
				EFileNotOpenForOutput.EFileNotOpenForOutputFactory.Instance = new EFileNotOpenForOutput.EFileNotOpenForOutputFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EFileNotOpenForOutput).TypeHandle);
			}
		}

		static EFileNotOpenForOutput()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
		}

		public EFileNotOpenForOutput()
		{
		}

		public EFileNotOpenForOutput(string message) : base(message)
		{
		}

		public EFileNotOpenForOutput(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
