/*
 * Closed bookmark range: adds EndRunId to the inherited BookmarkId and StartRunId.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IBookmarkRangeEnd : IBookmarkRangeStart
    {
        int EndRunId { get; }
    }
}
