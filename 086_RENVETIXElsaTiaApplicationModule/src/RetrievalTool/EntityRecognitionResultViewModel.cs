using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// One entity found by the entity recognition, with all its matches over the searched content,
    /// as a checkable row of the entity selection page.
    /// </summary>
    public class EntityRecognitionResultViewModel : DependencyObject, IEntityViewModel
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            nameof(IsChecked), typeof(bool), typeof(EntityRecognitionResultViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty CodeTypeProperty = DependencyProperty.Register(
            nameof(CodeType), typeof(SuggestedCodeType), typeof(EntityRecognitionResultViewModel), new PropertyMetadata(SuggestedCodeType.Both));

        private readonly Dictionary<Label, string> CodePrefixes;

        /// <summary>
        /// Builds the row from the matches of one entity; the category is the one of the first
        /// match, the entity text is the code name that the naming rule gives it.
        /// </summary>
        public EntityRecognitionResultViewModel(List<EntityRecognitionMatch> matches, List<EntityRecognitionCategory> categories, Dictionary<Label, string> codePrefixes, TagNamingRule tagRule)
        {
            Matches = matches;
            Categories = categories;
            CodePrefixes = codePrefixes ?? new Dictionary<Label, string>();

            var first = matches.First();
            SelectedCategory = first.Category;

            tagRule.Name = first.Match.Content;
            var tag = tagRule.FirstExistingEntityIfAny() as Tag;
            MatchText = tag != null ? tag.Name : tagRule.ConformingName;
        }

        /// <summary>
        /// All matches of the entity.
        /// </summary>
        public List<EntityRecognitionMatch> Matches { get; private set; }

        /// <summary>
        /// The categories that the search offered.
        /// </summary>
        public List<EntityRecognitionCategory> Categories { get; private set; }

        /// <summary>
        /// The category of the entity.
        /// </summary>
        public EntityRecognitionCategory SelectedCategory { get; private set; }

        /// <summary>
        /// The text of the entity.
        /// </summary>
        public string MatchText { get; private set; }

        /// <summary>
        /// How many times the entity was found.
        /// </summary>
        public int NumberOfMatches => Matches.Count;

        /// <summary>
        /// Whether the code that is suggested names the entity or its category.
        /// </summary>
        public SuggestedCodeType CodeType
        {
            get => (SuggestedCodeType)GetValue(CodeTypeProperty);
            set => SetValue(CodeTypeProperty, value);
        }

        /// <summary>
        /// The name of the code suggested for the matches: the category's code prefix when codes
        /// name the category, the entity text otherwise.
        /// </summary>
        public string SuggestedCodeText
        {
            get
            {
                if (CodeType != SuggestedCodeType.Category)
                    return MatchText;

                if (CodePrefixes.TryGetValue(SelectedCategory.Category, out var prefix) && !string.IsNullOrEmpty(prefix))
                    return prefix;

                return SelectedCategory.TypeName;
            }
        }

        /// <summary>
        /// Whether the entity is chosen for the result.
        /// </summary>
        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        /// <summary>
        /// A found entity wraps no project entity.
        /// </summary>
        public Entity Entity => null;
    }
}
