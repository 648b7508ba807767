/*
 * Defines an opinion-mining parameter type that adds nothing to NLPParameter; it only forwards
 * either a source or a quotation, together with the session, to the matching base constructor.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    public class OpinionMiningParameter : NLPParameter
    {
        public OpinionMiningParameter(Source source, ProjectUiSession session) : base(source, session)
        { }
        public OpinionMiningParameter(Quotation quotation, ProjectUiSession session) : base(quotation, session)
        { }
    }
}
