/*
 * Registers a "Get synonyms" maintenance command and sends synonym lookups for a word through the
 * global service registry. The command asks for English, German and Spanish results at once. It
 * prints each result as a header line followed by its comma-separated synonyms. Both
 * CheckParameters and the static Execute reject an empty or whitespace Word.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    /// <summary>
    /// Synonym Service to find similar words
    /// </summary>
    public abstract class SynonymService : ServiceBase<SynonymService.Parameters, IReadOnlyCollection<SynonymServiceResult>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected SynonymService()
        {
            // Without a global maintenance service the command is not registered.
            IMaintenanceService? maintenance = IMaintenanceService.Global;
            if (maintenance != null)
            {
                INodeGroup topDomain = maintenance.GetOrAddNodeGroup(maintenance.GetOrAddNodeGroup(@"🧑‍🏫Text Analysis"), @"Synonym Service");
                topDomain.AddCommand("Get synonyms", inputString =>
                {
                    if (inputString == null)
                    {
                        return "No input";
                    }

                    // One query covers three cultures. CultureInfos is not checked in this class,
                    // so callers of Execute decide which cultures to send.
                    IReadOnlyCollection<SynonymServiceResult> synonymsResults = Execute(new SynonymService.Parameters
                    {
                        Word = inputString,
                        CultureInfos = [new CultureInfo("en"), new CultureInfo("de"), new CultureInfo("es")]
                    });

                    if (synonymsResults == null || synonymsResults.Count == 0)
                    {
                        return "No results";
                    }
                    else
                    {
                        // The header joins the culture's English name, the group name and the
                        // description. For example, culture "en" with description "noun" gives
                        // "English: en/noun - noun", and the synonyms follow on the next line.
                        return string.Join(Environment.NewLine, synonymsResults.Select(synonymServiceResult => synonymServiceResult.CultureInfo.EnglishName + ": " + synonymServiceResult.GroupName + " - " + synonymServiceResult.Description + Environment.NewLine +
                                                                                                               string.Join(", ", synonymServiceResult.Synonyms)));
                    }
                }, ValidValues.NonEmpty);
            }
        }

        /// <inheritdoc cref="ServiceBase{TParameters,T}"/>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(parameters.Word, nameof(parameters.Word));
        }
        
        /// <summary>
        /// Synonym Service
        /// </summary>
        public static IReadOnlyCollection<SynonymServiceResult> Execute(Parameters parameters)
        {
            // Checking here as well as in CheckParameters makes a blank word fail before the
            // registry is reached.
            Contract.RequiresNotEmptyOrWhiteSpace(parameters.Word, nameof(parameters.Word));

            // The Result of the registry's ServiceResult is returned as it is.
            return ServiceRegistry.Global.ExecuteService<SynonymService, Parameters, IReadOnlyCollection<SynonymServiceResult>>(parameters).Result;
        }

        /// <summary>
        /// Struct containing parameters for Synonym Service
        /// </summary>
        public struct Parameters
        {
            /// <summary>
            /// Word to find corresponding synonyms
            /// </summary>
            public string Word { get; set; }
            /// <summary>
            /// For handling Culture relevant words map them onto the specific cultures which are supported
            /// </summary>
            public List<CultureInfo> CultureInfos { get; set; }
        }
    }
}
