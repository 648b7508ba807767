/*
 * Clears computed agreement results. Each visited document, totals document, semantic domain, code
 * tag and code tag group gets its coefficient set back to NaN and its label to null. Each Visit
 * touches only the node it is given; reaching child nodes depends on whatever drives the visitor.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;

internal sealed class ResetCalculation : VisitorBase
{
    /// <summary>
    /// The visitor holds no state, so one shared instance serves every caller.
    /// </summary>
    public static readonly ResetCalculation Current = new();

    public override void Visit(Document document)
    {
        // The VisitorBase handler runs first and has an empty body; the reset follows.
        base.Visit(document);

        ResetDocument(document);
    }

    public override void Visit(TotalsDocument document)
    {
        base.Visit(document);

        ResetDocument(document);
    }

    public override void Visit(SemanticDomain semanticDomain)
    {
        base.Visit(semanticDomain);

        ResetSemanticDomain(semanticDomain);
    }

    public override void Visit(CodeTag code)
    {
        base.Visit(code);

        ResetCode(code);
    }

    public override void Visit(CodeTagGroup code)
    {
        base.Visit(code);

        ResetCode(code);
    }

    /// <summary>
    /// These helpers are public and static, so a single node can be cleared without running the
    /// visitor. NaN is the value the Krippendorff labels show as N/A.
    /// </summary>
    public static void ResetSemanticDomain(SemanticDomain semanticDomain)
    {
        semanticDomain.Coefficient = double.NaN;
        semanticDomain.CoefficientText = null;
    }

    public static void ResetDocument(DocumentWithContinuum document)
    {
        document.Coefficient = double.NaN;
        document.CoefficientText = null;
    }

    public static void ResetCode(Code code)
    {
        code.Coefficient = double.NaN;
        code.CoefficientText = null;
    }
}
