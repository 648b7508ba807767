/*
 * Which set of codes the coding tool lists.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

public enum CodingToolViewMode
{
    AllCodes,
    AppliedCodes,
    SuggestedCodes,
}
