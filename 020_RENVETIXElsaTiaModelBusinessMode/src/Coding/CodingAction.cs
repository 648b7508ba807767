/*
 * Abstract base that fixes a project business action's result type to QuotationCodingResult and
 * its parameters to NoExecuteParameters, and passes the session through.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public abstract class CodingAction : ProjectBusinessAction<QuotationCodingResult, NoExecuteParameters>
    {
        protected CodingAction(ProjectSession session) : base(session)
        {
        }
    }
}
