using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using PartOfSpeech = RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Word frequency options; AsWordCountSettings turns them into counting settings.
    /// </summary>
    public interface IWordCruncherSettings
    {
        bool IgnoreCase { get; set; }

        bool UseLemma { get; set; }

        List<PartOfSpeech> SelectedPartsOfSpeech { get; set; }

        /// <summary>
        /// Converts these options into the settings used for counting.
        /// </summary>
        WordCountSettings AsWordCountSettings();

        string WordListName { get; set; }

        /// <summary>
        /// Language used to choose the stop list.
        /// </summary>
        string StopListLanguage { get; set; }

        # region StopAndGo
        /// <summary>
        /// Stop and go list switches.
        /// </summary>
        bool ShowAll { get; set; }

        bool ExcldeStopWords { get; set; }

        bool AcceptGoLists { get; set; }

        bool UseStopWordList { get; set; }
        #endregion

        #region Special characters

        /// <summary>
        /// Ignore _,- , all special and control characters
        /// </summary>
        bool DropSpecialCharacters { get; set; }

        /// <summary>
        /// trim all word end characters for all word beginnings and ends
        /// </summary>
        bool TrimWordEnds { get; set; }

        /// <summary>
        /// set begins and came characters
        /// </summary>
        string SpecialCharacters { get; set; }

        /// <summary>
        /// exclude all single character words
        /// </summary>
        bool ExcludeSingleCharacterWords { get; set; }

        /// <summary>
        /// exclude all numbers
        /// </summary>
        bool ExcludeNumbers { get; set; }

        /// <summary>
        /// exclude all hyphen characters
        /// </summary>            
        bool ExcludeHyphens { get; set; }

        /// <summary>
        /// exclude all underscore characters
        /// </summary>            
        bool ExcludeUnderscores { get; set; }

        /// <summary>
        /// Layout state kept alongside the counting options.
        /// </summary>
        double ScopeListWidth { get; set; }

        double WordCruncherWidth { get; set; }

        bool ShowScopeList { get; set; }

        bool ShowDetails { get; set; }

        bool ShowPercent { get; set; }

        #endregion
    }
}
