/*
 * Starts a list paragraph in the builder, combining a paragraph style with a list item that has
 * its own run id, character style, language and direction. Styles and language are stored as
 * indexes into the binary reader's tables and resolved only at emit time. Unlike a plain
 * paragraph, emitting it moves the text offset to a stored value instead of advancing by one.
 */
using System.IO;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// See <see cref="DocumentBuilder.StartListParagraph"/> for semantics.
    /// </summary>
    internal class NewListParagraphRun : Run
    {
        public int ParagraphStyleIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the style representing paragraph's list
        /// or <c>null</c> if the paragraph is not a list paragraph.
        /// </summary>
        public ListItem ListItem
        {
            get;
            set;
        }

        /// <summary>
        /// Run id passed for the list item, separate from the paragraph's own RunId.
        /// </summary>
        public int ListItemRunId
        {
            get;
            set;
        }

        public int ListItemCharacterStyleIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Absolute text offset returned from Emit; the next instruction reads its text starting
        /// there.
        /// </summary>
        public int ListItemTextOffset
        {
            get;
            set;
        }

        public int ListItemLanguageIndex
        {
            get;
            set;
        }

        public bool ListItemIsRightToLeft
        {
            get;
            set;
        }

        public NewListParagraphRun()
        {
        }

        public NewListParagraphRun(
            int id,
            int styleIndex,
            ListItem listItem,
            int listItemRunId,
            int listItemStyleIndex,
            int listItemTextOffset,
            int listItemLanguageIndex,
            bool listItemIsRightToLeft)
            : base(id)
        {
            this.ParagraphStyleIndex = styleIndex;
            this.ListItem = listItem;
            this.ListItemRunId = listItemRunId;
            this.ListItemCharacterStyleIndex = listItemStyleIndex;
            this.ListItemTextOffset = listItemTextOffset;
            this.ListItemLanguageIndex = listItemLanguageIndex;
            this.ListItemIsRightToLeft = listItemIsRightToLeft;
        }

        /// <summary>
        /// Shows only the paragraph style, list item and list item run id; the other list item
        /// fields are left out.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + string.Format(" Style=#{0} ListItem={1} Text=#{2}",
                this.ParagraphStyleIndex,
                this.ListItem,
                this.ListItemRunId);
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            // Each index must be valid for the reader's ParagraphStyles, CharacterStyles and
            // Languages tables; ListItemIsRightToLeft selects RightToLeft, otherwise LeftToRight.
            args.Builder.StartListParagraph(
                args.Reader.ParagraphStyles[this.ParagraphStyleIndex],
                this.RunId,
                this.ListItem,
                args.Reader.CharacterStyles[this.ListItemCharacterStyleIndex],
                this.ListItemRunId,
                args.Reader.Languages[this.ListItemLanguageIndex],
                this.ListItemIsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);

            return this.ListItemTextOffset;
        }
    }
}
