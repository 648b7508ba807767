/*
 * Visitor with one overload per mapping kind. A concrete mapping's Accept calls the overload for
 * its own type, as TextRunMapping and UnmappedMapping do, so dispatch follows the runtime type.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    internal abstract class MappingVisitor
    {
        public abstract void Visit(TextRunMapping mapping);
        public abstract void Visit(AtomicRunMapping mapping);
        public abstract void Visit(UnmappedMapping mapping);
        public abstract void Visit(DeletedTextRunMapping mapping);
        public abstract void Visit(DeletedAtomicRunMapping mapping);
        public abstract void Visit(ListItemRunMapping mapping);
    }
}
