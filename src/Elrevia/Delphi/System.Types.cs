/*
 * Declares two boolean subrange enums, a two-value line break style, several callback delegates,
 * and interfaces for free notification and opening or closing text devices.
 */
using System;
using Elrevia.Delphi;


namespace Elrevia.Delphi
{
    [TInt32Subrange(-2147483648, 2147483647, typeof(ByteBool)), TSubrange]
    public enum ByteBool : sbyte
    {
        MinValue = 0,
        /// <summary>
        /// MaxValue is -1, with every bit of the sbyte set, while MinValue is 0.
        /// </summary>
        MaxValue = -1,
    }

    public enum TTextLineBreakStyle : byte
    {
        tlbsLF = 0,

        tlbsCRLF = 1,
    }

    public delegate void _FinalizeHandler();


    public delegate void TVCLFreeNotify(object AInstance);

    public delegate string TVCLGetClassName(Type AType, string ASuggestedName);

    [TInt32Subrange(-2147483648, 2147483647, typeof(WordBool)), TSubrange]
    public enum WordBool : short
    {
        MinValue = 0,
        /// <summary>
        /// Same scheme as ByteBool, over a 16-bit short.
        /// </summary>
        MaxValue = -1,
    }

    public interface IFreeNotify
    {
        void BeforeFree();
    }

    public interface ITextDeviceFactory
    {
        int Open(Text t, ushort Mode);
        int Close(Text t);
    }
}
