
/*
 * Wraps a library context so callers can commit its pending changes without reaching it.
 */
namespace RENVETIX.ElsaTia.Model.Data;

public class LocalWorkUnit
{
    internal LocalLibraryContext Context { get; private set; }

    internal LocalWorkUnit(LocalLibraryContext context)
    {
        Context = context;
    }

    public void SaveChanges()
    {
        Context.SaveChanges();
    }
}
