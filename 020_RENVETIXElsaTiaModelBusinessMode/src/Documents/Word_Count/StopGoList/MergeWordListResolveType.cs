namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    /// <summary>
    /// Word lists can contain duplicates with different settings (e. g. regex or not regex). This controls what happens
    /// when those are encountered when merging or importing lists.
    /// </summary>
    public enum MergeWordListResolveType
    {
        /// <summary>
        /// Keep the existing items, do not merge in any new items that may exist.
        /// </summary>
        Keep,

        /// <summary>
        /// Keep any existing items, while also adding any new items that are not present in the existing items.
        /// </summary>
        Add,

        /// <summary>
        /// Discard any existing items, replacing them with the items defined on the new list.
        /// </summary>
        Override,

        /// <summary>
        /// Try to combine or merge the items from both lists.
        /// </summary>
        Merge,

        /// <summary>
        /// Names the import dialog uses (skip, override, merge), and adding the imported list beside the existing one under a new name.
        /// </summary>
        SkipExisting = Keep, OverrideExisting = Override, MergeContents = Merge, AddWithNewName,
    }
}
