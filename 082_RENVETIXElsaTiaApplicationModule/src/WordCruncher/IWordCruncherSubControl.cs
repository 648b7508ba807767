/*
 * What each word display control must support: its words as cloud items, update and flush, setting
 * go lists and the current word list, a help topic, and saving under a title.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public interface IWordCruncherSubControl
    {
        IEnumerable<CloudItem> Words { get; set; }

        void UpdateWordCruncherControl();

        void FlushWordCruncherControl();

        void SetStopGoList(
            ObservableCollection<WordList> goLists, WordList currentWordList);

        void SetCurrentWordList(WordList currentWordList);

        string GetHelpTopic();

        void Save(string title);
    }
}
