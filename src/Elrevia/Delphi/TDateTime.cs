/*
 * Wraps a System.DateTime so it behaves like a Delphi date-time, which is also a double counting
 * days in the OLE Automation scheme, where day 0 is 1899-12-30 and the fraction is the time of
 * day. Doubles, ints, component values, strings and arbitrary objects all end up in the single
 * private DateTime field, and numeric arithmetic and conversions go back out through ToOADate and
 * FromOADate. The Encode functions validate through TryEncodeDateTime and hand failures to
 * ConvertError in Units.System. The Replace functions split a value with the Decode functions and
 * re-encode it. IConvertible and IComparable let the struct take part in Convert calls and
 * sorting, truncating the day count to integers with range checks.
 */
using System;
using System.Text;

namespace Elrevia.Delphi
{
    //------------------------------------------------

    /// <summary>
    /// Delphi compatible TDateTime.<br />
    /// it is a wrapper to C# DateTime<br />
    /// Actually it should be a classe since version hash changed
    /// since Delphi 6 (?) , but we can't - it must stay compatible...<br />
    /// </summary>
    [System.Runtime.InteropServices.StructLayout
        (System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct TDateTime : IFormattable, IComparable, IConvertible
    {
        /// <summary>
        /// The argument is an OLE Automation day count, so 1.5 becomes 1899-12-31 12:00. For
        /// negative values the whole part counts days back from day 0 while the fraction still adds
        /// time of day.
        /// </summary>
        public TDateTime(double AValue)
        {
            this.FValue = DateTime.FromOADate(AValue);
        }

        /// <summary>
        /// Whole days from 1899-12-30, so 2 gives 1900-01-01 00:00.
        /// </summary>
        public TDateTime(int ADays)
        {
            this.FValue = DateTime.FromOADate(ADays);
        }

        /// <summary>
        /// Uses the DateTime constructor directly, so invalid components throw
        /// ArgumentOutOfRangeException instead of returning false. Years 1 to 99 are accepted here,
        /// although TryEncodeDateTime rejects them.
        /// </summary>
        public TDateTime(int AYear, int AMonth, int ADay, int AHour, int AMinute, int ASecond, int AMilliSecond)
        {
            this.FValue = new DateTime(
                AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond);
        }

        /// <summary>
        /// The only instance field. A default-constructed TDateTime therefore holds
        /// DateTime.MinValue (year 1), which DecodeDate treats as out of range.
        /// </summary>
        private DateTime FValue;
        /// <summary>
        /// Lower bound returned by MinValue(); its year 100 matches the lowest year that
        /// TryEncodeDateTime accepts.
        /// </summary>
        private static DateTime FMinValue = new DateTime(100, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// Upper bound returned by MaxValue(): the last millisecond that the DateTime constructor
        /// can express.
        /// </summary>
        private static DateTime FMaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 999);

        override public string ToString()
        {
            // Uses DateTime's general format for the current culture.
            string Result = this.FValue.ToString();
            return Result;
        }

        public static TDateTime Parse(string AValue)
        {
            // Because FValue is the struct's only field, assigning it is enough to make Result
            // definitely assigned without calling a constructor.
            TDateTime Result;
            // DateTime.Parse throws FormatException for text it cannot read; FromObject relies on
            // this as its last fallback.
            Result.FValue = DateTime.Parse(AValue);
            return Result;
        }

        public static TDateTime Parse(string AValue, IFormatProvider AProvider)
        {
            TDateTime Result;
            Result.FValue = DateTime.Parse(AValue, AProvider);
            return Result;
        }

        public static TDateTime Parse(string AValue, IFormatProvider AProvider, System.Globalization.DateTimeStyles AStyle)
        {
            TDateTime Result;
            Result.FValue = DateTime.Parse(AValue, AProvider, AStyle);
            return Result;
        }

        //---------------------------------

        public int Year()
        {
            // Year() through MilliSecond() read the wrapped DateTime's components; the Decode
            // functions are built on them.
            int Result = this.FValue.Year;
            return Result;
        }

        public int Month()
        {
            int Result = this.FValue.Month;
            return Result;
        }

        public int Day()
        {
            int Result = this.FValue.Day;
            return Result;
        }

        public int Hour()
        {
            int Result = this.FValue.Hour;
            return Result;
        }

        public int Minute()
        {
            int Result = this.FValue.Minute;
            return Result;
        }

        public int Second()
        {
            int Result = this.FValue.Second;
            return Result;
        }

        public int MilliSecond()
        {
            int Result = this.FValue.Millisecond;
            return Result;
        }

        public int DayOfYear()
        {
            int Result = this.FValue.DayOfYear;
            return Result;
        }

        /// <summary>
        /// Note that DayOfWeek start with 1 here, and not with "0" as in .NET<br />
        /// and sunday is day "1" and not day "7"
        /// </summary>
        public int DayOfWeek()
        {
            // .NET numbers Sunday 0 to Saturday 6, so adding 1 gives Sunday 1 to Saturday 7; for
            // example, a Wednesday (3) becomes 4.
            int Result = (int)(this.FValue.DayOfWeek + /* and this is why...*/ 1);
            return Result;
        }


        /// <summary>
        /// Keeps only the time of day and places it on day 0 through EncodeTime, so its OA value is
        /// a fraction in [0, 1); 18:00 gives 0.75.
        /// </summary>
        public TDateTime Time()
        {
            unsafe
            {
                // The pinned pointer only reads the components of this value's own DateTime.
                fixed (DateTime* pvValue = &this.FValue)
                {
                    return EncodeTime(
                        (ushort)pvValue->Hour,
                        (ushort)pvValue->Minute,
                        (ushort)pvValue->Second,
                        (ushort)pvValue->Millisecond);
                }
            }
        }

        public TDateTime Date()
        {
            TDateTime Result;
            // DateTime.Date sets the time to midnight, so the OA value becomes a whole number.
            Result.FValue = this.FValue.Date;
            return Result;
        }

        public static bool IsLeapYear(ushort AYear)
        {
            // Valid for years 1 to 9999; DateTime.IsLeapYear throws ArgumentOutOfRangeException
            // outside that range.
            bool Result = DateTime.IsLeapYear(AYear);
            return Result;
        }

        public static ushort DaysInMonth(ushort AYear, ushort AMonth)
        {
            // Throws for a month outside 1 to 12. TryEncodeDateTime checks the month before
            // calling this, so the call cannot throw there.
            ushort Result = (ushort)DateTime.DaysInMonth(AYear, AMonth);
            return Result;
        }

        //------------------------------------------------

        public static TDateTime Now()
        {
            TDateTime Result;
            // Local wall-clock time, not UTC.
            Result.FValue = DateTime.Now;
            return Result;
        }

        public static TDateTime TheDate()
        {
            // Today at midnight.
            TDateTime Result = Now().Date();
            return Result;
        }

        public static TDateTime TheTime()
        {
            // The current time of day as a fraction on day 0.
            TDateTime Result = Now().Time();
            return Result;
        }

        public static ushort TheYear()
        {
            ushort Result;
            TDateTime NowValue = Now();
            Result = (ushort)NowValue.Year();
            return Result;
        }

        //------------------------------------------------

        public static void DecodeDate(TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort ADay)
        {
            // Discards the day of week and the leap-year flag that the full overload returns.
            ushort DOW;
            DecodeDate(AValue, out AYear, out AMonth, out ADay, out DOW);
        }

        /// <summary>
        /// The bool result is the leap-year flag, not a success flag: 2024-02-29 returns true, and
        /// 2023-05-10 returns false even though it decodes fine.
        /// </summary>
        public static bool DecodeDate(TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort ADay, out ushort ADOW)
        {
            bool Result;
            AYear = (ushort)AValue.Year();
            // A year below 100, such as the year 1 of a default value, sets every output to zero.
            // Callers that re-encode these zeros fail validation.
            if (AYear < 100 || AYear > (ushort)DateTime.MaxValue.Year)
            {
                AYear = 0;
                AMonth = 0;
                ADay = 0;
                ADOW = 0;
                Result = false;
            }
            else
            {
                AMonth = (ushort)AValue.Month();
                ADay = (ushort)AValue.Day();
                ADOW = (ushort)AValue.DayOfWeek();
                // Only reached for years 100 to 9999, where IsLeapYear cannot throw.
                Result = IsLeapYear(AYear);
            }
            return Result;
        }

        public static void DecodeTime(TDateTime AValue, out ushort AHour, out ushort AMinute, out ushort ASecond, out ushort AMilliSecond)
        {
            // Performs no range check, because the time components of a valid DateTime are always
            // within range.
            AHour = (ushort)AValue.Hour();
            AMinute = (ushort)AValue.Minute();
            ASecond = (ushort)AValue.Second();
            AMilliSecond = (ushort)AValue.MilliSecond();
        }

        public static void DecodeDateTime(TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort ADay, out ushort AHour, out ushort AMinute, out ushort ASecond, out ushort AMilliSecond)
        {
            // For a year below 100 the date outputs are zero, but the time outputs are still
            // filled in.
            DecodeDate(AValue, out AYear, out AMonth, out ADay);
            DecodeTime(AValue, out AHour, out AMinute, out ASecond, out AMilliSecond);
        }

        //------------------------------------------------

        /// <summary>
        /// General exception throwing style function<br />
        /// Meaning that it will throw an exeption when an error occurs<br />
        /// </summary>
        public static TDateTime EncodeDate(ushort AYear, ushort AMonth, ushort ADay)
        {
            // On invalid input, the localized SDateEncodeError message is passed to ConvertError;
            // Result otherwise holds what TryEncodeDate produced.
            TDateTime Result;
            if (!TryEncodeDate(AYear, AMonth, ADay, out Result))
            {
                Elrevia.Delphi.Units.System.ConvertError(Elrevia.Delphi.Units.System.GetResourceString(
                    typeof(Elrevia.Delphi.Units.System), "Elrevia.Delphi.System:SDateEncodeError"));
            }
            return Result;
        }

        /// <summary>
        /// General exception throwing style function<br />
        /// Meaning that it will throw an exeption when an error occurs<br />
        /// </summary>
        public static TDateTime EncodeTime(ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            // The same pattern as EncodeDate, with the time-specific resource message; Time()
            // depends on this path.
            TDateTime Result;
            if (!TryEncodeTime(
                AHour, AMinute, ASecond, AMilliSecond, out Result))
            {
                Elrevia.Delphi.Units.System.ConvertError(Elrevia.Delphi.Units.System.GetResourceString(
                    typeof(Elrevia.Delphi.Units.System), "Elrevia.Delphi.System:STimeEncodeError"));
            }
            return Result;
        }

        /// <summary>
        /// General exception throwing style function<br />
        /// Meaning that it will throw an exeption when an error occurs<br />
        /// </summary>
        public static TDateTime EncodeDateTime(ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            // Validates all seven components at once and reports failures with the combined
            // date-time message.
            TDateTime Result;
            if (!TryEncodeDateTime(AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond, out Result))
            {
                Elrevia.Delphi.Units.System.ConvertError(Elrevia.Delphi.Units.System.GetResourceString(
                    typeof(Elrevia.Delphi.Units.System), "Elrevia.Delphi.System:SDateTimeEncodeError"));
            }
            return Result;
        }

        //----------------

        /// <summary>
        /// General checks (dates + times) are performed, and no exception is throw
        /// ever. In the case a malformed date is given (or try to encode inexistent
        /// one), no exception is thrown, but false is returned instead
        /// </summary>
        public static bool TryEncodeDate(ushort AYear, ushort AMonth, ushort ADay, out TDateTime ADate)
        {
            // Midnight is filled in as the time, so any result has a whole-number OA value.
            bool Result = TryEncodeDateTime(
                AYear, AMonth, ADay, 0, 0, 0, 0, out ADate);
            return Result;
        }

        /// <summary>
        /// General checks (dates + times) are performed, and no exception is throw
        /// ever. In the case a malformed date is given (or try to encode inexistent
        /// one), no exception is thrown, but false is returned instead
        /// </summary>
        public static bool TryEncodeTime(ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond, out TDateTime ATime)
        {
            // Anchors the time on 1899-12-30 (OA day 0), so 06:00 encodes to exactly 0.25.
            bool Result = TryEncodeDateTime(1899, 12, 30, AHour, AMinute, ASecond, AMilliSecond, out ATime);
            return Result;
        }

        /// <summary>
        /// General checks (dates + times) are performed, and no exception is throw
        /// ever. In the case a malformed date is given (or try to encode inexistent
        /// one), no exception is thrown, but false is returned instead
        /// </summary>
        public static bool TryEncodeDateTime(ushort AYear, ushort AMonth, ushort ADay, ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond, out TDateTime AValue)
        {
            // Checks short-circuit from left to right, so DaysInMonth only ever sees a year from
            // 100 to 9999 and a month from 1 to 12. For example, 2023-02-29 fails because
            // DaysInMonth returns 28. ushort parameters rule out negative values.
            bool Result = AYear >= 100
                && AYear <= DateTime.MaxValue.Year
                && AMonth >= 1 && AMonth <= 12
                && ADay >= 1 && ADay <= DaysInMonth(AYear, AMonth)
                && AHour <= 23
                && AMinute <= 59
                && ASecond <= 59
                && AMilliSecond <= 999
            ;
            if (Result)
            {
                // Setting the single field definitely assigns the out parameter.
                AValue.FValue = new DateTime(
                    AYear, AMonth, ADay, AHour, AMinute, ASecond, AMilliSecond);
            }
            else
            {
                // On failure the out value is the default, year 1, which is not day 0 of the OA
                // scale.
                AValue = new TDateTime();
            }
            return Result;
        }

        //------------------------------------------------

        public TDateTime ReplaceDate(ushort AYear, ushort AMonth, ushort ADay)
        {
            // Keeps this value's time of day and swaps in the new date; EncodeDateTime's
            // validation and error reporting apply.
            TDateTime Result;
            ushort H, M, S, MS;
            DecodeTime(this, out H, out M, out S, out MS);
            Result = EncodeDateTime(AYear, AMonth, ADay, H, M, S, MS);
            return Result;
        }

        public TDateTime ReplaceDate(TDateTime ADate)
        {
            TDateTime Result;
            // If ADate's year is below 100, DecodeDate yields zeros and the re-encode fails.
            ushort Y, M, D;
            DecodeDate(ADate, out Y, out M, out D);
            Result = ReplaceDate(Y, M, D);
            return Result;
        }

        public TDateTime ReplaceTime(ushort AHour, ushort AMinute, ushort ASecond, ushort AMilliSecond)
        {
            TDateTime Result;
            // If this value's year is below 100, for example a default instance, DecodeDate yields
            // zeros and EncodeDateTime fails.
            ushort Y, M, D;
            DecodeDate(this, out Y, out M, out D);
            Result = EncodeDateTime(Y, M, D, AHour, AMinute, ASecond, AMilliSecond);
            return Result;
        }

        public TDateTime ReplaceTime(TDateTime ATime)
        {
            TDateTime Result;
            // Only ATime's time of day is used, so a Time() result and a full date-time behave the
            // same way here.
            ushort H, M, S, MS;
            DecodeTime(ATime, out H, out M, out S, out MS);
            Result = ReplaceTime(H, M, S, MS);
            return Result;
        }

        //------------------------------------------------

        public TDateTime AddMonth(int AMonths = 1)
        {
            TDateTime Result;
            // DateTime.AddMonths clamps to the end of the month: Jan 31 plus one month gives Feb
            // 28, or Feb 29 in a leap year. A negative count moves back.
            Result.FValue = this.FValue.AddMonths(AMonths);
            return Result;
        }

        //------------------------------------------------

        public static TDateTime MinValue()
        {
            TDateTime Result;
            // Copies the static bound into a new value.
            Result.FValue = FMinValue;
            return Result;
        }

        public static TDateTime MaxValue()
        {
            TDateTime Result;
            Result.FValue = FMaxValue;
            return Result;
        }

        //---------------------------------

        public static TDateTime FromOADate(double AValue)
        {
            TDateTime Result;
            // DateTime.FromOADate throws ArgumentException for day counts outside its supported
            // range.
            Result.FValue = DateTime.FromOADate(AValue);
            return Result;
        }

        public double ToOADate()
        {
            // The inverse of FromOADate; this is the number used by every arithmetic and
            // numeric-conversion member.
            double Result = this.FValue.ToOADate();
            return Result;
        }

        //---------------------------------

        public static TDateTime FromBytes(byte[] AValue)
        {
            // Reads the eight bytes at index 0 as a double in machine byte order, so the array
            // needs at least eight bytes.
            TDateTime Result = FromOADate(BitConverter.ToDouble(AValue, 0));
            return Result;
        }
        public static byte[] ToBytes(TDateTime AValue)
        {
            // Produces the eight bytes of the OA double, which FromBytes reads back.
            byte[] Result = BitConverter.GetBytes(AValue.ToOADate());
            return Result;
        }

        //---------------------------------

        public static TDateTime FromObject(object AObject)
        {
            // The type checks run in order: TDateTime, then DateTime, then double, then bool, and
            // finally anything else through Convert.
            TDateTime Result;
            if (AObject is TDateTime)
            {
                Result.FValue = ((TDateTime)AObject).FValue;
            }
            else if (AObject is DateTime)
            {
                Result = (TDateTime)(DateTime)AObject;
            }
            else if (AObject is double)
            {
                Result = FromOADate((double)AObject);
            }
            else if (AObject is bool)
            {
                if ((bool)AObject)
                {
                    // True maps to -1 (1899-12-29) and false to 0 (1899-12-30), matching their
                    // numeric values. The implicit DateTime conversion extracts the field.
                    Result.FValue = (DateTime)FromOADate(-1);
                }
                else
                {
                    Result.FValue = (DateTime)FromOADate(0);
                }
            }
            else
            {
                try
                {
                    // Try to convert to a double (if not already one) and use FromOADate
                    Result = FromOADate(Convert.ToDouble(AObject));
                }
                catch (Exception E)
                {
                    // Objects thrown from outside .NET arrive wrapped in RuntimeWrappedException;
                    // the wrapped object is stored instead of the wrapper.
                    object ExceptionObject = (E is System.Runtime.CompilerServices.RuntimeWrappedException)
                        ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;

                    // The conversion failure stays in ThreadError while Parse runs and is cleared
                    // after Parse returns.
                    Elrevia.Delphi.Units.System.ThreadError = ExceptionObject;
                    // Perhaps it's a date formatted string, try to pass it to TDateTime.Parse
                    Result = Parse(Convert.ToString(AObject));
                    Elrevia.Delphi.Units.System.ThreadError = null;
                }
            }
            return Result;
        }

        //------------------------------------------------

        [System.Runtime.CompilerServices.SpecialName]
        public static Int64 op_Trunc(TDateTime AValue)
        {
            // SpecialName exposes this as the Trunc operator; it drops the fraction of the OA day
            // count.
            Int64 Result = Elrevia.Delphi.Units.System.TruncToInt64(AValue.ToOADate());
            return Result;
        }

        /// <summary>
        /// Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. The checked cast
        /// throws OverflowException if the value does not fit in Int64.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static Int64 op_Round(TDateTime AValue)
        {
            Int64 Result = checked((Int64)Math.Round(AValue.ToOADate()));
            return Result;
        }

        //------------------------------------------------

        public static double operator -(TDateTime AValue)
        {
            // Returns a plain double, not a date, because a negated day count is generally not a
            // meaningful date.
            var Result = -AValue.ToOADate();

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static double operator +(TDateTime AValue)
        {
            // Exposes the OA day count as a double.
            double Result = AValue.ToOADate();
            return Result;
        }

        public static double operator +(TDateTime Left, TDateTime Right)
        {
            // The sum of two day counts is returned as a number, since it has no meaning as a
            // date.
            var Result = Left.ToOADate() + Right.ToOADate();

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static TDateTime operator +(TDateTime Left, double Right)
        {
            TDateTime Result;
            // Adds real elapsed time through TimeSpan, so 0.5 adds 12 hours. This stays linear
            // even before 1899-12-30, unlike arithmetic on OA doubles.
            Result.FValue = Left.FValue + TimeSpan.FromDays(Right);
            return Result;
        }

        public static TDateTime operator +(double Left, TDateTime Right)
        {
            TDateTime Result;
            // The same as the previous operator with the operands swapped.
            Result.FValue = Right.FValue.Add(TimeSpan.FromDays(Left));
            return Result;
        }

        public static TDateTime operator +(TDateTime Left, TimeSpan Right)
        {
            TDateTime Result;
            // Results beyond DateTime's range throw ArgumentOutOfRangeException.
            Result.FValue = Left.FValue + Right;
            return Result;
        }

        public static TDateTime operator +(TimeSpan Left, TDateTime Right)
        {
            TDateTime Result;
            Result.FValue = Right.FValue + Left;
            return Result;
        }

        public static TDateTime operator +(TDateTime Left, int Right)
        {
            TDateTime Result;
            // Adds whole days; 7 moves the value forward one week.
            Result.FValue = Left.FValue + TimeSpan.FromDays(Right);
            return Result;
        }

        public static TDateTime operator +(int Left, TDateTime Right)
        {
            TDateTime Result;
            Result.FValue = Right.FValue.Add(TimeSpan.FromDays(Left));
            return Result;
        }

        public static TDateTime operator +(TDateTime Left, long Right)
        {
            TDateTime Result;

            // The long becomes a double before TimeSpan.FromDays, which throws OverflowException
            // for day counts beyond the TimeSpan range.
            var value = (double)Right;

            if (double.IsNaN(value) || double.IsInfinity(value)) { throw new OverflowException(); }

            Result.FValue = Left.FValue + TimeSpan.FromDays(value);

            return Result;
        }

        public static TDateTime operator +(long Left, TDateTime Right)
        {
            TDateTime Result;

            // The same path as the previous long overload with the operands swapped.
            var value = (double)Left;

            if (double.IsNaN(value) || double.IsInfinity(value)) { throw new OverflowException(); }

            Result.FValue = Right.FValue.Add(TimeSpan.FromDays(value));

            return Result;
        }

        public static double operator -(TDateTime Left, TDateTime Right)
        {
            // Returns elapsed days as the difference of OA values, for example 12 hours apart
            // gives 0.5.
            var Result = Left.ToOADate() - Right.ToOADate();

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static TDateTime operator -(TDateTime Left, double Right)
        {
            TDateTime Result;
            // Subtracts real elapsed time through TimeSpan, mirroring the double addition.
            Result.FValue = Left.FValue - TimeSpan.FromDays(Right);
            return Result;
        }

        public static TDateTime operator -(double Left, TDateTime Right)
        {
            TDateTime Result;

            // The difference is an OA double that is converted back to a date. For example,
            // 45000.5 minus a date at 45000.0 gives 0.5, which is 1899-12-30 12:00.
            var value = Left - Right.ToOADate();

            if (double.IsNaN(value) || double.IsInfinity(value)) { throw new OverflowException(); }

            // Chains the implicit double-to-TDateTime and TDateTime-to-DateTime conversions.
            Result.FValue = (TDateTime)value;

            return Result;
        }

        public static TDateTime operator -(TDateTime Left, TimeSpan Right)
        {
            TDateTime Result;
            // Goes out of range with ArgumentOutOfRangeException before year 1.
            Result.FValue = Left.FValue - Right;
            return Result;
        }

        public static TDateTime operator -(TDateTime Left, int Right)
        {
            TDateTime Result;
            // Subtracts whole days.
            Result.FValue = Left.FValue - TimeSpan.FromDays(Right);
            return Result;
        }

        public static TDateTime operator -(TDateTime Left, long Right)
        {
            TDateTime Result;

            // The same long-to-double and TimeSpan path as the long addition.
            var value = (double)Right;

            if (double.IsNaN(value) || double.IsInfinity(value)) { throw new OverflowException(); }

            Result.FValue = Left.FValue - TimeSpan.FromDays(value);

            return Result;
        }

        public static double operator *(TDateTime Left, TDateTime Right)
        {
            // Multiplies raw day counts; the result is a number, not a date.
            var Result = Left.ToOADate() * Right.ToOADate();

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static double operator *(TDateTime Left, double Right)
        {
            // Scales the OA value, so a date at 10.0 times 1.5 gives 15.0.
            var Result = Left.ToOADate() * Right;

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static double operator *(TDateTime Left, int Right)
        {
            // The int operand is widened to double before multiplying.
            var Result = Left.ToOADate() * Right;

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static double operator /(TDateTime Left, TDateTime Right)
        {
            // Dividing by a date at exactly day 0 gives Infinity or NaN instead of
            // DivideByZeroException, and the check turns that into OverflowException.
            var Result = Left.ToOADate() / Right.ToOADate();

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static double operator /(TDateTime Left, double Right)
        {
            // A divisor of 0.0 is reported as OverflowException through the same check.
            var Result = Left.ToOADate() / Right;

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static double operator /(TDateTime Left, int Right)
        {
            // Dividing a double by an int 0 yields Infinity, not DivideByZeroException, so the
            // check is what rejects it.
            var Result = Left.ToOADate() / Right;

            if (double.IsNaN(Result) || double.IsInfinity(Result)) { throw new OverflowException(); }

            return Result;
        }

        public static bool operator ==(TDateTime Left, TDateTime Right)
        {
            // Compares the DateTime values, which in .NET means their ticks; DateTimeKind is
            // ignored.
            bool Result = Left.FValue == Right.FValue;
            return Result;
        }

        public static bool operator !=(TDateTime Left, TDateTime Right)
        {
            bool Result = Left.FValue != Right.FValue;
            return Result;
        }

        public static bool operator <(TDateTime Left, TDateTime Right)
        {
            // The ordering operators all compare the wrapped DateTime values.
            bool Result = Left.FValue < Right.FValue;
            return Result;
        }

        public static bool operator <=(TDateTime Left, TDateTime Right)
        {
            bool Result = Left.FValue <= Right.FValue;
            return Result;
        }

        public static bool operator >(TDateTime Left, TDateTime Right)
        {
            bool Result = Left.FValue > Right.FValue;
            return Result;
        }

        public static bool operator >=(TDateTime Left, TDateTime Right)
        {
            bool Result = Left.FValue >= Right.FValue;
            return Result;
        }

        //------------------------------------------------

        public static implicit operator TDateTime(int AValue)
        {
            // An int is read as whole OA days, so 0 is 1899-12-30.
            TDateTime Result = FromOADate(AValue);
            return Result;
        }

        public static implicit operator TDateTime(long AValue)
        {
            // A long becomes a double first, so values beyond FromOADate's range throw
            // ArgumentException.
            var value = (double)AValue;

            if (double.IsNaN(value) || double.IsInfinity(value)) { throw new OverflowException(); }

            TDateTime Result = FromOADate(value);
            return Result;
        }

        /// <summary>
        /// Lets double expressions be used directly as dates.
        /// </summary>
        public static implicit operator TDateTime(double AValue)
        {
            TDateTime Result = FromOADate(AValue);
            return Result;
        }

        public static implicit operator double(TDateTime AValue)
        {
            // Lets dates be used directly as numbers, giving the OA day count.
            double Result = AValue.ToOADate();
            return Result;
        }

        public static implicit operator TDateTime(DateTime aValue)
        {
            TDateTime Result;
            // Keeps the DateTime as it is, including its Kind.
            Result.FValue = aValue;
            return Result;
        }

        public static implicit operator DateTime(TDateTime AValue)
        {
            // Returns the wrapped DateTime.
            DateTime Result = AValue.FValue;
            return Result;
        }

        //------------------------------------------------

        public string ToString(string AFormat, IFormatProvider AProvider)
        {
            // Delegates to DateTime formatting, so .NET format strings apply, not Delphi ones.
            string Result = this.FValue.ToString(AFormat, AProvider);
            return Result;
        }

        /// <summary>
        /// Tries in order: TDateTime, boxed DateTime, Convert.ToDateTime (strings, or null, which
        /// gives DateTime.MinValue), then the value read as an OA day count.
        /// </summary>
        public int CompareTo(object AValue)
        {
            int Result;
            if (AValue is TDateTime)
            {
                Result = this.FValue.CompareTo(((TDateTime)AValue).FValue);
            }
            else if (AValue is DateTime)
            {
                // The boxed DateTime is handed to DateTime.CompareTo(object), which accepts it as
                // it is.
                Result = this.FValue.CompareTo(AValue);
            }
            else
            {
                // Not a TDateTime value, get a TDateTime out of it
                try
                {
                    Result = this.FValue.CompareTo(Convert.ToDateTime(AValue));
                }
                catch (Exception E1)
                {
                    // If the above code did fail, try the numeric way
                    object ExceptionObject1 = (E1 is System.Runtime.CompilerServices.RuntimeWrappedException)
                        ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E1).WrappedException : E1;

                    // The first failure stays in ThreadError during the numeric attempt.
                    Elrevia.Delphi.Units.System.ThreadError = ExceptionObject1;
                    try
                    {
                        Result = this.FValue.CompareTo(DateTime.FromOADate(Convert.ToDouble(AValue)));
                    }
                    catch (Exception E)
                    {
                        object ExceptionObject = (E is System.Runtime.CompilerServices.RuntimeWrappedException)
                            ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;

                        // If the numeric attempt also fails, ThreadError is replaced with the
                        // second exception before ConvertError is called.
                        Elrevia.Delphi.Units.System.ThreadError = ExceptionObject;
                        Elrevia.Delphi.Units.System.ConvertError(Elrevia.Delphi.Units.System.GetResourceString(
                            typeof(Elrevia.Delphi.Units.System), "Elrevia.Delphi.System:SObjectToDateError"));
                        // Used if ConvertError returns: the values are then treated as equal.
                        Result = 0;

                        Elrevia.Delphi.Units.System.ThreadError = null;
                    }
                    Elrevia.Delphi.Units.System.ThreadError = null;
                }
            }
            return Result;
        }

        public TypeCode GetTypeCode()
        {
            // Reports Object rather than DateTime, so callers that go by type code do not treat
            // this struct as a built-in DateTime.
            TypeCode Result = TypeCode.Object;
            return Result;
        }

        public short ToInt16(IFormatProvider AProvider)
        {
            // The integer conversions truncate the OA day count, dropping the time of day.
            var value = Elrevia.Delphi.Units.System.TruncToInt64(this.ToOADate());

            // Adding 32768 shifts the Int16 range to 0 to 65535, and the cast to ulong turns
            // negatives into huge values: -32769 gives -1, which fails, while 32767 gives 65535,
            // which passes.
            if ((ulong)(value + 32768L) > 65535) { throw (Exception)Elrevia.Delphi.Units.System.CreateRangeError(); }

            short Result = (short)value;
            return Result;
        }

        public int ToInt32(IFormatProvider AProvider)
        {
            var value = Elrevia.Delphi.Units.System.TruncToInt64(this.ToOADate());

            // The same shifted range check for Int32: the value plus 2147483648 must lie in 0 to
            // 4294967295.
            if ((ulong)(value + 2147483648L) > 4294967295) { throw (Exception)Elrevia.Delphi.Units.System.CreateRangeError(); }

            int Result = (int)value;
            return Result;
        }

        public float ToSingle(IFormatProvider AProvider)
        {
            float Result;

            // A float carries about 7 significant digits, so near day 45000 one step is 2^-8 days
            // (about 5.6 minutes), and the time of day is coarsened.
            var value = (float)this.ToOADate();

            if (float.IsNaN(value) || float.IsInfinity(value)) { throw new OverflowException(); }

            Result = value;
            return Result;
        }

        public double ToDouble(IFormatProvider AProvider)
        {
            // Exactly the OA value.
            double Result = this.ToOADate();
            return Result;
        }

        public DateTime ToDateTime(IFormatProvider AProvider)
        {
            // Uses the implicit TDateTime-to-DateTime conversion.
            DateTime Result = this;
            return Result;
        }

        public bool ToBoolean(IFormatProvider AProvider)
        {
            // False only when the OA value is exactly 0.0, for example 1899-12-30 00:00. The float
            // literal is promoted to double for the comparison.
            bool Result = (this.ToOADate() != /* '0' */0.0f);
            return Result;
        }

        public decimal ToDecimal(IFormatProvider AProvider)
        {
            // Convert.ToDecimal keeps the fractional day.
            decimal Result = Convert.ToDecimal(this.ToOADate());
            return Result;
        }

        public sbyte ToSByte(IFormatProvider AProvider)
        {
            var value = Elrevia.Delphi.Units.System.TruncToInt64(this.ToOADate());

            // In the default unchecked context, -128 cast to ulong plus 128 wraps to 0 and passes,
            // while -129 wraps to 2^64-1 and fails; 127 plus 128 gives 255 and passes.
            if (((ulong)value + 128) > 255) { throw (Exception)Elrevia.Delphi.Units.System.CreateRangeError(); }

            sbyte Result = (sbyte)value;
            return Result;
        }

        public byte ToByte(IFormatProvider AProvider)
        {
            var value = Elrevia.Delphi.Units.System.TruncToInt64(this.ToOADate());

            // A negative value cast to ulong becomes huge, so this one comparison rejects both
            // ends of the byte range.
            if ((ulong)value > 255) { throw (Exception)Elrevia.Delphi.Units.System.CreateRangeError(); }

            byte Result = (byte)value;
            return Result;
        }

        public ushort ToUInt16(IFormatProvider AProvider)
        {
            var value = Elrevia.Delphi.Units.System.TruncToInt64(this.ToOADate());

            // The same single-comparison check with an upper bound of 65535.
            if ((ulong)value > 65535) { throw (Exception)Elrevia.Delphi.Units.System.CreateRangeError(); }

            ushort Result = (ushort)value;
            return Result;
        }

        public uint ToUInt32(IFormatProvider AProvider)
        {
            var value = Elrevia.Delphi.Units.System.TruncToInt64(this.ToOADate());

            // The same single-comparison check with an upper bound of 4294967295.
            if ((ulong)value > 4294967295) { throw (Exception)Elrevia.Delphi.Units.System.CreateRangeError(); }

            uint Result = (uint)value;
            return Result;
        }

        public Int64 ToInt64(IFormatProvider AProvider)
        {
            // No range check is needed, since the truncated day count is already an Int64.
            Int64 Result = Elrevia.Delphi.Units.System.TruncToInt64(this.ToOADate());
            return Result;
        }

        public ulong ToUInt64(IFormatProvider AProvider)
        {
            // Unlike the other integer conversions, Convert.ToUInt64 rounds halves to even instead
            // of truncating, so 1.5 gives 2, and a negative value throws OverflowException.
            ulong Result = Convert.ToUInt64(this.ToOADate());
            return Result;
        }

        public string ToString(IFormatProvider AProvider)
        {
            // Uses the provider's general date-time format.
            string Result = this.FValue.ToString(AProvider);
            return Result;
        }

        /// <summary>
        /// Basically returns first letter only of string (but the string is not empty at least)
        /// </summary>
        public char ToChar(IFormatProvider AProvider)
        {
            // Takes the first character of the provider-formatted string.
            char Result = this.ToString(AProvider)[1 - /* <= because index start
                    at 0 in .NET, while at 1 in Pascal */ 1];  // first letter only
            return Result;
        }

        public object ToType(Type AType, IFormatProvider AProvider)
        {
            object Result;
            // A request for TDateTime itself returns a boxed copy.
            if (Object.Equals(AType, typeof(TDateTime)))
            {
                Result = this;
            }
            else
            {
                TypeCode TypeCode = Type.GetTypeCode(AType);
                // Type.GetTypeCode(null) returns TypeCode.Empty, so a null type yields the day-0
                // value.
                if (TypeCode == TypeCode.Empty)
                {
                    /* Default value in case we can't typecast */
                    Result = TDateTime.FromOADate(0);
                }
                else
                {
                    // Other targets use DateTime's own IConvertible rules, not the OA-based
                    // numeric methods above, so requests for numeric types are handled as DateTime
                    // would handle them.
                    Result = ((IConvertible)this.FValue).ToType(AType, AProvider);
                }
            }
            return Result;
        }
    }

    //------------------------------------------------
}
