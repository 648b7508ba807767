/*
 * Declares filtering by number, word and language, and adding text to a named list.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
    public interface IWordFilter
    {
        bool FilterNumber(string word);
        bool FilterWord(string word);
        bool FilterWord(string word, string language);

        void AddWord(string text, string listName);
    }
}
