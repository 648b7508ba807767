/*
 * Base of the search tree nodes: each node returns the text ranges it matches, and NormalizeString
 * converts a string to Unicode NFC.
 */
using System.Text;

using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
  public abstract class SearchTreeItem
  {
    public abstract IEnumerable<Range> Match(SearchEnvironment environment);

    internal string NormalizeString(string value)
    {
      return value.Normalize(NormalizationForm.FormC);
    }
  }
}
