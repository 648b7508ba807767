/*
 * Common view of an entity: its type, name, change log and owner.
 */
namespace RENVETIX.ElsaTia.Model.CoreModel
{
    public interface IEntity
    {
        EntityType EntityType { get; }

        string Name { get; }

        ChangeLog ChangeLog { get; }

        User Owner { get; set; }
    }
}
