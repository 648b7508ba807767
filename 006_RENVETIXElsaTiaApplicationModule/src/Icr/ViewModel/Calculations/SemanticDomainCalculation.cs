/*
 * Base class for semantic-domain calculations. It passes the domain, the codes and groups, and the
 * domain's localized name (from its definition) to CoefficientCalculation. Prepare adds a
 * precondition.
 */
using System.Windows.Documents;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using I18NStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;

internal abstract class SemanticDomainCalculation : CoefficientCalculation
{
    public readonly SemanticDomain SemanticDomain;

    public SemanticDomainCalculation(SemanticDomain domain, Continuum continuum, User[] users, Model.CoreModel.Tag[] codes, TagGroup[] groups)
    : base(domain, continuum, users, codes, groups, domain.Definition.SemanticDomainName.UiString())
    {
        SemanticDomain = domain;
    }

    public override bool Prepare()
    {
        // Stops only when there are neither codes nor groups, with null and empty arrays counting
        // alike. The domain then gets NaN and a localized prompt label, and Prepare returns false.
        // With no codes but one group, for example, the base Prepare decides.
        if (Codes == null || Codes.Length < 1)
        {
            if (Groups == null || Groups.Length < 1)
            {
                SemanticDomain.Coefficient = double.NaN;
                SemanticDomain.CoefficientText = new Run(I18NStrings.SemanticDomainCalculation__Add_a_code_to_the_semantic_domain.UiString());
                return false;
            }
        }

        return base.Prepare();
    }
}
