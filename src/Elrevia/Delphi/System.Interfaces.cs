/*
 * Declares a hook that looks up a named method on a class reference, and a parameterless delegate.
 */
using System.Reflection;
using System.Runtime.InteropServices;


namespace Elrevia.Delphi
{
    public interface IProxySystemSupport
    {
        bool GetMethodAddress([TAliasType(typeof(ClassReference))] ClassReference AClass, [In] string AName,
            out MemberInfo ACode);
    }

    public delegate void TVCLInitLocaleOverride();
}
