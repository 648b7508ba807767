/*
 * Lexemises text with the machine learning service and caches results per instance in two
 * sliding-expiration memory caches. Without a document GUID the content string is the cache key;
 * with one, the document GUID is. For a document, the whole lexeme list is stored once, indexed by
 * start offset. Later calls for part of that document slice the list and rebase the offsets to
 * that part. Merit depends on whether the culture's two-letter language name is among the machine
 * learning service's supported languages.
 */
using Microsoft.Extensions.Caching.Memory;
using NLog;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common.MachineLearning;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class MachineLearningLexemisationService : LexemisationService
    {
        private readonly IMemoryCache DocumentCache = new MemoryCache(new MemoryCacheOptions());
        private readonly IMemoryCache ContentCache = new MemoryCache(new MemoryCacheOptions());

        /// <summary>
        /// Sliding expiration for new cache entries; it is read when an entry is stored, so
        /// changing it affects only entries added later.
        /// </summary>
        public int CacheItemTimeToLiveInSeconds { get; set; } = 3600;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        protected override ServiceMerit InternalQueryMerit(LexemisationServiceParameters parameters)
        {
            // A null culture or an unsupported two-letter language makes the service report
            // Uncapable.
            if (parameters.CultureInfo != null && MachineLearningService.SupportedLanguages.Contains(parameters.CultureInfo.TwoLetterISOLanguageName))
                return ServiceMerit.Normal;

            return ServiceMerit.Uncapable;
        }

        protected override IReadOnlyList<Lexeme> InternalExecute(LexemisationServiceParameters parameters)
        {
            IReadOnlyList<Lexeme> result = null;
            // An empty GUID gives no document identity, so the text itself becomes the cache key.
            if (parameters.DocumentGuid == Guid.Empty)
            {
                // Content-based caching

                lock (ContentCache) // There can be problems if two try to add the same at the same time. Actually modern ConcurrentDictionary hm... not worth the risk.
                {
                    // The lock spans lookup, lexemisation and insert, so concurrent calls on this
                    // instance for the same text lexemise it once and then reuse the cached list.
                    if (!ContentCache.TryGetValue(parameters.Content, out result))
                    {
                        // TRAINED MODEL
                        // Not yet in the cache, so we have to lexemise the passed content
                        MachineLearningService.Execute(nlpService => { result = nlpService.Lexemise(parameters.Content, parameters.CultureInfo); });

                        // Add to cache
                        var cacheEntryOptions = new MemoryCacheEntryOptions()
                            .SetSlidingExpiration(TimeSpan.FromSeconds(CacheItemTimeToLiveInSeconds));

                        ContentCache.Set(parameters.Content, result, cacheEntryOptions);
                    }
                }
            }
            else
            {
                // GUID-based caching

                lock (DocumentCache)
                {
                    // Try to find complete lexemes collection for the document via GUID
                    if (!DocumentCache.TryGetValue(parameters.DocumentGuid, out IDictionary<int, Lexeme> lexemes))
                    {
                        // Not docoument cached yet: Create complete lexemes collection for the document
                        // TRAINED MODEL
                        MachineLearningService.Execute(nlpService => { if (nlpService != null) result = nlpService.Lexemise(parameters.Content, parameters.CultureInfo); });
                        // With no lexemes nothing is cached and an empty array is returned, so a
                        // later call for the same GUID lexemises again.
                        if (result == null)
                            return new Lexeme[0];

                        // Indexed by each lexeme's start offset; a later lexeme with the same
                        // start replaces an earlier one.
                        var allLexemes = new Dictionary<int, Lexeme>(result.Count);
                        foreach (Lexeme lexeme in result)
                        {
                            allLexemes[lexeme.Range.Start] = lexeme;
                        }

                        var cacheEntryOptions = new MemoryCacheEntryOptions()
                            .SetSlidingExpiration(TimeSpan.FromSeconds(CacheItemTimeToLiveInSeconds));

                        // On this first call, the full lexeme list of the given content is
                        // returned as produced, without slicing to RangeInParent.
                        DocumentCache.Set(parameters.DocumentGuid, allLexemes, cacheEntryOptions);

                    }
                    else
                    {
                        // Walks the offsets of RangeInParent inclusively. Each lexeme found is
                        // cloned so the cached one keeps its document offset, then shifted to be
                        // relative to the range, and the index jumps past it. Example: range 100
                        // to 120, a lexeme at 105 with length 4 becomes start 5 and scanning
                        // resumes at 109.
                        var lxsp = new List<Lexeme>(parameters.RangeInParent.Length);
                        for (int i = parameters.RangeInParent.Start; i <= parameters.RangeInParent.End; i++)
                        {
                            if (lexemes.TryGetValue(i, out Lexeme lexeme))
                            {
                                Lexeme clonedLexeme = lexeme.Clone();
                                clonedLexeme.Range.Start -= parameters.RangeInParent.Start;
                                lxsp.Add(clonedLexeme);
                                i += lexeme.Range.Length - 1;
                            }
                        }

                        result = lxsp.ToArray();
                    }
                }
            }

            return result;
        }
    }
}
