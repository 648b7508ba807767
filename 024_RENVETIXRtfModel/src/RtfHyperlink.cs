using System;
using System.Collections.Generic;
using System.IO;

using RENVETIX.CustomRichEdit;
using RENVETIX.TextReaderExtension;

namespace RENVETIX.RtfModel
{
    public class RtfHyperlink : RtfUpgradedSegment
    {
        /// <summary>
        /// All URL fragments merged into one. Its text is the field code that gets parsed.
        /// </summary>
        private readonly RtfTextFragment UrlFragment;
        /// <summary>
        /// Not required for WinWord, but closed source tools create ".\sfa¤14¤sfa" as hyperlink field code
        /// where all characters after the first space character are a bookmark appendix, thus an appendix to "." which doesn't make any sense.
        /// Note that we will set this potentionally improper hyperlink source reference "." to null.
        /// However, certain applications also seem to accept the field code ".\\sfa¤14¤sfa" (with two backslashes).
        /// </summary>
        private string HiddenAnchorText;
        public RtfBasicSegment AnchorSegment;
        public string Url;
        public string Scheme;

        public RtfHyperlink(IEnumerable<RtfTextFragment> urlFragments)
        {
            UrlFragment = RtfTextFragment.For(urlFragments);
            Analyse();
        }

        public override bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
        {
            if (!action(UrlFragment)) return false;
            return (AnchorSegment == null) || AnchorSegment.WithAllTextFragmentsDoWhile(action);
        }


        private void Analyse()
        {
            // A set Scheme means the analysis has already succeeded.
            if (Scheme != null) return;
            var reader = new StringReader(UrlFragment.Text);

            // Check if Hyperlink type match, otherwise this is no external hyperlink anyhow.
            string hyperlinkElementName = reader.NextOrMax("HYPERLINK".Length);
            // The field code must start with "HYPERLINK", matched case-sensitively. Otherwise
            // Scheme and Url stay null.
            if (hyperlinkElementName != "HYPERLINK") return;

            reader.SkipWhiteSpaces();

            // Extract URL.
            // 1) quoted string or 2) take the rest, but in reverse mode for potential anchor text
            string url = reader.NextUnquotedString() // only advances if first character is a double quote
                         ?? reader.UpToWhiteSpace();

            // Initial quick analysis for anchoring or Hyperlink Switches (http://support.microsoft.com/kb/290949/en-us)
            if (!reader.AtEnd())
            {
                var spacesRead = reader.ReadWhile(Char.IsWhiteSpace);
                var spaceSkipPerformed = (spacesRead.Length > 0);
                // Whitespace after the URL means switches follow. They are discarded and no hidden
                // anchor is recorded.
                if (spaceSkipPerformed)
                {
                    // Links with switches: http://support.microsoft.com/kb/290949/en-us: we cannot handle them
                    reader.ReadToEnd(); // just to become at the end
                }
                else
                {
                    // With no whitespace after the URL, the printable run that follows the control
                    // characters becomes the hidden anchor text.
                    reader.SkipBefore(ch => ch.CompareTo(' ') >= 0);
                    HiddenAnchorText = reader.ReadWhile(ch => ch.CompareTo(' ') >= 0);
                }
            }

            Uri uri;
            try
            {
                // Malformed or relative URLs throw here and leave Scheme and Url null.
                uri = new Uri(url);
            }
            catch (UriFormatException)
            {
                return;
            }
            // URIs without a recognizable host are not treated as external links.
            if (uri.HostNameType == UriHostNameType.Unknown) return;
            Scheme = uri.Scheme;
            Url = url;
        }

        /// <summary>
        /// No-op when analysis produced no URL.
        /// </summary>
        public void NormalizeUrlUsing(Func<string, string> encodingFunction)
        {
            if (String.IsNullOrEmpty(Url)) return;
            Url = encodingFunction(Url);
        }

        /// <summary>
        /// A link needs an anchor. An anchor that is a text fragment must also be non-empty. Other
        /// anchor segment types always count as valid.
        /// </summary>
        internal bool IsValid()
        {
            if (AnchorSegment == null)
                return false;
            var isEmptyTextFragment = AnchorSegment as RtfTextFragment;
            if (isEmptyTextFragment != null)
                return !isEmptyTextFragment.IsEmpty();

            return true;
        }

        public override void Accept(IRtfModelVisitor visitor)
        {
            // Invalid links visit nothing, not even the anchor.
            if (!IsValid()) return;
            if (Scheme == null)
            {
                // This could happen with invalid files, e.g. when the HYPERLINK UrlFragment is missing 
                // or because the URL is invalid in a way that Word/RichEdit is fine with it, but not our URI checks
                if (AnchorSegment != null) AnchorSegment.Accept(visitor);
                return;
            }
            // Links with a hidden anchor are skipped entirely, and their anchor is not visited
            // either.
            if (HasHiddenAnchor) return;
            visitor.Visit(this);
        }

        public bool HasHiddenAnchor
        {
            get { return HiddenAnchorText != null; }
        }
    }
}
