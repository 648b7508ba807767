/*
 * Holds one row of the folder tree report: constructed from either an entity or a folder, so
 * exactly one of the two is set. NameColumns holds the path of names from the top folder down to
 * that item.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers;

public class FolderAwareEntityNameDefinition
{
    public Entity Entity
    {
        get;
        private set;
    }

    public Folder Folder
    {
        get;
        private set;
    }

    public string[] NameColumns
    {
        get;
        private set;
    }

    public FolderAwareEntityNameDefinition(Entity entity, string[] columns)
    {
        this.Entity = entity;
        this.NameColumns = columns;
    }

    public FolderAwareEntityNameDefinition(Folder folder, string[] columns)
    {
        this.Folder = folder;
        this.NameColumns = columns;
    }
}
