/*
 * Builds document source parameters and, when the file exists, attaches a content identifier as
 * target-document meta information. The identifier comes from the text with normalized line
 * endings, encoded as UTF-8, then partially hashed and combined with the byte length.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Common.Text.Versioning.Merging;


namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text
{
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

    internal static class TextDocumentMergingStrategyExtension
    {
        public static AhtmlDocumentSourceParameters CreateAhtmlDocumentSourceParameters(this string ahtml2FilePath)
        {
            var p = new AhtmlDocumentSourceParameters();

            // A missing path returns parameters with no meta information instead of throwing.
            if (File.Exists(ahtml2FilePath))
            {
                var content = File.ReadAllText(ahtml2FilePath);
                // Lone LF becomes CRLF only when the text has no CRLF at all, so mixed files stay
                // as they were read. For example, "a\nb" (3 bytes) becomes "a\r\nb" (4 bytes)
                // before hashing.
                if (!content.Contains("\r\n"))
                {
                    content = Regex.Replace(content, "(?<!\r)\n", "\r\n");
                }
                var contentAsByteArray = Encoding.UTF8.GetBytes(content);
                var hash = PartialMD5.ComputeHash(contentAsByteArray);
                var ahtmlContentIdentifier = TextDocumentMergingStrategy.EncodeAHtmlContentIdentifier(hash, contentAsByteArray.LongLength);

                p.AddTargetDocumentMetaInformation("ATLASti.AhtmlContentIdentifier", ahtmlContentIdentifier);

            }
            return p;
        }
    }
}
