using System.Collections.Generic;
using System.Linq;
using System;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// Represents the results of a text analysis process, encapsulating all the necessary information of a text analysis
    /// result, such that it can be easily parsed, stored, or transmitted between services.
    /// </summary>
    public sealed class TextAnalysisResult
    {
        #region Constants
        /// <summary>
        /// normalized Category ': ' separator which is added between category Ids/ category values and used to classify results
        /// </summary>
        /// <remarks>
        /// changing old one to a safer, normalized colon, otherwise codes such as 4202 would become
        /// ['4' ('2'+' ')'0''2']
        /// </remarks>
        public const string CategoryCodeSeparator = ": ";
        #endregion

        #region Fields
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        #endregion

        #region Properties
        /// <summary>
        /// Dictionary containing results of text analysis service, separated by documentIds
        /// </summary>
        public Dictionary<Guid, IList<ITextContainerWithMatches>> DocumentsAndMatches { get; private set; }

        /// <summary>
        /// Indicates whether the analysis was successful.
        /// </summary>
        public bool Success { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="TextAnalysisResult"/> with empty default values.
        /// </summary>
        public TextAnalysisResult()
        {
            // An empty result reports failure until a container is added.
            DocumentsAndMatches = new Dictionary<Guid, IList<ITextContainerWithMatches>>();
            Success = false;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="TextAnalysisResult"/> with the provided result.
        /// </summary>
        /// <param name="result">The result used to initialize the instance.</param>
        public TextAnalysisResult(Dictionary<Guid, IList<ITextContainerWithMatches>> result)
        {
            DocumentsAndMatches = result;
            Success = true;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="TextAnalysisResult"/> with the provided result.
        /// </summary>
        /// <param name="textContainersWithMatches">The <see cref="ITextContainerWithMatches"/> instances that will be grouped by their <see cref="Guid"/>.</param>
        public TextAnalysisResult(IEnumerable<ITextContainerWithMatches> textContainersWithMatches)
        {
            // Containers are grouped by document, and the input order is kept within each group.
            DocumentsAndMatches = textContainersWithMatches.ToLookup(textContainerWithMatches => textContainerWithMatches.DocumentGuid).ToDictionary(grouping => grouping.Key, grouping => (IList<ITextContainerWithMatches>)grouping.ToList());
            Success = true;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds a <see cref="ITextContainerWithMatches"/> to the results.
        /// </summary>
        /// <param name="documentID">The <see cref="Guid"/> of the document where the result can be found</param>
        /// <param name="container">The <see cref="ITextContainerWithMatches"/>, i.e. the match/common match/context/paragraph/sentence etc</param>
        public void AddTextContainer(Guid documentID, ITextContainerWithMatches container)
        {
            // The first container added for a document creates its list; adding any container
            // marks the result successful.
            if (DocumentsAndMatches.ContainsKey(documentID))
            {
                DocumentsAndMatches[documentID].Add(container);
            }
            else
            {
                DocumentsAndMatches[documentID] = new List<ITextContainerWithMatches>()
                {
                    container
                };
            }
            Success = true;
        }

        #endregion
    }
}
