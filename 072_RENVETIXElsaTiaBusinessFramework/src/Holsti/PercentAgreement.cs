/*
 * Computes simple percent agreement for the same two-observer and multiple-observer data shapes
 * the Holsti index accepts. Each public overload passes its data and the private formula to
 * Agreement.Compute, so only the formula differs between the two classes.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Holsti
{
    public static class PercentAgreement
    {
        public static double Compute(ITwoObserverData data)
        {
            // The cast binds the delegate to the private Compute(Agreement) overload, not to this
            // public one.
            return Agreement.Compute(data, (Func<Agreement, double>)Compute);
        }

        public static double Compute(ITwoObserverWeightedData data)
        {
            return Agreement.Compute(data, (Func<Agreement, double>)Compute);
        }

        public static double Compute(ITwoObserverPartialAgreementWeightedData data)
        {
            return Agreement.Compute(data, (Func<Agreement, double>)Compute);
        }

        public static double Compute(IMultipleObserverData data)
        {
            return Agreement.Compute(data, (Func<Agreement, double>)Compute);
        }

        public static double Compute(IMultipleObserverWeightedData data)
        {
            return Agreement.Compute(data, (Func<Agreement, double>)Compute);
        }

        public static double Compute(IMultipleObserverPartialAgreementWeightedData data)
        {
            return Agreement.Compute(data, (Func<Agreement, double>)Compute);
        }

        private static double Compute(Agreement agreement)
        {
            // A total of zero or less yields NaN, so empty data never causes a division by zero.
            if (agreement.Total <= 0) { return double.NaN; }
            // Agreements are divided by the total count Agreement supplies, not by the sum of each
            // observer's codings as in the Holsti index.
            return agreement.Agreements / agreement.Total;
        }
    }
}
