/*
 * Builds multimedia locations from begin/end pairs for the audio and video converters: the
 * selection overload orders the two ends and hands them to the integer overload, which creates the
 * location.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{

    /// <summary>
    /// Basic class for multimedia selection to quotation type converting.
    /// We dont care about the specific type.
    /// </summary>
    public abstract class MultimediaSelectionToQuotationConverter(ProjectSession projectSession, QDPXSource source) : SelectionToQuotationConverter(projectSession, source)
    {

        /// <summary>
        /// Returns null for a null selection; otherwise reorders reversed ranges so start never
        /// exceeds end, e.g. Begin 900, End 300 gives start 300, end 900.
        /// </summary>
        protected MultimediaLocation? GetMultimediaLocation(QDPXMultimediaSelection multimediaSelection)
        {
            if (multimediaSelection == null)
            
                return null;
            int start;
            int end;
            // Equal Begin and End take the else branch, which yields the same pair either way.
            if (multimediaSelection.Begin < multimediaSelection.End)
            {
                start = multimediaSelection.Begin;
                end = multimediaSelection.End;
            }
            else
            {
                start = multimediaSelection.End;
                end = multimediaSelection.Begin;
            }

            return GetMultimediaLocation(start, end);
        }

        /// <summary>
        /// Creates the location without any range check; when optEnd is omitted or null the end
        /// equals start, so (40) yields a zero-length location (40, 40).
        /// </summary>
        public MultimediaLocation? GetMultimediaLocation(int start, int? optEnd = default)
        {
            int end = optEnd ?? start;
            var multimediaLocation = new MultimediaLocation(start, end);
            return multimediaLocation;
        }
    
   }
}
