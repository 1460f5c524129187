/*
 * Converts a boxed variant value to a fixed target type and raises the variant error exceptions
 * used by invalid operations. Most converters read the value's type code with VarType, switch on
 * it, unbox the exact stored type, and then widen, round or range-check it. Text and chars are
 * sent to a string-typed overload of the same converter, and codes without a case fall through to
 * System.Convert. Any failure is caught and placed in ThreadError while
 * UnhandledConversionException runs with the source code and a destination code, then ThreadError
 * is cleared. The static settings assigned in the type constructor, above all NullStrictConvert,
 * decide how a Null value is treated.
 */
using System;

using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
  public partial class VariantHelper : TClassHelperBase
  {
    /// <summary>
    /// Assigns the defaults once, before any member of VariantHelper runs; every converter below
    /// reads these static fields, so changing one later changes how all later conversions behave.
    /// </summary>
    static VariantHelper() {
      // Forces the Variants unit's static initialization to finish before the fields below are
      // assigned and before any conversion can run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
      VariantHelper.NullStrictOperations = false;
      VariantHelper.NullEqualityRule = TNullCompareRule.ncrLoose;
      VariantHelper.NullMagnitudeRule = TNullCompareRule.ncrLoose;
      VariantHelper.NullAsStringValue = "";
      // While this is true, converting Null (type code 1) calls VarTypeNullCastError with the
      // destination code. While it is false, the converters skip that call and return their
      // initial Result, such as 0 or false.
      VariantHelper.NullStrictConvert = true;
      VariantHelper.BooleanToStringRule = TBooleanToStringRule.bsrAsIs;
      // The Boolean cases of ToUInt32 and ToUInt64 apply Math.Abs to BooleanAsInteger, so a
      // negative ordinal such as -1 yields 1 there rather than a range error.
      VariantHelper.BooleanTrueAsOrdinalValue = -1;
      VariantHelper.LastCustomVarType = -1;
      VariantHelper.CustomVarTypeLocker = new TMultiReadExclusiveWriteSynchronizer();
    }
    
    
    /// <summary>
    /// Empty gives 0, integers and floats widen, and DateTime becomes its OLE Automation date. Any
    /// exception inside the switch is reported with destination code 5, which is the same numbering
    /// the Double case uses. If the handler returns, the method yields whatever Result held,
    /// normally 0.
    /// </summary>
    public static double ToDouble(object AObject) {
      double Result = 0;
      try {
        // Each case unboxes with the exact CLR type written in its cast; if the boxed object holds
        // a different type, the unbox throws InvalidCastException and the catch below handles it.
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          // Null is an error only while NullStrictConvert is set, and the argument 5 names Double
          // as the wanted type. When strict mode is off, the result stays 0.
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(5);
            break;
          
          case 2:
            /* Smallint */
            Result = (short)AObject;
            break;
          
          case 3:
            /* Integer */
            Result = (int)AObject;
            break;
          
          case 4:
            /* Single */
            Result = (float)AObject;
            break;
          
          case 5:
            /* Double */
            Result = (double)AObject;
            break;
          
          // Currency and TDateTime are widened through their own explicit double conversions.
          case 6:
            /* Currency */
            Result = (double)((Currency)AObject);
            break;
          
          case 7:
            /* Date */
            Result = (double)((TDateTime)AObject);
            break;
          
          case 8:
            /* OleStr */
            Result = VariantHelper.ToDouble((AObject as String));
            break;
          
          case 9:
            /* Dispatch */
            Result = System.Convert.ToDouble(AObject);
            break;
          
          case 10:
            /* Error */
            Result = System.Convert.ToDouble(AObject);
            break;
          
          case 11:
            /* Boolean */
            Result = VariantHelper.BooleanAsInteger((bool)AObject);
            break;
          
          case 12:
            /* Variant */
            Result = System.Convert.ToDouble(AObject);
            break;
          
          case 13:
            /* Unknown */
            Result = System.Convert.ToDouble(AObject);
            break;
          
          case 14:
            /* Decimal */
            Result = decimal.ToDouble((decimal)AObject);
            break;
          
          case 15:
            /* Undefined */
            Result = System.Convert.ToDouble(AObject);
            break;
          
          case 16:
            /* ShortInt */
            Result = (sbyte)AObject;
            break;
          
          case 17:
            /* Byte */
            Result = (byte)AObject;
            break;
          
          case 18:
            /* Word */
            Result = (ushort)AObject;
            break;
          
          case 19:
            /* LongWord */
            Result = (uint)AObject;
            break;
          
          // Converting to double rounds values above 2^53 to the nearest representable double,
          // e.g. 9007199254740993 becomes 9007199254740992. A non-finite result would be turned
          // into OverflowException for the catch.
          case 20:
            /* Int64 */
            double ARetVal = (double)((long)AObject);
            if (double.IsNaN(ARetVal) || double.IsInfinity(ARetVal))
              throw new System.OverflowException();
            Result = ARetVal;
            break;
          
          case 21:
            /* UInt64 */
            double ARetVal2 = (double)((ulong)AObject);
            if (double.IsNaN(ARetVal2) || double.IsInfinity(ARetVal2))
              throw new System.OverflowException();
            Result = ARetVal2;
            break;
          
          // A char is turned into a one-character string and converted as text, so the result
          // comes from the string parse, not from the character's code.
          case 22:
            /* Char */
            Result = VariantHelper.ToDouble(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          // The OLE Automation date holds whole days in the integer part and the time of day as
          // the fraction, so 6 a.m. contributes .25.
          case 23:
            /* DateTime */
            Result = ((DateTime)AObject).ToOADate();
            break;
          
          default:
            Result = System.Convert.ToDouble(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        // vType is scoped to the try block, so the catch reads the source type code again when it
        // calls the handler.
        Elrevia.Delphi.Units.System.ThreadError = E;
        // The third argument is the destination code, numbered like the switch cases. If the
        // handler returns, Result keeps its initial 0, because the failing assignment never
        // completed.
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 5);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// A boxed DateTime is returned unchanged. Anything else goes through ToTDateTime, taking on
    /// its Null handling and error reporting, and then through TDateTime's explicit DateTime
    /// conversion; an exception from that last step is not caught here.
    /// </summary>
    public static DateTime ToDateTime(object AObject) {
      DateTime Result;
      if (AObject is DateTime)
        Result = (DateTime)AObject;
      else
        Result = (DateTime)VariantHelper.ToTDateTime(AObject);
      return Result;
    }
    public static string ToString(object AObject) {
      string Result = "";
      try {
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(8);
            break;
          
          case 2:
            /* Smallint */
            Result = System.Convert.ToString((int)((short)AObject));
            break;
          
          case 3:
            /* Integer */
            Result = System.Convert.ToString((int)AObject);
            break;
          
          // The float is widened to double before formatting. With precision 15 the widening's
          // binary residue can show: 0.1f widens to 0.100000001490116..., not 0.1.
          case 4:
            /* Single */
            Result = SysUtils.FloatToStrF((double)((float)AObject), TFloatFormat.ffGeneral, 15, 0);
            break;
          
          case 5:
            /* Double */
            Result = SysUtils.FloatToStrF((double)AObject, TFloatFormat.ffGeneral, 15, 0);
            break;
          
          case 6:
            /* Currency */
            Result = SysUtils.CurrToStrF((Currency)AObject, TFloatFormat.ffGeneral, 0);
            break;
          
          case 7:
            /* Date */
            Result = SysUtils.DateTimeToStr((TDateTime)AObject);
            break;
          
          case 8:
            /* OleStr */
            Result = AObject as String;
            break;
          
          // Passing true to BoolToStr asks for the word form of the value instead of a numeric
          // one.
          case 11:
            /* Boolean */
            Result = SysUtils.BoolToStr((bool)AObject, true);
            // bsrLower and bsrUpper force the case of that word, while bsrAsIs, the default, keeps
            // it. The CompareStrings test against null keeps ToLower and ToUpper from being called
            // on a result it finds equal to null.
            if (VariantHelper.BooleanToStringRule == TBooleanToStringRule.bsrLower)
              Result = Elrevia.Delphi.Units.System.CompareStrings(Result, null) != 0 ? Result.ToLower() : "";
            else if (VariantHelper.BooleanToStringRule == TBooleanToStringRule.bsrUpper)
              Result = Elrevia.Delphi.Units.System.CompareStrings(Result, null) != 0 ? Result.ToUpper() : "";
            break;
          
          case 12:
            /* Variant */
            Result = System.Convert.ToString(AObject);
            break;
          
          case 14:
            /* Decimal */
            Result = ((decimal)AObject).ToString();
            break;
          
          case 16:
            /* ShortInt */
            Result = System.Convert.ToString((int)((sbyte)AObject));
            break;
          
          case 17:
            /* Byte */
            Result = System.Convert.ToString((uint)((byte)AObject));
            break;
          
          case 18:
            /* Word */
            Result = System.Convert.ToString((uint)((ushort)AObject));
            break;
          
          case 19:
            /* LongWord */
            Result = System.Convert.ToString((uint)AObject);
            break;
          
          case 20:
            /* Int64 */
            Result = System.Convert.ToString((long)AObject);
            break;
          
          case 21:
            /* UInt64 */
            Result = System.Convert.ToString((ulong)AObject);
            break;
          
          case 22:
            /* Char */
            Result = Elrevia.Delphi.Units.System.CharToString((char)AObject);
            break;
          
          // The DateTime is first converted to TDateTime, so it is formatted by the same
          // DateTimeToStr call as code 7.
          case 23:
            /* DateTime */
            Result = SysUtils.DateTimeToStr((TDateTime)(DateTime)AObject);
            break;
          
          default:
            Result = System.Convert.ToString(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 8);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Any nonzero number is true and zero is false; Empty and non-strict Null give false. Single
    /// and Double are compared with ==, so NaN counts as true (NaN == 0 is false) and -0.0 counts
    /// as false. Errors are reported with destination code 11.
    /// </summary>
    public static bool ToBoolean(object AObject) {
      bool Result = false;
      try {
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(11);
            break;
          
          case 2:
            /* Smallint */
            Result = (short)AObject != 0;
            break;
          
          case 3:
            /* Integer */
            Result = (int)AObject != 0;
            break;
          
          case 4:
            /* Single */
            Result = (!(((float)AObject) == ((float)0)));
            break;
          
          case 5:
            /* Double */
            Result = (!((((double)AObject)) == ((double)0)));
            break;
          
          case 6:
            /* Currency */
            Result = (Currency)AObject != (Currency)0;
            break;
          
          // A TDateTime is true unless it equals the zero value, so a time-only value such as 0.5
          // is true.
          case 7:
            /* Date */
            Result = (TDateTime)AObject != (TDateTime)0;
            break;
          
          // Text goes to the string-typed ToBoolean overload, which decides which words or numbers
          // count as true.
          case 8:
            /* OleStr */
            Result = VariantHelper.ToBoolean(AObject as String);
            break;
          
          case 11:
            /* Boolean */
            Result = (bool)AObject;
            break;
          
          case 12:
            /* Variant */
            Result = System.Convert.ToBoolean(AObject);
            break;
          
          case 14:
            /* Decimal */
            Result = (decimal)AObject != 0;
            break;
          
          case 16:
            /* ShortInt */
            Result = (sbyte)AObject != 0;
            break;
          
          case 17:
            /* Byte */
            Result = (byte)AObject != 0;
            break;
          
          case 18:
            /* Word */
            Result = (ushort)AObject != 0;
            break;
          
          case 19:
            /* LongWord */
            Result = (uint)AObject != 0;
            break;
          
          case 20:
            /* Int64 */
            Result = (!(((long)AObject) == ((long)0)));
            break;
          
          case 21:
            /* UInt64 */
            Result = (!(((ulong)AObject) == ((ulong)0)));
            break;
          
          case 22:
            /* Char */
            Result = VariantHelper.ToBoolean(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          // Only a DateTime whose OLE Automation value is exactly 0 gives false; any time of day
          // on that day makes it true.
          case 23:
            /* DateTime */
            Result = (!((((DateTime)AObject).ToOADate()) == ((double)0)));
            break;
          
          default:
            Result = System.Convert.ToBoolean(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 11);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Failures are reported with destination code 14, matching the Decimal case.
    /// </summary>
    public static decimal ToDecimal(object AObject) {
      decimal Result = 0;
      try {
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          // Empty assigns 0 explicitly, which gives the same result as the initializer.
          case 0:
            /* Empty */
            Result = 0;
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(14);
            break;
          
          case 2:
            /* Smallint */
            Result = (decimal)((short)AObject);
            break;
          
          case 3:
            /* Integer */
            Result = (decimal)((int)AObject);
            break;
          
          case 4:
            /* Single */
            Result = new decimal((float)AObject);
            break;
          
          // The decimal constructor throws OverflowException for NaN, infinities and magnitudes
          // beyond decimal's range, e.g. 1e30; the catch reports these like any other failure.
          case 5:
            /* Double */
            Result = new decimal((double)AObject);
            break;
          
          case 6:
            /* Currency */
            Result = (decimal)((Currency)AObject);
            break;
          
          case 7:
            /* Date */
            Result = new decimal((double)((TDateTime)AObject));
            break;
          
          case 8:
            /* OleStr */
            Result = VariantHelper.ToDecimal((AObject as String));
            break;
          
          case 11:
            /* Boolean */
            Result = (decimal)VariantHelper.BooleanAsInteger((bool)AObject);
            break;
          
          case 12:
            /* Variant */
            Result = System.Convert.ToDecimal(AObject);
            break;
          
          case 14:
            /* Decimal */
            Result = (decimal)AObject;
            break;
          
          case 16:
            /* ShortInt */
            Result = (decimal)((sbyte)AObject);
            break;
          
          case 17:
            /* Byte */
            Result = (decimal)((byte)AObject);
            break;
          
          case 18:
            /* Word */
            Result = (decimal)((ushort)AObject);
            break;
          
          case 19:
            /* LongWord */
            Result = (decimal)((uint)AObject);
            break;
          
          case 20:
            /* Int64 */
            Result = (decimal)((long)AObject);
            break;
          
          case 21:
            /* UInt64 */
            Result = (decimal)((ulong)AObject);
            break;
          
          case 22:
            /* Char */
            Result = VariantHelper.ToDecimal(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          case 23:
            /* DateTime */
            Result = new decimal(((DateTime)AObject).ToOADate());
            break;
          
          default:
            Result = System.Convert.ToDecimal(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 14);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Reuses ToInt32 for the type dispatch and adds only the -128..127 bound. Result has no
    /// initializer, so the catch must assign it to satisfy definite assignment.
    /// </summary>
    public static sbyte ToSByte(object AObject) {
      sbyte Result;
      try {
        int ARetVal = VariantHelper.ToInt32(AObject);
        // e.g. 200 passes ToInt32 but fails here; it is reported with destination code 16 and
        // gives 0 if the handler returns.
        if (ARetVal < -128 || ARetVal > 127)
          throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
        Result = (sbyte)ARetVal;
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 16);
        Result = 0;
        
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Built on ToUInt32 plus an upper bound of 255. A negative input never reaches this check:
    /// ToUInt32 raises and reports its own range error with destination code 19, and if that
    /// handler returns it yields 0. ToByte then returns 0 without reporting code 17.
    /// </summary>
    public static byte ToByte(object AObject) {
      byte Result;
      try {
        uint ARetVal = VariantHelper.ToUInt32(AObject);
        if (ARetVal > 255U)
          throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
        Result = (byte)ARetVal;
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 17);
        Result = 0;
        
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Uses the same layering as ToByte with a bound of 65535; e.g. 70000 passes ToUInt32 and is
    /// rejected here with destination code 18.
    /// </summary>
    public static ushort ToUInt16(object AObject) {
      ushort Result;
      try {
        uint ARetVal = VariantHelper.ToUInt32(AObject);
        if (ARetVal > 65535U)
          throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
        Result = (ushort)ARetVal;
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 18);
        Result = 0;
        
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Signed sources are checked for negatives, and wide sources for values above uint.MaxValue,
    /// before narrowing. Each failure throws the exception from CreateRangeError into the catch,
    /// which reports it with destination code 19. Floating sources are rounded, not truncated.
    /// </summary>
    public static uint ToUInt32(object AObject) {
      uint Result = 0U;
      try {
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(19);
            break;
          
          case 2:
            /* Smallint */
            short ARetVal = (short)AObject;
            if (ARetVal < 0)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal;
            break;
          
          case 3:
            /* Integer */
            int ARetVal2 = (int)AObject;
            if (ARetVal2 < 0)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal2;
            break;
          
          // Math.Round rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. The checked cast
          // to long throws OverflowException for NaN or out-of-range values, and -0.4 rounds to
          // zero and is accepted.
          case 4:
            /* Single */
            long ARetVal3 = checked((long)System.Math.Round((double)((float)AObject)));
            if (ARetVal3 < 0 || ARetVal3 > uint.MaxValue)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal3;
            break;
          
          case 5:
            /* Double */
            long ARetVal4 = checked((long)System.Math.Round((double)AObject));
            if (ARetVal4 < 0 || ARetVal4 > uint.MaxValue)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal4;
            break;
          
          // Currency and TDateTime supply their own op_Round to a long, and then the same
          // 0..uint.MaxValue check applies.
          case 6:
            /* Currency */
            long ARetVal5 = Currency.op_Round((Currency)AObject);
            if (ARetVal5 < 0 || ARetVal5 > uint.MaxValue)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal5;
            break;
          
          case 7:
            /* Date */
            long ARetVal6 = TDateTime.op_Round((TDateTime)AObject);
            if (ARetVal6 < 0 || ARetVal6 > uint.MaxValue)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal6;
            break;
          
          case 8:
            /* OleStr */
            Result = VariantHelper.ToUInt32(AObject as String);
            break;
          
          // Math.Abs makes a negative ordinal for true positive, e.g. -1 becomes 1 and passes the
          // check.
          case 11:
            /* Boolean */
            int ARetVal8 = System.Math.Abs(VariantHelper.BooleanAsInteger((bool)AObject));
            if (ARetVal8 < 0)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal8;
            break;
          
          case 12:
            /* Variant */
            Result = System.Convert.ToUInt32(AObject);
            break;
          
          // decimal.ToUInt32 truncates toward zero instead of rounding, so 2.7m gives 2 while the
          // double 2.7 gives 3. Out-of-range values raise OverflowException.
          case 14:
            /* Decimal */
            Result = decimal.ToUInt32((decimal)AObject);
            break;
          
          case 16:
            /* ShortInt */
            sbyte ARetVal9 = (sbyte)AObject;
            if (ARetVal9 < 0)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal9;
            break;
          
          case 17:
            /* Byte */
            Result = (byte)AObject;
            break;
          
          case 18:
            /* Word */
            Result = (ushort)AObject;
            break;
          
          case 19:
            /* LongWord */
            Result = (uint)AObject;
            break;
          
          case 20:
            /* Int64 */
            long ARetVal10 = (long)AObject;
            if (ARetVal10 < 0 || ARetVal10 > uint.MaxValue)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal10;
            break;
          
          // Convert.ToUInt32 raises OverflowException above uint.MaxValue, and the catch reports
          // it like the explicit range errors.
          case 21:
            /* UInt64 */
            Result = System.Convert.ToUInt32((ulong)AObject);
            break;
          
          case 22:
            /* Char */
            Result = VariantHelper.ToUInt32(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          // The OLE Automation date is rounded half to even, so a time after noon raises the day
          // count by one, and exactly noon rounds to the even day: 45000.5 gives 45000, 45001.5
          // gives 45002.
          case 23:
            /* DateTime */
            long ARetVal12 = checked((long)System.Math.Round(((DateTime)AObject).ToOADate()));
            if (ARetVal12 < 0 || ARetVal12 > uint.MaxValue)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (uint)ARetVal12;
            break;
          
          default:
            Result = System.Convert.ToUInt32(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 19);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Every integer source widens directly. Floating and DateTime sources are rounded half to even
    /// inside a checked cast, so NaN or values beyond long throw OverflowException. Failures are
    /// reported with destination code 20.
    /// </summary>
    public static long ToInt64(object AObject) {
      long Result = 0L;
      try {
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(20);
            break;
          
          case 2:
            /* Smallint */
            Result = (short)AObject;
            break;
          
          case 3:
            /* Integer */
            Result = (int)AObject;
            break;
          
          // Single is widened to double before rounding, so rounding acts on the float's exact
          // binary value.
          case 4:
            /* Single */
            Result = checked((long)System.Math.Round((double)((float)AObject)));
            break;
          
          case 5:
            /* Double */
            Result = checked((long)System.Math.Round((double)AObject));
            break;
          
          case 6:
            /* Currency */
            Result = Currency.op_Round((Currency)AObject);
            break;
          
          case 7:
            /* Date */
            Result = TDateTime.op_Round((TDateTime)AObject);
            break;
          
          case 8:
            /* OleStr */
            Result = VariantHelper.ToInt64(AObject as String);
            break;
          
          case 11:
            /* Boolean */
            Result = VariantHelper.BooleanAsInteger((bool)AObject);
            break;
          
          case 12:
            /* Variant */
            Result = System.Convert.ToInt64(AObject);
            break;
          
          // decimal.ToInt64 truncates toward zero, so -2.9m gives -2, while the double -2.9 would
          // round to -3.
          case 14:
            /* Decimal */
            Result = decimal.ToInt64((decimal)AObject);
            break;
          
          case 16:
            /* ShortInt */
            Result = (sbyte)AObject;
            break;
          
          case 17:
            /* Byte */
            Result = System.Convert.ToInt64((byte)AObject);
            break;
          
          case 18:
            /* Word */
            Result = (ushort)AObject;
            break;
          
          case 19:
            /* LongWord */
            Result = (uint)AObject;
            break;
          
          case 20:
            /* Int64 */
            Result = (long)AObject;
            break;
          
          // The boxed ulong is read through Convert.ToUInt64 and then Convert.ToInt64, which
          // throws OverflowException from 2^63 upward.
          case 21:
            /* UInt64 */
            Result = System.Convert.ToInt64(System.Convert.ToUInt64(AObject));
            break;
          
          case 22:
            /* Char */
            Result = VariantHelper.ToInt64(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          case 23:
            /* DateTime */
            Result = checked((long)System.Math.Round(((DateTime)AObject).ToOADate()));
            break;
          
          default:
            Result = System.Convert.ToInt64(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 20);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Negative signed sources fail inside Convert.ToUInt64 with OverflowException, not through
    /// CreateRangeError. Floating, Currency, TDateTime and DateTime values go through
    /// FloatToUInt64. Failures are reported with destination code 21.
    /// </summary>
    public static ulong ToUInt64(object AObject) {
      ulong Result = 0UL;
      try {
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(21);
            break;
          
          case 2:
            /* Smallint */
            Result = System.Convert.ToUInt64((short)AObject);
            break;
          
          case 3:
            /* Integer */
            Result = System.Convert.ToUInt64((int)AObject);
            break;
          
          case 4:
            /* Single */
            Result = VariantHelper.FloatToUInt64((float)AObject);
            break;
          
          case 5:
            /* Double */
            Result = VariantHelper.FloatToUInt64((double)AObject);
            break;
          
          case 6:
            /* Currency */
            Result = VariantHelper.FloatToUInt64((double)((Currency)AObject));
            break;
          
          case 7:
            /* Date */
            Result = VariantHelper.FloatToUInt64((double)((TDateTime)AObject));
            break;
          
          case 8:
            /* OleStr */
            Result = VariantHelper.ToUInt64(AObject as String);
            break;
          
          case 11:
            /* Boolean */
            long ARetVal = System.Math.Abs(VariantHelper.BooleanAsInteger((bool)AObject));
            if (ARetVal < 0)
              throw (System.Exception)Elrevia.Delphi.Units.System.CreateRangeError();
            Result = (ulong)ARetVal;
            break;
          
          case 12:
            /* Variant */
            Result = System.Convert.ToUInt64(AObject);
            break;
          
          // The explicit cast truncates toward zero, so -0.5m gives 0 while -1m throws
          // OverflowException.
          case 14:
            /* Decimal */
            Result = ((ulong)((decimal)AObject));
            break;
          
          case 16:
            /* ShortInt */
            Result = System.Convert.ToUInt64((sbyte)AObject);
            break;
          
          case 17:
            /* Byte */
            Result = (byte)AObject;
            break;
          
          case 18:
            /* Word */
            Result = (ushort)AObject;
            break;
          
          case 19:
            /* LongWord */
            Result = (uint)AObject;
            break;
          
          case 20:
            /* Int64 */
            Result = System.Convert.ToUInt64((long)AObject);
            break;
          
          case 21:
            /* UInt64 */
            Result = (ulong)AObject;
            break;
          
          case 22:
            /* Char */
            Result = VariantHelper.ToUInt64(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          case 23:
            /* DateTime */
            Result = VariantHelper.FloatToUInt64(((DateTime)AObject).ToOADate());
            break;
          
          default:
            Result = System.Convert.ToUInt64(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 21);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// A boxed char is returned as it is; otherwise the first character of ToString's text is
    /// taken, so 42 yields '4'. There is no catch here, so a zero-length text makes the index throw
    /// IndexOutOfRangeException straight to the caller.
    /// </summary>
    public static char ToChar(object AObject) {
      char Result;
      if (AObject is Char)
        Result = (char)AObject;
      else
        Result = VariantHelper.ToString(AObject)[0];
      return Result;
    }
    public static Currency ToCurrency(object AObject) {
      Currency Result = (Currency)0;
      try {
        double ARetVal;
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(6);
            break;
          
          case 2:
            /* Smallint */
            Result = (Currency)((int)((short)AObject));
            break;
          
          case 3:
            /* Integer */
            Result = (Currency)((int)AObject);
            break;
          
          // Single goes through decimal rather than double. The decimal(float) constructor keeps
          // at most 7 significant digits, so 0.1f becomes exactly 0.1, unlike the 15-digit string
          // form.
          case 4:
            /* Single */
            Result = (Currency)new decimal((float)AObject);
            break;
          
          case 5:
            /* Double */
            Result = (Currency)((double)AObject);
            break;
          
          case 6:
            /* Currency */
            Result = (Currency)AObject;
            break;
          
          case 7:
            /* Date */
            Result = (Currency)((double)((TDateTime)AObject));
            break;
          
          case 8:
            /* OleStr */
            Result = VariantHelper.ToCurrency((AObject as String));
            break;
          
          case 9:
            /* Dispatch */
            Result = (Currency)System.Convert.ToDecimal(AObject);
            break;
          
          case 10:
            /* Error */
            Result = (Currency)System.Convert.ToDecimal(AObject);
            break;
          
          // The Currency value follows BooleanAsInteger, so true is not fixed at 1.
          case 11:
            /* Boolean */
            Result = (Currency)VariantHelper.BooleanAsInteger((bool)AObject);
            break;
          
          case 12:
            /* Variant */
            Result = (Currency)System.Convert.ToDecimal(AObject);
            break;
          
          case 13:
            /* Unknown */
            Result = (Currency)System.Convert.ToDecimal(AObject);
            break;
          
          case 14:
            /* Decimal */
            Result = (Currency)((decimal)AObject);
            break;
          
          case 15:
            /* Undefined */
            Result = (Currency)System.Convert.ToDecimal(AObject);
            break;
          
          case 16:
            /* ShortInt */
            Result = (Currency)((int)((sbyte)AObject));
            break;
          
          case 17:
            /* Byte */
            Result = (Currency)((int)((byte)AObject));
            break;
          
          case 18:
            /* Word */
            Result = (Currency)((int)((ushort)AObject));
            break;
          
          case 19:
            /* LongWord */
            Result = (Currency)((long)((uint)AObject));
            break;
          
          case 20:
            /* Int64 */
            Result = (Currency)((long)AObject);
            break;
          
          // The ulong passes through double before Currency, so values above 2^53 are rounded to
          // the nearest double first.
          case 21:
            /* UInt64 */
            ARetVal = (double)((ulong)AObject);
            if (double.IsNaN(ARetVal) || double.IsInfinity(ARetVal))
              throw new System.OverflowException();
            Result = (Currency)ARetVal;
            break;
          
          case 22:
            /* Char */
            Result = VariantHelper.ToCurrency(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          case 23:
            /* DateTime */
            Result = (Currency)((DateTime)AObject).ToOADate();
            break;
          
          default:
            Result = (Currency)System.Convert.ToDecimal(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 6);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Numeric sources become the TDateTime with the same numeric value, and DateTime is converted
    /// directly. Errors are reported with destination code 7.
    /// </summary>
    public static TDateTime ToTDateTime(object AObject) {
      TDateTime Result = (TDateTime)0;
      try {
        double ARetVal;
        int vType = VariantHelper.VarType(AObject);
        switch (vType) {
          case 0:
            /* Empty */
            break;
          
          case 1:
            /* Null */
            if (VariantHelper.NullStrictConvert)
              VariantHelper.VarTypeNullCastError(5);
            break;
          
          case 2:
            /* Smallint */
            Result = (TDateTime)((int)((short)AObject));
            break;
          
          case 3:
            /* Integer */
            Result = (TDateTime)((int)AObject);
            break;
          
          case 4:
            /* Single */
            Result = (TDateTime)((double)((float)AObject));
            break;
          
          case 5:
            /* Double */
            Result = (TDateTime)((double)AObject);
            break;
          
          case 6:
            /* Currency */
            Result = (TDateTime)((double)((Currency)AObject));
            break;
          
          case 7:
            /* Date */
            Result = (TDateTime)AObject;
            break;
          
          case 8:
            /* OleStr */
            Result = VariantHelper.ToTDateTime(AObject as String);
            break;
          
          // Dispatch, Error, Unknown, Undefined and unlisted codes are read as DateTime through
          // Convert.ToDateTime, which accepts only convertible objects.
          case 9:
            /* Dispatch */
            Result = (TDateTime)System.Convert.ToDateTime(AObject);
            break;
          
          case 10:
            /* Error */
            Result = (TDateTime)System.Convert.ToDateTime(AObject);
            break;
          
          case 11:
            /* Boolean */
            Result = (TDateTime)VariantHelper.BooleanAsInteger((bool)AObject);
            break;
          
          case 12:
            /* Variant */
            Result = (TDateTime)System.Convert.ToDouble(AObject);
            break;
          
          case 13:
            /* Unknown */
            Result = (TDateTime)System.Convert.ToDateTime(AObject);
            break;
          
          case 14:
            /* Decimal */
            Result = (TDateTime)decimal.ToDouble((decimal)AObject);
            break;
          
          case 15:
            /* Undefined */
            Result = (TDateTime)System.Convert.ToDateTime(AObject);
            break;
          
          case 16:
            /* ShortInt */
            Result = (TDateTime)((int)((sbyte)AObject));
            break;
          
          case 17:
            /* Byte */
            Result = (TDateTime)((int)((byte)AObject));
            break;
          
          case 18:
            /* Word */
            Result = (TDateTime)((int)((ushort)AObject));
            break;
          
          case 19:
            /* LongWord */
            Result = (TDateTime)((long)((uint)AObject));
            break;
          
          case 20:
            /* Int64 */
            Result = (TDateTime)((long)AObject);
            break;
          
          case 21:
            /* UInt64 */
            ARetVal = (double)((ulong)AObject);
            if (double.IsNaN(ARetVal) || double.IsInfinity(ARetVal))
              throw new System.OverflowException();
            Result = (TDateTime)ARetVal;
            break;
          
          case 22:
            /* Char */
            Result = VariantHelper.ToTDateTime(Elrevia.Delphi.Units.System.CharToString((char)AObject));
            break;
          
          // TDateTime's explicit conversion from DateTime is used, the reverse of the one in
          // ToDateTime.
          case 23:
            /* DateTime */
            Result = (TDateTime)(DateTime)AObject;
            break;
          
          default:
            Result = (TDateTime)System.Convert.ToDateTime(AObject);
            break;
        }
      }
      catch (System.Exception E) {
        Elrevia.Delphi.Units.System.ThreadError = E;
        VariantHelper.UnhandledConversionException(E, VariantHelper.VarType(AObject), 7);
        Elrevia.Delphi.Units.System.ThreadError = null;
      }
      return Result;
    }
    /// <summary>
    /// Accepts only a value whose VarType code is 8209 and returns it through an as-cast, so a box
    /// with that code that holds another array type gives null. Any other code goes to
    /// VarTypeCastError with 8209 as the target; if that call returns, the method returns null.
    /// </summary>
    public static byte[] ToBytes(object AObject) {
      byte[] Result = default(byte[]);
      if (VariantHelper.VarType(AObject) == 8209)
        Result = AObject as byte[];
      else
        VariantHelper.VarTypeCastError(VariantHelper.VarType(AObject), 8209);
      return Result;
    }
    /// <summary>
    /// Throws EVariantInvalidOpError with the SInvalidVarOp resource text. These methods are
    /// declared void even though each one throws, so callers still have to satisfy the compiler's
    /// flow rules after the call.
    /// </summary>
    public static void VarInvalidOpError() {
      throw new EVariantInvalidOpError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SInvalidVarOp"));
    }
    /// <summary>
    /// The exception class is passed as a metaclass instance, so CreateFmt builds an
    /// EVariantInvalidOpError whose message names the one type code through VarTypeAsText.
    /// </summary>
    public static void VarInvalidOpError(int ASourceType) {
      throw EVariantError.CreateFmt(EVariantInvalidOpError.MetaClass.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantInvalidOpOn1"), new object[] {VariantHelper.VarTypeAsText(ASourceType)});
    }
    /// <summary>
    /// The message names both type codes, source first, then destination.
    /// </summary>
    public static void VarInvalidOpError(int ASourceType, int ADestType) {
      throw EVariantError.CreateFmt(EVariantInvalidOpError.MetaClass.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantInvalidOpOn2"), new object[] {VariantHelper.VarTypeAsText(ASourceType), VariantHelper.VarTypeAsText(ADestType)});
    }
    /// <summary>
    /// The caller's operation text comes first in the format arguments, followed by the type name.
    /// </summary>
    public static void VarInvalidOpError(string AOperation, int ASourceType) {
      throw EVariantError.CreateFmt(EVariantInvalidOpError.MetaClass.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantInvalidOpXOn1"), new object[] {AOperation, VariantHelper.VarTypeAsText(ASourceType)});
    }
    /// <summary>
    /// Combines the operation text with both type names, in the order operation, source,
    /// destination.
    /// </summary>
    public static void VarInvalidOpError(string AOperation, int ASourceType, int ADestType) {
      throw EVariantError.CreateFmt(EVariantInvalidOpError.MetaClass.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SVariantInvalidOpXOn2"), new object[] {AOperation, VariantHelper.VarTypeAsText(ASourceType), VariantHelper.VarTypeAsText(ADestType)});
    }
    /// <summary>
    /// Builds EVariantInvalidNullOpError through the same CreateFmt path, and its message names
    /// only the operation that was attempted.
    /// </summary>
    public static void VarInvalidNullOpError(string AOperation) {
      throw EVariantError.CreateFmt(EVariantInvalidNullOpError.MetaClass.Instance, Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.SysConst), "Elrevia.Vcl.SysConst:SInvalidVarNullOp"), new object[] {AOperation});
    }
  }
}
