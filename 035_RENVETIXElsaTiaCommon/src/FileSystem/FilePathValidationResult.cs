/*
 * Checks a path string and records each issue it finds as a flag in ValidationIssues instead of
 * throwing. The constructor strips a long path prefix and looks for forbidden characters and 8.3
 * short name segments. It then expands the path to a full path and checks its length. Only Empty,
 * ExpandFailed and UnsupportedLongPath make IsPathSupported false.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
namespace RENVETIX.ElsaTia.Common.FileSystem {
    public partial class FilePathValidationResult {
        public string OriginalPath { get; }
        public string ExpandedPath { get; }
        public string UnprefixedPath { get; }
        public bool SupportsLongPaths { get; }

        public ValidationIssue ValidationIssues;

        public bool IsPathSupported {
            get {
                return !ValidationIssues.HasFlag(ValidationIssue.Empty)
                    && !ValidationIssues.HasFlag(ValidationIssue.ExpandFailed)
                    && !ValidationIssues.HasFlag(ValidationIssue.UnsupportedLongPath);
            }
        }

        /// <summary>
        /// Returns the unprefixed path, not the expanded one, so environment variables and relative
        /// parts stay as given; returns null when the path is unsupported.
        /// </summary>
        public static string GetNormalizedPath(string path, bool supportsLongPaths = false) {
            var validationResult = new FilePathValidationResult(path, supportsLongPaths);
            if(!validationResult.IsPathSupported) {
                return null;
            }
            return validationResult.UnprefixedPath;
        }
    }
}

namespace RENVETIX.ElsaTia.Common.FileSystem {
    public partial class FilePathValidationResult {
        private const string LongPathPrefix = @"\\?\";
        private const string LongUncPathPrefix = @"\\?\UNC\";

        /// <summary>
        /// Paths of this length or longer need long path support (MAX_PATH is 260 including the end mark).
        /// </summary>
        public const int MaxShortPathLength = 260;

        /// <summary>
        /// Matches a tilde, digits, then a dot, slash, backslash or the end: "PROGRA~1\x" matches,
        /// "a~1b" does not.
        /// </summary>
        private static readonly Regex ShortNameSegment = new Regex(@"~\d+(\.|\\|/|$)", RegexOptions.Compiled);

        /// <summary>
        /// Checks the path: empty, with a long path prefix (removed in UnprefixedPath), with 8.3 short
        /// names, with characters no name may hold, not expandable to a full path, or too long when long
        /// paths are not supported.
        /// </summary>
        public FilePathValidationResult(string path, bool supportsLongPaths) {
            OriginalPath = path;
            SupportsLongPaths = supportsLongPaths;

            if(string.IsNullOrWhiteSpace(path)) {
                ValidationIssues |= ValidationIssue.Empty;
                // Returning here leaves UnprefixedPath and ExpandedPath null.
                return;
            }

            UnprefixedPath = path;
            // The UNC form is tested first because it also begins with the plain prefix.
            // @"\\?\UNC\server\share" becomes @"\\server\share", and @"\\?\C:\data" becomes
            // "C:\data". The UNC test ignores case; the plain test does not.
            if(path.StartsWith(LongUncPathPrefix, StringComparison.OrdinalIgnoreCase)) {
                ValidationIssues |= ValidationIssue.Prefixed;
                UnprefixedPath = @"\\" + path.Substring(LongUncPathPrefix.Length);
            } else if(path.StartsWith(LongPathPrefix, StringComparison.Ordinal)) {
                ValidationIssues |= ValidationIssue.Prefixed;
                UnprefixedPath = path.Substring(LongPathPrefix.Length);
            }

            // Besides the framework's invalid path characters, the wildcard and shell characters *
            // ? " < > | each flag a name issue.
            if(UnprefixedPath.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || UnprefixedPath.Any(c => c == '*' || c == '?' || c == '"' || c == '<' || c == '>' || c == '|')) {
                ValidationIssues |= ValidationIssue.NameIssues;
            }

            if(ShortNameSegment.IsMatch(UnprefixedPath)) {
                ValidationIssues |= ValidationIssue.Short;
            }

            try {
                // Variables are expanded before GetFullPath, and a relative path resolves against
                // the current directory.
                ExpandedPath = Path.GetFullPath(Environment.ExpandEnvironmentVariables(UnprefixedPath));
            } catch(Exception) {
                // Any exception counts here; ExpandedPath stays null and the length check is
                // skipped.
                ValidationIssues |= ValidationIssue.ExpandFailed;
                return;
            }

            // Measured on the expanded path: 259 characters pass, while 260 are flagged unless
            // long paths are supported.
            if(!supportsLongPaths && ExpandedPath.Length >= MaxShortPathLength) {
                ValidationIssues |= ValidationIssue.UnsupportedLongPath;
            }
        }
    }
}
