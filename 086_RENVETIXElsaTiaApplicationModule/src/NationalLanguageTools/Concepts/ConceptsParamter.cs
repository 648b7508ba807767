using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;

/// <summary>
/// Parameter mixin for NLP services
/// </summary>
public class ConceptsParamter : NLPParameter
{
    /// <summary>
    /// Construct paramter based on the source of an output view
    /// </summary>
    /// <param name="source">Source</param>
    /// <param name="session">UI session</param>
    public ConceptsParamter(Source source, ProjectUiSession session) : base(source, session)
    {
    }

    /// <summary>
    /// Construct paramter based on a quotation
    /// </summary>
    /// <param name="quotation">Quotation</param>
    /// <param name="session">UI session</param>
    public ConceptsParamter(Quotation quotation, ProjectUiSession session) : base(quotation, session)
    {
    }
}
