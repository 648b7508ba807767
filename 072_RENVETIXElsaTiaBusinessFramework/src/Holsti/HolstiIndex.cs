/*
 * Computes the Holsti agreement index for two-observer and multiple-observer data sets, plain or
 * weighted. Every public overload hands its data, together with the private Agreement-based
 * formula, to Agreement.Compute, which produces the tallies the formula reads.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Holsti
{
    public static class HolstiIndex
    {
        public static double Compute(ITwoObserverData data)
        {
            // The cast picks the private Compute(Agreement) overload out of the method group, so
            // the formula rather than another public overload becomes the callback.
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
            // The index is twice the agreed codings over the sum of both observers' codings; for
            // example 6 agreements with 10 and 8 codings gives 12 / 18 ≈ 0.667.
            double total = agreement.CodedByObserver1 + agreement.CodedByObserver2;
            // With no codings from either observer, the result is NaN rather than a division by
            // zero.
            if (total <= 0) { return double.NaN; }
            return 2 * agreement.CodedAgreements / total;
        }
    }
}
