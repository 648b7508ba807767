/*
 * Registers an interactive "Get Opinions" maintenance command when a global maintenance service
 * exists, and sends every opinion mining request through the global service registry to the
 * OpinionMiningService it resolves. The command wraps its text in a one-document parameter set
 * keyed by a fresh Guid, sets an en-US culture and calls the static Execute. It then formats each
 * result as a word with its sentiment, followed by its affections. CheckParameters only requires a
 * culture, which the command always supplies.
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
    /// Opinion mining service
    /// </summary>
    public abstract class OpinionMiningService : ServiceBase<OpinionMiningParameters, IReadOnlyCollection<OpinionMiningResult>>
    {
        protected OpinionMiningService()
        {
            // Global may be null; in that case no command is registered and construction still
            // succeeds.
            IMaintenanceService? maintenance = IMaintenanceService.Global;
            if (maintenance != null)
            {
                // The service's group sits under a Text Analysis parent group, the same parent
                // name the segmentation and synonym services ask for.
                INodeGroup topDomain = maintenance.GetOrAddNodeGroup(maintenance.GetOrAddNodeGroup(@"🧑‍🏫Text Analysis"), @"Opinion Mining Service");
                topDomain.AddCommand("Get Opinions", inputString =>
                    {
                        if (inputString == null)
                        {
                            return "No input";
                        }

                        // Each call gets a new Guid, so the single input string becomes its own
                        // one-entry document map.
                        Guid documentGuid = Guid.NewGuid();
                        OpinionMiningParameters parameters = new(new Dictionary<Guid, string> { { documentGuid, inputString } });
                        parameters.CultureInfo = new CultureInfo("en-US", true);
                        IReadOnlyCollection<OpinionMiningResult> results = Execute(parameters);

                        if (results == null || results.Count == 0)
                        {
                            return "No results";
                        }
                        else
                        {
                            // Each result becomes two lines. For example, Word "staff" with
                            // Sentiment Positive and affections whose Ad values are "kind" and
                            // "quick" gives "staff(Positive)" and then "kind, quick". Results are
                            // separated by further newlines.
                            return string.Join(Environment.NewLine, results.Select(opinionMiningResult => opinionMiningResult.Word + "(" + opinionMiningResult.Sentiment.ToString() + ")" + Environment.NewLine +
                                                                                                           string.Join(", ", opinionMiningResult.Affections.Select(affection => affection.Ad))));
                        }
                    }, ValidValues.NonEmpty
                );
            }
        }

        /// <inheritdoc cref="ServiceBase{TParameters,T}"/>
        protected override void CheckParameters(OpinionMiningParameters parameters)
        {
            Contract.RequiresNotNull(parameters.CultureInfo, nameof(parameters.CultureInfo));
        }

        /// <summary>
        /// Executes the mining process using the given parameters of our opinion mining service
        /// </summary>
        /// <returns>Result of the opinion mining process</returns>
        public static IReadOnlyCollection<OpinionMiningResult> Execute(OpinionMiningParameters parameters)
        {
            ServiceRegistry serviceRegistry = ServiceRegistry.Global;

            ServiceResult<OpinionMiningService, IReadOnlyCollection<OpinionMiningResult>> serviceResult = serviceRegistry.ExecuteService<OpinionMiningService, OpinionMiningParameters, IReadOnlyCollection<OpinionMiningResult>>(parameters);

            return serviceResult.Result;
        }
    }
}
