/*
 * Carries the optional work client that CalculationBase.CalculateAgreement uses for progress and
 * cancellation.
 */
using RENVETIX.ElsaTia.Common.Async;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations
{
   public class CalculationParameters
   {
      public IWorkClient WorkClient { get; set; }
   }
}
