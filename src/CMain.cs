/*
 * Holds the startup chain for this unit and TMain, a base class whose virtual Render and Reset are
 * there for subclasses to override. Loading TMain, its MainClassInfo class reference or the CMain
 * unit class runs the unit's static constructor. That constructor forces the System, counter,
 * gametypes, graphics, sound and input unit initializers to run in that order, and calls
 * Initialize only after all of them. TMain itself owns only a TCounter and an Inited flag, and
 * every other TObject-style member forwards to Elrevia.Delphi.TObjectHelper. Render and Reset
 * receive the graphics, sound, input and counter objects by reference on each call rather than
 * storing them.
 */
using System.Runtime.CompilerServices;
using DelphiSystem = Elrevia.Delphi.Units.System;
using gfx;
using sound;
using input;
using counter;
using gametypes;

namespace CMain
{
    namespace Units
    {
        public sealed class CMain
        {
            /// <summary>
            /// RunClassConstructor runs a type's static constructor at most once, so the listed
            /// units are initialized here in this fixed order, and Initialize runs last.
            /// </summary>
            static CMain() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(CMain).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(counter.Units.counter).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Graphics.Units.GraphicsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(sound.Units.sound).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(input.Units.input).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class MainTypeRefs
            {
                private static TMain TMain;
            }
        }
    }
}
namespace CMain
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    
    [TUnitName("CMain")]
    public class TMain
    {
        /// <summary>
        /// Starts false, and nothing in TMain itself changes it.
        /// </summary>
        public bool Inited;
        
        public counter.TCounter Counter;
        
        /// <summary>
        /// Each TMain builds its own TCounter here, apart from whatever counter is passed to Render
        /// and Reset.
        /// </summary>
        public TMain()
        {
            Counter = new counter.TCounter();
            Inited = false;
        }
        
        /// <summary>
        /// The base version draws nothing and reports GState.SErr, so a subclass that does not
        /// override Render hands an error state to its caller. The ref parameters let an override
        /// replace the caller's variables, including the TControl struct as a whole.
        /// </summary>
        public virtual GState Render(ref gfx.TGfx Gfx, ref sound.TSound Snd, ref input.TControl CID, ref counter.TCounter C)
        {
            return GState.SErr;
        }
        
        /// <summary>
        /// Does nothing in the base class; an override gets the same four ref arguments as Render.
        /// </summary>
        public virtual void Reset(ref gfx.TGfx Gfx, ref sound.TSound Snd, ref input.TControl CID, ref counter.TCounter C)
        {
        }
        
        /// <summary>
        /// Free and the other instance members below pass this object to the matching TObjectHelper
        /// operation and return its result.
        /// </summary>
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(Elrevia.Delphi.ClassReference))]
        public Elrevia.Delphi.ClassReference ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Class-level queries take the MainClassInfo reference as Self instead of an instance, so
        /// they can be asked of the class without building a TMain.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(CMain.TMain.MainClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(CMain.TMain.MainClassInfo Self, [In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(Elrevia.Delphi.ClassReference))]
        public static Elrevia.Delphi.ClassReference ClassParent(CMain.TMain.MainClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(CMain.TMain.MainClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(CMain.TMain.MainClassInfo Self, Elrevia.Delphi.ClassReference AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(CMain.TMain.MainClassInfo Self, [In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(CMain.TMain.MainClassInfo Self, System.Reflection.MemberInfo ACode)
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
        /// Touching TMain first runs the CMain unit initializer, so the dependent units are ready
        /// before any instance is built.
        /// </summary>
        static TMain()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CMain.Units.CMain).TypeHandle);
        }
        
        /// <summary>
        /// Class reference for TMain: Instance is the shared reference, and CreateInstance builds a
        /// TMain through the parameterless constructor.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class MainClassInfo : Elrevia.Delphi.ClassReference
        {
            public static CMain.TMain.MainClassInfo Instance;
            public MainClassInfo()
            {
                FInstanceTypeHandle = typeof(CMain.TMain).TypeHandle;
            }
            
            /// <summary>
            /// Instance is assigned before TMain's static constructor is forced, so the unit chain
            /// runs with the reference already in place.
            /// </summary>
            static MainClassInfo()
            {
                Instance = new CMain.TMain.MainClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CMain.TMain).TypeHandle);
            }
            
            public virtual object CreateInstance()
            {
                object Result = new CMain.TMain();
                return Result;
            }
        }
    }
}
