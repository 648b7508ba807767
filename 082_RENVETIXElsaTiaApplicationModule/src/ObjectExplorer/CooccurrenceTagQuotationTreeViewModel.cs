/*
 * Tree node for a tag that co-occurs with its parent's entity; its children are the quotations in
 * which the two co-occur. Until the node is loaded, the co-occurrence analyzer alone says whether
 * children exist. On the first LoadChildren, GetCooccurrentQuotations is called for this tag and
 * the parent's entity, and each quotation is wrapped in a CooccurrenceQuotationTreeViewModel and
 * filtered by VisibleQuotations. After that, RefreshQuotationFilter toggles each child's
 * visibility against the given quotations.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class CooccurrenceTagQuotationTreeViewModel : BaseTagTreeViewModel
    {
        private ObservableCollection<ObjectExplorerTreeViewModel> QuotationViewModels;

        public CooccurrenceTagQuotationTreeViewModel(ObjectExplorerTreeViewModel parent, Entity entity) : base(parent, entity)
        {
            // Reflects only the children present when the base constructor returns, because this
            // class adds its own children only in LoadChildren.
            HasVisibleChildren = Children.Any();
        }


        #region ContextMenu

        internal override TitledContextMenu CreateContextMenu()
        {
            var menu = new TitledContextMenu();
            menu.Title = string.Format(UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu__menu_Title, Entity.Name);

            AddExpandMenu(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu);
            menu.Items.Add(new Separator());
            AddCopyToClipboradCommand(menu);
            menu.Items.Add(new Separator());
            AddEditCommentCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2);
            AddRenameEntityCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3);
            AddDeleteEntityCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4);

            menu.Items.Add(new Separator());

            // The cut-link command is offered only when the parent node is linked.
            if (ParentIsLinked)
                AddCutLinkCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5);


            AddShowInManagerCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu10, "/Images/Small/ObjectExplorer/TagManager.png".NlsNeutral());
            AddOpenInNetworkViewCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu11);

            menu.Items.Add(new Separator());

            AddOpenWordCloudCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8);
            AddOpenWordListCommand(menu, UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9);

            return menu;
        }

        #endregion

        /// <summary>
        /// The tag argument is not used; the answer comes from the analyzer for this node's own
        /// entity.
        /// </summary>
        internal override bool HasChilderen(Tag tag)
        {
            return CooccurrenceAnalyer.HasCooccurring(Entity);
        }

        public override void LoadChildren()
        {
            // LoadQuotationViewModels sets Loaded, so children are built only once, and a leaf
            // never builds any.
            if (Loaded)
                return;

            if (IsLeaf)
                return;

            LoadQuotationViewModels();
            PopulateChildren(FilteredQuotationModels());
        }

        public override List<string> CreateExpandMenu()
        {
            return new List<string>
            {
                UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu.UiString()
            };
        }

        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf) return;
            
            if (Loaded)
            {
                // Example: with children for quotations A, B and C and a filter set {A, C}, only B
                // is hidden and HasVisibleChildren stays true.
                foreach (var model in Children) model.IsVisible = quotations.Contains(model.Entity as Quotation);

                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
            else
            {
                // With no children loaded there is nothing to test, so the analyzer decides
                // whether the node shows as expandable.
                HasVisibleChildren = CooccurrenceAnalyer.HasCooccurring(Entity);
            }
        }


        private void LoadQuotationViewModels()
        {
            QuotationViewModels = new ObservableCollection<ObjectExplorerTreeViewModel>();

            // Pairs this tag with the parent's entity. Copying the result into a list lets the two
            // loops below scan it repeatedly.
            var models = new List<Quotation>(CooccurrenceAnalyer.GetCooccurrentQuotations(Entity, Parent.Entity));

            var toAdd = new List<Quotation>();
            var toRemove = new List<ObjectExplorerTreeViewModel>();


            // Quotations with no model yet are queued for a new model, and models whose quotation
            // is no longer returned are queued for removal.
            foreach (var quotation in models)
            {
                if (!QuotationViewModels.Any(qm => (qm.Entity as Quotation) == quotation))
                {
                    toAdd.Add(quotation);
                }
            }

            foreach (var model in QuotationViewModels)
            {
                if (!models.Any(q => q == (model.Entity as Quotation)))
                {
                    toRemove.Add(model);
                }
            }

            foreach (var model in toRemove)
            {
                QuotationViewModels.Remove(model);
            }

            foreach (var quotation in toAdd)
            {

                QuotationViewModels.Add(new CooccurrenceQuotationTreeViewModel(this, quotation));
            }


            Loaded = true;
        }

        private ObservableCollection<ObjectExplorerTreeViewModel> FilteredQuotationModels()
        {
            foreach (var quotationModel in QuotationViewModels)
            {
                // Each model is filtered in place before the collection is copied for
                // PopulateChildren.
                ApplyFilter(quotationModel, VisibleQuotations);
            }

            return new ObservableCollection<ObjectExplorerTreeViewModel>(QuotationViewModels);
        }
    }
}
