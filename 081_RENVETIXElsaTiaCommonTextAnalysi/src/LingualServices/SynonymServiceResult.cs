using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    /// <summary>
    /// Struct that contains words corresponding to similar meaning
    /// </summary>
    public readonly struct SynonymServiceResult : IEquatable<SynonymServiceResult>
    {
        /// <summary>
        /// Synonyms of the input words
        /// </summary>
        public IReadOnlyList<string> Synonyms { get; }
        /// <summary>
        /// Category of the word
        /// </summary>
        public string Description { get; }
        /// <summary>
        /// Cultural context of the words
        /// </summary>
        public CultureInfo CultureInfo { get; }
        /// <summary>
        /// Grouping of the result
        /// </summary>
        public string GroupName { get; }
        
        /// <summary>
        /// Constructor taking description, cultureinfo and synonyms to find similar words
        /// </summary>
        public SynonymServiceResult(string description, CultureInfo cultureInfo, List<string> synonyms)
        {
            Description = description;
            CultureInfo = cultureInfo;
            // Sorting changes the caller's list in place, and it is the same list that is then
            // kept as Synonyms.
            synonyms.Sort();
            Synonyms = synonyms;
            // GroupName combines language and description, for example "en" and "noun" give
            // "en/noun".
            GroupName = cultureInfo.TwoLetterISOLanguageName + "/" + description;

        }
        
        /// <summary>
        /// Raw data to be filtered
        /// </summary>
        public static SynonymServiceResult FromRawData(List<string> descriptionAndSynonyms, CultureInfo cultureInfo)
        {
            // The first entry is the description and the rest are synonyms, so the list needs at
            // least one element or indexing throws.
            return new SynonymServiceResult(descriptionAndSynonyms[0], cultureInfo, descriptionAndSynonyms.Skip(1).ToList());
        }
        
        /// <summary>
        /// Boolean for synonym equality
        /// </summary>
        public bool ContainsWord(string word)
        {
            // The lookup is an exact, case-sensitive string comparison.
            return Synonyms.Contains(word);
        }
        /// <summary>
        /// To search for any similar words as input words
        /// </summary>
        public SynonymServiceResult ToSearchResult(string searchWord)
        {
            // The searched word itself is dropped, so it never appears among its own synonyms.
            return new SynonymServiceResult(Description, CultureInfo, Synonyms.Where(s => s != searchWord).ToList());
        }
        
        /// <summary>
        /// Acumulate results of the synonyms
        /// </summary>
        public SynonymServiceResult(SynonymServiceResult result1, SynonymServiceResult result2)
        {
            // Description, culture and group come from result1 only; result2 adds nothing but
            // synonyms.
            Description = result1.Description;
            CultureInfo = result1.CultureInfo;
            // The merged list keeps first-seen order and is not re-sorted, since this constructor
            // bypasses the Sort call.
            Synonyms = result1.Synonyms.Concat(result2.Synonyms).Distinct().ToList();
            GroupName = result1.GroupName;
        }
        /// <summary>
        /// Hashcode for equivalence of synonyms
        /// </summary>
        public override int GetHashCode()
        {
            HashCode hashCode = new();
            // A default struct has null Synonyms, so they are skipped instead of iterated.
            if (Synonyms != null)
            {
                foreach (string synonym in Synonyms)
                {
                    // Synonyms are hashed in order, matching the order-sensitive SequenceEqual in
                    // Equals.
                    hashCode.Add(synonym);
                }
            }
            hashCode.Add(Description);
            hashCode.Add(CultureInfo);
            return hashCode.ToHashCode();
        }
        /// <summary>
        /// Equivalance of Synonyms
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj is SynonymServiceResult)
            {
                // Only a boxed SynonymServiceResult reaches here.
                SynonymServiceResult SynonymResult = (SynonymServiceResult)obj;
                return Equals(SynonymResult);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Equality of synonym results
        /// </summary>
        public bool Equals(SynonymServiceResult other)
        {
            // Equality uses the synonym order, description and culture; GroupName is left out
            // because it follows from the other two.
            return Synonyms.SequenceEqual(other.Synonyms) && Description == other.Description && Equals(CultureInfo, other.CultureInfo);
        }
        /// <summary>
        /// Equals method for Synonym results
        /// </summary>
        public static bool operator ==(SynonymServiceResult left, SynonymServiceResult right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Inequality of synonym results
        /// </summary>
        public static bool operator !=(SynonymServiceResult left, SynonymServiceResult right)
        {
            return !left.Equals(right);
        }

    }
}
