/*
 * Chooses which existing numbering list a range of paragraphs should join when numbering is
 * applied with a given text marker style. A calculator built from a TextMarkerStyle stores that
 * style and replaces the base lookup: it checks the paragraph just before the range, then the one
 * just after. It reuses that neighbour's list only when the style describes the list's abstract
 * list, and then it also sets ContinueList. A calculator built from a NumberingType alone keeps
 * None as its style and leaves GetListIndex to the base class.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    using DevExpress.XtraRichEdit.Model;
    using DevExpress.XtraRichEdit.Utils;
    using System.Linq;
    using System.Windows;

    internal class AtlasNumberingListIndexCalculator : NumberingListIndexCalculator
    {
        private TextMarkerStyle _ListStyle;

        /// <summary>
        /// When no explicit style was given, this falls back to the first bullet marker style or
        /// the first number marker style, depending on the base numbering type.
        /// </summary>
        public TextMarkerStyle ListStyle
        {
            get
            {
                if ( this._ListStyle != TextMarkerStyle.None )
                {
                    return this._ListStyle;
                }

                return base.NumberingListType == NumberingType.Bullet
                    ? ListStyleTypeExtension.BulletTextMarkerStyles.First()
                    : ListStyleTypeExtension.NumberTextMarkerStyles.First();
            }
        }

        public AtlasNumberingListIndexCalculator(
                DocumentModel model,
                NumberingType numberingListType
            )
            : base(
                model,
                numberingListType )
        {}

        /// <summary>
        /// The style is mapped to a numbering type before the base constructor runs. Bullet styles
        /// become NumberingType.Bullet and every other style becomes NumberingType.Simple. The
        /// style itself is stored afterwards.
        /// </summary>
        public AtlasNumberingListIndexCalculator(
                DocumentModel model,
                TextMarkerStyle listStyle
            )
            : this(
                model,
                listStyle.IsBulletStyle( )
                    ? NumberingType.Bullet
                    : NumberingType.Simple )
        {
            this._ListStyle = listStyle;
        }

        public override NumberingListIndex GetListIndex(ParagraphIndex start, ParagraphIndex end)
        {
            if ( this._ListStyle == TextMarkerStyle.None )
            {
                return base.GetListIndex( start, end );
            }

            // The preceding paragraph is tried first, so a range that sits between two matching
            // lists joins the list above it. The start > 0 test keeps start - 1 inside the
            // paragraph collection.
            if ( start > new ParagraphIndex( 0 ) && this.ActivePieceTable.Paragraphs[start - 1].IsInList() )
            {
                var listIndexCore = this.GetListIndexCore(start - 1);
                // GetListIndexCore returns ListIndexNotSetted on a style mismatch, and that value
                // fails this test, so the search moves on to the next neighbour.
                if ( listIndexCore >= NumberingListIndex.MinValue )
                {
                    return listIndexCore;
                }
            }

            // Comparing end with Count - 1 keeps end + 1 inside the paragraph collection.
            if ( end < new ParagraphIndex( this.ActivePieceTable.Paragraphs.Count - 1 ) && this.ActivePieceTable.Paragraphs[end + 1].IsInList() )
            {
                var listIndexCore = this.GetListIndexCore(end + 1);
                if ( listIndexCore >= NumberingListIndex.MinValue )
                {
                    return listIndexCore;
                }
            }

            // Neither neighbour is in a list whose abstract list matches the style, so no existing
            // list is reused.
            return NumberingListIndex.ListIndexNotSetted;
        }

        private NumberingListIndex GetListIndexCore(ParagraphIndex paragraphIndex)
        {
            var numberingListIndex = this.ActivePieceTable.Paragraphs[paragraphIndex].GetNumberingListIndex();
            if ( this.ListStyle.DescribesListStyle( this.DocumentModel.NumberingLists[numberingListIndex].AbstractNumberingList ) )
            {
                this.ContinueList = true;
                return numberingListIndex;
            }
            return NumberingListIndex.ListIndexNotSetted;
        }
    }
}
