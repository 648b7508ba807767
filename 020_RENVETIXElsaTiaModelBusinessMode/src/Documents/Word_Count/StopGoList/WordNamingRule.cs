using System;
using System.Linq;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    /// <summary>
    /// Texts of the words of a stop or go list: a valid text is not empty, is a valid regular
    /// expression when the word is one, and is not yet a word of the list (compared without regard
    /// to case).
    /// </summary>
    public class WordNamingRule : NamingRule
    {
        public WordNamingRule(WordList wordList, bool isRegularExpression)
            : base(false)
        {
            Contract.RequiresNotNull(wordList, nameof(wordList));
            WordList = wordList;
            IsRegularExpression = isRegularExpression;
        }

        /// <summary>
        /// The list the words belong to.
        /// </summary>
        public WordList WordList { get; }

        /// <summary>
        /// True when the texts are regular expressions.
        /// </summary>
        public bool IsRegularExpression { get; }

        public override bool IsNameValid()
        {
            return base.IsNameValid()
                && WordTextValid(IsRegularExpression, ConformingName)
                && !WordList.Contents.Any(word => word != null && word.IsRegularExpression == IsRegularExpression && IsSameName(word.Text));
        }

        /// <summary>
        /// True when <paramref name="text"/> is not blank and, for a regular expression, can be
        /// parsed as one.
        /// </summary>
        public static bool WordTextValid(bool isRegularExpression, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            if (!isRegularExpression)
                return true;

            try
            {
                _ = new Regex(text);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
