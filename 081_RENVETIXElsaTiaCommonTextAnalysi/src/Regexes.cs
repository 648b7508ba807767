/*
 * Source-generated regex matching, on each line, "Question N: text" into Question or "Question
 * Title N: text" into Title, the number optional.
 */
namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
  internal static partial class Regexes
  {
		[System.Text.RegularExpressions.GeneratedRegex(@"[Qq]uestion\s*\d*:\s+(?<Question>.*)$|[Qq]uestion\s+[Tt]itle\s*\d*:\s+(?<Title>.*)$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Compiled)]
		public static partial System.Text.RegularExpressions.Regex QuestionAndTitle();
  }
}
