/*
 * Writes one rich-text document file from a list of parsed social network comments, and records a
 * Link for each comment body it writes. The constructor stores the path and builds a DocumentGroup
 * named after the network detected from the source URL. It then runs Process right away, so
 * constructing the object creates the file. Process opens the FileStream and DocumentBuilder
 * through StartDocument and writes a header with a hyperlink to the source. It appends every
 * comment in order, and EndDocument then finishes the builder and closes the stream. All
 * paragraphs and runs take their formatting from the shared style fields declared at the top of
 * the class.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using Color = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments
{
    public class CommentsDocument
    {
        private readonly static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Every character style below uses this font family.
        /// </summary>
        private readonly static FontFamily DefaultFont = new("Arial", GenericFont.SansSerif, "Helvetica Neue", "Open Sans", "Verdana");
        /// <summary>
        /// Mid grey, used only for the footer line that holds the date and other metadata.
        /// </summary>
        private readonly static Color LightColor = Color.FromRgb(127, 127, 127);
        /// <summary>
        /// Used for the runs that sit inside hyperlinks: the "source" link in the header and the
        /// user ID in each comment title.
        /// </summary>
        private readonly static Color HyperlinkColor = Color.FromRgb(12, 100, 192);

        /// <summary>
        /// Header styles: an 18 pt bold title, followed by an 18 pt "source" run in HyperlinkColor.
        /// </summary>
        private readonly ParagraphStyle HeaderParagraphStyle = new(Twip.Zero, Twip.FromPoints(32), LineSpacing.FromLines(1.08));
        private readonly CharacterStyle HeaderCharacterStyle = new(DefaultFont, FontSize.FromPoints(18), FontStyle.Bold, Underline.None, TextEffects.None, Color.Default, Color.Default);
        private readonly CharacterStyle SourceUrlCharacterStyle = new(DefaultFont, FontSize.FromPoints(18), FontStyle.None, Underline.None, TextEffects.None, HyperlinkColor, Color.Default);
        /// <summary>
        /// Comment title styles: a 14 pt bold user name, then an optional ID in HyperlinkColor.
        /// </summary>
        private readonly ParagraphStyle CommentTitleParagraphStyle = new(Twip.Zero, Twip.FromPoints(8), LineSpacing.FromLines(1));
        private readonly CharacterStyle UserNameCharacterStyle = new(DefaultFont, FontSize.FromPoints(14), FontStyle.Bold, Underline.None, TextEffects.None, Color.Default, Color.Default);
        private readonly CharacterStyle UserIdCharacterStyle = new(DefaultFont, FontSize.FromPoints(14), FontStyle.None, Underline.None, TextEffects.None, HyperlinkColor, Color.Default);
        private readonly CharacterStyle MetadataCharacterStyle = new(DefaultFont, FontSize.FromPoints(14), FontStyle.None, Underline.None, TextEffects.None, LightColor, Color.Default);
        /// <summary>
        /// Body and footer styles: plain 14 pt comment text, then a grey metadata line in its own
        /// paragraph.
        /// </summary>
        private readonly ParagraphStyle CommentParagraphStyle = new(Twip.Zero, Twip.FromPoints(8), LineSpacing.FromLines(1));
        private readonly CharacterStyle CommentCharacterStyle = new(DefaultFont, FontSize.FromPoints(14), FontStyle.None, Underline.None, TextEffects.None, Color.Default, Color.Default);
        private readonly ParagraphStyle FooterParagraphStyle = new(Twip.Zero, Twip.FromPoints(28), LineSpacing.FromLines(1.1));

        public string FilePath { get; }
        public string Name { get; private set; }
        public DocumentGroup DocumentGroup { get; private set; }
        /// <summary>
        /// Gets one entry per comment whose body run had a positive length, in the same order the
        /// comments were written.
        /// </summary>
        public IList<Link> Links { get; private set; } = new List<Link>();

        /// <summary>
        /// Both fields are non-null only between StartDocument and EndDocument. AppendComment and
        /// EndDocument return early when they are null.
        /// </summary>
        private FileStream? FileStream;
        private DocumentBuilder? DocumentBuilder;

        public CommentsDocument(string filePath, string sourceUrl, IList<SocialNetworkComment> socialNetworkComments)
        {
            Contract.RequiresNotNull(filePath, nameof(filePath));
            Contract.RequiresNotNull(socialNetworkComments, nameof(socialNetworkComments));

            FilePath = filePath;
            // The group name embeds the detected network's enum name. Process detects the network
            // from sourceUrl a second time on its own.
            DocumentGroup = new($"CommentImport::{sourceUrl.ToSocialNetwork()}", string.Empty);
            Name = filePath;

            // The file is written synchronously here, so an I/O failure from Process surfaces as
            // an exception from the constructor.
            Process(sourceUrl, socialNetworkComments);
        }

        private void Process(string sourceUrl, IEnumerable<SocialNetworkComment> socialNetworkComments)
        {
            StartDocument();
            // The null check only satisfies nullability; StartDocument has just assigned the
            // builder.
            if (DocumentBuilder == null) return;

            DocumentBuilder.StartParagraph(HeaderParagraphStyle);
            var socialNetwork = sourceUrl.ToSocialNetwork();
            // The network enum prints by name. For example, Twitter yields "Twitter comment import
            // – source", with "source" linking to sourceUrl.
            DocumentBuilder.EmitTextRun(HeaderCharacterStyle, $"{socialNetwork} comment import – ");
            DocumentBuilder.StartHyperlink(sourceUrl);
            DocumentBuilder.EmitTextRun(SourceUrlCharacterStyle, "source");
            DocumentBuilder.EndHyperlink();

            foreach (var socialNetworkComment in socialNetworkComments)
            {
                AppendComment(socialNetwork, socialNetworkComment);
            }

            // EndDocument has to run last: it ends the builder and then closes the file stream.
            EndDocument();
        }

        private void StartDocument()
        {
            // FileMode.Create overwrites any existing file at FilePath.
            FileStream = new FileStream(FilePath, FileMode.Create);
            var documentDestination = new BinaryDocumentDestination(FileStream, true, default);
            DocumentBuilder = new DocumentBuilder(documentDestination, "Untitled")
            {
                DefaultLanguage = "en"
            };
            // Each document gets a fresh Guid and an empty list of key/value properties.
            DocumentBuilder.StartDocument(Guid.NewGuid(), Array.Empty<KeyValuePair<string, string>>());
        }

        private void AppendComment(SocialNetwork socialNetwork, SocialNetworkComment socialNetworkComment)
        {
            if (DocumentBuilder == null) return;

            // Builds the title line. For example, user name "Ann" with ID "ann1" gives "Ann (ID:
            // ann1)". The ID is wrapped in a hyperlink only when a profile URL is present. With no
            // ID, only the name is shown.
            DocumentBuilder.StartParagraph(CommentTitleParagraphStyle);
            DocumentBuilder.EmitTextRun(UserNameCharacterStyle, socialNetworkComment.UserName);
            if (socialNetworkComment.UserId != null)
            {
                DocumentBuilder.EmitTextRun(UserIdCharacterStyle, " (ID: ");
                {
                    if (socialNetworkComment.UserProfileUrl != null)
                    {
                        DocumentBuilder.StartHyperlink(socialNetworkComment.UserProfileUrl);
                        DocumentBuilder.EmitTextRun(UserIdCharacterStyle, socialNetworkComment.UserId);
                        DocumentBuilder.EndHyperlink();
                    }
                    else
                    {
                        DocumentBuilder.EmitTextRun(UserIdCharacterStyle, socialNetworkComment.UserId);
                    }
                }
                DocumentBuilder.EmitTextRun(UserIdCharacterStyle, ")");
            }

            DocumentBuilder.StartParagraph(CommentParagraphStyle);
            // The length returned by EmitTextRun is passed on to the Link as the quoted span's
            // length.
            var length = DocumentBuilder.EmitTextRun(CommentCharacterStyle, socialNetworkComment.Comment);
            // An empty body ends the method here: no footer is written and no Link is recorded for
            // this comment.
            if (length <= 0) return;

            DocumentBuilder.StartParagraph(FooterParagraphStyle);

            var additionalMetadata = new System.Text.StringBuilder();
            // Non-empty metadata goes in front of the date, separated by " • ". For example:
            // "Likes: 3 • " followed by the date and time.
            if (!string.IsNullOrEmpty(socialNetworkComment.AdditionalMetadata))
            {
                additionalMetadata.Append($"{socialNetworkComment.AdditionalMetadata} • ");
            }
            // Short date and time strings follow the current culture.
            additionalMetadata.Append($"{socialNetworkComment.DatePosted.ToShortDateString()} {socialNetworkComment.DatePosted.ToShortTimeString()}");
            DocumentBuilder.EmitTextRun(MetadataCharacterStyle, additionalMetadata.ToString());

            // The code label is "<network>: <user name>", for example "Twitter: Ann". Several
            // comments from the same user therefore share the same label text.
            var link = Link.CreateLinkWithCodeAndQuotation(new Code($"{socialNetwork}: {socialNetworkComment.UserName}", string.Empty), length, socialNetworkComment.Comment);
            Links.Add(link);
        }

        private void EndDocument()
        {
            // The builder is ended before the stream is closed. Clearing both fields afterwards
            // turns any later call into a no-op.
            if (FileStream == null || DocumentBuilder == null) return;
            DocumentBuilder.EndDocument();
            DocumentBuilder = null;
            FileStream.Close();
            FileStream = null;
        }
    }
}
