/*
 * Defines the emit sequence shared by the memos here. Emit sets the default paragraph style and
 * starts the document. It then adds the title and the creation date if their flags are set, adds
 * the content, and ends the document. AddTitle and AddContent do nothing at this level and are
 * filled in by derived classes. The flags can be changed after construction and are read on each
 * Emit.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Core.I18N;
using System;

namespace RENVETIX.ElsaTia.Common.Text.MemoGeneration
{
    public class MemoSource : ISource
    {
        public bool ShouldAddTitle { get; set; }
        public bool ShouldAddCreationDate { get; set; }
        public MemoSource(bool shouldAddTitle = true,
        bool shouldAddCreationDate = true)
        { 
            ShouldAddTitle = shouldAddTitle; ShouldAddCreationDate = shouldAddCreationDate;
        }

        public void Emit(DocumentBuilder builder)
        {
            builder.DefaultParagraphStyle = ParagraphStyle.Default;
            builder.StartDocument();
            if (ShouldAddTitle)
            {
                AddTitle(builder);
            }
            if (ShouldAddCreationDate)
            {
                AddCreationDate(builder);
            }
            AddContent(builder);
            builder.EndDocument();
        }

        protected virtual void AddTitle(DocumentBuilder builder)
        {
        }

        protected virtual void AddCreationDate(DocumentBuilder builder)
        {
            builder.StartParagraph(ParagraphStyle.Default);
            builder.EmitTextRun(CharacterStyle.Default, UiStrings.MemoSource__Created〳Colon〵 + " ".NlsNeutral());
            builder.EmitTextRun(CharacterStyle.Default, CreateDateTerm());
        }

        protected virtual void AddContent(DocumentBuilder builder)
        {
        }

        /// <summary>
        /// Local time in the "G" standard format, short date plus long time, using the current
        /// culture's patterns.
        /// </summary>
        private string CreateDateTerm()
        {
            return DateTime.Now.ToString("G".NlsNeutral());
        }
    }
}
