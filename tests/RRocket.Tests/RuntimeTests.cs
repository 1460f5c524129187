/*
 * Checks of the runtime beneath the Delphi-style classes: class references with their names and
 * parents, Currency rounding and bytes, resource strings, the keyboard's key list, date and
 * currency formatting, and the Variant operators of VariantHelper. Null is tested under each of
 * the static switches. Operators whose operands are typed object are reached by name through Op.
 * Each test that changes a switch restores its default in finally, because the switches are shared
 * by all tests in the process.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CMain;
using Elrevia.Delphi;
using Elrevia.Vcl;
using game;
using input;
using Xunit;
using DelphiSystem = Elrevia.Delphi.Units.System;
using V = Elrevia.Vcl.VariantHelper;

namespace RRocket.Tests
{
    public class RuntimeTests
    {
        /// <summary>
        /// DBNull.Value plays the Null variant in these operator calls.
        /// </summary>
        private static readonly object Null = DBNull.Value;

        // C# cannot name VariantHelper's operators on object operands: call them as the runtime does.
        private static object Op(string name, object left, object right)
        {
            // Invoke wraps any exception in TargetInvocationException; rethrowing the inner one
            // with its stack lets Assert.Throws see the real type. The bare throw after it is
            // there only for the compiler, which cannot tell that Throw never returns.
            try { return typeof(V).GetMethod(name).Invoke(null, new[] { left, right }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        // issue 3: the Delphi runtime core

        [Fact]
        public void AClassKnowsItsNameAndItsParent()
        {
            TKeyboard.KeyboardClassInfo keyboard = TKeyboard.KeyboardClassInfo.Instance;
            // Class names compare without regard to case; TKeyboard's parent is the class of
            // object, whose own parent is null and ends the chain.
            Assert.Equal("TKeyboard", TKeyboard.ClassName(keyboard));
            Assert.True(TKeyboard.ClassNameIs(keyboard, "tkeyboard"));
            ClassReference parent = TKeyboard.ClassParent(keyboard);
            Assert.Equal(typeof(object), parent.InstanceType());
            Assert.Null(TObjectHelper.ClassParent(parent));
            // A metaclass that names its parent itself.
            ClassReference access = EMethodPropertyAccessError.MethodPropertyAccessErrorFactory.Instance;
            // The access-error factory must report the very instance of the property-error factory
            // as its parent.
            Assert.Same(EMethodPropertyError.MethodPropertyErrorFactory.Instance, TObjectHelper.ClassParent(access));
        }

        [Fact]
        public void AClassInheritsFromItsAncestorsOnly()
        {
            TMain.MainClassInfo main = TMain.MainClassInfo.Instance;
            ClassReference gameClass = DelphiSystem.GetMetaTypeObject(typeof(TGame).TypeHandle);
            // TGame inherits from TMain but not the reverse, and a class inherits from itself; an
            // unrelated class or null gives false.
            Assert.True(TObjectHelper.InheritsFrom(gameClass, main));
            Assert.False(TMain.InheritsFrom(main, gameClass));
            Assert.True(TMain.InheritsFrom(main, main));
            Assert.False(TMain.InheritsFrom(main, TKeyboard.KeyboardClassInfo.Instance));
            Assert.False(TMain.InheritsFrom(main, null));
        }

        [Fact]
        public void CurrencyKeepsFourDecimalsAndRoundsHalvesToEven()
        {
            // Currency keeps four decimals, so 1.23456 becomes 1.2346; converting to an integer
            // rounds halves to even, turning 2.5 into 2 and 3.5 into 4.
            Assert.Equal(1.2346, V.ToDouble((Currency)1.23456));
            Assert.Equal(2L, V.ToInt64((Currency)2.5));
            Assert.Equal(4L, V.ToInt64((Currency)3.5));
        }

        [Fact]
        public void CurrencyBytesAreItsTenThousandthsLittleEndian()
        {
            // 1.5 is 15000 ten-thousandths, or 0x3A98, stored low byte first as 98 3A followed by
            // six zero bytes.
            Assert.Equal(new byte[] { 0x98, 0x3A, 0, 0, 0, 0, 0, 0 }, Currency.ToBytes((Currency)1.5));
            Currency back = Currency.FromBytes(Currency.ToBytes((Currency)(-12.3456)));
            Assert.True(back == (Currency)(-12.3456));
        }

        [Fact]
        public void AResourceStringIsFoundByItsKeyAndAMissingKeyGivesNull()
        {
            Type sysConst = typeof(Elrevia.Vcl.Units.SysConst);
            // A key is the unit name, a colon and the constant name; a key that is not found gives
            // null instead of an exception.
            Assert.Equal("Invalid variant type conversion", DelphiSystem.GetResourceString(sysConst, "Elrevia.Vcl.SysConst:SInvalidVarCast"));
            Assert.Null(DelphiSystem.GetResourceString(sysConst, "Elrevia.Vcl.SysConst:NoSuchKey"));
        }

        // issue 4: the VCL runtime

        [Fact]
        public void TheKeyboardFindsAndRemovesKeysByValue()
        {
            TKeyboard keyboard = new TKeyboard();
            // Z pressed twice is kept only once, so three keys are held: Z, Q and S.
            foreach (Keys key in new[] { Keys.Z, Keys.Q, Keys.Z, Keys.S })
                keyboard.KeyDown(null, new KeyEventArgs(key));
            Assert.Equal(3, keyboard.PressedKeys.Count);
            Assert.True(keyboard.IsPressed(Keys.Q));
            Assert.False(keyboard.IsPressed(Keys.D));
            keyboard.KeyUp(null, new KeyEventArgs(Keys.Q));
            Assert.False(keyboard.IsPressed(Keys.Q));
            // Removing Q keeps the others in order, so S sits at index 1. Touched reports Z once
            // and removes it, so the second call is false and only S is left.
            Assert.Equal(Keys.S, keyboard.PressedKeys[1]);
            Assert.True(keyboard.Touched(Keys.Z));
            Assert.False(keyboard.Touched(Keys.Z));
            Assert.Equal(1, keyboard.PressedKeys.Count);
        }

        [Fact]
        public void AnMAfterAnHourIsTheMinutes()
        {
            string text = null;
            // In hh:mm the mm that follows the hour means minutes, while the lone m in d/m means
            // the month, giving 4/3.
            Elrevia.Vcl.Units.SysUtils.DateTimeToString(ref text, "hh:mm d/m", TDateTime.EncodeDateTime(2026, 3, 4, 5, 42, 0, 0), System.Globalization.CultureInfo.InvariantCulture);
            Assert.Equal("05:42 4/3", text);
        }

        [Theory]
        [InlineData(12, "$ -1.50")]
        [InlineData(13, "1.50- $")]
        [InlineData(14, "($ -1.50)")]
        public void ANegativeCurrencyKeepsItsSignInEachPattern(int pattern, string expected)
        {
            // The invariant format is read-only, so a clone is changed; the pattern number decides
            // where the sign, the symbol and the brackets go.
            System.Globalization.NumberFormatInfo format = (System.Globalization.NumberFormatInfo) System.Globalization.NumberFormatInfo.InvariantInfo.Clone();
            format.CurrencySymbol = "$";
            format.CurrencyNegativePattern = pattern;
            Assert.Equal(expected, Elrevia.Vcl.Units.SysUtils.CurrToStrF((Currency)(-1.5), TFloatFormat.ffCurrency, 2, format));
        }

        [Fact]
        public void VariantShiftsAreLogicalWithTheCountTakenModuloTheWidth()
        {
            // The count is taken modulo the operand's width: 33 on a 32-bit int becomes 1, so 1
            // turns into 2. -1 is 0xFFFFFFFF, and a logical shift right by 28 leaves 0xF, which is
            // 15; a 64-bit value shifts by the full 40.
            Assert.Equal(2, Op("op_LeftShift", 1, 33));
            Assert.Equal(15, Op("op_RightShift", -1, 28));
            Assert.Equal(1L << 40, Op("op_LeftShift", 1L, 40));
        }

        [Fact]
        public void VariantAndIsLogicalOnBooleansAndBitwiseOnIntegers()
        {
            Assert.Equal(false, V.op_LogicalAnd(true, false));
            Assert.Equal(true, V.op_LogicalAnd(true, true));
            // On integers the operator is bitwise: 12 and 6 are 1100 and 0110, which share only
            // 0100, giving 4.
            Assert.Equal(4, V.op_LogicalAnd(12, 6));
        }

        [Fact]
        public void VariantComparisonIsNumericUnlessBothSidesAreStrings()
        {
            // A string against a number compares as numbers, so "10" is above 9; two strings
            // compare as text, where '1' sorts before '9'.
            Assert.Equal(TVariantRelationship.vrLessThan, V.CompareValue(2, 2.5));
            Assert.Equal(TVariantRelationship.vrGreaterThan, V.CompareValue("10", 9));
            Assert.Equal(TVariantRelationship.vrLessThan, V.CompareValue("10", "9"));
        }

        [Fact]
        public void NullOperationsFollowNullStrictOperations()
        {
            // A false operand decides And even against Null, but Null with true stays Null, and so
            // does a shift of Null.
            Assert.Equal(false, V.op_LogicalAnd(Null, false));
            Assert.Same(Null, V.op_LogicalAnd(Null, true));
            Assert.Same(Null, Op("op_LeftShift", Null, 1));
            // NullStrictOperations is static, so finally sets it back to false for the tests that
            // follow.
            V.NullStrictOperations = true;
            try
            {
                Exception e = Assert.Throws<EVariantInvalidNullOpError>(() => V.op_LogicalAnd(Null, true));
                Assert.Equal("Invalid NULL variant operation (LogicalAnd)", e.Message);
            }
            finally { V.NullStrictOperations = false; }
        }

        [Fact]
        public void NullComparisonsFollowNullEqualityRule()
        {
            // Under the loose default, Null equals Null and nothing else; the strict rule makes
            // even Null = Null false, and the error rule throws.
            Assert.Equal(true, Op("op_Equality", Null, Null));
            Assert.Equal(false, Op("op_Equality", Null, 0));
            try
            {
                V.NullEqualityRule = TNullCompareRule.ncrStrict;
                Assert.Equal(false, Op("op_Equality", Null, Null));
                V.NullEqualityRule = TNullCompareRule.ncrError;
                Assert.Throws<EVariantInvalidNullOpError>(() => Op("op_Equality", Null, Null));
            }
            finally { V.NullEqualityRule = TNullCompareRule.ncrLoose; }
        }

        [Fact]
        public void NullConversionsFollowNullStrictConvert()
        {
            // NullStrictConvert starts true, so converting Null throws; once it is turned off,
            // Null converts to 0, and finally restores the switch.
            Assert.Throws<EVariantTypeNullCastError>(() => V.ToInt64(Null));
            V.NullStrictConvert = false;
            try { Assert.Equal(0L, V.ToInt64(Null)); }
            finally { V.NullStrictConvert = true; }
        }
    }
}
