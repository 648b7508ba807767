/*
 * Turns an audio selection into a multimedia location through the inherited begin/end handling and
 * passes it to the caller's apply action.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{
    public class AudioSelectionToQuotationConverter(ProjectSession projectSession, QDPXAudioSource source) : MultimediaSelectionToQuotationConverter(projectSession, source)
    {

        /// <summary>
        /// Holds the source of the selection that is about to be converted
        /// </summary>
        public QDPXAudioSource? AudioSource => Source as QDPXAudioSource;

        /// <inheritdoc />
        protected override void ConvertSelectionLocation<T>(T selection, Action<T, Location> applyAction)
        {
            // The as-cast yields null for any selection that is not a QDPXMultimediaSelection, and
            // the base method then returns null, so such selections are skipped.
            MultimediaLocation? localLocation = GetMultimediaLocation(selection as QDPXMultimediaSelection);
            if (localLocation == null) 
            
                return;

            // Runs only for a non-null location.
            applyAction(selection, localLocation);
        }
    }
}
