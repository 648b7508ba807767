/*
 * Reads an array element, or returns missingValue when the index is negative or past the end.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

internal static class Extensions
{
    public static TItem At<TItem>(this TItem[] self, int index, TItem missingValue = default) =>
        index < 0 || index >= self.Length ? missingValue : self[index];
}
