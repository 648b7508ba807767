/*
 * Base for the bookmark range shapes; it carries only the bookmark's int id.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IBookmarkRange
    {
        int BookmarkId { get; }
    }
}
