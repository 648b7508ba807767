/*
 * Maps the selected Pattern choice to a regular expression string: two built-in patterns, the
 * user's own text, or an empty string.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;

public class FocusGroupRegexHelper
{
    public Pattern Pattern { get; set; }
    public PatternTyp Typ { get; set; }
    public string Regex { get; set; }

    public string GetRegex()
    {
        if( Pattern == Pattern.PATTERN_1 )
        {
            // The named group "code" lazily captures a run of letters, spaces, marks, punctuation
            // and digits up to the first colon. The colon is included in the match.
            return @"(?<code>([\p{L}\p{Zs}\p{M}\p{Pi}\p{Pf}\p{Po}0-9!-–~]+?)\:)".NlsNeutral();
        }
        else if( Pattern == Pattern.PATTERN_2 )
        {
            // This is the same as the first pattern, except the captured run must begin with '@'.
            return @"(?<code>(@[\p{L}\p{Zs}\p{M}\p{Pi}\p{Pf}\p{Po}0-9!-–~]+?)\:)".NlsNeutral();
        }
        else if( Pattern == Pattern.CUSTOMPATTERN )
        {
            // The custom text is returned unchecked. It may be null, or it may not compile as a
            // regex.
            return Regex;
        }
        return string.Empty;
    }
}
