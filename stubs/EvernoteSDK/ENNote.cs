// Stand-in for the Evernote Cloud SDK (namespace EvernoteSDK), which no registry serves. It holds
// only what part 088's export model uses: a downloaded note (its text and its resources) and a
// resource (its bytes and file name). The SDK downloads them from Evernote's servers, which can't
// be had here; the stand-in's note and resources hold what their caller hands them, never canned
// notes.
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace EvernoteSDK
{
    /// <summary>
    /// A note as the SDK downloads it: its ENML content and its resources with their data.
    /// </summary>
    public class ENNote
    {
        private static readonly Regex Tags = new Regex("<[^>]*>");

        /// <summary>The note's content, in ENML.</summary>
        public string Content { get; }

        /// <summary>The note's resources (attachments and images) with their data.</summary>
        public List<ENResource> Resources { get; }

        /// <summary>The text of the content: the markup without tags, entities resolved.</summary>
        public string TextContent => WebUtility.HtmlDecode(Tags.Replace(Content, string.Empty));

        public ENNote(string content, List<ENResource> resources)
        {
            Content = content ?? string.Empty;
            Resources = resources ?? new List<ENResource>();
        }
    }

    /// <summary>
    /// A note's resource as the SDK downloads it: its bytes, MIME type and file name.
    /// </summary>
    public class ENResource
    {
        /// <summary>The resource's bytes.</summary>
        public byte[] Data { get; }

        /// <summary>The resource's MIME type, such as image/png.</summary>
        public string MimeType { get; }

        /// <summary>The resource's file name.</summary>
        public string Filename { get; }

        public ENResource(byte[] data, string mimeType, string filename)
        {
            Data = data;
            MimeType = mimeType;
            Filename = filename;
        }
    }
}
