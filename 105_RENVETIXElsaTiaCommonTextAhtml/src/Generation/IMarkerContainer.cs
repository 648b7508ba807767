namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Marks an element in which markers may be placed; AddMarker requires it.
    /// </summary>
    public interface IMarkerContainer
    {
    }
}
