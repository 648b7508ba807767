using System;

namespace RENVETIX.ElsaTia.Common.FileSystem
{
    /// <summary>
    /// Values are powers of two, so several issues can be combined in one value; None (0) means no
    /// issue.
    /// </summary>
    [Flags]
    public enum ValidationIssue
    {
        None                 = 0,
        Empty                = 1,
        Prefixed             = 2,
        ExpandFailed         = 4,
        Short                = 8,
        UnsupportedLongPath = 16,
        /// <summary>
        /// The path holds characters that no file or folder name may hold.
        /// </summary>
        NameIssues           = 32,
    }
}
