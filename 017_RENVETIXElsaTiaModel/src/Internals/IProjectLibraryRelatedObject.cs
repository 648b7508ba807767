/*
 * An object tied to a project library, exposing its current and last library.
 */
namespace RENVETIX.ElsaTia.Model.Internals
{
    public interface IProjectLibraryRelatedObject
    {
        Data.ProjectLibrary Library { get; }
        Data.ProjectLibrary LastLibrary { get; }
    }
}
