/*
 * Display heights for quotation reader items, from a single line to unlimited.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

public enum QuotationReaderItemSize
{
    Line,
    Small,
    Medium,
    Large,
    Unlimited
}
