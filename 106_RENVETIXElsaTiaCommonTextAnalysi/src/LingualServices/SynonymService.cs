/*
 * Looks up synonyms for a word through the synonym service chosen by the global registry, then
 * tidies the result. Entries whose descriptions compare equal under the culture-aware comparer are
 * merged into one category. Each category's synonyms are deduplicated and sorted, and the
 * categories are sorted by description. Execute blocks on the registry call and passes the raw
 * collection to the merge step, which returns null when the service returned null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public abstract class SynonymService : ServiceBase<SynonymService.Parameters, IReadOnlyCollection<SynonymServiceResult>>
    {
        #region Service Implementation

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(parameters.Word, nameof(parameters.Word));
        }

        #endregion

        public static IReadOnlyCollection<SynonymServiceResult> Execute(Parameters parameters)
        {
            // The word is validated here, before the registry call, as well as in CheckParameters.
            Contract.RequiresNotEmptyOrWhiteSpace(parameters.Word, nameof(parameters.Word));

            var result =
                ServiceRegistry.Global.ExecuteService
                    <SynonymService, Parameters, IReadOnlyCollection<SynonymServiceResult>>(parameters)
                    .Result;

            var orderedSynonymsWith = OrderSynonymsAlphabeticallyAndCompressCategories(result);

            return orderedSynonymsWith;
        }

        /// <summary>
        /// For the input Noun [b, a], Adj [c], Noun [a, d] the output is Adj [c], Noun [a, b, d].
        /// The first Noun is sorted to [a, b], the second Noun adds only d, and the final sort puts
        /// Adj first. The input's synonym lists are sorted and extended in place.
        /// </summary>
        private static IReadOnlyCollection<SynonymServiceResult> OrderSynonymsAlphabeticallyAndCompressCategories(IReadOnlyCollection<SynonymServiceResult> unorderedResults)
        {
            if (unorderedResults == null)
            {
                return null;
            }

            var goodResults = new List<SynonymServiceResult>();
            var descriptionComparer = new SynonymServiceResultDescriptionComparer();
            foreach (SynonymServiceResult unorderedResult in unorderedResults)
            {
                // Uses the comparer's Equals, so descriptions are matched under the first result's
                // culture with string sort rules.
                if (goodResults.Contains(unorderedResult, descriptionComparer))
                {
                    // add the synonyms in alphabetical order to the same category
                    SynonymServiceResult justAddedResult = goodResults.Find(x => x.Description == unorderedResult.Description);
                    // Find returns a copy of the struct, but Synonyms refers to the same list
                    // object held in goodResults, so adding to it updates the kept category.
                    foreach (string synonym in unorderedResult.Synonyms)
                    {
                        if (!justAddedResult.Synonyms.Contains(synonym))
                        {
                            justAddedResult.Synonyms.Add(synonym);
                        }
                    }

                    justAddedResult.Synonyms.Sort();
                }
                else
                {
                    unorderedResult.Synonyms.Sort();
                    goodResults.Add(unorderedResult);
                }
            }

            // sort categories alphabetically
            goodResults.Sort(descriptionComparer);

            return goodResults;
        }

        #region Helper Classes/Structs

        private class SynonymServiceResultDescriptionComparer : Comparer<SynonymServiceResult>, IEqualityComparer<SynonymServiceResult>
        {
            /// <summary>
            /// Orders by description using x's culture and CompareOptions.StringSort; y's culture
            /// is not used.
            /// </summary>
            public override int Compare(SynonymServiceResult x, SynonymServiceResult y)
            {
                return string.Compare(x.Description, y.Description, x.CultureInfo, CompareOptions.StringSort);
            }

            public bool Equals(SynonymServiceResult x, SynonymServiceResult y)
            {
                return string.Compare(x.Description, y.Description, x.CultureInfo, CompareOptions.StringSort) == 0;
            }

            public int GetHashCode(SynonymServiceResult obj)
            {
                // XORs the hash of the Synonyms list object with the description's hash.
                return obj.Synonyms.GetHashCode() ^ obj.Description.GetHashCode();
            }
        }

        public struct Parameters
        {
            #region Properties

            public string Word { get; set; }

            public List<CultureInfo> CultureInfos { get; set; }

            #endregion Properties
        }

        #endregion Helper Classes/Structs
    }

    public struct SynonymServiceResult : IEquatable<SynonymServiceResult>
    {
        /// <summary>
        /// Readonly only fixes the list reference; the contents are filled and sorted after
        /// construction.
        /// </summary>
        public readonly List<string> Synonyms;

        public readonly string Description;

        public readonly CultureInfo CultureInfo;

        public SynonymServiceResult(string description, CultureInfo cultureInfo)
        {
            // Results made by this constructor start with an empty list, while a default instance
            // has a null list.
            this.Synonyms = new List<string>();
            this.Description = description;
            this.CultureInfo = cultureInfo;
        }

        /// <summary>
        /// Equal when the descriptions match ordinally, the lists have the same count, the cultures
        /// share a two-letter language, and every synonym here appears in the other list; the order
        /// of synonyms doesn't matter.
        /// </summary>
        public bool Equals(SynonymServiceResult other)
        {
            if (!other.Description.Equals(this.Description))
            {
                return false;
            }

            if (this.Synonyms.Count != other.Synonyms.Count)
            {
                return false;
            }

            if (other.CultureInfo.TwoLetterISOLanguageName != this.CultureInfo.TwoLetterISOLanguageName)
            {
                return false;
            }

            foreach (string synonym in this.Synonyms)
            {
                if (!other.Synonyms.Contains(synonym))
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            return this.Synonyms.GetHashCode() ^ this.Description.GetHashCode();
        }
    }
}
