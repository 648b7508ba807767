/*
 * Lexemises text through the machine learning service and caches the results in memory with a
 * sliding expiration. Calls without a document guid are cached by the exact content string, so an
 * identical text is lexemised once. Calls with a document guid lexemise the whole content on the
 * first call and store its lexemes keyed by start offset. Later calls for the same guid rebuild,
 * from that dictionary, the lexemes starting inside the requested range, shifted so the range
 * starts at zero.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Primitives;
using NLog;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class MachineLearningLexemisationService : LexemisationService
    {
        #region Fields

        /// <summary>
        /// Maps a document guid to a dictionary from each lexeme's start offset to that lexeme; it
        /// is also the lock object for the document path.
        /// </summary>
        private readonly IMemoryCache DocumentCache = new MemoryCache(new MemoryCacheOptions());

        /// <summary>
        /// Maps a content string to its lexeme list; it is also the lock object that serialises the
        /// content path.
        /// </summary>
        private readonly IMemoryCache ContentCache = new MemoryCache(new MemoryCacheOptions());

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        #endregion Fields

        #region Properties

        /// <summary>
        /// Sliding expiration for both caches: an entry is dropped after this many seconds without
        /// being read, so the default of 3600 is one hour.
        /// </summary>
        public int CacheItemTimeToLiveInSeconds { get; set; } = 3600;

        #endregion Properties

        #region Service Implementation

        protected override ServiceMerit InternalQueryMerit(LexemisationServiceParameters parameters)
        {
            // A null culture, or a language whose two-letter ISO name the machine learning service
            // doesn't list, yields Uncapable, so this service is not chosen for it.
            if (parameters.CultureInfo != null && MachineLearningService.SupportedLanguages.Contains(parameters.CultureInfo.TwoLetterISOLanguageName))
            {
                return ServiceMerit.Normal;
            }

            return ServiceMerit.Uncapable;
        }

        protected override IReadOnlyList<Lexeme> InternalExecute(LexemisationServiceParameters parameters)
        {
            IReadOnlyList<Lexeme> result = null;

            if (parameters.DocumentGuid == Guid.Empty)
            {
                // without reference guid we cant lexemise cached stuff

                // whole analysis of one text has to be sychron to get performant results
                // so only one full blown ml lexemisation can run at any time
                lock (this.ContentCache)
                {
                    if (!this.ContentCache.TryGetValue(parameters.Content, out result))
                    {
                        // run lexemisation
                        using (UsageTracker.Create("LexemiseContent"))
                        {
                            MachineLearningService.Execute(nlpService => result = nlpService.Lexemise(parameters.Content, parameters.CultureInfo));
                        }

                        this.ContentCache.Set(parameters.Content, result, new MemoryCacheEntryOptions().SetSlidingExpiration(TimeSpan.FromSeconds(this.CacheItemTimeToLiveInSeconds)));
                    }
                }
            }
            else
            {
                lock (this.DocumentCache)
                {
                    // check not yet chaced document
                    if (!this.DocumentCache.TryGetValue(parameters.DocumentGuid, out IDictionary<int, Lexeme> cachedDocumentDictionary))
                    {
                        // run lexemisation
                        using (UsageTracker.Create("LexemiseDocument"))
                        {
                            MachineLearningService.Execute(nlpService => result = nlpService.Lexemise(parameters.Content, parameters.CultureInfo));
                        }

                        // Keys are start offsets, so if two lexemes start at the same offset the
                        // later one replaces the earlier.
                        var newDictionary = new Dictionary<int, Lexeme>(result.Count);
                        foreach (Lexeme lexeme in result)
                        {
                            newDictionary[lexeme.Range.Start] = lexeme;
                        }

                        this.DocumentCache.Set(parameters.DocumentGuid, newDictionary, new MemoryCacheEntryOptions().SetSlidingExpiration(TimeSpan.FromSeconds(this.CacheItemTimeToLiveInSeconds)));

                        // no more postprocessing needed
                        return result;
                    }

                    // document caching was successful - use it
                    using (UsageTracker.Create("ReduceLexemesFromCache"))
                    {
                        // On a cache hit, the cached dictionary is probed at every offset of
                        // RangeInParent from start to end inclusive. Each lexeme found is cloned
                        // so the cached one keeps its document offsets.
                        var lexemes = new List<Lexeme>(parameters.RangeInParent.Length);

                        int endOfStaticRange = parameters.RangeInParent.End;
                        for (int i = parameters.RangeInParent.Start; i <= endOfStaticRange; i++)
                        {
                            if (cachedDocumentDictionary.TryGetValue(i, out Lexeme lexeme))
                            {
                                Lexeme newLexeme = lexeme.Clone();
                                // Offsets become relative to the range: with a range Start of 100,
                                // a lexeme at 105 gets Start 5.
                                newLexeme.Range.Start -= parameters.RangeInParent.Start;

                                lexemes.Add(newLexeme);

                                // Skips the lexeme's remaining offsets: a lexeme at 105 of length
                                // 4 sets i to 108, and the loop step makes it 109, so offsets
                                // inside that lexeme are not probed.
                                i += lexeme.Range.Length - 1;
                            }
                        }

                        result = lexemes.ToArray();
                    }
                }
            }

            return result;
        }

        #endregion Service Implementation
    }
}
