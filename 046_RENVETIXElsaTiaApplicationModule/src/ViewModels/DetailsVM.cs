/*
 * Simple data holders for the network editor's details panel. A shared base carries the open
 * command, a title, text and comment fields. Each entity kind has its own subclass that keeps the
 * entity and exposes a few read-only values from it. The auto-properties raise no change
 * notification, so callers such as CodeVM fill them in an object initializer right after
 * construction. Group details are split further by content type, and the link details tell
 * code-code links from hyperlinks by the relation category.
 */
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ColorModel;
using System.Windows;
using Image = System.Windows.Controls.Image;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class DetailsVM : ViewModel
    {
        public DetailsVM()
        {
        }

        /// <summary>
        /// OpenCommand can only be set here or by derived classes; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public DetailsVM(ICommand openCommand)
        {
            OpenCommand = openCommand;
        }

        public ICommand OpenCommand { get; protected set; }

        /// <summary>
        /// Title, text and comment are plain settable values that nothing here derives; creators
        /// assign them after construction.
        /// </summary>
        public string Title { get; set; }
        public string PlainText { get; set; }

        public string CommentText { get; set; }
        public bool HasComments { get; set; }

        public bool HasContent { get; set; }
    }

    public class QuotationDetailsVM : DetailsVM
    {
        public Quotation Quotation { get; }

        public QuotationDetailsVM(Quotation quotation, ICommand command) : base(command)
        {
            Quotation = quotation;
        }


    }

    public class CodeDetailsVM : DetailsVM
    {

        public CodeDetailsVM(Tag code, ICommand command) : base(command)

        {
            Code = code;
        }


        public Tag Code { get; }
        /// <summary>
        /// Both values are read from the tag on each access, so they show current counts, but
        /// changes to those counts are not announced.
        /// </summary>
        public int Groundedness => Code.Grounding;
        public int Density => Code.Density;



    }

    public class TagFolderDetailsVM : CodeDetailsVM
    {
        public TagFolderDetailsVM(Tag tag, ICommand command) : base(tag, command)
        {
        }
    }

    public class FolderDetailsVM : DetailsVM
    {
        public FolderDetailsVM(Folder folder, ICommand command) : base(command)
        {
            Folder = folder;
        }

        public Folder Folder { get; }


        public EntityType ContentType => Folder.ContentType;
        /// <summary>
        /// A null Entries collection counts as 0 entries.
        /// </summary>
        public int EntryCount => Folder.Entries?.Count ?? 0;
        public int Grounding => Folder.Grounding;

        public int Density => Folder.Density;

    }

    public class MemoDetailsVM : DetailsVM
    {
        public MemoDetailsVM(Memo memo, ICommand command) : base(command)
        {
            Memo = memo;
            // Among these subclasses, only the memo constructor sets Title itself, from the memo's
            // name.
            Title = Memo.Name;
        }

        public Memo Memo { get; }



    }

    public class DocumentDetailsVM : DetailsVM
    {

        public DocumentDetailsVM(Document document, ICommand command) : base(command)
        {
            Document = document;
        }

        public Document Document { get; }

    }



    public class GroupDetailsVM : DetailsVM
    {
        public GroupDetailsVM()
        {
        }

        public GroupDetailsVM(Group group, System.Windows.Input.ICommand command) : base(command)
        {
            Group = group;
            // The entry type is copied once here, while IsSmartGroup reads the group on each
            // access.
            EntriyType = group.EntryType;

        }

        public bool IsSmartGroup => Group.IsSmart;
        public Group Group { get; }
        public EntityType EntriyType { get; }
    }

    public class DocumentGroupDetailsVM : GroupDetailsVM
    {

        public DocumentGroupDetailsVM(Group group, System.Windows.Input.ICommand command) : base(group, command)
        {
        }
    }

    public class TagGroupDetailsVM : GroupDetailsVM
    {
        public TagGroupDetailsVM(Group group, System.Windows.Input.ICommand command) : base(group, command)
        {
        }
    }

    public class MemoGroupDetailsVM : GroupDetailsVM
    {
        public MemoGroupDetailsVM(Group group, System.Windows.Input.ICommand command) : base(group, command)
        {
        }
    }

    public class NetworkViewGroupDetailsVM : GroupDetailsVM
    {
        public NetworkViewGroupDetailsVM()
        {
        }

        public NetworkViewGroupDetailsVM(Group group, System.Windows.Input.ICommand command) : base(group, command)
        {
        }
    }


    public class NetworkViewDetailsVM : DetailsVM
    {
        public NetworkViewDetailsVM()
        {
        }

        public NetworkViewDetailsVM(Model.CoreModel.NetworkView networkView, System.Windows.Input.ICommand command) : base(command)
        {
            NetworkView = networkView;

        }

        public Model.CoreModel.NetworkView NetworkView { get; }



    }

    public class LinkDetailsVM : DetailsVM
    {

        public LinkDetailsVM(Link link, System.Windows.Input.ICommand command) : base(command)
        {
            Link = link;
        }

        public Link Link { get; }

        public bool IsCodeCodeLink
        {
            get
            {
                // Each check reads the link's relation category on every access, and the two
                // categories differ, so a link is at most one of the two.
                return Link.RelationType.Category == RelationCategory.CodeCode;
            }
        }

        public bool IsHyperLink
        {
            get
            {
                return Link.RelationType.Category == RelationCategory.Hyperlink;
            }
        }
    }
}
