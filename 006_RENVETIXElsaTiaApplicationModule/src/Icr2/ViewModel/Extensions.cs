/*
 * Maps calculation methods to localized display terms and to matching export method values for the
 * Icr2 view model.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

public static class Extensions
{
    /// <summary>
    /// Unknown and any value not listed give the "not calculated" term, so every input gets a
    /// displayable string.
    /// </summary>
    public static UiString CreateMethodTerm( this CalculationMethod self )
    {
        var nullResult = UiStrings.Global__Not_calculated.UiString();

        return self switch
               {
                   CalculationMethod.Unknown           => nullResult,
                   CalculationMethod.Holsti            => UiStrings.Global__Holsti_Index.UiString(),
                   CalculationMethod.PercentAgreement  => UiStrings.Global__Percent_Agreement.UiString(),
                   CalculationMethod.FleissK           => UiStrings.Global__Fleiss_SglQuotClose__K.UiString(),
                   CalculationMethod.KrippendorffAlpha => UiStrings.Global__Krippendorff_SglQuotClose_s_Alpha.UiString(),

                   _ => nullResult,
               };
    }

    /// <summary>
    /// Maps each listed method to the export value of the same name, and any other value falls back
    /// to Unknown.
    /// </summary>
    public static ExportMethod CreateExportMedod( this CalculationMethod self )
    {
        return self switch
               {
                   CalculationMethod.Unknown           => ExportMethod.Unknown,
                   CalculationMethod.Holsti            => ExportMethod.Holsti,
                   CalculationMethod.PercentAgreement  => ExportMethod.PercentAgreement,
                   CalculationMethod.FleissK           => ExportMethod.FleissK,
                   CalculationMethod.KrippendorffAlpha => ExportMethod.KrippendorffAlpha,

                   _ => ExportMethod.Unknown,
               };
    }
}
