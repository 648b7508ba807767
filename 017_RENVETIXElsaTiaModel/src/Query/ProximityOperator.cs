using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.Query
{
    /// <summary>
    /// Binary operator over quotations that only pairs up items which lie in the same document.
    /// Each T is assumed to be a Quotation.
    /// </summary>
    public abstract class ProximityOperator<T> : Operator<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// One multiplier per media type that converts a location distance into a common scale, for
        /// example 25 for text and PDF and 500 for audio and video. The dictionary is shared and
        /// public, so a change affects every closed generic type that reads it.
        /// </summary>
        public static Dictionary<MediaContentType, int> LocationDistanceMultipliers { get; private set; }

        static ProximityOperator()
        {
            InitializeDefaultLocationDistanceTable();
        }

        private static void InitializeDefaultLocationDistanceTable()
        {
            LocationDistanceMultipliers = new Dictionary<MediaContentType, int>();
            LocationDistanceMultipliers[MediaContentType.AText30] = 25;
            LocationDistanceMultipliers[MediaContentType.Audio] = 500;
            LocationDistanceMultipliers[MediaContentType.Video] = 500;
            LocationDistanceMultipliers[MediaContentType.Graphic] = 1;
            LocationDistanceMultipliers[MediaContentType.PDF] = 25;
        }

        public ProximityOperator()
        {
        }

        internal ProximityOperator(QueryTermMaterializer materializer) : base(materializer)
        {
        }

        public override int Arity
        {
            get
            {
                return 2;
            }
        }

        
        /// <summary>
        /// Evaluates both arguments through the processor, so loop protection and context filtering
        /// apply to each side.
        /// </summary>
        public override ISet<T> Evaluate(IEnumerable<TermComponent<T>> arguments, QueryProcessor<T> processor)
        {
            this.CheckArgumentsArity(arguments);
            HashSet<T> output = new HashSet<T>();

            //The collections for each arguments only need to be checked
            var argumentEnumerator = arguments.GetEnumerator();
            argumentEnumerator.MoveNext();
            ISet<T> leftSet = processor.Evaluate(argumentEnumerator.Current);
            argumentEnumerator.MoveNext();
            ISet<T> rightSet = processor.Evaluate(argumentEnumerator.Current);

            //Group the left set by the document within the Quotations
            var leftSetDocuments = from q in leftSet
                                   group q by (q as Quotation).Document;
            
            //Group the right set by the document within the Quotations
            var rightSetDocuments = from q in rightSet
                                    group q by (q as Quotation).Document;
            
            //Loop through the each of the document groups on the left
            foreach (var quotGroup1 in leftSetDocuments)
            {
                //Find the document on the right whose quotes could possibly be near
                //This should help optimize the query as if it filters through documents first that only have a chance
                //of creating a result
                foreach (var quotGroup2 in rightSetDocuments)
                {
                    // Only pairs from the same document reach GetQuery. The work is per left group
                    // times right items, and the output set removes duplicates.
                    if (quotGroup1.Key == quotGroup2.Key)
                    {
                        foreach (var quot2 in quotGroup2)
                        {
                            var queryResult = this.GetQuery(quotGroup1, quot2);
                            output.UnionWith(queryResult);
                        }
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Returns the items that count as near quot2 from the left group, which all come from the
        /// same document.
        /// </summary>
        protected abstract IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2);
    }
}
