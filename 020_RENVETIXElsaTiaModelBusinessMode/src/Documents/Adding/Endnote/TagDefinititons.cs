using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    //<custom1></custom1>
    //<custom2></custom2>
    //<custom3></custom3>
    //<custom4></custom4>
    //<custom5></custom5>
    //<custom6></custom6>
    //<custom7></custom7>
}
