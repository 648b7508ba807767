/*
 * A list of TagGroup entities that opens a floating quotation reader as its default item action
 * and handles drag-and-drop over an item in two steps. TagGroupDragDropService runs first, and its
 * Result is then handed to NewGroupService to decide or carry out the drop. Querying and
 * performing a drop follow the same path. They differ only in the validateOnly flag and in which
 * NewGroupService method gets the result.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    #region Using Directives

    using System;
    using System.Windows;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls.Lists;
    using RENVETIX.ElsaTia.UI.Services;
    using RENVETIX.ElsaTia.UI.Services.DragDrop;

    #endregion

    /// <summary>
    /// Interaction logic for TagGroupList.xaml
    /// </summary>
    public partial class TagGroupList : GenericListView
    {
        #region Constructors

        public TagGroupList()
        {
            this.InitializeComponent();
        }

        #endregion

        #region GenericListView

        /// <summary>
        /// Reports TagGroup as the item type this list works with.
        /// </summary>
        public override Type ItemType
        {
            get { return typeof (TagGroup); }
        }

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            // The item is cast with a hard cast rather than `as`, so anything that is not an
            // Entity throws instead of being skipped.
            OpenQuotationReaderService.Execute(this.Session,
                new OpenQuotationReaderService.Parameters
                    {
                        Entity = (Entity)item,
                        Floating = true,
                        UiService = this.UiService
                    });
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            // `as` turns a non-TagGroup item into null, and that null is passed on to both
            // services.
            var tagGroup = item as TagGroup;
            var executeEventArgs = TagGroupDragDropService.Execute(this.Session,
                new DragDropService<TagGroup>.Parameters(this.UiService, tagGroup, e, validateOnly: true, dropTarget: this));
            // The validation result from TagGroupDragDropService decides, together with
            // NewGroupService, which drop effect is shown.
            return NewGroupService<TagGroup, Tag>.QueryDrop(e, tagGroup, this.Session, executeEventArgs.Result);
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            var tagGroup = item as TagGroup;
            var executeEventArgs = TagGroupDragDropService.Execute(this.Session,
                new DragDropService<TagGroup>.Parameters(this.UiService, tagGroup, e, validateOnly: false, dropTarget: this));
            // Unlike the query path, this runs the drag-drop service with validateOnly false and
            // passes the UiService on so the drop can be carried out.
            return NewGroupService<TagGroup, Tag>.PerformDrop(e, tagGroup, this.Session, this.UiService, executeEventArgs.Result);
        }

        #endregion
    }
}
