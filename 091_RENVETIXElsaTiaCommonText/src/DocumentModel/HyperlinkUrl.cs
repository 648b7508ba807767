using System.Collections.Generic;
using System;
using System.Linq;
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    public static class HyperlinkUrl {
        public const string HttpScheme = "http";
        public const string HttpsScheme = "https";
        public const string MailtoScheme = "mailto";
        public const string HttpPrefix = "http://";
        public const string HttpsPrefix = "https://";
        public const string MailtoPrefix = "mailto:";
        public const string LocalAnchorPrefix = "#";
        private const char LocalAnchorPrefixChar = '#';

        public static IReadOnlyList<string> SafeSchemes = new[] { HttpScheme, HttpsScheme, MailtoScheme };
        public static IReadOnlyList<string> SafePrefixes = new[] { HttpPrefix, HttpsPrefix, MailtoPrefix };

        public static bool IsSafe(string href) {
            if(String.IsNullOrWhiteSpace(href))
                return false;

            if(IsLocalReference(href))
                return true;

            return SafePrefixes.Any(prefix => href.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
        }

        public static bool IsSafe(Uri url) {
            if(url == null || !url.IsAbsoluteUri)
                return false;

            return SafeSchemes.Any(scheme => url.Scheme.Equals(scheme, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Requires a '#' followed by a digit, so "#3" and "#12abc" count as local while "#top" and
        /// a bare "#" do not.
        /// </summary>
        public static bool IsLocalReference(string href) =>
            href is not null
            && href.Length > 1
            && href[0] == LocalAnchorPrefixChar
            && Char.IsDigit(href[1]);
    }
}
