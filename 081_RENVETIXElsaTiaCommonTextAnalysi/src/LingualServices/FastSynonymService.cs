/*
 * Answers synonym lookups from a synonym table embedded in the assembly and loaded once per
 * instance in the constructor. The JSON maps each language code to a list of word groups.
 * ProcessRawData turns every group into a SynonymServiceResult tagged with that language's culture
 * and records which codes were loaded. Merit queries compare the requested cultures against those
 * codes. Lookups scan all groups in parallel, keep those containing the word, and merge results
 * that share a group name.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using NLog;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class FastSynonymService : SynonymService
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private readonly List<SynonymServiceResult> AllSynonymServiceResults;
        private readonly IReadOnlyList<string> SupportedLanguagesShortNameById;

        public FastSynonymService()
        {
            // Any failure is caught and logged as fatal, including a missing resource, malformed
            // JSON or an unknown language code. The constructor then returns normally with both
            // fields unassigned.
            try
            {
                using var manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("RENVETIX.ElsaTia.Common.TextAnalysis.Resources.synonyms.json")!;
                (SupportedLanguagesShortNameById, AllSynonymServiceResults) = ProcessRawData(JsonSerializer.Deserialize<Dictionary<string, List<List<string>>>>(manifestResourceStream)!);
            }
            catch (Exception e)
            {
                Log.Fatal(e, "Could not load synonyms");
            }
        }

        private static Tuple<IReadOnlyList<string>, List<SynonymServiceResult>> ProcessRawData(Dictionary<string, List<List<string>>> rawSynonyms)
        {
            var supportedLanguagesShortNameById = new List<string>();
            var allSynonymServiceResults = new List<SynonymServiceResult>();
            foreach (var (twoLetterLanguageCode, rawDataPerWord) in rawSynonyms)
            {
                supportedLanguagesShortNameById.Add(twoLetterLanguageCode);
                var cultureInfo = new CultureInfo(twoLetterLanguageCode);
                allSynonymServiceResults.AddRange(rawDataPerWord.Select(rawData => SynonymServiceResult.FromRawData(rawData, cultureInfo)));
            }

            return new Tuple<IReadOnlyList<string>, List<SynonymServiceResult>>(supportedLanguagesShortNameById, allSynonymServiceResults);
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Example: requested cultures de-DE and fr-FR with only "de" loaded give Priority; an
            // empty culture list gives Uncapable.
            if (!parameters.CultureInfos.Any(cultureInfo =>
                    SupportedLanguagesShortNameById.Contains(cultureInfo.TwoLetterISOLanguageName)))
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Priority;
        }

        protected override IReadOnlyCollection<SynonymServiceResult> InternalExecute(Parameters parameters)
        {
            // Lowercasing uses the current culture. Every loaded language is searched regardless
            // of the requested cultures, and the parallel query does not preserve table order.
            var searchWord = parameters.Word.ToLower();
            return AllSynonymServiceResults.AsParallel().Where(result => result.ContainsWord(searchWord))
                .Select(result => result.ToSearchResult(searchWord))
                .GroupBy(synonym => synonym.GroupName, (key, group) => group.Aggregate((result1, result2) => new SynonymServiceResult(result1, result2)))
                .ToImmutableList();
        }

        /// <summary>
        /// Searches for synonyms for a single word.
        /// </summary>
        /// <param name="searchWord"></param>
        /// <returns>If the word is found, at least <see cref="SynonymServiceResult"/> is returned. There could be several <see cref="SynonymServiceResult"/>s as the same word might be part of more than one group.</returns>
        internal IReadOnlyCollection<SynonymServiceResult> SearchSynonyms(string searchWord)
        {
            // Calls InternalExecute directly with only Word set, so no merit query takes place for
            // this lookup.
            return InternalExecute(new SynonymService.Parameters() { Word = searchWord });
        }
    }
}
