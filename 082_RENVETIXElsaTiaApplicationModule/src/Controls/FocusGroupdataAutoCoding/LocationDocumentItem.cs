/*
 * Links one coding location to its code text span, the text span it applies to, and the source
 * document.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;

public class LocationDocumentItem
{
    public CodeMappingUnit Parent { get; set; }
    public ITextLocation CodeLocation { get; set; }
    public ITextLocation CorrespondingTextLocation { get; set; }
    public Document Document { get; set; }
}
