/*
 * Converts portable text positions and ranges into HtmlLocation/HtmlRange and into the common
 * TextPosition/TextRange. A position is a run id plus an offset: a negative offset marks a place
 * relative to the element rather than a character index. Range conversions convert the start and
 * end on their own.
 */
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.Common.Text;
using TextRange = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange;
using TextPosition = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextPosition;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal
{
    public static class TextExtensions
    {
        /// <summary>
        /// Start and end are converted independently; nothing checks that start comes before end.
        /// </summary>
        public static HtmlRange ToHtmlRange(this TextRange positionRange)
        {
            return new HtmlRange(ToHtmlLocation(positionRange.Start),
                ToHtmlLocation(positionRange.End));
        }

        public static ElsaTia.Common.Text.TextRange ToTextRange(this TextRange positionRange)
        {
            return new ElsaTia.Common.Text.TextRange(ToTextPosition(positionRange.Start),
                ToTextPosition(positionRange.End));
        }

        public static HtmlLocation ToHtmlLocation(this TextPosition position)
        {
            // A negative offset is reinterpreted as an ElementLocation value. Zero and above pass
            // through as a character offset within the run.
            return position.OffsetValue < 0
                ? new HtmlLocation(position.RunId, (ElementLocation)position.OffsetValue)
                : new HtmlLocation(position.RunId, position.OffsetValue);
        }

        public static ElsaTia.Common.Text.TextPosition ToTextPosition(this TextPosition position)
        {
            // A negative offset is read as an ElementLocation and then mapped to the matching
            // RelativePosition. A negative value that is neither Tail nor Head throws
            // ArgumentOutOfRangeException.
            return position.OffsetValue < 0
                ? new ElsaTia.Common.Text.TextPosition(position.RunId, (ElementLocation)position.OffsetValue switch
                    {
                        ElementLocation.Tail => RelativePosition.Tail,
                        ElementLocation.Head => RelativePosition.Head,
                        _ => throw new ArgumentOutOfRangeException()
                    })
                : new ElsaTia.Common.Text.TextPosition(position.RunId, position.OffsetValue);
        }
    }
}
