/*
 * Word ordering choices: Alphabetical as zero, then Occurrence and CharacterCount.
 */
namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;

public enum SortType
{
    Alphabetical = 0,
    Occurrence,
    CharacterCount
}
