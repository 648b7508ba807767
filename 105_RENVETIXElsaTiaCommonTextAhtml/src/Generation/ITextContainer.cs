namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Marks an element that may hold text directly; AddText requires it.
    /// </summary>
    public interface ITextContainer
    {
    }
}
