/*
 * Provides a forward enumerator over a TStrings list and a helper that detects a text encoding
 * from a byte buffer's preamble. The enumerator reads the list's Count and indexer on each step.
 * The class-level methods forward to TObjectHelper with the factory as Self.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.Classes")]
	public class TStringsEnumerator
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TStringsEnumeratorFactory : ClassReference
		{
			public static TStringsEnumerator.TStringsEnumeratorFactory Instance;
			
			public virtual object Create(TStrings AStrings)
			{
				return new TStringsEnumerator(AStrings);
			}

			public TStringsEnumeratorFactory()
			{
				FInstanceTypeHandle = typeof(TStringsEnumerator).TypeHandle;
			}
			static TStringsEnumeratorFactory()
			{
				Instance = new TStringsEnumerator.TStringsEnumeratorFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TStringsEnumerator).TypeHandle);
			}
		}
		internal TStrings FStrings;
		internal int FIndex;

		/// <summary>
		/// Starting at -1 means the first MoveNext lands on item 0, and Current is meaningful only
		/// after MoveNext returned true.
		/// </summary>
		public TStringsEnumerator(TStrings AStrings)
		{
			FIndex = -1;
			FStrings = AStrings;
		}

		public string GetCurrent()
		{
			return FStrings[FIndex];
		}

		/// <summary>
		/// Count is read on every call. With Count 2 the calls return true, true, then false with
		/// FIndex left at 1; an empty list returns false at once, since -1 &lt; -1 fails.
		/// </summary>
		public bool MoveNext()
		{
			bool _result = FIndex < FStrings.Count - 1;
			if (_result)
			{
				FIndex = FIndex + 1;
			}
			return _result;
		}

		[Browsable(false)]
		public string Current
		{
			get
			{
				return GetCurrent();
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class methods take the factory singleton as Self and forward to TObjectHelper.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(TStringsEnumeratorFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(TStringsEnumeratorFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TStringsEnumeratorFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)]
		public static Type ClassInfo(TStringsEnumeratorFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)]
		public static bool InheritsFrom(TStringsEnumeratorFactory Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(TStringsEnumeratorFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)]
		public static string MethodName(TStringsEnumeratorFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TStringsEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.Classes).TypeHandle);
		}
	}

	[ComVisible(false)]
	[CLSCompliant(false)]
	[TUnitName("Elrevia.Vcl.SysUtils")]
	[TClassHelper(typeof(Encoding))]
	public class TEncodingHelper : TClassHelperBase
	{
		/// <summary>
		/// A null array counts as empty, so an empty or null Signature matches any buffer, and a
		/// buffer shorter than the signature never matches. i runs from 1 to the signature length,
		/// compared at index i - 1.
		/// </summary>
		private static bool MatchesSignature([In] byte[] Buffer, [In] byte[] Signature)
		{
			int i, stop;
			bool _result = true;
			if ((Buffer != null ? Buffer.Length : 0) >= (Signature != null ? Signature.Length : 0))
			{
				stop = Signature != null ? Signature.Length : 0;
				i = 1;
				if (stop >= i)
				{
					stop = stop + 1;
					do
					{
						if (Buffer[i - 1] != Signature[i - 1])
						{
							_result = false;
							break;
						}
						i = i + 1;
					}
					while (i != stop);
				}
			}
			else
			{
				_result = false;
			}
			return _result;
		}


		/// <summary>
		/// With no encoding given, it tests the UTF-16 little-endian, UTF-16 big-endian and UTF-8
		/// preambles in that order, falls back to Encoding.Default, and returns the chosen
		/// preamble's length. A buffer opening with the UTF-8 preamble yields Encoding.UTF8 and 3.
		/// With an encoding given it is kept, and the result is its preamble length when the buffer
		/// starts with it, else 0.
		/// </summary>
		[TMethodAttribute(38)]
		public static int GetBufferEncoding([In] byte[] Buffer, ref Encoding AEncoding)
		{
			int _result = 0;
			byte[] Signature;
			if (AEncoding == null)
			{
				if (MatchesSignature(Buffer, Encoding.Unicode.GetPreamble()))
				{
					AEncoding = Encoding.Unicode;
				}
				else
				{
					if (MatchesSignature(Buffer, Encoding.BigEndianUnicode.GetPreamble()))
					{
						AEncoding = Encoding.BigEndianUnicode;
					}
					else
					{
						if (MatchesSignature(Buffer, Encoding.UTF8.GetPreamble()))
						{
							AEncoding = Encoding.UTF8;
						}
						else
						{
							AEncoding = Encoding.Default;
						}
					}
				}
				byte[] preamble = AEncoding.GetPreamble();
				_result = preamble != null ? preamble.Length : 0;
			}
			else
			{
				Signature = AEncoding.GetPreamble();
				if (MatchesSignature(Buffer, Signature))
				{
					_result = Signature != null ? Signature.Length : 0;
				}
			}
			return _result;
		}
	}
}
