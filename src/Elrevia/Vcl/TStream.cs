/*
 * Defines an abstract byte stream whose subclasses supply only Read, Write, Seek and SetSize;
 * every other member reaches the data through those four. The typed Read and Write overloads pack
 * values into small scratch arrays. Integers and chars are laid out little-endian with explicit
 * shifts, while float, double, and the 64-bit writes go through BitConverter. The Count forms
 * narrow a value to a field width or pad it by seeking past the extra bytes. ReadBuffer and
 * WriteBuffer wrap them and raise errors on short transfers, and CopyFrom, component streaming and
 * resource-header handling build on those. WriteResourceHeader must be followed by the body and
 * then FixupResourceHeader, which seeks back to patch the size.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
    /// <summary>
    /// Position, Size, Skip and every typed overload work only through the four abstract members,
    /// so a subclass must make Seek honour soBeginning, soCurrent and soEnd and return the
    /// resulting absolute position.
    /// </summary>
    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Classes")]
    public abstract class TStream
    {
        /// <summary>
        /// In this class it is reached only through the Size setter; GetSize does not use it.
        /// </summary>
        protected internal abstract void SetSize(long NewSize);
        /// <summary>
        /// Contract the rest of the class relies on: store up to Count bytes from Offset, advance
        /// the position, and return the number actually read. ReadBuffer and CopyFrom keep their
        /// own reference to the array, so they see the data only if the implementation fills the
        /// array it was given.
        /// </summary>
        public abstract int Read(ref byte[] Buffer, int Offset, int Count);
        /// <summary>
        /// Must return the number of bytes written; the typed overloads add skip distances to this
        /// return and WriteBuffer compares the total with the requested count.
        /// </summary>
        public abstract int Write([In] byte[] Buffer, int Offset, int Count);
        /// <summary>
        /// Must return the new absolute position, because GetPosition, Skip and GetSize take their
        /// answers from this return value.
        /// </summary>
        public abstract long Seek([In] long Offset, TSeekOrigin Origin);
        /// <summary>
        /// A zero-length relative seek reports the position without moving it.
        /// </summary>
        internal long GetPosition()
        {
            return Seek(0L, TSeekOrigin.soCurrent);
        }
        
        /// <summary>
        /// The position returned by Seek is discarded, so if a subclass clamps the target, the
        /// caller is not told.
        /// </summary>
        internal void SetPosition([In] long Pos)
        {
            Seek(Pos, TSeekOrigin.soBeginning);
        }
        
        /// <summary>
        /// Returns the distance the position really moved rather than Amount, so skipped bytes are
        /// counted like read or written ones. Example: at position 10 with Amount 6, Seek reports
        /// 16 and the result is 6; if the subclass stops at 12, the result is 2.
        /// </summary>
        internal int Skip(int Amount)
        {
            int result = (int)Position;
            result = (int)(Seek(Amount, TSeekOrigin.soCurrent) - result);
            return result;
        }
        
        /// <summary>
        /// Seeks to the end to learn the size, then restores the saved position with an absolute
        /// seek so the caller's position is unchanged; virtual so a subclass that knows its size
        /// can avoid the three seeks.
        /// </summary>
        protected internal virtual long GetSize()
        {
            long Pos = Seek(0L, TSeekOrigin.soCurrent);
            long result = Seek(0L, TSeekOrigin.soEnd);
            Seek(Pos, TSeekOrigin.soBeginning);
            return result;
        }
        
        /// <summary>
        /// Reads into the array from index 0.
        /// </summary>
        public virtual int Read(ref byte[] Buffer, int Count)
        {
            return Read(ref Buffer, 0, Count);
        }
        
        /// <summary>
        /// Buffer is assigned from the zeroed scratch array even when nothing was read, so at end
        /// of data it becomes 0 and only the returned count shows the difference.
        /// </summary>
        public int Read(ref byte Buffer)
        {
            int result;
            byte[] T = new byte[1];
            result = Read(ref T, 1);
            Buffer = T[0];
            return result;
        }
        
        /// <summary>
        /// Count is the field width in the stream: the first byte goes to Buffer and the other
        /// Count - 1 bytes are skipped, the result adding both amounts. Example: Count 4 reads one
        /// byte, skips three and returns 4 when both succeed. Count 0 reads nothing, leaves Buffer
        /// as it was and returns 0; a negative Count reads one byte and skips nothing.
        /// </summary>
        public int Read(ref byte Buffer, int Count)
        {
            int result;
            byte[] T = new byte[1];
            if (Count != 0)
            {
                result = Read(ref T, 1);
                if (Count > 1)
                {
                    result += Skip(Count - 1);
                }
                Buffer = T[0];
            }
            else
            {
                result = 0;
            }
            return result;
        }
        
        /// <summary>
        /// Consumes one byte; any non-zero value reads as true.
        /// </summary>
        public int Read(ref bool Buffer)
        {
            int result;
            byte[] T = new byte[1];
            result = Read(ref T, 1);
            Buffer = T[0] != 0;
            return result;
        }
        
        /// <summary>
        /// Same width rule as the byte form: the first byte decides the value, extra field bytes
        /// are skipped, and Count 0 leaves Buffer untouched.
        /// </summary>
        public int Read(ref bool Buffer, int Count)
        {
            int result;
            byte[] T = new byte[1];
            if (Count != 0)
            {
                result = Read(ref T, 1);
                if (Count > 1)
                {
                    result += Skip(Count - 1);
                }
                Buffer = T[0] != 0;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        
        /// <summary>
        /// Low byte first, so bytes 0x41 0x00 give 'A' regardless of the machine's byte order.
        /// </summary>
        public int Read(ref char Buffer)
        {
            int result;
            byte[] T = new byte[2];
            result = Read(ref T, 2);
            Buffer = (char)(T[0] | T[1] << 8);
            return result;
        }
        
        /// <summary>
        /// A field wider than two bytes is cut to two read bytes plus B skipped ones; a narrower
        /// one fills only the low byte. Example: Count 5 sets B to 3, reads two bytes and returns 2
        /// + 3; Count 1 yields a char from 0 to 255.
        /// </summary>
        public int Read(ref char Buffer, int Count)
        {
            int B, R;
            byte[] T = new byte[2];
            B = 0;
            if (Count > 2)
            {
                B = Count - 2;
                Count = 2;
            }
            if (Count != 0)
            {
                // The high byte must be zero when Count is 1 so the single byte is zero-extended.
                T[1] = 0;
                R = Read(ref T, Count);
                Buffer = (char)(T[0] | T[1] << 8);
                if (B != 0)
                {
                    R += Skip(B);
                }
            }
            else
            {
                R = 0;
            }
            return R;
        }
        
        /// <summary>
        /// One byte, cast directly to AnsiChar.
        /// </summary>
        public int Read(ref Elrevia.Delphi.AnsiChar Buffer)
        {
            int result;
            byte[] T = new byte[1];
            result = Read(ref T, 1);
            Buffer = (Elrevia.Delphi.AnsiChar)T[0];
            return result;
        }
        
        /// <summary>
        /// Width handling matches the byte form: one byte read, Count - 1 skipped, nothing done for
        /// Count 0.
        /// </summary>
        public int Read(ref Elrevia.Delphi.AnsiChar Buffer, int Count)
        {
            int result;
            byte[] T = new byte[1];
            if (Count != 0)
            {
                result = Read(ref T, 1);
                if (Count > 1)
                {
                    result += Skip(Count - 1);
                }
                Buffer = (Elrevia.Delphi.AnsiChar)T[0];
            }
            else
            {
                result = 0;
            }
            return result;
        }
        
        /// <summary>
        /// The byte is reinterpreted, so 0xFF reads as -1.
        /// </summary>
        public int Read(ref sbyte Buffer)
        {
            int result;
            byte[] T = new byte[1];
            result = Read(ref T, 1);
            Buffer = (sbyte)T[0];
            return result;
        }
        
        /// <summary>
        /// Width handling matches the byte form; the kept byte is reinterpreted as signed.
        /// </summary>
        public int Read(ref sbyte Buffer, int Count)
        {
            int result;
            byte[] T = new byte[1];
            if (Count != 0)
            {
                result = Read(ref T, 1);
                if (Count > 1)
                {
                    result += Skip(Count - 1);
                }
                Buffer = (sbyte)T[0];
            }
            else
            {
                result = 0;
            }
            return result;
        }
        
        /// <summary>
        /// Little-endian: bytes 0xFE 0xFF combine to 0xFFFE, which the cast to short turns into -2.
        /// </summary>
        public int Read(ref short Buffer)
        {
            int result;
            byte[] T = new byte[2];
            result = Read(ref T, 2);
            Buffer = (short)(T[0] | T[1] << 8);
            return result;
        }
        
        /// <summary>
        /// With Count 1 only the low byte is filled and the value is zero-extended, not
        /// sign-extended, so a single byte 0xFF reads as 255 rather than -1; Count above 2 reads
        /// two bytes and skips the rest.
        /// </summary>
        public int Read(ref short Buffer, int Count)
        {
            int B, R;
            byte[] T = new byte[2];
            B = 0;
            if (Count > 2)
            {
                B = Count - 2;
                Count = 2;
            }
            if (Count != 0)
            {
                T[1] = 0;
                R = Read(ref T, Count);
                Buffer = (short)(T[0] | T[1] << 8);
                if (B != 0)
                {
                    R += Skip(B);
                }
            }
            else
            {
                R = 0;
            }
            return R;
        }
        
        /// <summary>
        /// Two bytes, low first, as in the short form but without a sign.
        /// </summary>
        public int Read(ref ushort Buffer)
        {
            int result;
            byte[] T = new byte[2];
            result = Read(ref T, 2);
            Buffer = (ushort)(T[0] | T[1] << 8);
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the short form.
        /// </summary>
        public int Read(ref ushort Buffer, int Count)
        {
            int B, R;
            byte[] T = new byte[2];
            B = 0;
            if (Count > 2)
            {
                B = Count - 2;
                Count = 2;
            }
            if (Count != 0)
            {
                T[1] = 0;
                R = Read(ref T, Count);
                Buffer = (ushort)(T[0] | T[1] << 8);
                if (B != 0)
                {
                    R += Skip(B);
                }
            }
            else
            {
                R = 0;
            }
            return R;
        }
        
        /// <summary>
        /// Four bytes, low first; if fewer arrive, the missing high bytes stay zero and only the
        /// returned count reveals the shortfall.
        /// </summary>
        public int Read(ref int Buffer)
        {
            int result;
            byte[] T = new byte[4];
            result = Read(ref T, 4);
            Buffer = T[0] | (T[1] << 8) | (T[2] << 16) | (T[3] << 24);
            return result;
        }
        
        /// <summary>
        /// A narrow field fills only the low bytes and a wide one reads four and skips the rest.
        /// Example: Count 2 with bytes 0x34 0x12 gives 0x1234; Count 6 reads four bytes, skips two
        /// and returns 6.
        /// </summary>
        public int Read(ref int Buffer, int Count)
        {
            int B, R;
            byte[] T = new byte[4];
            B = 0;
            if (Count > 4)
            {
                B = Count - 4;
                Count = 4;
            }
            if (Count != 0)
            {
                // Upper bytes must be zero for a Count below 4 to zero-extend the value.
                T[1] = 0;
                T[2] = 0;
                T[3] = 0;
                R = Read(ref T, Count);
                Buffer = T[0] | (T[1] << 8) | (T[2] << 16) | (T[3] << 24);
                if (B != 0)
                {
                    R += Skip(B);
                }
            }
            else
            {
                R = 0;
            }
            return R;
        }
        
        /// <summary>
        /// Each byte is shifted into place and cast to uint before the bitwise or.
        /// </summary>
        public int Read(ref uint Buffer)
        {
            int result;
            byte[] T = new byte[4];
            result = Read(ref T, 4);
            Buffer = (uint)T[0] | ((uint)(T[1] << 8)) | ((uint)(T[2] << 16)) | ((uint)(T[3] << 24));
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the int form, without a sign.
        /// </summary>
        public int Read(ref uint Buffer, int Count)
        {
            int B, R;
            byte[] T = new byte[4];
            B = 0;
            if (Count > 4)
            {
                B = Count - 4;
                Count = 4;
            }
            if (Count != 0)
            {
                T[1] = 0;
                T[2] = 0;
                T[3] = 0;
                R = Read(ref T, Count);
                Buffer = (uint)T[0] | ((uint)(T[1] << 8)) | ((uint)(T[2] << 16)) | ((uint)(T[3] << 24));
                if (B != 0)
                {
                    R += Skip(B);
                }
            }
            else
            {
                R = 0;
            }
            return R;
        }
        
        /// <summary>
        /// Every byte is widened to ulong before shifting; C# masks an int shift count to five
        /// bits, so shifting an int by 32 to 56 would not place the upper bytes.
        /// </summary>
        public int Read(ref long Buffer)
        {
            int result;
            byte[] T = new byte[8];
            result = Read(ref T, 8);
            Buffer = (long)((ulong)T[0]) | ((long)((ulong)T[1] << 8)) | ((long)((ulong)T[2] << 16)) | ((long)((ulong)T[3] << 24)) | ((long)((ulong)T[4] << 32)) | ((long)((ulong)T[5] << 40)) | ((long)((ulong)T[6] << 48)) | ((long)((ulong)T[7] << 56));
            return result;
        }
        
        /// <summary>
        /// Narrow fields zero-extend from the low bytes, and fields above 8 bytes read eight and
        /// skip the rest.
        /// </summary>
        public int Read(ref long Buffer, int Count)
        {
            int B, R;
            byte[] T = new byte[8];
            B = 0;
            if (Count > 8)
            {
                B = Count - 8;
                Count = 8;
            }
            if (Count != 0)
            {
                // Clearing the seven upper bytes makes a Count below 8 zero-extend.
                T[1] = 0;
                T[2] = 0;
                T[3] = 0;
                T[4] = 0;
                T[5] = 0;
                T[6] = 0;
                T[7] = 0;
                R = Read(ref T, Count);
                Buffer = (long)((ulong)T[0]) | ((long)((ulong)T[1] << 8)) | ((long)((ulong)T[2] << 16)) | ((long)((ulong)T[3] << 24)) | ((long)((ulong)T[4] << 32)) | ((long)((ulong)T[5] << 40)) | ((long)((ulong)T[6] << 48)) | ((long)((ulong)T[7] << 56));
                if (B != 0)
                {
                    R += Skip(B);
                }
            }
            else
            {
                R = 0;
            }
            return R;
        }
        
        /// <summary>
        /// Same widening to ulong as the long form so the shifts by 32 to 56 keep every byte.
        /// </summary>
        public int Read(ref ulong Buffer)
        {
            int result;
            byte[] T = new byte[8];
            result = Read(ref T, 8);
            Buffer = (ulong)T[0] | ((ulong)T[1] << 8) | ((ulong)T[2] << 16) | ((ulong)T[3] << 24) | ((ulong)T[4] << 32) | ((ulong)T[5] << 40) | ((ulong)T[6] << 48) | ((ulong)T[7] << 56);
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the long form.
        /// </summary>
        public int Read(ref ulong Buffer, int Count)
        {
            int B, R;
            byte[] T = new byte[8];
            B = 0;
            if (Count > 8)
            {
                B = Count - 8;
                Count = 8;
            }
            if (Count != 0)
            {
                T[1] = 0;
                T[2] = 0;
                T[3] = 0;
                T[4] = 0;
                T[5] = 0;
                T[6] = 0;
                T[7] = 0;
                R = Read(ref T, Count);
                Buffer = (ulong)T[0] | ((ulong)T[1] << 8) | ((ulong)T[2] << 16) | ((ulong)T[3] << 24) | ((ulong)T[4] << 32) | ((ulong)T[5] << 40) | ((ulong)T[6] << 48) | ((ulong)T[7] << 56);
                if (B != 0)
                {
                    R += Skip(B);
                }
            }
            else
            {
                R = 0;
            }
            return R;
        }
        
        /// <summary>
        /// Unlike the integer overloads, the bytes go through BitConverter, which uses the
        /// machine's byte order, so the stored layout matches the integers' little-endian order
        /// only on little-endian machines.
        /// </summary>
        public int Read(ref float Buffer)
        {
            int result;
            byte[] T = new byte[4];
            result = Read(ref T, 4);
            Buffer = System.BitConverter.ToSingle(T, 0);
            return result;
        }
        
        /// <summary>
        /// Only a 4-byte field is decoded; any other Count sets Buffer to 0 and skips Count bytes,
        /// returning the skip distance. Example: Count 8 gives 0 and moves eight bytes on; Count 0
        /// gives 0 and moves nothing.
        /// </summary>
        public int Read(ref float Buffer, int Count)
        {
            int result;
            byte[] T = new byte[4];
            if (Count != 4)
            {
                Buffer = 0f;
                result = Skip(Count);
            }
            else
            {
                result = Read(ref T, 4);
                Buffer = System.BitConverter.ToSingle(T, 0);
            }
            return result;
        }
        
        /// <summary>
        /// Eight bytes decoded by BitConverter in machine byte order.
        /// </summary>
        public int Read(ref double Buffer)
        {
            int result;
            byte[] T = new byte[8];
            result = Read(ref T, 8);
            Buffer = System.BitConverter.ToDouble(T, 0);
            return result;
        }
        
        /// <summary>
        /// Only an 8-byte field is decoded; any other width yields 0.0 and is skipped.
        /// </summary>
        public int Read(ref double Buffer, int Count)
        {
            int result;
            byte[] T = new byte[8];
            if (Count == 8)
            {
                result = Read(ref T, 8);
                Buffer = System.BitConverter.ToDouble(T, 0);
            }
            else
            {
                Buffer = 0.0;
                result = Skip(Count);
            }
            return result;
        }
        
        /// <summary>
        /// Reads a fixed 10-byte field and passes all ten bytes to
        /// Elrevia.Delphi.Units.System.ExtendedAsBytesToDouble.
        /// </summary>
        public int ReadExtended([Extended] ref double Buffer)
        {
            int result;
            byte[] T = new byte[10];
            result = Read(ref T, 10);
            Buffer = Elrevia.Delphi.Units.System.ExtendedAsBytesToDouble(T);
            return result;
        }
        
        /// <summary>
        /// Accepts two widths. Count 8 reads eight bytes into the 10-byte array and BitConverter
        /// decodes them from index 0, and Count 10 uses the extended conversion. Any other Count
        /// yields 0.0 and is skipped.
        /// </summary>
        public int ReadExtendedCount([Extended] ref double Buffer, int Count)
        {
            int result;
            byte[] T = new byte[10];
            if (Count == 8)
            {
                result = Read(ref T, 8);
                Buffer = System.BitConverter.ToDouble(T, 0);
            }
            else
            {
                if (Count == 10)
                {
                    result = Read(ref T, 10);
                    Buffer = Elrevia.Delphi.Units.System.ExtendedAsBytesToDouble(T);
                }
                else
                {
                    Buffer = 0.0;
                    result = Skip(Count);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Writes from array index 0.
        /// </summary>
        public virtual int Write([In] byte[] Buffer, int Count)
        {
            return Write(Buffer, 0, Count);
        }
        
        /// <summary>
        /// One byte through a scratch array; the result is Write's own count.
        /// </summary>
        public int Write([In] byte Buffer)
        {
            int result;
            byte[] T = new byte[1];
            T[0] = Buffer;
            result = Write(T, 1);
            return result;
        }
        
        /// <summary>
        /// Writes at most one byte and crosses the rest of a wider field by seeking, so those
        /// stream bytes are passed over, not zero-filled; what seeking past the end does is up to
        /// the subclass. Example: Count 3 writes one byte, skips two and returns 1 + 2. Count 0
        /// hands Write a zero length and skips nothing.
        /// </summary>
        public int Write([In] byte Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[1];
            R = Count;
            if (R > 1)
            {
                R = 1;
            }
            T[0] = Buffer;
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// True is stored as 1 and false as 0.
        /// </summary>
        public int Write([In] bool Buffer)
        {
            int result;
            byte[] T = new byte[1];
            T[0] = (byte)((Buffer) ? 1 : 0);
            result = Write(T, 1);
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the byte form.
        /// </summary>
        public int Write([In] bool Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[1];
            R = Count;
            if (R > 1)
            {
                R = 1;
            }
            T[0] = (byte)((Buffer) ? 1 : 0);
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Low byte first, matching Read(ref char).
        /// </summary>
        public int Write([In] char Buffer)
        {
            int result;
            byte[] T = new byte[2];
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            result = Write(T, 2);
            return result;
        }
        
        /// <summary>
        /// Count 1 writes only the low byte; Count above 2 writes both and skips the remainder.
        /// </summary>
        public int Write([In] char Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[2];
            R = Count;
            if (R > 2)
            {
                R = 2;
            }
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// The AnsiChar is cast to its single byte.
        /// </summary>
        public int Write([In] Elrevia.Delphi.AnsiChar Buffer)
        {
            int result;
            byte[] T = new byte[1];
            T[0] = (byte)Buffer;
            result = Write(T, 1);
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the byte form.
        /// </summary>
        public int Write([In] Elrevia.Delphi.AnsiChar Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[1];
            R = Count;
            if (R > 1)
            {
                R = 1;
            }
            T[0] = (byte)Buffer;
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// The cast keeps the bit pattern, so -1 is stored as 0xFF.
        /// </summary>
        public int Write([In] sbyte Buffer)
        {
            int result;
            byte[] T = new byte[1];
            T[0] = (byte)Buffer;
            result = Write(T, 1);
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the byte form.
        /// </summary>
        public int Write([In] sbyte Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[1];
            R = Count;
            if (R > 1)
            {
                R = 1;
            }
            T[0] = (byte)Buffer;
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// The shift and mask split the value into two bytes, stored low first.
        /// </summary>
        public int Write([In] short Buffer)
        {
            int result;
            byte[] T = new byte[2];
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            result = Write(T, 2);
            return result;
        }
        
        /// <summary>
        /// Count 1 writes only the low byte, the part Read(ref short, 1) reads back.
        /// </summary>
        public int Write([In] short Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[2];
            R = Count;
            if (R > 2)
            {
                R = 2;
            }
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Two bytes, low first.
        /// </summary>
        public int Write([In] ushort Buffer)
        {
            int result;
            byte[] T = new byte[2];
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            result = Write(T, 2);
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the short form.
        /// </summary>
        public int Write([In] ushort Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[2];
            R = Count;
            if (R > 2)
            {
                R = 2;
            }
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Bytes are taken with shifts, so the stored layout is little-endian on any machine.
        /// </summary>
        public int Write([In] int Buffer)
        {
            int result;
            byte[] T = new byte[4];
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            T[2] = (byte)(Buffer >> 16 & 255);
            T[3] = (byte)(Buffer >> 24 & 255);
            result = Write(T, 4);
            return result;
        }
        
        /// <summary>
        /// Example: value 0x12345678 with Count 2 writes 0x78 0x56 only and returns 2; with Count 6
        /// it writes four bytes, skips two and returns 6.
        /// </summary>
        public int Write([In] int Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[4];
            R = Count;
            if (R > 4)
            {
                R = 4;
            }
            T[0] = (byte)((uint)Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            T[2] = (byte)(Buffer >> 16 & 255);
            T[3] = (byte)(Buffer >> 24 & 255);
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Same layout as the int form.
        /// </summary>
        public int Write([In] uint Buffer)
        {
            int result;
            byte[] T = new byte[4];
            T[0] = (byte)(Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            T[2] = (byte)(Buffer >> 16 & 255);
            T[3] = (byte)(Buffer >> 24 & 255);
            result = Write(T, 4);
            return result;
        }
        
        /// <summary>
        /// Same narrowing and skipping as the int form.
        /// </summary>
        public int Write([In] uint Buffer, int Count)
        {
            int R, L;
            byte[] T = new byte[4];
            R = Count;
            if (R > 4)
            {
                R = 4;
            }
            T[0] = (byte)(Buffer & 255);
            T[1] = (byte)(Buffer >> 8 & 255);
            T[2] = (byte)(Buffer >> 16 & 255);
            T[3] = (byte)(Buffer >> 24 & 255);
            L = Write(T, R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Unlike the smaller integers, these bytes come from BitConverter and follow the machine's
        /// byte order.
        /// </summary>
        public int Write([In] long Buffer)
        {
            return Write(System.BitConverter.GetBytes(Buffer), 8);
        }
        
        /// <summary>
        /// A Count below 8 writes the first R bytes of the BitConverter array; on a little-endian
        /// machine those are the low-order bytes, so 0x0102 with Count 2 writes 0x02 0x01.
        /// </summary>
        public int Write([In] long Buffer, int Count)
        {
            int R = Count;
            if (R > 8)
            {
                R = 8;
            }
            int L = Write(System.BitConverter.GetBytes(Buffer), R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Eight BitConverter bytes in machine order.
        /// </summary>
        public int Write([In] ulong Buffer)
        {
            return Write(System.BitConverter.GetBytes(Buffer), 8);
        }
        
        /// <summary>
        /// Same narrowing and skipping as the long form.
        /// </summary>
        public int Write([In] ulong Buffer, int Count)
        {
            int R = Count;
            if (R > 8)
            {
                R = 8;
            }
            int L = Write(System.BitConverter.GetBytes(Buffer), R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Four BitConverter bytes in machine order, matching Read(ref float).
        /// </summary>
        public int Write([In] float Buffer)
        {
            return Write(System.BitConverter.GetBytes(Buffer), 4);
        }
        
        /// <summary>
        /// A Count below 4 writes only a leading part of the float's bytes, which Read(ref float,
        /// Count) does not decode for such widths.
        /// </summary>
        public int Write([In] float Buffer, int Count)
        {
            int R = Count;
            if (R > 4)
            {
                R = 4;
            }
            int L = Write(System.BitConverter.GetBytes(Buffer), R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Eight BitConverter bytes in machine order, matching Read(ref double).
        /// </summary>
        public int Write([In] double Buffer)
        {
            return Write(System.BitConverter.GetBytes(Buffer), 8);
        }
        
        /// <summary>
        /// Same narrowing and skipping as the long form.
        /// </summary>
        public int Write([In] double Buffer, int Count)
        {
            int R = Count;
            if (R > 8)
            {
                R = 8;
            }
            int L = Write(System.BitConverter.GetBytes(Buffer), R);
            if (R < Count)
            {
                L += Skip(Count - R);
            }
            return L;
        }
        
        /// <summary>
        /// Writes the ten bytes produced by DoubleToExtendedAsBytes, the counterpart of
        /// ReadExtended.
        /// </summary>
        public int WriteExtended([In] [Extended] double Buffer)
        {
            return Write(Elrevia.Delphi.Units.System.DoubleToExtendedAsBytes(Buffer), 10);
        }
        
        /// <summary>
        /// Mirrors ReadExtendedCount: 8 writes the BitConverter double, 10 writes the extended
        /// bytes, and any other Count writes nothing but skips Count bytes and returns that
        /// distance.
        /// </summary>
        public int WriteExtendedCount([In] [Extended] double Buffer, int Count)
        {
            int result;
            if (Count == 8)
            {
                result = Write(System.BitConverter.GetBytes(Buffer), 8);
            }
            else
            {
                if (Count == 10)
                {
                    result = Write(Elrevia.Delphi.Units.System.DoubleToExtendedAsBytes(Buffer), 10);
                }
                else
                {
                    result = Skip(Count);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Turns a short read into EReadError, and Count 0 returns without calling Read. Buffer is
        /// a by-value parameter, so the caller sees the data only if Read fills this same array.
        /// </summary>
        public void ReadBuffer(byte[] Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        /// <summary>
        /// The fixed-width checks compare with the type's size: 1 for byte, bool, AnsiChar and
        /// sbyte, 2 for char, short and ushort, 4 for int, uint and float, 8 for long, ulong and
        /// double.
        /// </summary>
        public void ReadBuffer(ref byte Buffer)
        {
            if (Read(ref Buffer) != 1)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        /// <summary>
        /// The Count forms require read plus skipped bytes to equal Count; Count 0 does nothing and
        /// leaves Buffer unchanged.
        /// </summary>
        public void ReadBuffer(ref byte Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref bool Buffer)
        {
            if (Read(ref Buffer) != 1)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref bool Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref char Buffer)
        {
            if (Read(ref Buffer) != 2)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        /// <summary>
        /// A wide field passes only if both the two-byte read and the skip of the rest complete.
        /// </summary>
        public void ReadBuffer(ref char Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref Elrevia.Delphi.AnsiChar Buffer)
        {
            if (Read(ref Buffer) != 1)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref Elrevia.Delphi.AnsiChar Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref sbyte Buffer)
        {
            if (Read(ref Buffer) != 1)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref sbyte Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref short Buffer)
        {
            if (Read(ref Buffer) != 2)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref short Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref ushort Buffer)
        {
            if (Read(ref Buffer) != 2)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref ushort Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref int Buffer)
        {
            if (Read(ref Buffer) != 4)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        /// <summary>
        /// Count 2 is a valid narrow field: two bytes are read, the upper ones are zero, and no
        /// error is raised.
        /// </summary>
        public void ReadBuffer(ref int Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref uint Buffer)
        {
            if (Read(ref Buffer) != 4)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref uint Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref long Buffer)
        {
            if (Read(ref Buffer) != 8)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref long Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref ulong Buffer)
        {
            if (Read(ref Buffer) != 8)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        public void ReadBuffer(ref ulong Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref float Buffer)
        {
            if (Read(ref Buffer) != 4)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        /// <summary>
        /// For widths other than 4, Read(ref float, Count) returns the skip distance, so this
        /// succeeds with Buffer set to 0 whenever the skip covers Count bytes.
        /// </summary>
        public void ReadBuffer(ref float Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        public void ReadBuffer(ref double Buffer)
        {
            if (Read(ref Buffer) != 8)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        /// <summary>
        /// As with float, widths other than 8 pass when the skip covers Count bytes, and Buffer
        /// becomes 0.0.
        /// </summary>
        public void ReadBuffer(ref double Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Read(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        /// <summary>
        /// All ten bytes of the extended field must be read.
        /// </summary>
        public void ReadExtendedBuffer([Extended] ref double Buffer)
        {
            if (ReadExtended(ref Buffer) != 10)
            {
                throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
            }
        }
        
        /// <summary>
        /// Only widths 8 and 10 decode a value; other widths are checked against the skip distance.
        /// </summary>
        public void ReadExtendedBufferCount([Extended] ref double Buffer, int Count)
        {
            if (Count != 0)
            {
                if (ReadExtendedCount(ref Buffer, Count) != Count)
                {
                    throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SReadError"));
                }
            }
        }
        
        /// <summary>
        /// Write-side twin of ReadBuffer: a return other than Count raises EWriteError, and Count 0
        /// writes nothing.
        /// </summary>
        public void WriteBuffer([In] byte[] Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] byte Buffer)
        {
            if (Write(Buffer) != 1)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        /// <summary>
        /// For a field wider than the value, the check covers the written bytes plus the skipped
        /// ones, so a skip that falls short also raises EWriteError.
        /// </summary>
        public void WriteBuffer([In] byte Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] bool Buffer)
        {
            if (Write(Buffer) != 1)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] bool Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] char Buffer)
        {
            if (Write(Buffer) != 2)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] char Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] Elrevia.Delphi.AnsiChar Buffer)
        {
            if (Write(Buffer) != 1)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] Elrevia.Delphi.AnsiChar Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] sbyte Buffer)
        {
            if (Write(Buffer) != 1)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] sbyte Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] short Buffer)
        {
            if (Write(Buffer) != 2)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] short Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] ushort Buffer)
        {
            if (Write(Buffer) != 2)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] ushort Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        /// <summary>
        /// Passes width 4 explicitly; Write(int, 4) writes all four bytes with no skip, the same as
        /// the single-argument form.
        /// </summary>
        public void WriteBuffer([In] int Buffer)
        {
            if (Write(Buffer, 4) != 4)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] int Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] uint Buffer)
        {
            if (Write(Buffer) != 4)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] uint Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] long Buffer)
        {
            if (Write(Buffer) != 8)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] long Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] ulong Buffer)
        {
            if (Write(Buffer) != 8)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] ulong Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] float Buffer)
        {
            if (Write(Buffer) != 4)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] float Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        public void WriteBuffer([In] double Buffer)
        {
            if (Write(Buffer) != 8)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        public void WriteBuffer([In] double Buffer, int Count)
        {
            if (Count != 0)
            {
                if (Write(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        /// <summary>
        /// All ten extended bytes must be written.
        /// </summary>
        public void WriteExtendedBuffer([In] [Extended] double Buffer)
        {
            if (WriteExtended(Buffer) != 10)
            {
                throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
            }
        }
        
        /// <summary>
        /// Success depends on WriteExtendedCount returning Count: written bytes for widths 8 and
        /// 10, otherwise the skip distance.
        /// </summary>
        public void WriteExtendedBufferCount([In] [Extended] double Buffer, int Count)
        {
            if (Count != 0)
            {
                if (WriteExtendedCount(Buffer, Count) != Count)
                {
                    throw new EWriteError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SWriteError"));
                }
            }
        }
        
        /// <summary>
        /// Copies Count bytes from Source's current position into this stream in chunks of at most
        /// 61440 bytes and returns the total requested. Example: Count 150000 copies 61440, 61440,
        /// then 27120. Any short read or write raises EReadError or EWriteError partway, leaving
        /// the bytes copied so far in place.
        /// </summary>
        public long CopyFrom(TStream Source, long Count)
        {
            // Count 0 means copy all of Source: it is rewound to 0 and its Size becomes the count;
            // an empty Source then copies nothing and returns 0.
            if (Count == 0L)
            {
                Source.Position = 0L;
                Count = Source.Size;
            }
            int BufSize, N;
            long T = Count;
            // The buffer never exceeds 61440 bytes, and a smaller request allocates exactly Count
            // bytes.
            if (Count > 61440L)
            {
                BufSize = 61440;
            }
            else
            {
                BufSize = (int)Count;
            }
            // A negative size from the cast is replaced by an empty array so the allocation does
            // not throw.
            byte[] Buffer = new byte[BufSize < 0 ? 0 : BufSize];
            while (Count != 0L)
            {
                if (Count > BufSize)
                {
                    N = BufSize;
                }
                else
                {
                    N = (int)Count;
                }
                // ReadBuffer throws rather than returning a short count, so each loop pass writes
                // exactly N bytes.
                Source.ReadBuffer(Buffer, N);
                WriteBuffer(Buffer, N);
                Count -= N;
            }
            // T holds the count after the Count 0 substitution, so a whole-stream copy returns
            // Source's size.
            return T;
        }
        
        /// <summary>
        /// A TCLRStreamWrapper is unwrapped to its Handle instead of being wrapped again; any other
        /// TStream is adapted by a new TStreamToCLRStream.
        /// </summary>
        public static implicit operator System.IO.Stream([In] TStream Value)
        {
            System.IO.Stream result;
            if (Value is TCLRStreamWrapper)
            {
                result = (Value as TCLRStreamWrapper).Handle;
            }
            else
            {
                result = new TStreamToCLRStream(Value);
            }
            return result;
        }
        
        /// <summary>
        /// Wraps every Stream, including a TStreamToCLRStream, so converting a TStream to
        /// System.IO.Stream and back gives a new wrapper object rather than the original stream.
        /// </summary>
        public static implicit operator TStream([In] System.IO.Stream Value)
        {
            return new TCLRStreamWrapper(Value);
        }
        
        /// <summary>
        /// Returns 0 when no byte is available because the read count is dropped, so end of data
        /// cannot be told from a zero byte.
        /// </summary>
        public byte ReadByte()
        {
            byte result = default(byte);
            Read(ref result);
            return result;
        }
        
        /// <summary>
        /// Reads a component tree with a TReader over this stream using a 4096-byte buffer; the
        /// finally block frees the reader even when reading throws.
        /// </summary>
        public System.ComponentModel.Component ReadComponent(System.ComponentModel.Component Instance)
        {
            TReader Reader = new TReader(this, 4096);
            try
            {
                return Reader.ReadRootComponent(Instance);
            }
            finally
            {
                Reader.Free();
            }
        }
        
        /// <summary>
        /// Skips a resource header first, so the stream must be positioned at one that
        /// ReadResHeader accepts.
        /// </summary>
        public System.ComponentModel.Component ReadComponentRes(System.ComponentModel.Component Instance)
        {
            ReadResHeader();
            return ReadComponent(Instance);
        }
        
        /// <summary>
        /// Writes the whole component, passing no ancestor to compare with.
        /// </summary>
        public void WriteComponent(System.ComponentModel.Component Instance)
        {
            WriteDescendent(Instance, null);
        }
        
        /// <summary>
        /// Resource-wrapped form of WriteComponent, again with no ancestor.
        /// </summary>
        public void WriteComponentRes([In] string ResName, System.ComponentModel.Component Instance)
        {
            WriteDescendentRes(ResName, Instance, null);
        }
        
        /// <summary>
        /// Delegates to a TWriter with a 4096-byte buffer, freed in the finally block even when
        /// writing throws; virtual so a subclass can change how components are written.
        /// </summary>
        public virtual void WriteDescendent(System.ComponentModel.Component Instance, System.ComponentModel.Component Ancestor)
        {
            TWriter Writer = new TWriter(this, 4096);
            try
            {
                Writer.WriteDescendent(Instance, Ancestor);
            }
            finally
            {
                Writer.Free();
            }
        }
        
        /// <summary>
        /// The order matters: the header leaves a placeholder size, the body follows, and
        /// FixupResourceHeader measures from the current position back to FixupInfo, so it must run
        /// only after the whole body is written.
        /// </summary>
        public void WriteDescendentRes([In] string ResName, System.ComponentModel.Component Instance, System.ComponentModel.Component Ancestor)
        {
            int FixupInfo;
            WriteResourceHeader(ResName, out FixupInfo);
            WriteDescendent(Instance, Ancestor);
            FixupResourceHeader(FixupInfo);
        }
        
        /// <summary>
        /// Writes one of two header forms with a zero size placeholder and returns in FixupInfo
        /// where to patch it. A positive value is the position just after a 16-bit header. A
        /// negative value, for the 32-bit form, is minus the position of its header-size field. The
        /// stream must allow seeking back for the later fixup.
        /// </summary>
        public void WriteResourceHeader([In] string ResName, out int FixupInfo)
        {
            int I, L, Res;
            byte[] ResHeader = new byte[256];
            // The name is upper-cased with the invariant locale before encoding, so stored names
            // are always in upper case.
            byte[] ResNameBytes = System.Text.Encoding.UTF8.GetBytes(Elrevia.Vcl.Units.SysUtils.UpperCase(ResName, TLocaleOptions.loInvariantLocale));
            // More UTF-8 bytes than characters means some character needs several bytes, such as
            // an accented letter; only then is the 32-bit form with a UTF-16 name used, otherwise
            // the shorter 16-bit form with one byte per character.
            if ((ResNameBytes != null ? ResNameBytes.Length : 0) > (ResName != null ? ResName.Length : 0))
            {
                ResNameBytes = System.Text.Encoding.Unicode.GetBytes(Elrevia.Vcl.Units.SysUtils.UpperCase(ResName, TLocaleOptions.loInvariantLocale));
                L = ResNameBytes != null ? ResNameBytes.Length : 0;
                // Caps the name at 63 UTF-16 units, 126 bytes, so the header fits in the 256-byte
                // array.
                if (L / 2 > 63)
                {
                    L = 126;
                }
                // Two extra bytes hold the terminator; copying at most L + 2 bytes keeps a long
                // name inside the new array.
                byte[] Resized = new byte[L + 2];
                if (ResNameBytes != null)
                {
                    int CopyCount = ResNameBytes.Length;
                    if (CopyCount > L + 2)
                    {
                        CopyCount = L + 2;
                    }
                    System.Array.Copy(ResNameBytes, Resized, CopyCount);
                }
                ResNameBytes = Resized;
                // The two zero bytes at L end the name and overwrite anything copied beyond the
                // 126-byte cap.
                PutUInt16(ref ResNameBytes, L, 0);
                // Writes the 32-byte Dummy32bitResHeader that ReadResHeader looks for at the start
                // of the stream.
                WriteBuffer(Elrevia.Vcl.Units.Classes.Dummy32bitResHeader, 32);
                // The header begins at the current position, so the size field at offset 0 lies
                // there and the header-size field 4 bytes later; FixupInfo is minus that second
                // position, the sign marking the 32-bit form.
                FixupInfo = (int)(-(Position + 4L));
                PutInt32(ref ResHeader, 0, 0);
                // Header size counts 12 fixed bytes, the terminated name and the 16-byte tail.
                // Example: a 3-character name gives L 6 and 12 + 8 + 16 = 36, exactly what is
                // written at line I + 16.
                PutInt32(ref ResHeader, 4, 12 + L + 2 + 16);
                // Same constant ReadResHeader checks at offset 8 to accept the 32-bit form.
                PutInt32(ref ResHeader, 8, 720895);
                I = PutBytes(ref ResHeader, 12, ResNameBytes);
                // Four fixed fields follow the name, including the 16-bit value 1033 at I + 6,
                // completing the 16-byte tail.
                PutInt32(ref ResHeader, I, 0);
                PutUInt16(ref ResHeader, I + 4, 0);
                PutUInt16(ref ResHeader, I + 6, 1033);
                PutInt32(ref ResHeader, I + 8, 0);
                PutInt32(ref ResHeader, I + 12, 0);
                WriteBuffer(ResHeader, I + 16);
            }
            else
            {
                // 16-bit form: 255 and the 16-bit value 10 make the three bytes 255, 10, 0 that
                // ReadResHeader tests.
                ResHeader[0] = 255;
                PutUInt16(ref ResHeader, 1, 10);
                L = ResNameBytes != null ? ResNameBytes.Length : 0;
                // At most 63 name bytes, so the header stays within the array.
                if (L > 63)
                {
                    L = 63;
                }
                for (I = 1; I <= L; I++)
                {
                    ResHeader[2 + I] = ResNameBytes[I - 1];
                }
                // The zero byte ends the name; ReadResHeader finds the name's length by scanning
                // to it.
                ResHeader[3 + L] = 0;
                // Header length is 3 lead bytes, L name bytes, the terminator, a 2-byte field and
                // a 4-byte size, so L + 10. Example: "FORM1" gives L 5 and a 15-byte header with
                // the size at offsets 11 to 14.
                Res = L + 10;
                PutUInt16(ref ResHeader, Res - 6, 4144);
                PutInt32(ref ResHeader, Res - 4, 0);
                WriteBuffer(ResHeader, Res);
                // The size placeholder is the header's last four bytes, so FixupResourceHeader
                // finds it at FixupInfo - 4.
                FixupInfo = (int)Position;
            }
        }
        
        /// <summary>
        /// Patches the size written by WriteResourceHeader and leaves the position at the end of
        /// the data, ready for more writing. It must run after the whole body is written, and in
        /// the 32-bit case the stream must also be readable.
        /// </summary>
        public void FixupResourceHeader(int FixupInfo)
        {
            int Res, HeaderSize = default(int);
            if (FixupInfo < 0)
            {
                // 32-bit form: Res first holds the bytes from the header-size field to the end,
                // which is header size minus 4 plus the body. Example: header at 32, header size
                // 36, body 100: FixupInfo is -36, the end is 168, and Res starts at 132.
                Res = (int)(Position - -FixupInfo);
                Position = -FixupInfo;
                // Reads the header size back because it depends on the name's length and was not
                // kept.
                ReadBuffer(ref HeaderSize, 4);
                // Continuing the example, 132 - 36 + 4 gives the body size 100.
                Res = Res - HeaderSize + 4;
                // Steps back to the size field at the header's start, 32 in the example.
                Position = -FixupInfo - 4;
                WriteBuffer(Res, 4);
                // Header start 32 plus header size 36 plus body 100 returns to 168, the end of the
                // data.
                Position = -FixupInfo + Res + HeaderSize - 4;
            }
            else
            {
                // 16-bit form: Res is the body length. Example: a 15-byte header at 0 gives
                // FixupInfo 15; with a 200-byte body the end is 215, Res is 200, the size is
                // written at 11 and the position returns to 215.
                Res = (int)(Position - FixupInfo);
                Position = FixupInfo - 4;
                WriteBuffer(Res, 4);
                Position = FixupInfo + Res;
            }
        }
        
        /// <summary>
        /// Checks for either header form written by WriteResourceHeader and leaves the position at
        /// the start of the body; any other leading bytes raise EInvalidImage.
        /// </summary>
        public void ReadResHeader()
        {
            int I, L, S;
            byte[] ResHeader = new byte[256];
            // Zeroing the whole array while reading at most 255 bytes keeps index 255 zero, so the
            // name scan below always stops inside the array even on short input.
            I = 0;
            do
            {
                ResHeader[I] = 0;
                I += 1;
            }
            while (I != 256);
            L = Read(ref ResHeader, 255);
            // The 32-bit form is recognised by its first 32 bytes matching Dummy32bitResHeader,
            // and more than 32 must have been read.
            if (L > 32 && Elrevia.Vcl.Units.Classes.CompareMem(ResHeader, Elrevia.Vcl.Units.Classes.Dummy32bitResHeader, 32))
            {
                // An absolute seek, so the 32-bit form is handled correctly only when its dummy
                // header starts at stream offset 0; the 16-bit branch seeks relative to where it
                // began.
                Seek(32L, TSeekOrigin.soBeginning);
                L = Read(ref ResHeader, 255);
                if (GetInt32(ResHeader, 8) == 720895)
                {
                    // The position is 32 + L after the read, so seeking by header size minus L
                    // lands on the body. Example: header size 36 and L 255 give a seek of -219
                    // from 287 to 68.
                    Seek(GetInt32(ResHeader, 4) - L, TSeekOrigin.soCurrent);
                }
                else
                {
                    throw new EInvalidImage(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidImage"));
                }
            }
            else
            {
                // The 16-bit form starts with bytes 255, 10, 0.
                if (ResHeader[0] == 255 && ResHeader[1] == 10 && ResHeader[2] == 0)
                {
                    S = 0;
                    // S counts name bytes up to the zero terminator.
                    for (; ResHeader[3 + S] != 0; S ++)
                    {}
                    // The header is S + 10 bytes, so moving back over the surplus of the L bytes
                    // read lands on the body. Example: "FORM1" with L 255 seeks by 15 - 255 =
                    // -240, ending at offset 15 from where reading began.
                    Seek(S + 10 - L, TSeekOrigin.soCurrent);
                }
                else
                {
                    throw new EInvalidImage(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidImage"));
                }
            }
        }
        
        /// <summary>
        /// Read and written through Seek; setting it is an absolute seek.
        /// </summary>
        [Browsable(false)]
        public long Position
        {
            get
            {
                return GetPosition();
            }
            
            [param: In]
            set
            {
                SetPosition(value);
            }
            
        }
        
        /// <summary>
        /// Getting calls the overridable GetSize and setting calls the subclass's SetSize.
        /// </summary>
        [Browsable(false)]
        public long Size
        {
            get
            {
                return GetSize();
            }
            
            set
            {
                SetSize(value);
            }
            
        }
        
        /// <summary>
        /// These instance members forward to Elrevia.Delphi.TObjectHelper with this stream as the
        /// object.
        /// </summary>
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// These static members take an explicit StreamClassInfo as Self and forward it to
        /// TObjectHelper, giving class-level queries without a TStream instance.
        /// </summary>
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TStream.StreamClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TStream.StreamClassInfo Self, [In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        [return: Elrevia.Delphi.TAliasType(typeof(ClassReference))]
        public static ClassReference ClassParent(TStream.StreamClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TStream.StreamClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TStream.StreamClassInfo Self, ClassReference AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TStream.StreamClassInfo Self, [In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TStream.StreamClassInfo Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces Elrevia.Vcl.Units.Classes to initialise before TStream is used, since members
        /// here read static data such as Dummy32bitResHeader from it.
        /// </summary>
        static TStream()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
        }
        
        public TStream()
        {
        }
        
        /// <summary>
        /// Fills B[Offset] to B[Offset + 3] from masked and shifted parts of Value, low-order part
        /// first; B must have room for all four bytes.
        /// </summary>
        private static void PutInt32(ref byte[] B, int Offset, int Value)
        {
            B[Offset + 0] = (byte)(Value & 255);
            B[Offset + 1] = (byte)((Value & 65280) >> 8);
            B[Offset + 2] = (byte)((Value & 1044480) >> 16);
            B[Offset + 3] = (byte)((Value & -16777216) >> 24);
        }
        
        /// <summary>
        /// Low byte at Offset, high byte at Offset + 1.
        /// </summary>
        private static void PutUInt16(ref byte[] B, int Offset, ushort Value)
        {
            B[Offset + 0] = (byte)(Value & 255);
            B[Offset + 1] = (byte)((Value & 65280) >> 8);
        }
        
        /// <summary>
        /// Copies Bytes into B from Offset and returns the index just past the last byte copied;
        /// with null or empty Bytes it returns Offset unchanged.
        /// </summary>
        private static int PutBytes(ref byte[] B, int Offset, [In] byte[] Bytes)
        {
            int result = Offset;
            while (result < Offset + (Bytes != null ? Bytes.Length : 0))
            {
                B[result] = Bytes[result - Offset];
                result ++;
            }
            return result;
        }
        
        /// <summary>
        /// Combines four bytes, low first; a top byte of 128 or more makes the result negative.
        /// </summary>
        private static int GetInt32([In] byte[] B, int Offset)
        {
            return B[Offset] + (B[Offset + 1] << 8) + (B[Offset + 2] << 16) + (B[Offset + 3] << 24);
        }
        
        /// <summary>
        /// Class-reference object for TStream, used as Self by the static class methods above.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class StreamClassInfo : ClassReference
        {
            /// <summary>
            /// Single shared instance, created by the static constructor.
            /// </summary>
            public static TStream.StreamClassInfo Instance;
            
            /// <summary>
            /// Ties this class reference to TStream's runtime type.
            /// </summary>
            public StreamClassInfo()
            {
                FInstanceTypeHandle = typeof(TStream).TypeHandle;
            }
            
            /// <summary>
            /// Creates Instance and then makes sure TStream's own static constructor, and through
            /// it the Classes unit, has run.
            /// </summary>
            static StreamClassInfo()
            {
                Instance = new TStream.StreamClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TStream).TypeHandle);
            }
            
            /// <summary>
            /// Returns null; as TStream is abstract, no instance is created here.
            /// </summary>
            public virtual object CreateInstance()
            {
                return null;
            }
        }
    }
}
