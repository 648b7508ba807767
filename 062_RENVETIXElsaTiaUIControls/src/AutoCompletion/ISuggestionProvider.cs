/*
 * Contract for sources that return suggestion strings for a filter text; SuggestionsAdapter calls
 * it on a worker thread.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Controls.AutoCompletion
{
    public interface ISuggestionProvider
    {
        IEnumerable<string> GetSuggestions(string filter);
    }
}
