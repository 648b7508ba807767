/*
 * Enumerations for the kind of a project database file and for the role a content handle plays for
 * media.
 */
namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public enum ProjectDatabaseType
    {
        Main = 0,
        WorkCopy = 1,
        Backup = 2
    }

    public enum MediaHandleRole
    {
        Unknown = 0,
        Main = 1,
        Child = 2,
        Attachment = 3,
        Mixed = 4
    }
}
