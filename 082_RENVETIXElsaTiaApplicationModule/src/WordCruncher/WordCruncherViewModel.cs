using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.TextQuery;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Base of the word cruncher views (cloud, list, tree map): holds the words shown, the stop and
    /// go lists handed down by the control, and the actions that the views' context menus share.
    /// </summary>
    public abstract class WordCruncherViewModel : DependencyObject, IWordCruncherSubControl
    {
        public static readonly DependencyProperty WordsProperty =
            DependencyProperty.Register(nameof(Words), typeof(IEnumerable<CloudItem>), typeof(WordCruncherViewModel),
                new PropertyMetadata(new List<CloudItem>(), Words_PropertyChanged));

        /// <summary>
        /// Creates the view model over the processor that the word cruncher control shares with
        /// all its views.
        /// </summary>
        protected WordCruncherViewModel(ProjectUiSession session, IUiService service, WordCrunchingProcessor processor)
        {
            Session = session;
            UiService = service;
            Processor = processor;
            GoLists = new ObservableCollection<WordList>();
        }

        /// <summary>
        /// The session of the project.
        /// </summary>
        public ProjectUiSession Session { get; }

        /// <summary>
        /// The ui service for dialogs and work units.
        /// </summary>
        public IUiService UiService { get; }

        /// <summary>
        /// The processor that counted the words.
        /// </summary>
        public WordCrunchingProcessor Processor { get; }

        /// <summary>
        /// The words shown by the view.
        /// </summary>
        public IEnumerable<CloudItem> Words
        {
            get => (IEnumerable<CloudItem>)GetValue(WordsProperty);
            set => SetValue(WordsProperty, value);
        }

        /// <summary>
        /// The go lists of the project, offered by the "Add to Go List" menus.
        /// </summary>
        public ObservableCollection<WordList> GoLists { get; private set; }

        /// <summary>
        /// The stop or go list that is active in the control; null in "all words" mode.
        /// </summary>
        public WordList CurrentWordList { get; private set; }

        /// <summary>
        /// Whether the words are counted by their lemma.
        /// </summary>
        public bool UseLemma => Processor?.WordCruncherSettings?.UseLemma ?? false;

        private static void Words_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WordCruncherViewModel)d).Words_Changed();
        }

        /// <summary>
        /// Called after <see cref="Words"/> changed.
        /// </summary>
        protected virtual void Words_Changed()
        {
        }

        /// <see cref="IWordCruncherSubControl.UpdateWordCruncherControl"/>
        public abstract void UpdateWordCruncherControl();

        /// <see cref="IWordCruncherSubControl.FlushWordCruncherControl"/>
        public abstract void FlushWordCruncherControl();

        /// <see cref="IWordCruncherSubControl.GetHelpTopic"/>
        public abstract string GetHelpTopic();

        /// <see cref="IWordCruncherSubControl.Save"/>
        public abstract void Save(string title);

        /// <summary>
        /// The words of the current selection that the stop/go list commands take.
        /// </summary>
        protected abstract string[] GetWordsForStopGoList();

        /// <see cref="IWordCruncherSubControl.SetStopGoList"/>
        public void SetStopGoList(ObservableCollection<WordList> goLists, WordList currentWordList)
        {
            GoLists = goLists ?? new ObservableCollection<WordList>();
            CurrentWordList = currentWordList;
        }

        /// <see cref="IWordCruncherSubControl.SetCurrentWordList"/>
        public void SetCurrentWordList(WordList currentWordList)
        {
            CurrentWordList = currentWordList;
        }

        /// <summary>
        /// A lemma item stands for several surface words, so all of their texts are returned. Any
        /// other item returns just its own text.
        /// </summary>
        protected string[] GetStopGoWords(CloudItem item)
        {
            if (item is LemmaWord lemmaWord)
            {
                return lemmaWord.Words.Select(w => w.Text).ToArray();
            }
            return new[] { item.Text };
        }

        /// <summary>
        /// Adds the words to the current list, which must be a stop list.
        /// </summary>
        protected void AddToStopList(string[] words)
        {
            var list = CurrentWordList;
            if (list == null || list.ListType != WordListType.Stop)
            {
                return;
            }
            AddToWordList(list, words, UiStrings.Global__Add_to_Stop_List.UiString());
        }

        /// <summary>
        /// Adds the words to the given go list.
        /// </summary>
        protected void AddToGoList(WordList goList, string[] words)
        {
            if (goList == null)
            {
                return;
            }
            AddToWordList(goList, words, UiStrings.Global__Add_to_Go_List.UiString());
        }

        private void AddToWordList(WordList list, string[] words, UiString title)
        {
            // Words the list already holds are not added twice.
            var newWords = words.Where(w => !string.IsNullOrEmpty(w) && !list.Contents.Any(c => c.Text == w)).Distinct().ToList();
            if (newWords.Count == 0)
            {
                return;
            }
            UiService.ExecuteWork(false, title, workUnit =>
            {
                foreach (var text in newWords)
                {
                    list.Contents.Add(new RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word(text));
                }
                return WorkUnit.WorkOutcome.Committed;
            });
        }

        /// <summary>
        /// Puts the words on the clipboard, one a line.
        /// </summary>
        protected void CopyToClipboard(string[] words)
        {
            if (words == null || words.Length == 0)
            {
                return;
            }
            Clipboard.SetText(string.Join(Environment.NewLine, words));
        }

        /// <summary>
        /// Searches the entities that the words were counted in for the terms (any of them) and
        /// opens the hits in the text search hitlist.
        /// </summary>
        protected void SearchForTerms(params string[] terms)
        {
            if (terms == null || terms.Length == 0 || Processor == null)
            {
                return;
            }

            var configuration = new TextSearchConfiguration();
            configuration.SearchTerm = string.Join("|", terms);
            configuration.IsSearchWords = true;
            configuration.SearchName = false;
            configuration.SearchContent = true;
            configuration.SearchComment = false;
            // The search entities are documents for document scopes, quotations for code and
            // quotation scopes, and memos for memo scopes.
            switch (Processor.WordCountEntityType)
            {
                case WordCountActionEntityType.Document:
                case WordCountActionEntityType.DocumentGroup:
                    configuration.Documents = true;
                    break;
                case WordCountActionEntityType.Tag:
                case WordCountActionEntityType.TagGroup:
                case WordCountActionEntityType.Quotation:
                    configuration.Quotations = true;
                    break;
                case WordCountActionEntityType.Memo:
                case WordCountActionEntityType.MemoGroup:
                    configuration.Memos = true;
                    break;
            }

            var engine = new WordCruncherSearchEngine(Session, configuration, UiService);
            engine.Entities = Processor.GetSearchEntities();
            IEnumerable<Hit> hits = null;
            UiService.ExecuteWorkTransactionless(true, UiStrings.Global__Text_Search.UiString(), workUnit =>
            {
                hits = engine.Search(workUnit);
                return WorkUnit.WorkOutcome.Success;
            });
            if (hits == null || !hits.Any())
            {
                UiService.Inform(UiStrings.Global__No_Results.UiString(), UiString.Null);
                return;
            }
            OpenTextSearchHitlistService.Execute(Session, new OpenTextSearchHitlistService.Parameters
            {
                Hits = hits,
                Caption = UiStrings.Global__Text_Search_Result.UiString(),
                Configuration = configuration
            });
        }
    }
}
