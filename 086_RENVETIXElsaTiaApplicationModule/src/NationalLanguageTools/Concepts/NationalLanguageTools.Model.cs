/*
 * Turns a concept analysis result into bindable WPF view models. ConceptViewModel wraps one
 * Concept and builds a PhraseViewModel for each of its phrases, sorted by name. Each
 * PhraseViewModel turns its text matches into MatchViewModels by looking up the match's parent
 * container DocumentGuid in the parameter dictionary kept by ConceptsProcessor.
 * SummaryPhraseViewModel combines several phrases under the localized "all" label, with their
 * match counts added up.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts {
    using ApplicationModules.Tools.NationalLanguageTools.Internals;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.TextAnalysis;
    using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
    using RENVETIX.ElsaTia.I18N;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Windows;
    using System.Collections.ObjectModel;


    public class ConceptViewModel : DependencyObject
    {
        public static readonly DependencyProperty ContextNameProperty = DependencyProperty.Register("ContextName", typeof(string), typeof(ConceptViewModel), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty PhraseCountProperty = DependencyProperty.Register("PhraseCount", typeof(int), typeof(ConceptViewModel), new PropertyMetadata(0));
        public static readonly DependencyProperty PhrasesProperty = DependencyProperty.Register("Phrases", typeof(ObservableCollection<PhraseViewModel>), typeof(ConceptViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty NounPhrasesProperty = DependencyProperty.Register("NounPhrases", typeof(string), typeof(ConceptViewModel), new PropertyMetadata(string.Empty));

        private ConceptsControlViewModel ParentViewModel;

        public ConceptViewModel(Concept concept, ConceptsControlViewModel parentViewModel, Dictionary<Guid, ConceptsParamter> contentParameter)
        {
            ParentViewModel = parentViewModel;

            // ContextName must be set before the phrases are created, because each PhraseViewModel
            // copies concept.ContextName in its constructor.
            ContextName = concept.Noun;
            PhraseCount = concept.Count;
            Phrases = new ObservableCollection<PhraseViewModel>();
            foreach (var phrase in concept.Phrases.OrderBy(p => p.Name))
            {
                Phrases.Add(new PhraseViewModel(phrase, this, contentParameter));
            }
            // Runs after Phrases is filled. For example, phrases "market (3)" and "price (1)" give
            // "market (3) price (1)", with the trailing space trimmed off.
            CreateNounPhrasesTerm();
        }

        public string ContextName
        {
            get { return (string)GetValue(ContextNameProperty); }
            set { SetValue(ContextNameProperty, value); }
        }

        public int PhraseCount
        {
            get { return (int)GetValue(PhraseCountProperty); }
            set { SetValue(PhraseCountProperty, value); }
        }

        public ObservableCollection<PhraseViewModel> Phrases
        {
            get { return (ObservableCollection<PhraseViewModel>)GetValue(PhrasesProperty); }
            set { SetValue(PhrasesProperty, value); }
        }

        public string NounPhrases
        {
            get { return (string)GetValue(NounPhrasesProperty); }
            set { SetValue(NounPhrasesProperty, value); }
        }

        private void CreateNounPhrasesTerm()
        {
            StringWriter writer = new StringWriter();
            foreach (var phraseViewModel in Phrases)
            {
                writer.Write(phraseViewModel.DisplayName);
                writer.Write(" ".NlsNeutral());
            }
            NounPhrases = writer.ToString().Trim();
        }
    }

    public class PhraseViewModel : DependencyObject, IEquatable<PhraseViewModel>, IPhraseViewModel
    {
        public PhraseViewModel(Phrase phrase, ConceptViewModel concept, Dictionary<Guid, ConceptsParamter> contentParameter)
        {
            ConceptName = concept.ContextName;
            PhraseName = phrase.Name;
            // MatchCount comes from the phrase, not from Matches. Matches dropped in CreateModel
            // can leave the list shorter than this count.
            MatchCount = phrase.Count;
            Matches = CreateMatches(phrase, contentParameter);
            // For example, phrase "market" with count 3 displays "market (3)".
            DisplayName = string.Format("{0} ({1})".NlsNeutral(), PhraseName, MatchCount);
        }

        public string PhraseName { get; private set; }

        public string ConceptName { get; private set; }

        public string DisplayName { get; private set; }
        
        public int MatchCount { get; private set; }

        public List<MatchViewModel> Matches { get; private set; }

        /// <summary>
        /// Equal when the runtime types, names and counts match and every match here has a match in
        /// other with the same Source and AbsoluteRange. The check goes one way only; extra matches
        /// in other do not matter.
        /// </summary>
        public bool Equals(PhraseViewModel? other)
        {
            if (other == null)
                return false;

            if (object.ReferenceEquals(this, other))
                return true;

            if (GetType() != other.GetType())
                return false;

            if (PhraseName != other.PhraseName)
                return false;

            if (MatchCount != other.MatchCount)
                return false;

            foreach (var match in Matches)
            {
                if (other.Matches.FirstOrDefault(m => m.Source == match.Source && m.Match.AbsoluteRange == match.Match.AbsoluteRange) == null)
                    return false;
            }

            return true;
        }

        private List<MatchViewModel> CreateMatches(Phrase phrase, Dictionary<Guid, ConceptsParamter> contentParameter)
        {
            List<MatchViewModel> matches = new List<MatchViewModel>();
            foreach (var match in phrase.Matches)
            {
                MatchViewModel matchViewModel = CreateModel(match, contentParameter);
                if (matchViewModel is not null)
                    matches.Add(matchViewModel);
            }

            return matches;
        }

        private MatchViewModel? CreateModel(TextMatch match, Dictionary<Guid, ConceptsParamter> contentParameter)
        {
            // A match without a parent container, or whose DocumentGuid is not a key of the
            // parameter dictionary, gets no view model.
            if(match.ParentContainer == null)
                return null;

            Guid key = match.ParentContainer.DocumentGuid;
            if (contentParameter.ContainsKey(key))
            {
                var cParam = contentParameter[key];
               return new MatchViewModel(cParam.Source, cParam.Quotation, cParam.ContainerRange, match, cParam.SurveyText);
            }
            return null;
        }
    }

    public class SummaryPhraseViewModel : DependencyObject, IPhraseViewModel
    {
        public List<IPhraseViewModel> Phrases { get; private set; } 

        public SummaryPhraseViewModel(List<IPhraseViewModel> phrases)
        {
            // The input is copied into a new list, so later changes to the caller's list do not
            // affect this summary.
            Phrases = new List<IPhraseViewModel>();
            Phrases.AddRange(phrases);

            // The summary holds no matches of its own; only the counts of its phrases are
            // combined.
            Matches = new List<MatchViewModel>();
            MatchCount = 0;
            // The loop variable casts each element, so every entry must be a PhraseViewModel or an
            // InvalidCastException is thrown. For example, counts 3 and 2 give MatchCount 5.
            foreach (PhraseViewModel phraseViewModel in Phrases)
            {
                MatchCount += phraseViewModel.MatchCount;
            }
            // PhraseName is the localized "all" text, so DisplayName shows that text followed by
            // the summed count in parentheses.
            DisplayName = string.Format("{0} ({1})".NlsNeutral(), PhraseName, MatchCount);
        }

        public string PhraseName
        {
            get { return UiStrings.Global__all.UiString(); }
        }

        public string ConceptName
        {
            get { return UiStrings.Global__all.UiString(); }
        }

        public string DisplayName { get; private set; }

        public int MatchCount { get; private set; }

        public List<MatchViewModel> Matches { get; private set; }
    }
}
