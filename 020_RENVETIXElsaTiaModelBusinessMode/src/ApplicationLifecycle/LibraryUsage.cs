/*
 * Enumerates how a library is used; Unknown is the zero default value.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public enum LibraryUsage
    {
        Unknown,
        Local,
        Normal,
        WorkCopy,
        Backup,
    }
}
