using System;
namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Bit flags that can be combined. Each value is a distinct power of two, for example Codes |
    /// Quotations gives 24.
    /// </summary>
    [Flags]
    public enum NeighborhoodOption
    {
        None = 0,
        Documents = 1,
        Sources = 2,
        CodedMemos = 4,
        Codes = 8,
        Quotations = 16,
        Memos = 32,
        Networks = 64,
        LinkedGroups = 128,
        Folders = 256,

        /// <summary>
        /// Not an option: the options from here on (the group views and members) are only collected
        /// when asked for explicitly, never as part of <see cref="Common"/>.
        /// </summary>
        DetachedSentinel = 512,
        /// <summary>
        /// The same bound as <see cref="DetachedSentinel"/>: the first option of the second level.
        /// </summary>
        SymetricAssociationSecondLevel = DetachedSentinel,

        /// <summary>
        /// when display network of groups, this displays the common objects between the different groups.
        /// </summary>
        Common = 512,
        /// <summary>
        /// when display network of groups, this is the members coding superimposed.
        /// </summary>
        MemberCodes = 1024,
        MemberQuotations = 2048,
        Groups = 4096,

        Members = 8192,

        /// <summary>
        /// Options the network editor's folder nodes ask for beside their entries (quotations of the
        /// entries, the entries further down, classifying codes); each has a bit of its own. The
        /// entity's neighbor collection has no case for them, so they collect nothing.
        /// </summary>
        InheritedToQuotations = 16384,
        Recursive = 32768,
        IsClassification = 65536,

        // The names the network editor's menus and actions give to the same options.
        DocumentMemos = Sources,
        Comments = CodedMemos,
        GroupQuotations = Quotations,
        NetworkGroups = LinkedGroups,
        FolderMembers = Folders,
        AllCodes = Common,
        AllNeighborsWithCodeReference = Common,
        DynamicCodes = MemberCodes,
        AllQuotations = MemberQuotations,
        AllGroups = Groups,
        DynamicFolders = Members,
    }
}
