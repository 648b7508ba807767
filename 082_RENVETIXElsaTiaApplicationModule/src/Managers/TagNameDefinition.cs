/*
 * Describes one row of the tag export: either a tag or a folder, the names placed across the code
 * columns, and whether the tag only gives context for exported descendants. Each constructor sets
 * only one of Tag and Folder.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public class TagNameDefinition
    {
        // One of Tag or Folder is not null
        public Tag Tag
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
        public bool IsHierarchicalTag
        {
            get;
            set;
        }

        public TagNameDefinition(Tag tag, string[] columns)
        {
            Tag = tag;
            NameColumns = columns;
        }

        public TagNameDefinition(Folder folder, string[] columns)
        {
            Folder = folder;
            NameColumns = columns;
        }
    }
}
