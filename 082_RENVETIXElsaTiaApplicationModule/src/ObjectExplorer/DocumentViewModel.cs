                                            /*
                                             * Represents a document node in an object-explorer
                                             * tree whose children are view models for the
                                             * quotations on the document's active layer. The
                                             * constructor loads the children at once, so the node
                                             * counts as loaded from the start. Quotation view
                                             * models are cached in a private list that is
                                             * reconciled with the active layer on each load, so
                                             * models for quotations still present are reused
                                             * rather than rebuilt. A visible-quotations filter
                                             * sets each child's visibility, while tag and memo
                                             * filters are handed down to the loaded children.
                                             * Collection-change notifications may arrive off the
                                             * UI thread and are sent through the dispatcher before
                                             * the children are updated.
                                             */
                                            using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Collections.Specialized;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
        public class DocumentViewModel : BaseDocumentViewModel
        {
                /// <summary>
                /// Cache of quotation view models. It starts null, is created on the first
                /// LoadQuotations call, and after each load holds one model per quotation of the
                /// active layer.
                /// </summary>
                private List<QuotationViewModel> Quotations;
        
                public DocumentViewModel(ObjectExplorerTreeViewModel parent, Entity enity)
                        : base(parent, enity)
                {
                        Level = 2;
                        // Loading happens eagerly here, so Loaded is set afterwards and
                        // ChildrenCount is recomputed from the populated Children.
                        LoadChildren();

                        Loaded = true;
                        ChildrenCount = Children.Count();
                }
        
                /// <summary>
                /// Scans every layer of the document, not only the active one. With a non-empty
                /// visible set, a quotation counts only if the set contains it; with an empty set,
                /// any quotation counts. Leaf nodes and non-Document entities report false.
                /// </summary>
                public override bool HasReferencesForChildren
                {
                        get
                        {
                                if (IsLeaf)
                                        return false;

                                var layer = Entity as Document;
                                if (layer == null)
                                        return false;

                                foreach (var lay in layer.Layers)
                                {
                                        // Example: if the visible set holds Q1 and one layer holds
                                        // Q2 and another holds Q1, the first layer is skipped and
                                        // the second returns true.
                                        if (VisibleQuotations.Any())
                                        {
                                                if (lay.Quotations.Any(q => VisibleQuotations.Contains(q)))
                                                        return true;
                                        }
                                        else if (lay.Quotations.Any())
                                        {
                                                return true;
                                        }
                                }
                                return false;
                        }
                }

                /// <summary>
                /// The cache is reconciled first, then the filter is applied to the models, and
                /// that filtered set becomes the children.
                /// </summary>
                public override void LoadChildren()
                {
                        if (IsLeaf)
                                return;

                        var doc = Entity as Document;
                        if (doc != null)
                        {
                                LoadQuotations();
                                ObservableCollection<ObjectExplorerTreeViewModel> children = GetFilteredQuotations();
                                ChildrenCount = children.Count;
                                PopulateChildren(children);
                        }
                }

                public override List<string> CreateExpandMenu()
                {
                        var retval = new List<string>()
                        {
                                UiStrings.DocumentViewModel__CreateExpandMenu.UiString(),
                                UiStrings.DocumentViewModel__CreateExpandMenu2.UiString()
                        };
                        return retval;
                }

                /// <summary>
                /// Applying the current filter here keeps models created through this path
                /// consistent with the ones filtered in GetFilteredQuotations.
                /// </summary>
                internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
                {
                        ObjectExplorerTreeViewModel model = new QuotationViewModel(this, entity);
                        ApplyFilter(model, VisibleQuotations);
                        return model;
                }

                internal override void QuotationListChanged(object sender,
                        NotifyCollectionChangedEventArgs args)
                {
                        var doc = Entity as Document;

                        if (doc != null)
                        {
                                // When called off the dispatcher thread, the update is queued and
                                // runs later, so the children have not changed yet when this
                                // handler returns.
                                if (!DispatcherObject.CheckAccess())
                                {
                                        DispatcherObject.InvokeAsync(
                                                new Action(() =>
                                                {
                                                        UpdateQuotationList(doc);
                                                }));
                                }
                                else
                                {

                                        UpdateQuotationList(doc);
                                }
                        }
                }

                private void UpdateQuotationList(Document doc)
                {
                        if (IsLeaf)
                                return;

                        // A loaded node rebuilds its real children in place. An unloaded node only
                        // adds the dummy child when quotations exist, and takes its count from the
                        // active layer.
                        if (Loaded)
                        {
                                LoadQuotations();

                                ObservableCollection<ObjectExplorerTreeViewModel> children = GetFilteredQuotations();
                                // UpdateModels receives the whole filtered set, so whatever it
                                // does, the children follow the reconciled cache.
                                UpdateModels(children);
                                ChildrenCount = children.Count;
                                OnPropertyChanged("Layers");
                        }
                        else
                        {
                                if (!IsDummy() && HasReferencesForChildren)
                                {
                                        AddChild(DummyChild);
                                }

                                if (doc.ActiveLayer() != null)
                                {
                                        ChildrenCount = doc.ActiveLayer().Quotations.Count();
                                }
                        }
                        // Raised in both branches, because either one may change ChildrenCount.
                        OnPropertyChanged("ChildrenCount");
                }

                public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
                {
                        if (IsLeaf)
                                return;

                        if (Loaded)
                        {
                                foreach (var child in Children)
                                {
                                        // An empty visible set shows every child. Otherwise the set
                                        // is matched by reference, and a child whose entity is not
                                        // a Quotation is compared as null and, unless the set holds
                                        // null, becomes hidden.
                                        child.IsVisible = !quotations.Any() || quotations.Contains(child.Entity as Quotation);
                                }

                                // Computed after every child's visibility is set, so it reflects
                                // the filter that was just applied.
                                HasVisibleChildren = Children.Any(m => m.IsVisible);
                        }
                        else
                        {
                                // With no real children to test, the node falls back to scanning
                                // the layers, which reads VisibleQuotations rather than the
                                // quotations argument.
                                HasVisibleChildren = HasReferencesForChildren;
                        }
                }

                public override void RefreshTagFilter(IEnumerable<Tag> tags)
                {
                        // Tag filters are only passed down to real children; an unloaded node has
                        // none, so the call does nothing.
                        if (IsLeaf || !Loaded)
                                return;

                        foreach (var child in Children)
                        {
                                child.RefreshTagFilter(tags);
                        }
                }

                public override void RefreshMemoFilter(IEnumerable<Memo> memos)
                {
                        // Same rule as the tag filter: memo filtering reaches only children that
                        // have been loaded.
                        if (IsLeaf || !Loaded)
                                return;

                        foreach (var child in Children)
                        {
                                child.RefreshMemoFilter(memos);
                        }
                }

                /// <summary>
                /// Reconciles the cache with the active layer, matching quotations with ==.
                /// Example: if the cache holds models for A and B and the layer now holds B and C,
                /// then A's model is dropped, B's model is kept, and a model for C is appended.
                /// Models are appended, so the cache order can differ from the layer order. When
                /// there is no Document or no active layer, the method returns and leaves the cache
                /// unchanged rather than emptied.
                /// </summary>
                private void LoadQuotations()
                {
                        if (Quotations == null)
                        {
                                Quotations = new List<QuotationViewModel>();
                        }

                        var doc = Entity as Document;
                        if (doc == null)
                                return;

                        var layer = doc.ActiveLayer();
                        if (layer == null)
                                return;

                        var projectVm = Parent as ProjectViewModel;
                        if (projectVm != null)
                        {
                                // Runs only when the parent is a ProjectViewModel, and before
                                // reconciling and filtering, so the project's visible quotations
                                // and tags are refreshed first.
                                projectVm.UpdateVisibleQuotations();
                                projectVm.UpdateVisibleTags();
                        }

                        List<Quotation> newQuotations = layer.Quotations.ToList();

                        List<Quotation> reallyNewQuotations = new List<Quotation>();
                        foreach (var quotation in newQuotations)
                        {
                                // Each lookup scans the whole cache, so reconciling is quadratic
                                // in the number of quotations.
                                if (!Quotations.Any(qm => qm.Quotation == quotation))
                                {
                                        reallyNewQuotations.Add(quotation);
                                }
                        }

                        var outdatedQuotations = new List<QuotationViewModel>();
                        foreach (var model in Quotations)
                        {
                                if (!newQuotations.Any(q => q == model.Quotation))
                                {
                                        outdatedQuotations.Add(model);
                                }
                        }

                        // Outdated models are collected first and removed afterwards, because
                        // removing them while iterating the list would throw.
                        foreach (var qm in outdatedQuotations)
                        {
                                Quotations.Remove(qm);
                        }

                        foreach (var quot in reallyNewQuotations)
                        {
                                Quotations.Add(new QuotationViewModel(this, quot));
                        }
                }

                /// <summary>
                /// Filters every cached model in place and returns a new collection that copies the
                /// list, so later changes to the cache do not change the returned children.
                /// </summary>
                private ObservableCollection<ObjectExplorerTreeViewModel> GetFilteredQuotations()
                {
                        foreach (var quotationViewModel in Quotations)
                        {
                                ApplyFilter(quotationViewModel, VisibleQuotations);
                        }
                
                        return new ObservableCollection<ObjectExplorerTreeViewModel>(Quotations);
                }

        }
}
