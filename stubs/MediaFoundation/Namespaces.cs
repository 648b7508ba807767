// Part of the Media Foundation stand-in: namespaces of the wrapper library that the callers import
// without naming a type of them that the stand-in needs.
namespace MediaFoundation.Misc
{
    /// <summary>Marks the namespace MediaFoundation.Misc.</summary>
    internal static class NamespaceDoc
    {
    }
}

namespace MediaFoundation.Alt
{
    /// <summary>Marks the namespace MediaFoundation.Alt.</summary>
    internal static class NamespaceDoc
    {
    }
}

namespace MediaFoundation.Transform
{
    /// <summary>Marks the namespace MediaFoundation.Transform.</summary>
    internal static class NamespaceDoc
    {
    }
}

namespace MediaFoundation.Core.Enums.MTInterface
{
    /// <summary>Marks the namespace MediaFoundation.Core.Enums.MTInterface.</summary>
    internal static class NamespaceDoc
    {
    }
}

namespace MediaFoundation.Core.Classes
{
    using System;

    /// <summary>
    /// Container types of the transcode API (MFTranscodeContainerType_*).
    /// </summary>
    public static class MFTranscodeContainerType
    {
        public static readonly Guid MPEG4 = new("dc6cd05d-b9d0-40ef-bd35-fa622c1ab28a");
    }
}
