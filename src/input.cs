/*
 * Keyboard and mouse input for the game. TKeyboard keeps a list of the keys currently held, fed by
 * its KeyDown and KeyUp handlers, and answers either a plain held test or a consuming test that
 * reports a press once. TMouse acquires the system mouse through DirectInput when built and copies
 * its state only when UpdateState is called. TControl bundles one of each so both travel together.
 * Both classes print a notice when created and carry TObject-style members that forward to
 * TObjectHelper.
 */
using System.Runtime.CompilerServices;
using Classes = Elrevia.Vcl.Units.Classes;
using TypInfo = Elrevia.Vcl.Units.TypInfo;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using System.Windows.Forms;
using SlimDX.DirectInput;
using Elrevia.Vcl;

namespace input
{
    namespace Units
    {
        public sealed class input
        {
            static input() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(input).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class InputTypeRefs
            {
                private static TKeyboard TKeyboard;

                private static SlimDX.DirectInput.Device<SlimDX.DirectInput.MouseState> DeviceMouse;

                private static TMouse TMouse;

                private static TControl TControl;
            }
        }
    }
}
namespace input
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TUnitName("input")]
    public class TKeyboard
    {
        public Elrevia.Vcl.TList PressedKeys;
        
        /// <summary>
        /// Prints the acquisition notice, then starts with no keys held.
        /// </summary>
        public TKeyboard()
        {
            Elrevia.Delphi.TextOutput.Output.WriteWideString("\tAcquisition du clavier", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            PressedKeys = new Elrevia.Vcl.TList();
        }
        
        /// <summary>
        /// Matches the KeyEventHandler signature, so it can be attached to a control's KeyDown
        /// event. The IndexOf test keeps each key in the list once, so repeated KeyDown events from
        /// a held key add nothing new.
        /// </summary>
        public void KeyDown(object sender, KeyEventArgs e)
        {
            if (PressedKeys.IndexOf(e.KeyCode) == -1)
            {
                PressedKeys.Add(e.KeyCode);
            }
        }
        
        /// <summary>
        /// A key already taken by Touched is absent from the list, and the IndexOf test makes its
        /// release a no-op.
        /// </summary>
        public void KeyUp(object sender, KeyEventArgs e)
        {
            if (PressedKeys.IndexOf(e.KeyCode) > -1)
            {
                PressedKeys.Remove(e.KeyCode);
            }
        }
        
        /// <summary>
        /// Non-consuming: stays true for as long as the key is in the list.
        /// </summary>
        public bool IsPressed(Keys touche)
        {
            return PressedKeys.IndexOf(touche) > -1;
        }
        
        /// <summary>
        /// Consuming: returns true and removes the key, so the next call returns false until
        /// another KeyDown adds it back, and IsPressed also turns false. Windows sends repeated
        /// KeyDown events while a key is held, so a held key can make Touched true again at the
        /// repeat rate.
        /// </summary>
        public bool Touched(Keys touche)
        {
            bool Result = PressedKeys.IndexOf(touche) > -1;
            if (Result)
            {
                PressedKeys.Remove(touche);
            }
            return Result;
        }
        
        /// <summary>
        /// Free and the other TObject-style members pass this keyboard, or the KeyboardClassInfo
        /// reference for the class-level ones, to the matching TObjectHelper operation.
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
        
        [TMethod(4u)]
        public static string ClassName(input.TKeyboard.KeyboardClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(input.TKeyboard.KeyboardClassInfo Self, [In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(Elrevia.Delphi.ClassReference))]
        public static Elrevia.Delphi.ClassReference ClassParent(input.TKeyboard.KeyboardClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(input.TKeyboard.KeyboardClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(input.TKeyboard.KeyboardClassInfo Self, Elrevia.Delphi.ClassReference AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(input.TKeyboard.KeyboardClassInfo Self, [In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(input.TKeyboard.KeyboardClassInfo Self, System.Reflection.MemberInfo ACode)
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
        /// Touching TKeyboard first runs the input unit initializer.
        /// </summary>
        static TKeyboard()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(input.Units.input).TypeHandle);
        }
        
        /// <summary>
        /// Class reference whose shared Instance is made in its static constructor; CreateInstance
        /// builds a new TKeyboard, which prints the notice again.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class KeyboardClassInfo : Elrevia.Delphi.ClassReference
        {
            public static input.TKeyboard.KeyboardClassInfo Instance;
            public KeyboardClassInfo()
            {
                FInstanceTypeHandle = typeof(input.TKeyboard).TypeHandle;
            }
            
            static KeyboardClassInfo()
            {
                Instance = new input.TKeyboard.KeyboardClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(input.TKeyboard).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                object Result = new input.TKeyboard();
                return Result;
            }
        }
    }

    [TUnitName("input")]
    public class TMouse
    {
        /// <summary>
        /// Set once in the constructor and acquired there, so UpdateState can read it straight
        /// away.
        /// </summary>
        public SlimDX.DirectInput.Device<SlimDX.DirectInput.MouseState> Mouse;
        
        /// <summary>
        /// Holds what the last UpdateState call read; until the first call it keeps the field's
        /// default.
        /// </summary>
        public SlimDX.DirectInput.MouseState State;
        
        /// <summary>
        /// Every new TMouse prints its notice, initializes DirectInput, builds a device for the
        /// system mouse and acquires it, in that order.
        /// </summary>
        public TMouse()
        {
            Elrevia.Delphi.TextOutput.Output.WriteWideString("\tAcquisition de la souris", 0).WriteLn();
            Elrevia.Delphi.Units.System.RaiseInOutError();
            SlimDX.DirectInput.DirectInput.Initialize();
            Mouse = new SlimDX.DirectInput.Device<MouseState>(SlimDX.DirectInput.SystemGuid.Mouse);
            Mouse.Acquire();
        }
        
        /// <summary>
        /// State changes only here, so callers must call UpdateState before reading State to get
        /// current values.
        /// </summary>
        public void UpdateState()
        {
            State = Mouse.GetCurrentState();
        }
        
        /// <summary>
        /// Free and the other TObject-style members pass this mouse, or the MouseClassInfo
        /// reference for the class-level ones, to the matching TObjectHelper operation.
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
        
        [TMethod(4u)]
        public static string ClassName(input.TMouse.MouseClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(input.TMouse.MouseClassInfo Self, [In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(Elrevia.Delphi.ClassReference))]
        public static Elrevia.Delphi.ClassReference ClassParent(input.TMouse.MouseClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(input.TMouse.MouseClassInfo Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(input.TMouse.MouseClassInfo Self, Elrevia.Delphi.ClassReference AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(input.TMouse.MouseClassInfo Self, [In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(input.TMouse.MouseClassInfo Self, System.Reflection.MemberInfo ACode)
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
        
        static TMouse()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(input.Units.input).TypeHandle);
        }
        
        /// <summary>
        /// Same pattern as KeyboardClassInfo, but CreateInstance builds a TMouse, which acquires
        /// the mouse again.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class MouseClassInfo : Elrevia.Delphi.ClassReference
        {
            public static input.TMouse.MouseClassInfo Instance;
            public MouseClassInfo()
            {
                FInstanceTypeHandle = typeof(input.TMouse).TypeHandle;
            }
            
            static MouseClassInfo()
            {
                Instance = new input.TMouse.MouseClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(input.TMouse).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                object Result = new input.TMouse();
                return Result;
            }
        }
    }
    /// <summary>
    /// A struct holding two references, so copies share the same keyboard and mouse objects;
    /// passing it by ref, as TMain.Render does, also lets a callee replace them.
    /// </summary>
    [TUnitName("input")]
    public struct TControl
    {
        public TKeyboard Keyboard;
        public TMouse Mouse;
    }
}
