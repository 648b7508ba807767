namespace RENVETIX.ElsaTia.Common.FileSystem {
    public partial class FilePathValidationResult {
        public string OriginalPath { get; }
        public string ExpandedPath { get; }
        public string UnprefixedPath { get; }
        public bool SupportsLongPaths { get; }

        public ValidationIssue ValidationIssues;

        /// <summary>
        /// Only these three flags make a path unsupported. Any other issue flag still counts as
        /// supported.
        /// </summary>
        public bool IsPathSupported {
            get {
                return !ValidationIssues.HasFlag(ValidationIssue.Empty)
                    && !ValidationIssues.HasFlag(ValidationIssue.ExpandFailed)
                    && !ValidationIssues.HasFlag(ValidationIssue.UnsupportedLongPath);
            }
        }

        /// <summary>
        /// Returns null when the path is unsupported. Otherwise it returns the path without its
        /// long-path prefix.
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
