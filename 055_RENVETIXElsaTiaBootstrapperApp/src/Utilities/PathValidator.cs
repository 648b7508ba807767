using System;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.BootstrapperApp.Utilities
{
    /// <summary>
    /// Checks a folder that the user picked as the installation folder: it must be a full local or
    /// network path without characters that paths can't hold.
    /// </summary>
    public class PathValidator
    {
        private char[] InvalidPathChars;

        /// <summary>
        /// Must be called before <see cref="VerifyPath"/>.
        /// </summary>
        public void Init()
        {
            InvalidPathChars = Path.GetInvalidPathChars();
        }

        public bool VerifyPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || path.IndexOfAny(InvalidPathChars) >= 0)
                return false;

            try
            {
                return Path.IsPathFullyQualified(path);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The path in its full form, without a separator at its end (a drive's root keeps it).
        /// </summary>
        public string ModifyPath(string path)
        {
            var fullPath = Path.GetFullPath(path);
            var root = Path.GetPathRoot(fullPath);
            var trimmed = fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return trimmed.Length < (root ?? string.Empty).Length ? root : trimmed;
        }
    }
}
