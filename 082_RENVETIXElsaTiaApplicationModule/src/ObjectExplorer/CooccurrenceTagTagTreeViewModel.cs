using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    /// <summary>
    /// Code node of the co-occurrence tree. Its children are the codes that co-occur with its code,
    /// each of which lists the quotations where the two codes overlap.
    /// </summary>
    public class CooccurrenceTagTagTreeViewModel : BaseTagTreeViewModel
    {
        private ObservableCollection<ObjectExplorerTreeViewModel> TagModels;

        public CooccurrenceTagTagTreeViewModel(ObjectExplorerTreeViewModel parent, Entity entity) : base(parent, entity)
        {
        }

        /// <summary>
        /// The analyzer of the co-occurrence tree answers whether the code co-occurs with any other.
        /// </summary>
        internal override bool HasChilderen(Tag tag)
        {
            return CooccurrenceAnalyer.HasCooccurring(tag);
        }

        public override void LoadChildren()
        {
            if (Loaded || IsLeaf)
                return;

            TagModels = new ObservableCollection<ObjectExplorerTreeViewModel>(
                CooccurrenceAnalyer.FindCooccurring(Entity).Select(tag => new CooccurrenceTagQuotationTreeViewModel(this, tag)));
            Loaded = true;
            PopulateChildren(FilteredTagModels());
        }

        public override List<string> CreateExpandMenu()
        {
            return new List<string>
            {
                UiStrings.CooccurrenceTagTagTreeViewModel__CreateExpandMenu.UiString(),
                UiStrings.CooccurrenceTagTagTreeViewModel__CreateExpandMenu2.UiString()
            };
        }

        /// <summary>
        /// A co-occurring code stays visible only while it is among the filtered codes.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf) return;

            if (Loaded)
            {
                foreach (var model in Children) model.IsVisible = tags.Contains(model.Entity as Tag);
                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
            else
            {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }

        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf) return;

            if (Loaded)
            {
                foreach (var model in Children) model.RefreshQuotationFilter(quotations);
            }
            else
            {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }

        private ObservableCollection<ObjectExplorerTreeViewModel> FilteredTagModels()
        {
            foreach (var tagModel in TagModels) ApplyFilter(tagModel, VisibleTags);
            // A copy is returned, so changes to Children do not alter the cached TagModels.
            return new ObservableCollection<ObjectExplorerTreeViewModel>(TagModels);
        }
    }
}
