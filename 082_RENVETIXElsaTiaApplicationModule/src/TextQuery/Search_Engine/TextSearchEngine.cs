/*
 * Searches the text of one medium for a configured term and turns each match into an HtmlHit tied
 * to an entity. Search resets the hit list, builds a search criterion from the configuration, then
 * runs a text search action whose enumeration type comes from the same settings, and wraps each
 * result. The criterion and hit list are shared fields rebuilt on every Search call.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.TextQuery;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;



namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery.Search_Engine
{
    public class TextSearchEngine
    {

        internal SearchConfiguration Configuration;
        private SearchCriterion SearchCriterion;
		internal ProjectSession Session;
        /// <summary>
        /// Replaced by a new list on each Search call, so a list returned earlier keeps its
        /// contents.
        /// </summary>
        internal List<HtmlHit> Hits;



        public TextSearchEngine(ProjectSession session, TextSearchConfiguration configuration)
        {
            Session = session;
            Configuration = new SearchConfiguration(configuration);
        }

        public List<HtmlHit> Search(Entity entity, Medium medium)
        {
            Hits = new List<HtmlHit>();
            // Must run before SearchContent, because the search action is built from the
            // SearchCriterion field.
            CreateSearchCriterion();
            // Any entity that is not a Document is classed as a Quotation.
            SearchContent(entity, medium,
                entity is Document ? EntityTypeClassification.Document : EntityTypeClassification.Quotation, HitType.Content);
            return Hits;
        }

        private void SearchContent(Entity entity, Medium medium, EntityTypeClassification classification, HitType contentType)
        {

            IEnumerable<TextSearchResult> results = SearchContent(medium);
            // A null result adds no hits, so Search returns an empty list.
            if (results != null)
            {
                foreach (TextSearchResult r in results)
                {
                    HtmlHit hit = new HtmlHit(entity, classification);
                    hit.HitType = contentType;
                    hit.Location = r.Location;
                    hit.Text = r.HitText;
                    Hits.Add(hit);
                }
            }

        }

        private IEnumerable<TextSearchResult> SearchContent(Medium medium)
        {
            TextSearchAction action = new TextSearchAction(Session, medium, SearchCriterion);

            action.EnvironmentLength = 100;

            // Regular-expression and non-word searches both walk characters; only the word branch
            // below can pick another enumeration.
            if (Configuration.UseGrep)
            {
                action.EnumerationType = TextEnumerationType.Character;
            }
            else if (!Configuration.SearchWords)
            {
                action.EnumerationType = TextEnumerationType.Character;
                
            }
            else
            {
                // Only a term containing '*' or '?' switches to mutable word enumeration; a
                // whole-word search without wildcards walks characters with a word criterion.
                if (SearchWithWildCards())
                {
                    action.EnumerationType = TextEnumerationType.MutableWord;
                }
                else
                {
                    action.EnumerationType = TextEnumerationType.Character;
                   
                }
            }

            // Runs without a transaction and hands the action's results back unchanged.
            return action.Execute(WorkUnit.CreateTransactionless());
        }



        private void CreateSearchCriterion()
        {
            if (Configuration.UseGrep)
            {
                // In grep mode the term is used as a regular expression, and no wildcard or '|'
                // check is made.
                SearchCriterion = new RegularExpressionSearchCriterion(Configuration.SearchTerm, Configuration.CaseSensitive);
            }
            else
            {
                // A whole-word search without wildcards matches whole words only.
                if (Configuration.SearchWords && !SearchWithWildCards())
                {
                    SearchCriterion = new WordSearchCriterion(Configuration.SearchTerm, Configuration.CaseSensitive);
                }
                else if (SearchWithCondition())
                {
                    SearchCriterion = new ExpressionSearchCriterion(Configuration.SearchTerm, Configuration.CaseSensitive);
                }
                else
                {
                    // Built with false, but the next assignment sets case sensitivity from the
                    // configuration for this and every other criterion.
                    SearchCriterion = new TextSearchCriterion( Configuration.SearchTerm, false);
                }

            }
            SearchCriterion.SearchCaseSensitive = Configuration.CaseSensitive;
        }
        /// <summary>
        /// For example "te?t" or "te*" returns true, while "test" returns false.
        /// </summary>
        private bool SearchWithWildCards()
        {
            return Configuration.SearchTerm.Contains('*') || Configuration.SearchTerm.Contains('?');
        }
        private bool SearchWithCondition()
        {
            return Configuration.SearchTerm.Contains('|');
        }
    }

}
