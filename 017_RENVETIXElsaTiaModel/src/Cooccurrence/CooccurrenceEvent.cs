using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    /// <summary>
    /// Instead of <see cref="Tuple{T1, T2}"/> which takes Item1 Item2, here we have Quotation1 and Quotation2.
    /// The difference is that equals => A and B equals to B and A, whereas Tuple A B != Tuple B A.
    /// </summary>
    internal class CooccurrenceEvent : IEquatable<CooccurrenceEvent>
    {
        /// <summary>
        /// Order does not matter for identity: the pair (A,B) equals the pair (B,A).
        /// </summary>
        private Quotation Quotation1;
        private Quotation Quotation2;

        public HashSet<Quotation> Quotations
        {
            get
            {
                // A new set is built on each call; when both quotations are the same, the set has
                // one element.
                return new HashSet<Quotation>() { Quotation1, Quotation2 };
            }
        }

        public CooccurrenceEvent(Quotation q1, Quotation q2)
        {
            Quotation1 = q1;
            Quotation2 = q2;
        }

        /// <summary>
        /// The other event must not be null; it is dereferenced without a check.
        /// </summary>
        public bool Equals(CooccurrenceEvent other)
        {
            return
                (Quotation1 == other.Quotation1 && Quotation2 == other.Quotation2)
                || (Quotation1 == other.Quotation2 && Quotation2 == other.Quotation1);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CooccurrenceEvent))
            {
                return false;
            }

            return Equals(obj as CooccurrenceEvent);
        }

        public override int GetHashCode()
        {
            // XOR of the two Id hashes is symmetric, which keeps the hash consistent with the
            // order-free Equals. A pair of the same quotation always hashes to 0.
            return this.Quotation1.Id.GetHashCode() ^ this.Quotation2.Id.GetHashCode();
        }

    }
}
