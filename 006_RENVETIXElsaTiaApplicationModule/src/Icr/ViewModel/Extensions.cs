/*
 * Maps a calculation method to the localized label shown for it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

public static class Extensions
{
    public static UiString CreateMethodTerm(this CalculationMethod self)
    {
        // Unknown, and any value without its own case, both give the Not calculated label, so the
        // result is never left unset.
        var term = UiStrings.Global__Not_calculated.UiString();
        switch (self)
        {
            case CalculationMethod.Unknown:
                term = UiStrings.Global__Not_calculated.UiString();
                break;
            case CalculationMethod.Holsti:
                term = UiStrings.Global__Holsti_Index.UiString();
                break;
            case CalculationMethod.PercentAgreement:
                term = UiStrings.Global__Percent_Agreement.UiString();
                break;
            case CalculationMethod.FleissK:
                term = UiStrings.Global__Fleiss_SglQuotClose__K.UiString();
                break;
            case CalculationMethod.KrippendorffCuAlpha:
                term = UiStrings.Global__Krippendorff_SglQuotClose_s_Cu_Hyphen_Alpha_cu_Hyphen_Alpha.UiString();
                break;
            case CalculationMethod.KrippendorffCAlphaBinary:
                term = UiStrings.Global__Krippendorff_SglQuotClose_s_c_Hyphen_Alpha_Hyphen_binary.UiString();
                break;
        }

        return term;
    }
}
