/*
 * A wizard page lists named-entity recognition results from the shared Configuration and filters
 * them with four category checkboxes: person, location, organization and miscellaneous. It keeps
 * the full result list in AllFoundMatches and the visible subset in FoundMatches, and it enables
 * Continue only while at least one visible result is ticked. On Continue, the ticked visible
 * results are grouped, by document or by quotation, into LocationContext objects that carry
 * suggested tags. These are stored on Configuration together with the naming strategy, the search
 * descriptions and a telemetry event. Reload restores the checkboxes from Configuration before it
 * rebuilds the list, so filtering always runs against the restored category state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// Wizard page view model whose bindable state lives in dependency properties, so every setter
    /// below notifies the view through the dependency property system.
    /// </summary>
    public class SelectEntityViewModel : BasePageViewModel
    {
        /// <summary>
        /// Holds only the results whose category checkbox is ticked. FilterCategories replaces this
        /// with a new list on every filter instead of changing the old one.
        /// </summary>
        public static readonly DependencyProperty FoundMatchesProperty = DependencyProperty.Register("FoundMatches", typeof(List<EntityRecognitionResultViewModel>), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        /// <summary>
        /// Starts true, so the Both naming option is the default until SetCheckBoxes or the view
        /// changes it.
        /// </summary>
        public static readonly DependencyProperty IsBothSelectedProperty = DependencyProperty.Register("IsBothSelected", typeof(bool), typeof(SelectEntityViewModel), new PropertyMetadata(true));
        public static readonly DependencyProperty IsCategorySelectedProperty = DependencyProperty.Register("IsCategorySelected", typeof(bool), typeof(SelectEntityViewModel), new PropertyMetadata(false));
        /// <summary>
        /// Copied to Configuration.CreateCodeGroups when Continue runs; nothing else on this page
        /// reads it.
        /// </summary>
        public static readonly DependencyProperty IsCreateCodeGroupsSelectedProperty = DependencyProperty.Register("IsCreateCodeGroupsSelected", typeof(bool), typeof(SelectEntityViewModel), new PropertyMetadata(false));
        /// <summary>
        /// Count of visible results, not of all recognition results.
        /// </summary>
        public static readonly DependencyProperty NumberOfMatchesProperty = DependencyProperty.Register("NumberOfMatches", typeof(int), typeof(SelectEntityViewModel), new PropertyMetadata(0));
        /// <summary>
        /// Count of ticked results among the visible ones. Ticked results in hidden categories are
        /// not counted.
        /// </summary>
        public static readonly DependencyProperty NumberOfSelectedMatchesProperty = DependencyProperty.Register("NumberOfSelectedMatches", typeof(int), typeof(SelectEntityViewModel), new PropertyMetadata(0));
        public static readonly DependencyProperty EntitySelectedCommandProperty = DependencyProperty.Register("EntitySelectedCommand", typeof(GenericCommand), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty CategorySelectedCommandProperty = DependencyProperty.Register("CategorySelectedCommand", typeof(GenericCommand), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty BothSelectedCommandProperty = DependencyProperty.Register("BothSelectedCommand", typeof(GenericCommand), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty IsPersonCheckedProperty = DependencyProperty.Register("IsPersonChecked", typeof(bool), typeof(SelectEntityViewModel), new PropertyMetadata(false));
        public static readonly DependencyProperty PersonCheckedCommandProperty = DependencyProperty.Register("PersonCheckedCommand", typeof(GenericCommand), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty IsLocationCheckedProperty = DependencyProperty.Register("IsLocationChecked", typeof(bool), typeof(SelectEntityViewModel), new PropertyMetadata(false));
        public static readonly DependencyProperty LocationCheckedCommandProperty = DependencyProperty.Register("LocationCheckedCommand", typeof(GenericCommand), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty IsOrganizationCheckedProperty = DependencyProperty.Register("IsOrganizationChecked", typeof(bool), typeof(SelectEntityViewModel), new PropertyMetadata(false));
        public static readonly DependencyProperty OrganizationCheckedCommandProperty = DependencyProperty.Register("OrganizationCheckedCommand", typeof(GenericCommand), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty IsMiscellaneousCheckedProperty = DependencyProperty.Register("IsMiscellaneousChecked", typeof(bool), typeof(SelectEntityViewModel), new PropertyMetadata(false));
        public static readonly DependencyProperty MiscellaneousCheckedCommandProperty = DependencyProperty.Register("MiscellaneousCheckedCommand", typeof(GenericCommand), typeof(SelectEntityViewModel), new PropertyMetadata(null));
        /// <summary>
        /// While true, CheckedEntityModeltemsChanged returns at once, so list rebuilding in
        /// CreateViewModels does not recount or toggle Continue part way through.
        /// </summary>
        private bool InSetup;
        /// <summary>
        /// Unfiltered results that FilterCategories draws from. CreateViewModels or Reset must
        /// assign it before any category command runs a filter.
        /// </summary>
        private List<EntityRecognitionResultViewModel> AllFoundMatches;

        public SelectEntityViewModel(RetrievalToolWizard wizard) : base(wizard)
        {
        }

        /// <summary>
        /// Base commands are created first, then each page command is bound to its handler. The
        /// radio commands change code types and the checkbox commands refilter.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            EntitySelectedCommand = new GenericCommand(EntitySelectedCommand_Execute);
            CategorySelectedCommand = new GenericCommand(CategorySelectedCommand_Execute);
            BothSelectedCommand = new GenericCommand(BothSelectedCommand_Execute);
            PersonCheckedCommand = new GenericCommand(PersonCheckedCommand_Execute);
            LocationCheckedCommand = new GenericCommand(LocationCheckedCommand_Execute);
            OrganizationCheckedCommand = new GenericCommand(OrganizationCheckedCommand_Execute);
            MiscellaneousCheckedCommand = new GenericCommand(MiscellaneousCheckedCommand_Execute);
        }

        #region Public interface

        /// <summary>
        /// Rebuilds the page from Configuration.EntityRecognitionResults. It stamps each result's
        /// CodeType from the current radio choice, keeps the same list instance as AllFoundMatches,
        /// filters it by the ticked categories and sets the counters.
        /// </summary>
        public void CreateViewModels()
        {
            // Raised for the whole rebuild so tick-change notifications caused by the new list are
            // ignored.
            InSetup = true;
            if (Configuration.EntityRecognitionResults.Any())
            {
                foreach (var model in Configuration.EntityRecognitionResults)
                {
                    // Category is kept only when the Category radio is on. Every other state,
                    // including Entity, stamps Both.
                    if (IsCategorySelected)
                    {
                        model.CodeType = SuggestedCodeType.Category;
                    }
                    else
                    {
                        model.CodeType = SuggestedCodeType.Both;
                    }
                }
                // This is the Configuration list itself, so CodeType and ticks set on these view
                // models are visible through Configuration as well.
                AllFoundMatches = Configuration.EntityRecognitionResults;
                FilterCategories();
                NumberOfMatches = FoundMatches.Count;
                NumberOfSelectedMatches = 0;
            }
            else
            {
                // With no results, Reset leaves both lists empty. The later filter and button
                // logic then see zero visible results, and Continue stays disabled.
                Reset();
                NumberOfMatches = 0;
                NumberOfSelectedMatches = 0;
            }
            CanNavigateToNextPage = NumberOfMatches > 0;
            // InSetup is cleared before the button check so the final enable state comes from the
            // ticked visible results.
            InSetup = false;
            EnableDisableContinueButton();
        }

        /// <summary>
        /// Moves the persisted choices from Configuration back into the UI. The naming strategy
        /// picks the radio button and the selected category set picks the checkboxes.
        /// </summary>
        private void SetCheckBoxes()
        {
            // Only Category maps to the Category radio. Both, Entity and any other value fall
            // through to Both, because default and Both share one branch.
            switch (Configuration.SuggestedCodeNamingStrategy)
            {
                case SuggestedCodeType.Category:
                    IsCategorySelected = true;
                    break;
                default:
                case SuggestedCodeType.Both:
                    IsBothSelected = true;
                    break;
            }
            // Each checkbox is ticked when Configuration.SelectedCategories holds an entry with
            // that label. Example: entries Person and Location tick those two and untick
            // Organization and Miscellaneous.
            IsPersonChecked = Configuration.SelectedCategories.Any(c => c.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Person);
            IsOrganizationChecked = Configuration.SelectedCategories.Any(c => c.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Organization);
            IsLocationChecked = Configuration.SelectedCategories.Any(c => c.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Location);
            IsMiscellaneousChecked = Configuration.SelectedCategories.Any(c => c.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Miscellaneous);
        }

        /// <summary>
        /// Called when the user ticks or unticks entities in the list. The count and the Continue
        /// button below both use the filtered list.
        /// </summary>
        internal void CheckedEntityModeltemsChanged(List<IEntityViewModel> items)
        {
            // Tick changes raised while CreateViewModels repopulates the list are ignored.
            if (InSetup)
            {
                return;
            }
            // The count is recomputed from the visible list, not from the items passed in, so it
            // agrees with FilterCategories.
            NumberOfSelectedMatches = FoundMatches.Where(m => m.IsChecked).Count();
            EnableDisableContinueButton();
        }

        #endregion

        #region Presentation Properties

        /// <summary>
        /// Bound list of visible results. Each filter assigns a new list, which raises the property
        /// change and refreshes the view.
        /// </summary>
        public List<EntityRecognitionResultViewModel> FoundMatches
        {
            get => (List<EntityRecognitionResultViewModel>)GetValue(FoundMatchesProperty);
            set => SetValue(FoundMatchesProperty, value);
        }

        public bool IsBothSelected
        {
            get => (bool)GetValue(IsBothSelectedProperty);
            set => SetValue(IsBothSelectedProperty, value);
        }

        public bool IsCategorySelected
        {
            get => (bool)GetValue(IsCategorySelectedProperty);
            set => SetValue(IsCategorySelectedProperty, value);
        }

        /// <summary>
        /// Whether Continue asks for code groups to be created; passed through unchanged.
        /// </summary>
        public bool IsCreateCodeGroupsSelected
        {
            get => (bool)GetValue(IsCreateCodeGroupsSelectedProperty);
            set => SetValue(IsCreateCodeGroupsSelectedProperty, value);
        }

        public int NumberOfMatches
        {
            get => (int)GetValue(NumberOfMatchesProperty);
            set => SetValue(NumberOfMatchesProperty, value);
        }

        public int NumberOfSelectedMatches
        {
            get => (int)GetValue(NumberOfSelectedMatchesProperty);
            set => SetValue(NumberOfSelectedMatchesProperty, value);
        }

        /// <summary>
        /// Sets CodeType Entity on the visible results. Continue still stores only Category or Both
        /// as the naming strategy, depending on IsCategorySelected.
        /// </summary>
        public GenericCommand EntitySelectedCommand
        {
            get => (GenericCommand)GetValue(EntitySelectedCommandProperty);
            set => SetValue(EntitySelectedCommandProperty, value);
        }
        /// <summary>
        /// Sets CodeType Category on every visible result.
        /// </summary>
        public GenericCommand CategorySelectedCommand
        {
            get => (GenericCommand)GetValue(CategorySelectedCommandProperty);
            set => SetValue(CategorySelectedCommandProperty, value);
        }

        /// <summary>
        /// Sets CodeType Both on every visible result.
        /// </summary>
        public GenericCommand BothSelectedCommand
        {
            get => (GenericCommand)GetValue(BothSelectedCommandProperty);
            set => SetValue(BothSelectedCommandProperty, value);
        }

        public bool IsPersonChecked
        {
            get => (bool)GetValue(IsPersonCheckedProperty);
            set => SetValue(IsPersonCheckedProperty, value);
        }
        public GenericCommand PersonCheckedCommand
        {
            get => (GenericCommand)GetValue(PersonCheckedCommandProperty);
            set => SetValue(PersonCheckedCommandProperty, value);
        }

        public bool IsLocationChecked
        {
            get => (bool)GetValue(IsLocationCheckedProperty);
            set => SetValue(IsLocationCheckedProperty, value);
        }
        public GenericCommand LocationCheckedCommand
        {
            get => (GenericCommand)GetValue(LocationCheckedCommandProperty);
            set => SetValue(LocationCheckedCommandProperty, value);
        }

        public bool IsOrganizationChecked
        {
            get => (bool)GetValue(IsOrganizationCheckedProperty);
            set => SetValue(IsOrganizationCheckedProperty, value);
        }
        public GenericCommand OrganizationCheckedCommand
        {
            get => (GenericCommand)GetValue(OrganizationCheckedCommandProperty);
            set => SetValue(OrganizationCheckedCommandProperty, value);
        }

        public bool IsMiscellaneousChecked
        {
            get => (bool)GetValue(IsMiscellaneousCheckedProperty);
            set => SetValue(IsMiscellaneousCheckedProperty, value);
        }
        public GenericCommand MiscellaneousCheckedCommand
        {
            get => (GenericCommand)GetValue(MiscellaneousCheckedCommandProperty);
            set => SetValue(MiscellaneousCheckedCommandProperty, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Forwards to UpdateSuggestedCodeCategory with Entity.
        /// </summary>
        private void EntitySelectedCommand_Execute()
        {
            UpdateSuggestedCodeCategory(SuggestedCodeType.Entity);
        }

        private void CategorySelectedCommand_Execute()
        {
            UpdateSuggestedCodeCategory(SuggestedCodeType.Category);
        }

        private void BothSelectedCommand_Execute()
        {
            UpdateSuggestedCodeCategory(SuggestedCodeType.Both);
        }

        /// <summary>
        /// Changes only the visible results. Results hidden by the category filter keep their
        /// earlier CodeType until CreateViewModels stamps them again.
        /// </summary>
        private void UpdateSuggestedCodeCategory(SuggestedCodeType codeType)
        {
            foreach (var model in FoundMatches)
            {
                model.CodeType = codeType;
            }
        }

        /// <summary>
        /// Reads IsPersonChecked as the new state and copies it into Configuration's selected
        /// categories, so a later SetCheckBoxes can restore it. It then refilters so the list
        /// follows the checkbox.
        /// </summary>
        private void PersonCheckedCommand_Execute()
        {
            if (IsPersonChecked)
            {
                Configuration.SelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Person);
            }
            else
            {
                Configuration.UnSelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Person);
            }
            FilterCategories();
        }

        /// <summary>
        /// Same pattern as the person handler: update Configuration's category selection for
        /// Location, then refilter.
        /// </summary>
        private void LocationCheckedCommand_Execute()
        {
            if (IsLocationChecked)
            {
                Configuration.SelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Location);
            }
            else
            {
                Configuration.UnSelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Location);
            }
            FilterCategories();
        }

        /// <summary>
        /// Same pattern for Organization: record the choice in Configuration, then refilter the
        /// visible list.
        /// </summary>
        private void OrganizationCheckedCommand_Execute()
        {
            if (IsOrganizationChecked)
            {
                Configuration.SelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Organization);
            }
            else
            {
                Configuration.UnSelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Organization);
            }
            FilterCategories();
        }

        /// <summary>
        /// Same pattern for Miscellaneous: record the choice in Configuration, then refilter the
        /// visible list.
        /// </summary>
        private void MiscellaneousCheckedCommand_Execute()
        {
            if (IsMiscellaneousChecked)
            {
                Configuration.SelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Miscellaneous);
            }
            else
            {
                Configuration.UnSelectCategory(RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Miscellaneous);
            }
            FilterCategories();
        }

        /// <summary>
        /// Rebuilds FoundMatches from AllFoundMatches in its original order and keeps only results
        /// whose category checkbox is ticked. Hidden results keep their IsChecked value, so
        /// re-ticking a category restores their ticks.
        /// </summary>
        private void FilterCategories()
        {
            var filtered = new List<EntityRecognitionResultViewModel>();
            foreach (var model in AllFoundMatches)
            {
                if (CategoryVisible(model))
                {
                    filtered.Add(model);
                }
            }
            // Example: 10 results, 4 Person with 2 ticked and 6 Location with 1 ticked. With only
            // Person checked, NumberOfMatches becomes 4, NumberOfSelectedMatches becomes 2 and
            // Continue is enabled.
            FoundMatches = filtered;
            NumberOfMatches = FoundMatches.Count();
            NumberOfSelectedMatches = FoundMatches.Where(m => m.IsChecked).Count();
            EnableDisableContinueButton();
        }

        /// <summary>
        /// A result is visible only when its selected category's label is one of the four labels
        /// and that label's checkbox is ticked. Any other label is always hidden, and with no
        /// checkbox ticked nothing shows.
        /// </summary>
        private bool CategoryVisible(EntityRecognitionResultViewModel model)
        {
            if (model.SelectedCategory.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Person && IsPersonChecked)
            {
                return true;
            }
            if (model.SelectedCategory.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Location && IsLocationChecked)
            {
                return true;
            }
            if (model.SelectedCategory.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Organization && IsOrganizationChecked)
            {
                return true;
            }
            if (model.SelectedCategory.Category == RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Miscellaneous && IsMiscellaneousChecked)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Navigation

        /// <summary>
        /// Continue leads to the Hits page.
        /// </summary>
        public override PageKey KeyForNextPage => PageKey.Hits;

        /// <summary>
        /// Back leads to the RetrievalEnity page.
        /// </summary>
        public override PageKey KeyForPreviousPage => PageKey.RetrievalEnity;

        #endregion

        #region IRetrievalToolWizardPageViewModel methods

        /// <summary>
        /// Checkboxes are restored first because CreateViewModels filters by them. Without new
        /// matches, the existing lists, ticks and counts stay as they were.
        /// </summary>
        public override void Reload()
        {
            SetCheckBoxes();
            if (Configuration.HasNewMatches)
            {
                CreateViewModels();
            }
        }

        /// <summary>
        /// Empties both lists and zeroes the counters. It does not change CanNavigateToNextPage;
        /// callers such as CreateViewModels set that afterwards.
        /// </summary>
        public override void Reset()
        {
            FoundMatches = new List<EntityRecognitionResultViewModel>();
            AllFoundMatches = new List<EntityRecognitionResultViewModel>();
            NumberOfMatches = 0;
            NumberOfSelectedMatches = 0;
        }

        /// <summary>
        /// Counts checked results among the visible ones only, matching what is exported.
        /// </summary>
        private void EnableDisableContinueButton()
        {
            // Any ticked visible result enables Continue. An empty FoundMatches disables it.
            CanNavigateToNextPage = FoundMatches.Where(m => m.IsChecked).Any();
        }

        /// <summary>
        /// Builds the query result from the ticked visible results, stores it and the user's
        /// options on Configuration, then lets the base class navigate.
        /// </summary>
        protected override void Continue_Execute()
        {
            List<LocationContext> contextLocations;
            HashSet<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label> entityCategories;
            // Document scope yields one LocationContext per content container within each
            // document. Quotation scope yields one per quotation.
            if (Configuration.IsDocumentScope)
            {
                contextLocations = GetDocumentMatches(out entityCategories);
            }
            else
            {
                contextLocations = GetQuotationMatches(out entityCategories);
            }

            // HasNewMatches tells later pages that QueryMatches has been replaced.
            Configuration.QueryMatches = contextLocations;
            Configuration.HasNewMatches = true;
            Configuration.CreateCodeGroups = IsCreateCodeGroupsSelected;
            // Only Category or Both is persisted, so the Entity radio is restored as Both by
            // SetCheckBoxes.
            if (IsCategorySelected)
            {
                Configuration.SuggestedCodeNamingStrategy = SuggestedCodeType.Category;
            }
            else
            {
                Configuration.SuggestedCodeNamingStrategy = SuggestedCodeType.Both;
            }
            // Brings the radio buttons back in line with the strategy just stored.
            SetCheckBoxes();

            CreateSearchContentDescription();
            ComputeSearchTermDescription(entityCategories);
            // ReportMetric reads Configuration.QueryMatches, so it has to run after QueryMatches
            // is assigned above.
            ReportMetric(contextLocations.Count);
            // Base navigation runs last, once Configuration holds everything the next page needs.
            base.Continue_Execute();
        }

        /// <summary>
        /// Groups matches three levels deep: document, then text container, then the list of
        /// recognition matches. A separate map, keyed by container across all documents, collects
        /// the suggested tags. The distinct match labels are returned through entityCategories.
        /// </summary>
        private List<LocationContext> GetDocumentMatches(out HashSet<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label> entityCategories)
        {
            var result = new Dictionary<Document, Dictionary<RENVETIX.ElsaTia.Common.TextAnalysis.ITextContainerWithMatches, List<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.NamedEntityRecognitionTextMatch>>>();
            var suggestedCodes = new Dictionary<RENVETIX.ElsaTia.Common.TextAnalysis.ITextContainerWithMatches, List<SuggestedTag>>();
            // eliminate duplicates, only add each match once
            entityCategories = [];
            // Only ticked visible results take part. Ticked results in hidden categories are left
            // out.
            foreach (var model in FoundMatches.Where(each => each.IsChecked))
            {
                var category = model.SelectedCategory;
                foreach (var contentMatch in model.Matches)
                {
                    // Matches whose document id does not resolve to a document are skipped without
                    // notice.
                    var document = Configuration.GetDocument(contentMatch.DocumentId);
                    if (document != null)
                    {
                        // Document
                        Dictionary<RENVETIX.ElsaTia.Common.TextAnalysis.ITextContainerWithMatches, List<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.NamedEntityRecognitionTextMatch>> matchesPerContent = [];
                        // Get-or-create: the new empty dictionary is stored by reference, so
                        // matches added below end up inside result.
                        if (result.ContainsKey(document))
                        {
                            matchesPerContent = result[document];
                        }
                        else
                        {
                            result[document] = matchesPerContent;
                        }

                        // content
                        List<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.NamedEntityRecognitionTextMatch> matches = [];
                        // Same get-or-create step for the list of matches per text container.
                        if (matchesPerContent.ContainsKey(contentMatch.ContentMatch))
                        {
                            matches = matchesPerContent[contentMatch.ContentMatch];
                        }
                        else
                        {
                            matchesPerContent[contentMatch.ContentMatch] = matches;
                        }
                        matches.Add(contentMatch.Match);

                        List<SuggestedTag> suggestedWords = [];
                        if (suggestedCodes.ContainsKey(contentMatch.ContentMatch))
                        {
                            suggestedWords = suggestedCodes[contentMatch.ContentMatch];
                        }
                        else
                        {
                            suggestedCodes[contentMatch.ContentMatch] = suggestedWords;
                        }
                        // Tags are deduplicated per container by name, ignoring case under the
                        // current culture. Example: results suggesting Alpha and alpha on one
                        // paragraph give a single tag, Alpha, carrying the first result's category
                        // name.
                        if (!suggestedWords.Any(each => each.Name.Equals(model.SuggestedCodeText, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            suggestedWords.Add(new SuggestedTag(model.SuggestedCodeText, category.CategoryName));
                        }
                        // The label comes from the match itself, not from the result's selected
                        // category.
                        entityCategories.Add(contentMatch.Match.Label);
                    }
                }
            }

            var contextLocations = new List<LocationContext>();

            foreach (var docContent in result)
            {
                var document = docContent.Key;

                // Each document type is resolved once per document. Only the loader for its type
                // runs, and the other two stay null.
                var textDocument = document.IsTextDocument ? Session.GetTextDocument(document) : null;
                var pdfDocument = document.IsPDFDocument ? CreatePDFModel(document) : null;
                var surveyDocument = document.IsSurveyDocument ? Configuration.GetSurveyAnalysisText(document) : null;

                foreach (var match in docContent.Value)
                {
                    // Containers that give no context location are dropped together with all their
                    // matches.
                    ILocation contextLocation = CreateContextLocation(textDocument, pdfDocument, surveyDocument, match.Key);

                    if (contextLocation != null)
                    {
                        List<SuggestedTag> suggestedTags = [];
                        // Each container key added to matchesPerContent is also added to
                        // suggestedCodes in the same step, so this lookup always finds a list.
                        if (suggestedCodes.ContainsKey(match.Key))
                        {
                            suggestedTags = suggestedCodes[match.Key];
                        }
                        List<ILocation> locationsWithinContext = [];
                        // Match locations that cannot be built are skipped. The context is still
                        // kept, even if none remain.
                        foreach (var nerTextMatch in match.Value)
                        {
                            ILocation matchLocation = CreateMatchLocation(textDocument, pdfDocument, surveyDocument, match.Key, nerTextMatch);
                            if (matchLocation != null)
                            {
                                locationsWithinContext.Add(matchLocation);
                            }
                        }

                        var location = new LocationContext(document, contextLocation, locationsWithinContext, suggestedTags.ToArray(), null);
                        contextLocations.Add(location);
                    }
                }
            }
            return contextLocations;
        }

        /// <summary>
        /// Same grouping as GetDocumentMatches but keyed by quotation, looked up through the
        /// match's DocumentId. Here all containers of a quotation merge into one LocationContext.
        /// </summary>
        private List<LocationContext> GetQuotationMatches(out HashSet<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label> entityCategories)
        {
            var result = new Dictionary<Quotation, Dictionary<RENVETIX.ElsaTia.Common.TextAnalysis.ITextContainerWithMatches, List<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.NamedEntityRecognitionTextMatch>>>();
            var suggestedCodes = new Dictionary<RENVETIX.ElsaTia.Common.TextAnalysis.ITextContainerWithMatches, List<SuggestedTag>>();
            // eliminate duplicates, only add each match once
            entityCategories = [];
            foreach (var model in FoundMatches.Where(each => each.IsChecked))
            {
                var category = model.SelectedCategory;
                foreach (var contentMatch in model.Matches)
                {
                    var quotation = Configuration.GetQuotation(contentMatch.DocumentId);
                    if (quotation != null)
                    {
                        Dictionary<RENVETIX.ElsaTia.Common.TextAnalysis.ITextContainerWithMatches, List<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.NamedEntityRecognitionTextMatch>> matchesPerContent = [];
                        if (result.ContainsKey(quotation))
                        {
                            matchesPerContent = result[quotation];
                        }
                        else
                        {
                            result[quotation] = matchesPerContent;
                        }

                        // content
                        List<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.NamedEntityRecognitionTextMatch> matches = [];
                        if (matchesPerContent.ContainsKey(contentMatch.ContentMatch))
                        {
                            matches = matchesPerContent[contentMatch.ContentMatch];
                        }
                        else
                        {
                            matchesPerContent[contentMatch.ContentMatch] = matches;
                        }
                        matches.Add(contentMatch.Match);

                        List<SuggestedTag> suggestedWords = [];
                        if  (suggestedCodes.ContainsKey(contentMatch.ContentMatch))
                        {
                            suggestedWords = suggestedCodes[contentMatch.ContentMatch];
                        }
                        else
                        {
                            suggestedCodes[contentMatch.ContentMatch] = suggestedWords;
                        }
                        if (!suggestedWords.Any(each => each.Name.Equals(model.SuggestedCodeText, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            suggestedWords.Add(new SuggestedTag(model.SuggestedCodeText, category.CategoryName));
                        }
                        entityCategories.Add(contentMatch.Match.Label);
                    }
                }
            }

            var contextLocations = new List<LocationContext>();
            foreach (var matches in result)
            {
                var quotation = matches.Key;
                var source = quotation.Source;

                RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument = null;
                // Memos and text documents are read as text documents. Only PDF documents get a
                // PDF model, and no survey text is used in this scope.
                if (source is Memo || source is Document { IsTextDocument: true })
                {
                    textDocument = Session.GetTextDocument(source);
                }
                CompactPdfDocument pdfDocument = null;
                if (source is Document { IsPDFDocument: true } document)
                {
                    pdfDocument = CreatePDFModel(document);
                }
                var quotationLocation = quotation.Location;
                // The quotation's content length from ContentList goes with quotation.Location
                // into CreateMatchLocation for each match.
                var contentLength = Configuration.ContentList[quotation.Id].Length;

                // Tags and match locations are collected across every container of this quotation.
                List<SuggestedTag> suggestedTags = [];
                List<ILocation> locationsWithinContext = [];

                foreach (var match in matches.Value)
                {
                    // The context location is built only as a check: containers that fail it add
                    // neither tags nor match locations.
                    if (CreateContextLocation(textDocument, pdfDocument, null, match.Key) != null)
                    {
                        if (suggestedCodes.ContainsKey(match.Key))
                        {
                            foreach (var code in suggestedCodes[match.Key])
                            {
                                // Keeps each tag once per quotation when several containers share
                                // it.
                                if (!suggestedTags.Contains(code))
                                {
                                    suggestedTags.Add(code);
                                }
                            }
                        }
                        foreach (var nerTextMatch in match.Value)
                        {
                            ILocation matchLocation = CreateMatchLocation(textDocument, pdfDocument, nerTextMatch, quotationLocation, contentLength);
                            if (matchLocation != null)
                            {
                                locationsWithinContext.Add(matchLocation);
                            }
                        }
                    }
                }

                // One LocationContext is added for every quotation in result, even when no
                // container passed the check and its lists are empty.
                var location = new LocationContext(quotation, locationsWithinContext, suggestedTags.ToArray(), null);
                contextLocations.Add(location);
            }
            return contextLocations;
        }

        /// <summary>
        /// Turns the distinct labels of the exported matches into localized category names for the
        /// search term description. Labels other than the four known ones add nothing.
        /// </summary>
        private void ComputeSearchTermDescription(HashSet<RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label> entityCategories)
        {
            List<string> cats = new();
            foreach (RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label category in entityCategories)
            {
                switch (category)
                {
                    case RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Person:
                        cats.Add(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Person.UiString());
                        break;
                    case RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Location:
                        cats.Add(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Location.UiString());
                        break;
                    case RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Organization:
                        cats.Add(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Organization.UiString());
                        break;
                    case RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.Label.Miscellaneous:
                        cats.Add(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Miscellaneous.UiString());
                        break;
                }
            }
            // Category names are in HashSet enumeration order, not checkbox order.
            var builder = new SearchDescriptionBuilder(SearchDescriptionTargetType.NamedEntityResult, cats, Configuration.ContextType, Configuration.NumberOfHits);
            Configuration.SearchTermDescription = builder.BuildSearchDescription();
        }

        /// <summary>
        /// The content description is built with an empty category list, so only the context type
        /// and hit count shape it.
        /// </summary>
        private void CreateSearchContentDescription()
        {
            var builder = new SearchDescriptionBuilder(SearchDescriptionTargetType.NamedEntityResult, new List<string>(), Configuration.ContextType, Configuration.NumberOfHits);
            Configuration.SearchContentDescription = builder.BuildContentDescription();
        }

        /// <summary>
        /// Sends the telemetry event for this step. The category list comes from the checkbox
        /// states, not from the labels of the exported matches.
        /// </summary>
        private void ReportMetric(int locationCount)
        {
            Guid guid = Configuration.MetricGuid;

            StringBuilder categories = new();
            if (IsPersonChecked)
            {
                // Each name carries a trailing space that Trim removes at the end. Example: Person
                // and Miscellaneous checked gives "Person Misc".
                categories.Append("Person ".NlsNeutral());
            }
            if (IsLocationChecked)
            {
                categories.Append("Location ".NlsNeutral());
            }
            if (IsOrganizationChecked)
            {
                categories.Append("Organization ".NlsNeutral());
            }
            if (IsMiscellaneousChecked)
            {
                categories.Append("Misc ".NlsNeutral());
            }
            RENVETIX.ElsaTia.Common.Telemetry.Interfaces.ITelemetry.TrackEvent("Retrieval Tool - NamedEntityRecognition - part 4",
                ("Query Guid".NlsNeutral(), guid.ToString()),
                ("Number of Results".NlsNeutral(), Configuration.QueryMatches.Count().ToString()),
                ("Selected Categories".NlsNeutral(), categories.ToString().Trim()));
        }
        #endregion
    }
}
