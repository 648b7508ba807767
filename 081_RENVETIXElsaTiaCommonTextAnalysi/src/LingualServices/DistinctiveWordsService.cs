/*
 * Abstract entry point for comparing two sets of texts. The static Execute asks the global
 * registry for an implementation and returns whatever that instance's InternalExecute produces for
 * the same parameters.
 */
using RENVETIX.ElsaTia.Common.Services;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public abstract class DistinctiveWordsService : ServiceBase<DistinctiveWordsService.Parameters, DistinctiveWordsResult>
    {
        public struct Parameters
        {
            public IList<ITextContainer> TextSetA { get; set; }
            public IList<ITextContainer> TextSetB { get; set; }
            public bool UseLexemes { get; set; }
        }

        /// <summary>
        /// Both text sets must be non-null; UseLexemes carries no constraint.
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters.TextSetA, nameof(parameters.TextSetA));
            Contract.RequiresNotNull(parameters.TextSetB, nameof(parameters.TextSetB));
        }

        public static DistinctiveWordsResult Execute(Parameters parameters)
        {
            // InternalExecute is called directly on the returned instance rather than through its
            // Execute method.
            var service = ServiceRegistry.Global.GetService<DistinctiveWordsService, Parameters>(parameters);
            return service.InternalExecute(parameters);
        }
    }
}
