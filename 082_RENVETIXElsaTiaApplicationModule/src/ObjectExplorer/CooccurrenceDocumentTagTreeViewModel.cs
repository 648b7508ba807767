/*
 * Shows, under one document, the quotations of that document that one tag links to. A cached list
 * of child view models is matched against the tag's outgoing quotation links that belong to the
 * linked document. Each cached model is then checked against the visible-quotation filter, and a
 * copy goes to PopulateChildren on first load or to UpdateModels on later link changes. Link
 * changes that arrive off the UI thread are queued back onto it before the cache is touched. The
 * quotation filter only sets the visibility of children that are already loaded.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class CooccurrenceDocumentTagTreeViewModel : BaseTagTreeViewModel
    {
        /// <summary>
        /// Quotations whose Document is not this instance (compared with ==) are never shown under
        /// this node.
        /// </summary>
        private Document LinkedDocument;
                
        /// <summary>
        /// Null until the first LoadViewModels call, then kept between updates so that existing
        /// child models are reused rather than rebuilt.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> QuotationViewModels;

        /// <summary>
        /// The dummy child gives the node an expander before its real children are loaded, and
        /// HasVisibleChildren mirrors whether any child, such as that dummy, is present.
        /// </summary>
        public CooccurrenceDocumentTagTreeViewModel(ObjectExplorerTreeViewModel parent, RENVETIX.ElsaTia.Model.CoreModel.Entity entity, Document document)
        : base(parent, entity)
        {
            LinkedDocument = document;
        
            if (HasReferencesForChildren)
            {
                AddChild(ObjectExplorerTreeViewModel.DummyChild);
            }
            HasVisibleChildren = this.Children.Any();   
        }

        /// <summary>
        /// Returns true at the first outgoing quotation link that passes the filter and belongs to
        /// LinkedDocument. For example, a tag linked to q1 in document A and q2 in document B,
        /// under the node for B with an empty filter, returns true at q2.
        /// </summary>
        internal override bool HasChilderen(Tag tag)
        {
            foreach (Link link in tag.OutgoingLinks.Where(l => l.TargetType == EntityType.Quotation))
            {
                Quotation quotation = link.Target as Quotation;
                if (IsVisibleItem(quotation, VisibleQuotations.OfType<Quotation>()))
                {
                    if (LinkedDocument == quotation.Document)
                        return true;
                }
            }
            return false;
        }

        #region Load Children

        /// <summary>
        /// The Loaded and IsLeaf checks stop the children from being rebuilt or built for a leaf;
        /// the cache must be brought up to date before it is filtered.
        /// </summary>
        public override void LoadChildren()
        {
            if (Loaded)
                return;
            if (IsLeaf)
                return;
            LoadViewModels();
            PopulateChildren(GetFilteredQuotations());
        }

        #endregion Load Children

        #region ContextMenu

        public override List<string> CreateExpandMenu()
        {
            return new List<string> { UiStrings.CooccurrenceDocumentTagTreeViewModel__CreateExpandMenu.UiString() };
        }

        #endregion ContextMenu

        #region Changed Events

        /// <summary>
        /// The weak-event manager keeps the tag's link collection from holding this node alive
        /// through the handler.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);

            Tag tag = Entity as Tag;



            if (tag != null)
            {

                CollectionChangedEventManager.AddHandler(tag.OutgoingLinks, QuotationListChanged);

            }
        }

        /// <summary>
        /// Removes the same handler from the same collection that RegisterChangedEvents used, so
        /// the two calls must stay paired.
        /// </summary>
        internal override void UnregisterChangedEvents()
        {

            base.UnregisterChangedEvents();

            Tag tag = Entity as Tag;



            if (tag != null)
            {

                CollectionChangedEventManager.RemoveHandler(tag.OutgoingLinks, QuotationListChanged);

            }
        }

        /// <summary>
        /// CheckAccess is false on a non-UI thread; InvokeAsync then queues the update on the
        /// dispatcher, because bound collections must change there.
        /// </summary>
        private void QuotationListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {

            if (!CheckAccess())
                DispatcherObject.InvokeAsync(() =>
                {
                    UpdateQuotationList();
                });
            else
            {
                UpdateQuotationList();
            }
        }

        /// <summary>
        /// The cache is matched first so that UpdateModels receives the current set of quotations.
        /// </summary>
        private void UpdateQuotationList()
        {
            LoadViewModels();

            UpdateModels(GetFilteredQuotations());
        }

        #endregion Changed Events

        #region Filter

        /// <summary>
        /// Contains means that an empty sequence hides every loaded child. Before loading, there
        /// are no real children to test, so visibility follows HasReferencesForChildren instead.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf)
                return;

            if (Loaded)
            {
                foreach (ObjectExplorerTreeViewModel m in Children)
                    m.IsVisible = quotations.Contains(m.Entity as Quotation);

                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
            else
            {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }

        #endregion Filter

        /// <summary>
        /// Matches the cache to the current links. For a cache of {q1,q2} and links to {q2,q3}, the
        /// q1 model is removed, a q3 model is added, and the q2 model is kept. Removals are
        /// gathered first because removing items from an ObservableCollection while enumerating it
        /// throws.
        /// </summary>
        private void LoadViewModels()
        {
            if (QuotationViewModels == null)
            {
                QuotationViewModels = new ObservableCollection<ObjectExplorerTreeViewModel>();
            }

            Tag tag = Entity as Tag;
            if (tag == null)
                return;
            // Links with a null target are dropped here, so the Select below never sees them.
            List<Link> links = tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Quotation).ToList();
            // Only quotations of the document this node sits under are taken, as in HasChilderen.
            List<Quotation> newQuotations = links.Select(l => l.Target as Quotation).Where(q => (q != null) && q.Document == LinkedDocument).ToList();
            List<Quotation> quotationsToBeAdded = new List<Quotation>();

            
            List<ObjectExplorerTreeViewModel> viewModelsToBeRemoved = new List<ObjectExplorerTreeViewModel>();

            foreach (Quotation quotation in newQuotations)
            {
                if (!QuotationViewModels.Any(m => m.Entity as Quotation == quotation))
                {
                    quotationsToBeAdded.Add(quotation);
                }
            }

            foreach (ObjectExplorerTreeViewModel m in QuotationViewModels)
            {
                Quotation quotation = m.Entity as Quotation;
                if (!newQuotations.Any(q => q == quotation))
                {
                    viewModelsToBeRemoved.Add(m);
                }
            }
            foreach (ObjectExplorerTreeViewModel m in viewModelsToBeRemoved)
            {
                QuotationViewModels.Remove(m);
            }
            foreach (Quotation quotation in quotationsToBeAdded)
            {
                QuotationViewModels.Add(new CooccurrenceQuotationTreeViewModel(this, quotation));
            }
        }


        /// <summary>
        /// Each cached model is passed to ApplyFilter with VisibleQuotations. A new collection is
        /// returned so that callers never hold the cache itself.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> GetFilteredQuotations()
        {
            foreach (ObjectExplorerTreeViewModel m in QuotationViewModels)
            {
                ApplyFilter(m, VisibleQuotations);
            }
            return new ObservableCollection<ObjectExplorerTreeViewModel>(QuotationViewModels);
        }

        /// <summary>
        /// An empty filter counts as no filter, so every quotation is visible; otherwise only
        /// members of the filter are visible.
        /// </summary>
        private bool IsVisibleItem(Quotation quotation, IEnumerable<Quotation> filteredQuotations)
        {
            if (filteredQuotations.Any())
                return filteredQuotations.Contains(quotation);
            return true;
        }
    }
}
