using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher.StopGoLists
{
    /// <summary>
    /// A stop or go list as the stop list editor shows it: its name, type and comment, which are
    /// written to the list in an undoable step each, and the view models of its words.
    /// </summary>
    public class WordListViewModel : INotifyPropertyChanged
    {
        private readonly IUiService Service;

        /// <summary>
        /// The view model of <paramref name="wordList"/> and of each of its words.
        /// </summary>
        public WordListViewModel(IUiService service, WordList wordList)
        {
            Contract.RequiresNotNull(wordList, nameof(wordList));
            Service = service;
            WordList = wordList;
            Words = new ObservableCollection<WordViewModel>(wordList.Contents.Select(w => new WordViewModel(service, this, w)));
            WordList.PropertyChanged += WordList_PropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The list shown.
        /// </summary>
        public WordList WordList { get; }

        /// <summary>
        /// The view models of the words, including rows that hold no word yet.
        /// </summary>
        public ObservableCollection<WordViewModel> Words { get; }

        public string Name
        {
            get => WordList.Name;
            set
            {
                if (WordList.Name == value)
                {
                    return;
                }
                Change(UiStrings.Global__Rename.UiString(), () => WordList.Name = value);
            }
        }

        public WordListType ListType
        {
            get => WordList.ListType;
            set
            {
                if (WordList.ListType == value)
                {
                    return;
                }
                Change(UiStrings.Global__Edit.UiString(), () => WordList.ListType = value);
            }
        }

        public string Comment
        {
            get => WordList.Comment;
            set
            {
                if (WordList.Comment == value)
                {
                    return;
                }
                Change(UiStrings.Global__Edit_Comment.UiString(), () => WordList.Comment = value);
            }
        }

        /// <summary>
        /// Whether this view model shows <paramref name="wordList"/>.
        /// </summary>
        public bool WrappsWordList(WordList wordList) => ReferenceEquals(WordList, wordList);

        /// <summary>
        /// Stops following the list, when the editor closes.
        /// </summary>
        public void ClearBindings()
        {
            WordList.PropertyChanged -= WordList_PropertyChanged;
        }

        private void Change(UiString undoTitle, System.Action change)
        {
            Service.ExecuteWork(false, undoTitle, workUnit =>
            {
                change();
                return WorkUnit.WorkOutcome.Committed;
            });
        }

        private void WordList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }
    }
}
