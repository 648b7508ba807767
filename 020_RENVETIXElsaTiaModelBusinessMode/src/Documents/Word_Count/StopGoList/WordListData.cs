using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    /// <summary>
    /// A stop or go list as read from a file, before it becomes a <see cref="WordList"/> of a
    /// project.
    /// </summary>
    public class WordListData
    {
        public WordListData(string name, WordListType listType, string comment)
        {
            Name = name;
            ListType = listType;
            Comment = comment;
        }

        public string Name { get; }

        public WordListType ListType { get; }

        public string Comment { get; }

        /// <summary>
        /// The entries of the list, in file order.
        /// </summary>
        public List<WordData> Words { get; } = new List<WordData>();
    }
}
