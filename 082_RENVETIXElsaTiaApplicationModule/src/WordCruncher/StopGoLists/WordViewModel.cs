using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher.StopGoLists
{
    /// <summary>
    /// One row of the stop list editor: a word of the list, or a new row that becomes a word of
    /// the list once its text is entered. Edits are written to the word in an undoable step each.
    /// </summary>
    public class WordViewModel : INotifyPropertyChanged
    {
        private readonly IUiService Service;
        private readonly WordListViewModel List;

        private bool _IsEnabled = true;
        private bool _IsRegularExpression;
        private string _Comment;

        /// <summary>
        /// A new row of <paramref name="list"/> that holds no word yet.
        /// </summary>
        public WordViewModel(IUiService service, WordListViewModel list)
        {
            Service = service;
            List = list;
        }

        /// <summary>
        /// The row of <paramref name="word"/>.
        /// </summary>
        public WordViewModel(IUiService service, WordListViewModel list, Word word)
            : this(service, list)
        {
            Word = word;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The word of the list; null for a new row whose text was not entered yet.
        /// </summary>
        public Word Word { get; private set; }

        /// <summary>
        /// Whether the row is shown in the editor.
        /// </summary>
        public bool IsVisible => true;

        public string Text
        {
            get => Word?.Text ?? string.Empty;
            set
            {
                if (string.IsNullOrEmpty(value) || value == Text)
                {
                    return;
                }

                if (Word == null)
                {
                    // The word is made when the row gets its text.
                    Change(UiStrings.StopwordListEditor__New_Word.UiString(), () =>
                    {
                        var word = new Word(value, _IsRegularExpression);
                        word.IsEnabled = _IsEnabled;
                        word.Comment = _Comment;
                        Word = word;
                        List.WordList.Contents.Add(word);
                    });
                }
                else
                {
                    Change(UiStrings.Global__Edit.UiString(), () => Word.Text = value);
                }
                OnPropertyChanged(nameof(Text));
            }
        }

        public bool IsEnabled
        {
            get => Word?.IsEnabled ?? _IsEnabled;
            set
            {
                if (Word == null)
                {
                    _IsEnabled = value;
                }
                else if (Word.IsEnabled != value)
                {
                    Change(value ? UiStrings.StopwordListEditor__Enable_Words.UiString() : UiStrings.StopwordListEditor__Disable_Words.UiString(), () => Word.IsEnabled = value);
                }
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public bool IsRegularExpression
        {
            get => Word?.IsRegularExpression ?? _IsRegularExpression;
            set
            {
                if (Word == null)
                {
                    _IsRegularExpression = value;
                }
                else if (Word.IsRegularExpression != value)
                {
                    Change(UiStrings.Global__Edit.UiString(), () => Word.IsRegularExpression = value);
                }
                OnPropertyChanged(nameof(IsRegularExpression));
            }
        }

        public string Comment
        {
            get => Word == null ? _Comment : Word.Comment;
            set
            {
                if (Word == null)
                {
                    _Comment = value;
                }
                else if (Word.Comment != value)
                {
                    Change(UiStrings.Global__Edit_Comment.UiString(), () => Word.Comment = value);
                }
                OnPropertyChanged(nameof(Comment));
            }
        }

        /// <summary>
        /// Shows the enabled state that an action has already written to the word.
        /// </summary>
        public void SetEnabled(bool isEnabled)
        {
            if (Word == null)
            {
                _IsEnabled = isEnabled;
            }
            OnPropertyChanged(nameof(IsEnabled));
        }

        private void Change(UiString undoTitle, System.Action change)
        {
            Service.ExecuteWork(false, undoTitle, workUnit =>
            {
                change();
                return WorkUnit.WorkOutcome.Committed;
            });
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
