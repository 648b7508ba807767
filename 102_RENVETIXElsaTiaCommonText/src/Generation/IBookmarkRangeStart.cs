/*
 * Opening of a bookmark range: adds StartRunId to the inherited BookmarkId.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IBookmarkRangeStart : IBookmarkRange
    {
        int StartRunId { get; }
    }
}
