namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    /// <summary>
    /// One entry of a <see cref="WordListData"/>: a word, or a regular expression matching words.
    /// </summary>
    public class WordData
    {
        public WordData(string text, bool isEnabled, bool isRegex, string comment)
        {
            Text = text;
            IsEnabled = isEnabled;
            IsRegex = isRegex;
            Comment = comment;
        }

        public string Text { get; }

        public bool IsEnabled { get; }

        /// <summary>
        /// True when <see cref="Text"/> is a regular expression.
        /// </summary>
        public bool IsRegex { get; }

        public string Comment { get; }
    }
}
