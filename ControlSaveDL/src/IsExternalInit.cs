/*
 * Compiler support for init accessors, which the .NET Framework 4.8 libraries do not declare.
 */
namespace System.Runtime.CompilerServices
{
    internal static class IsExternalInit { }
}
