using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{
    /// <summary>
    /// Heir of selection to quotation converter. This converter is used for sources that are based of the generic text document
    /// </summary>
   public abstract class GenericTextSelectionToQuotationConverter(ProjectSession projectSession, QDPXGenericTextSource source) : SelectionToQuotationConverter(projectSession, source)
    {
        /// <summary>
        /// The coded text of the source, which is read once per conversion run in
        /// StartingConvertion.
        /// </summary>
        protected string? QDPXCodedText;
    
        /// <summary>
        /// Holds the source of the selection that is about to be converted
        /// </summary>
        public QDPXGenericTextSource? TextSource => Source as QDPXGenericTextSource;

        /// <summary>
        /// Maps positions in the coded text to text locations of the medium
        /// </summary>
        public QdpxTextLocationService? LocationService { get; private set; }

        /// <inheritdoc />
        protected override void StartingConvertion()
        {
            // Base preparation runs first; the location service below relies on Source.Medium
            // being available.
            base.StartingConvertion();
            // Selection positions refer to this coded text, so the location service must be built
            // from the same string.
            QDPXCodedText = TextSource.GetQDPXCodedText();
            // This is rebuilt for each conversion run, so positions are always mapped against the
            // current medium.
            LocationService = QdpxTextLocationService.FromMedium(QDPXCodedText, Source.Medium, ProjectSession);
        }

        /// <summary>
        /// Returns an empty text location at the given position or null if it is not valid
        /// </summary>
        public TextLocation? GetTextLocation(int postion)
        {
            // This produces a zero-length location, so emptiness is explicitly allowed here,
            // unlike in the range overload.
            return GetTextLocation(postion, postion, true);
        }

        /// <summary>
        /// Returns the text location between the given positions or null if it is not valid
        /// </summary>
        public TextLocation? GetTextLocation(int startPostion, int endPosition, bool allowToBeEmpty = false)
        {
            // Before StartingConvertion has run there is no mapping, and every position is
            // reported as invalid.
            if (LocationService == null)
                return null;

            TextLocation location = LocationService.GetTextLocation(startPostion, endPosition);
            // By default, locations of zero length are rejected; these are the selections reported
            // as empty quotations.
            if (!Source.IsValidLocation(location, allowToBeEmpty))
                return null;

            return location;
        }
    }
}
