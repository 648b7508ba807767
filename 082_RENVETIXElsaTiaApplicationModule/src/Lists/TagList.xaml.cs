/*
 * A list of Tag entities that opens a floating quotation reader as its default action. Drops over
 * a tag run TagDragDropService, either validating only or performing the drop. In both cases the
 * hierarchy-modification flag comes from AllowReparenting, a static rule that TagModelList also
 * reuses. CompareColorHue is a comparison that orders entities by color and then by name.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    #region Using Directives

    using System;
    using System.Linq;
    using System.Windows;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls.Lists;
    using RENVETIX.ElsaTia.UI.Services;
    using RENVETIX.ElsaTia.UI.Services.DragDrop;

    #endregion

    /// <summary>
    /// Codebehind for <see cref="TagList"/>. A list that only lists tags.
    /// </summary>
    public partial class TagList : GenericListView
    {
        #region Constructors

        public TagList()
        {
            this.InitializeComponent();
        }

        #endregion

        #region GenericListView

        public override Type ItemType => typeof(Tag);

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            // A hard cast, so the item must be a Tag.
            var tag = (Tag)item;
            OpenQuotationReaderService.Execute(this.Session,
                new OpenQuotationReaderService.Parameters
                    {
                        Entity = tag,
                        Floating = true,
                        UiService = this.UiService
                    });
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, Int32 itemIndex, Object item)
        {
            var tag = item as Tag;
            if (tag != null)
            {
                var reparent = AllowReparenting(tag, e, this.Session);
                return TagDragDropService.Execute(this.Session,
                    new TagDragDropService.Parameters(this.UiService, tag, e, validateOnly: true, allowHierarchyModifications: reparent, dropTarget: this)).Result;
            }
            // For a non-tag item the service is not called, and the query reports null.
            return null;
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, Int32 itemIndex, Object item)
        {
            var tag = item as Tag;
            if (tag != null)
            {
                var reparent = AllowReparenting(tag, e, this.Session);
                return TagDragDropService.Execute(this.Session,
                    new TagDragDropService.Parameters(this.UiService, tag, e, validateOnly: false, allowHierarchyModifications: reparent, dropTarget: this)).Result.GetValueOrDefault();
            }
            return DragDropEffects.None;
        }

        /// <summary>
        /// Decides whether a drop on this tag may change the tag hierarchy. Smart tags never may.
        /// Standard tags may only when they have no outgoing quotations, and Emoji and Subcode tags
        /// always may. Every other effective type returns false.
        /// </summary>
        public static Boolean AllowReparenting(Tag tag, DragEventArgs e, ProjectUiSession session)
        {
            if (tag.IsSmart) { return false; }
            switch (tag.EffectiveType)
            {
                case EffectiveType.Standard:
                    // Example: a standard tag with even one outgoing quotation returns false.
                    return !tag.OutgoingQuotations.Any();
                case EffectiveType.Emoji:
                case EffectiveType.Subcode:
                    return true;
            }
            return false;
        }

        #endregion

        #region Utilities

        public static Int32 CompareColorHue(Entity a, Entity b)
        {
            // Orders entities for sorting. When neither has a color, the names decide. An entity
            // without a color sorts before one with a color (-1 or 1). When both have colors,
            // their foreground ColorSortNumber values decide.
            if (a.ColorDefinition == null && b.ColorDefinition == null) return a.Name.CompareTo(b.Name);
            if (a.ColorDefinition == null) return -1;
            if (b.ColorDefinition == null) return 1;
            return a.ColorDefinition.ForgroundColorValue.ColorSortNumber.CompareTo(b.ColorDefinition.ForgroundColorValue.ColorSortNumber);
        }

        #endregion
    }
}
