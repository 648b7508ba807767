// Part of the Media Foundation stand-in: namespaces of the wrapper library that the callers import
// without naming a type of them that the stand-in needs.
namespace MediaFoundation.Misc
{
    /// <summary>Marks the namespace MediaFoundation.Misc.</summary>
    internal static class NamespaceDoc
    {
    }
}
