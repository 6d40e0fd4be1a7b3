/*
 * Supplies ExtensionAttribute, which C# extension methods such as
 * AssemblyExtensions.CreateInstance require.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Assembly)]
    public sealed class ExtensionAttribute : Attribute
    {
    }
}
