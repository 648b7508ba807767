using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Query
{
    public class SymmetricDifferenceOperator<T> : Operator<T>
        where T : ProjectLibraryObject
    {
        public SymmetricDifferenceOperator()
        {
        }

        internal SymmetricDifferenceOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get
            {
                return QueryTermType.SymmetricDifferenceOperator;
            }
        }

        /// <summary>
        /// Returns the symmetric difference; in 'reality' this might be any number higher than two, however, for
        /// reasons of simplicity and performance we keep it to two; the original implementation supported more than 
        /// on argument only by wrapping in sets and wrapping every second one of these sets in a complement operator, 
        /// which is not supported, nor is there any real-world need</summary>
        public override int Arity
        {
            get
            {
                return 2;
            }
        }

        public override bool HasStrictArity
        {
            get
            {
                return false; // we need at least Arity arguments; see comment above in Arity
            }
        }

        /// <summary>
        /// Keeps the items that occur in exactly one argument set; any item found in two or more
        /// sets is dropped. Example: {a,b} and {b,c} give common {b}, union {a,b,c}, result {a,c}.
        /// For three sets {a},{a},{a} the result is empty. Every argument is evaluated once, before
        /// the pairwise comparison starts.
        /// </summary>
        public override ISet<T> Evaluate(IEnumerable<TermComponent<T>> arguments, QueryProcessor<T> processor)
        {
            CheckMinArgumentsArity(arguments);
            TermComponent<T>[] arr = arguments.ToArray();
            ISet<T>[] sets = arr.Select(a => processor.Evaluate(a)).ToArray();
            HashSet<T> commonItems = new HashSet<T>();
            HashSet<T> otherItems = new HashSet<T>();
            // Compares each pair once, which takes O(n²) intersections for n arguments. The outer
            // loop stops one short of the end, so the last set is merged separately below.
            for (int i = 0; i < arr.Length - 1; i++)
            {
                ISet<T> one = sets[i];
                otherItems.UnionWith(one);
                for (int j = i + 1; j < arr.Length; j++)
                {
                    ISet<T> other = sets[j];
                    commonItems.UnionWith(one.Intersect(other));
                }
            }
            // Needed because the outer loop never adds the last set to the union.
            otherItems.UnionWith(sets.Last());
            otherItems.ExceptWith(commonItems);
            return otherItems;
        }
    }
}
