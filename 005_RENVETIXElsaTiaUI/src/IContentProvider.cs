/*
 * Contract for an object that exposes a single untyped Content object.
 */
namespace RENVETIX.ElsaTia.UI
{
    public interface IContentProvider
    {
        object Content { get; }
    }
}
