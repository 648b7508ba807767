/*
 * Bookmark range with no extent, pinned to a single run id.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface ICollapsedBookmarkRange : IBookmarkRange
    {
        int RunId { get; }
    }
}
