namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
    using System;

    /// <summary>
    /// Represents all available drag and drop action types.
    /// </summary>
    [Flags]
    public enum DragDropActionType
    {
        /// <summary>
        /// None of the action types is available.
        /// </summary>
        None = 0,

        /// <summary>
        /// Drag and drop based linking of entities.
        /// </summary>
        LinkEntities = 1,

        /// <summary>
        /// The possibility to reparent tags.
        /// </summary>
        ReparentTags = 2,

        /// <summary>
        /// The possibility to merge tags.
        /// </summary>
        MergeTags = 4,

        /// <summary>
        /// The possibility to merge quotations.
        /// </summary>
        MergeQuotations = 8,

        /// <summary>
        /// The possibility to move entities into folder
        /// </summary>
        MoveEntitiesToFolder = 16,
        /// <summary>
        /// All action types are available.
        /// </summary>
        All = LinkEntities | ReparentTags | MergeTags | MergeQuotations | MoveEntitiesToFolder,
    }
}
