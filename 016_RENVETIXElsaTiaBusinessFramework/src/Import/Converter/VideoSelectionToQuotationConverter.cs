/*
 * Turns a video selection into a multimedia location by the same path as the audio converter and
 * passes it to the caller's apply action.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{

    public class VideoSelectionToQuotationConverter(ProjectSession projectSession, QDPXVideoSource source) : MultimediaSelectionToQuotationConverter(projectSession, source)
    {

        /// <summary>
        /// Holds the source of the selection that is about to be converted
        /// </summary>
        public QDPXVideoSource? VideoSource => Source as QDPXVideoSource;

        /// <inheritdoc />
        protected override void ConvertSelectionLocation<T>(T selection, Action<T, Location> applyAction)
        {

            // A selection that is not a QDPXMultimediaSelection becomes null here, and the base
            // method returns null for it.
            MultimediaLocation? localLocation = GetMultimediaLocation(selection as QDPXMultimediaSelection);
            if (localLocation == null)    
                return;

            
            // Reached only with a location whose start is not after its end, as the base method
            // orders them.
            applyAction(selection, localLocation);
        }
    }
}
