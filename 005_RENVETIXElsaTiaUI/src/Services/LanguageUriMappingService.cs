/*
 * Maps a help topic and a two-letter language code to a URI. Entries passed to the constructor are
 * grouped per topic in the order they are given, and a lookup prefers an exact language match,
 * then the topic's first entry, then the default URL. The service reports itself capable only when
 * at least one entry was registered.
 */
namespace RENVETIX.ElsaTia.UI.Services
{
    using ElsaTia.Common.Internal;
    using ElsaTia.Common.Services;
    using System.Collections.Generic;
    using System.Linq;

    public class LanguageUriMappingService : ServiceBase<LanguageUriMappingService.Parameter, string>
    {
        /// <summary>
        /// The aliases share values with the main names, so UserGuide and Manual look up the same
        /// entries; Mcp and Default have no alias.
        /// </summary>
        public enum Topic
        {
            Manual,
            Samples,
            Tutorials,
            Trainings,
            Website,
            Mcp,
            Default,
            UserGuide = Manual,
            Sample = Samples,
            VideoTutorials = Tutorials,
            ElsatiaAcademy = Trainings,
            ElsatiaWebsite = Website
        }

        public record Parameter(string TwoLetterLanguage, Topic Topic);

        /// <summary>
        /// Builds an instance with an empty default URL and no map entries, so its topic table is
        /// empty.
        /// </summary>
        public static string GetUri(Topic topic, string twoLetterLanguage) =>
            new LanguageUriMappingService(string.Empty)
                .Execute(new Parameter(twoLetterLanguage, topic));

        private readonly string DefaultUrl;
        private readonly Dictionary<Topic, List<LanguageToUriMap>> Topics = new();

        public LanguageUriMappingService(string defaultUrl,
            params LanguageToUriMap[] uriEntries)
        {
            // A null default is stored as an empty string, so lookups of unregistered topics never
            // return null.
            DefaultUrl = defaultUrl ?? string.Empty;

            foreach (var uriEntry in uriEntries)
            {
                // Entries for the same topic accumulate in argument order; that order decides the
                // language fallback and which duplicate wins.
                if (Topics.TryGetValue(uriEntry.Topic, out var uriList))
                {
                    uriList.Add(uriEntry);
                }
                else
                {
                    Topics.Add(uriEntry.Topic, new List<LanguageToUriMap>{ uriEntry });
                }
            }
        }

        protected override void CheckParameters(Parameter parameters)
        {
        }

        protected override string InternalExecute(Parameter parameters)
        {
            if (this.Topics.TryGetValue(parameters.Topic, out var urls))
            {
                // Language matching is exact string equality, so "en" does not match "EN" or
                // "en-US".
                var urlsForLanguage = urls.Where(map => map.Language == parameters.TwoLetterLanguage);

                if (urlsForLanguage.Any())
                {
                    // With two entries for the same topic and language, the first one registered
                    // is used.
                    return urlsForLanguage.First().Uri ?? string.Empty;
                }
                
                // Example: Manual has entries for "de" then "en"; asking for "fr" returns the "de"
                // URI because it was registered first.
                return urls.First().Uri ?? string.Empty;
            }

            return this.DefaultUrl;
        }

        /// <summary>
        /// Normal as soon as any topic has an entry; an instance built without entries reports
        /// Uncapable.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameter parameters) =>
            this.Topics.Any()
                ? ServiceMerit.Normal
                : ServiceMerit.Uncapable;
    }

    public record LanguageToUriMap(LanguageUriMappingService.Topic Topic, string Language, string Uri);
}
