/*
 * Internal container contract with a settable marker list, text length and last child id, plus an
 * Id.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    interface IMarkerContainerInternal : IMarkerContainer, IElementWithId
    {
        List<Marker> Markers { get; set; }
        int TextLength { get; set; }
        int LastChildId { get; set; }
    }
}
