using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

/// <summary>
/// Marks the text of a memo that an AI wrote, so a reader sees where it came from.
/// </summary>
public static class AiMemoText
{
    /// <summary>
    /// The text with the AI prefix in front; a text that already starts with it is returned as it
    /// is, so saving a summary again does not stack prefixes.
    /// </summary>
    public static string EnsurePrefix(string text)
    {
        Contract.RequiresNotNull(text, nameof(text));

        var prefix = UiStrings.AiMemoText__Prefix;
        return text.StartsWith(prefix, StringComparison.Ordinal) ? text : prefix + text;
    }
}
