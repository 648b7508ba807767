/*
 * Public read-only integer Id, plus an internal variant that can assign it.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    public interface IElementWithId
    {
        int Id { get; }
    }
    interface IElementWithIdInternal : IElementWithId
    {
        new int Id { get; set; }
    }
}
