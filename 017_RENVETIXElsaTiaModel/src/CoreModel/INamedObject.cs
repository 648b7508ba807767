/*
 * An object that exposes a read-only name.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel
{
    public interface INamedObject
    {
        string Name { get; }
    }
}
