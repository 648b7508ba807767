/*
 * Keeps the editor's view state: selection, style, color and relation settings, and the
 * three-state "show" toggles for each kind of node. Most properties are read and written through
 * GetValue/SetValue with a matching ...Property key. The two selection flags instead use backing
 * fields and raise OnPropertyChanged only when the value changes. The Update... methods scan
 * NodeViewModels and set an Enabled/Intermediate (or Visible/Intermediate) pair per kind: all true
 * gives Enabled true, all false gives false, and a mix gives Enabled false with Intermediate true.
 * SetShowProperties then copies the resolved flags onto a NetworkViewNodeDescription for one
 * entity.
 */
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public partial class EditorVM : ViewModel
    {
        /// <summary>
        /// Relation types offered for links, stored under LinkRelationTypesProperty; the getter
        /// casts whatever is stored to an ObservableCollection of RelationType.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RENVETIX.ElsaTia.Model.CoreModel.RelationType> LinkRelationTypes
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<RENVETIX.ElsaTia.Model.CoreModel.RelationType>)GetValue(LinkRelationTypesProperty); }
            set { SetValue(LinkRelationTypesProperty, value); }
        }
        /// <summary>
        /// Current graph selection, stored under SelectionProperty and cast back to yWorks
        /// IGraphSelection on read.
        /// </summary>
        public yWorks.Controls.IGraphSelection Selection
        {
            get { return (yWorks.Controls.IGraphSelection)GetValue(SelectionProperty); }
            set { SetValue(SelectionProperty, value); }
        }
        /// <summary>
        /// Selection flag kept in a plain field rather than GetValue/SetValue, so it raises its
        /// change notification by hand.
        /// </summary>
        public bool HasEmptyNodeSelection
        {
            get { return _HasEmptyNodeSelection; }
            set
            {
                // The comparison must come before the assignment; once the field holds the new
                // value it always equals value and no notification would ever fire. Setting true
                // twice in a row raises one notification, not two.
                bool changed = _HasEmptyNodeSelection != value;
                _HasEmptyNodeSelection = value;
                if (changed)
                    OnPropertyChanged(nameof(HasEmptyNodeSelection));
            }
        }
        /// <summary>
        /// Same pattern as HasEmptyNodeSelection: the field is always written, but listeners hear
        /// about it only on an actual change.
        /// </summary>
        public bool HasGroupableSelection
        {
            get { return _HasGroupableSelection; }
            set
            {
                bool changed = _HasGroupableSelection != value;
                _HasGroupableSelection = value;
                if (changed)
                    OnPropertyChanged(nameof(HasGroupableSelection));
            }
        }
        /// <summary>
        /// Get-only, so it can only be assigned during construction.
        /// </summary>
        public StyleRepository StyleRepository { get; }
        /// <summary>
        /// Plain auto-properties: unlike their GetValue/SetValue neighbours, assigning
        /// StylePolicies or CurrentStylePolicyName raises no change notification from this code.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<StylePolicy> StylePolicies { get; set; }
        public string CurrentStylePolicyName { get; set; }
        /// <summary>
        /// Active style policy, stored under CurrentStylePolicyProperty; declared nullable.
        /// </summary>
        public StylePolicy? CurrentStylePolicy
        {
            get { return (StylePolicy)GetValue(CurrentStylePolicyProperty); }
            set { SetValue(CurrentStylePolicyProperty, value); }
        }
        /// <summary>
        /// Project-level color definitions, stored under ColorDefinitionsProperty and cast back to
        /// the relationship-set type on read.
        /// </summary>
        public RENVETIX.ElsaTia.Model.Internals.ProjectLibraryObjectRelationshipSet<RENVETIX.ElsaTia.Model.CoreModel.ColorDefinition, RENVETIX.ElsaTia.Model.CoreModel.Project>? ColorDefinitions
        {
            get { return (RENVETIX.ElsaTia.Model.Internals.ProjectLibraryObjectRelationshipSet<RENVETIX.ElsaTia.Model.CoreModel.ColorDefinition, RENVETIX.ElsaTia.Model.CoreModel.Project>)GetValue(ColorDefinitionsProperty); }
            set { SetValue(ColorDefinitionsProperty, value); }
        }
        /// <summary>
        /// Relation type kept under HyperlinkRelationProperty, separate from LinkRelation below.
        /// </summary>
        public RENVETIX.ElsaTia.Model.CoreModel.RelationType? HyperlinkRelation
        {
            get { return (RENVETIX.ElsaTia.Model.CoreModel.RelationType)GetValue(HyperlinkRelationProperty); }
            set { SetValue(HyperlinkRelationProperty, value); }
        }
        /// <summary>
        /// Relation type kept under LinkRelationProperty; the getter casts the stored value to
        /// RelationType.
        /// </summary>
        public RENVETIX.ElsaTia.Model.CoreModel.RelationType? LinkRelation
        {
            get { return (RENVETIX.ElsaTia.Model.CoreModel.RelationType)GetValue(LinkRelationProperty); }
            set { SetValue(LinkRelationProperty, value); }
        }
        /// <summary>
        /// Bool flag stored under OverviewEnabledProperty; the getter unboxes the stored value to
        /// bool.
        /// </summary>
        public bool OverviewEnabled
        {
            get { return (bool)GetValue(OverviewEnabledProperty); }
            set { SetValue(OverviewEnabledProperty, value); }
        }
        /// <summary>
        /// Each kind has an Enabled/Intermediate pair forming a three-state toggle: (true, false)
        /// means every node shows it, (false, false) means none do, and (false, true) means a mix.
        /// The update methods in this class never leave both true.
        /// </summary>
        public bool IsShowDocumentCommentsEnabled
        {
            get { return (bool)GetValue(IsShowDocumentCommentsEnabledProperty); }
            set { SetValue(IsShowDocumentCommentsEnabledProperty, value); }
        }
        /// <summary>
        /// Set to true only when some documents show their comment and others don't; Enabled is
        /// false in that case.
        /// </summary>
        public bool IsShowDocumentCommentsIntermediate
        {
            get { return (bool)GetValue(IsShowDocumentCommentsIntermediateProperty); }
            set { SetValue(IsShowDocumentCommentsIntermediateProperty, value); }
        }
        /// <summary>
        /// Comment toggle pair for quotation nodes, resolved by the same all/none/mixed rule as
        /// documents.
        /// </summary>
        public bool IsShowQuotationCommentsEnabled
        {
            get { return (bool)GetValue(IsShowQuotationCommentsEnabledProperty); }
            set { SetValue(IsShowQuotationCommentsEnabledProperty, value); }
        }
        public bool IsShowQuotationCommentsIntermediate
        {
            get { return (bool)GetValue(IsShowQuotationCommentsIntermediateProperty); }
            set { SetValue(IsShowQuotationCommentsIntermediateProperty, value); }
        }
        /// <summary>
        /// Comment toggle pair for code nodes; UpdateViewProperties resolves it together with the
        /// groundedness and density pairs.
        /// </summary>
        public bool IsShowCodeCommentsEnabled
        {
            get { return (bool)GetValue(IsShowCodeCommentsEnabledProperty); }
            set { SetValue(IsShowCodeCommentsEnabledProperty, value); }
        }
        public bool IsShowCodeCommentsIntermediate
        {
            get { return (bool)GetValue(IsShowCodeCommentsIntermediateProperty); }
            set { SetValue(IsShowCodeCommentsIntermediateProperty, value); }
        }
        /// <summary>
        /// Comment toggle pair for memo nodes.
        /// </summary>
        public bool IsShowMemoCommentsEnabled
        {
            get { return (bool)GetValue(IsShowMemoCommentsEnabledProperty); }
            set { SetValue(IsShowMemoCommentsEnabledProperty, value); }
        }
        public bool IsShowMemoCommentsIntermediate
        {
            get { return (bool)GetValue(IsShowMemoCommentsIntermediateProperty); }
            set { SetValue(IsShowMemoCommentsIntermediateProperty, value); }
        }
        /// <summary>
        /// Comment toggle pair for group nodes.
        /// </summary>
        public bool IsShowGroupCommentsEnabled
        {
            get { return (bool)GetValue(IsShowGroupCommentsEnabledProperty); }
            set { SetValue(IsShowGroupCommentsEnabledProperty, value); }
        }
        public bool IsShowGroupCommentsIntermediate
        {
            get { return (bool)GetValue(IsShowGroupCommentsIntermediateProperty); }
            set { SetValue(IsShowGroupCommentsIntermediateProperty, value); }
        }
        /// <summary>
        /// Comment toggle pair for network-view nodes; only UpdateIsShowCommentProperty resolves it
        /// here, not UpdateViewProperties.
        /// </summary>
        public bool IsShowNetworkCommentsEnabled
        {
            get { return (bool)GetValue(IsShowNetworkCommentsEnabledProperty); }
            set { SetValue(IsShowNetworkCommentsEnabledProperty, value); }
        }
        public bool IsShowNetworkCommentsIntermediate
        {
            get { return (bool)GetValue(IsShowNetworkCommentsIntermediateProperty); }
            set { SetValue(IsShowNetworkCommentsIntermediateProperty, value); }
        }
        /// <summary>
        /// Resolves the comment toggle pair for a single entity kind from the current
        /// NodeViewModels. Kinds without a case (for example Project) change nothing. If no node of
        /// the given kind exists, both flags keep their previous values.
        /// </summary>
        public void UpdateIsShowCommentProperty(RENVETIX.ElsaTia.Model.CoreModel.EntityType entityType)
        {
            switch (entityType)
            {
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Document:
                    {
                        // Where keeps only DocumentVM nodes and OfType casts them. The query is
                        // lazy, so each Any and All below walks NodeViewModels again.
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM> documentVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM));
                        // update show comment property
                        if (documentVMs.Any())
                        {
                            // Intermediate is cleared first so that only the mixed branch leaves
                            // it true. For example, with three documents, two showing comments and
                            // one not: the first All fails, the second All fails, so Enabled
                            // becomes false and Intermediate becomes true.
                            IsShowDocumentCommentsIntermediate = false;
                            // All is only reached on a non-empty sequence, so "every node visible"
                            // cannot hold vacuously here.
                            if (documentVMs.All(d => d.IsCommentVisible))
                                IsShowDocumentCommentsEnabled = true;
                            else if (documentVMs.All(d => !d.IsCommentVisible))
                                IsShowDocumentCommentsEnabled = false;
                            else
                            {
                                IsShowDocumentCommentsEnabled = false;
                                IsShowDocumentCommentsIntermediate = true;
                            }
                        }
                        break;
                    }
                // Code nodes follow the same all/none/mixed resolution, writing the code comment
                // pair.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Code:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM> codeVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM));
                        // update show comment property
                        if (codeVMs.Any())
                        {
                            IsShowCodeCommentsIntermediate = false;
                            if (codeVMs.All(c => c.IsCommentVisible))
                                IsShowCodeCommentsEnabled = true;
                            else if (codeVMs.All(c => !c.IsCommentVisible))
                                IsShowCodeCommentsEnabled = false;
                            else
                            {
                                IsShowCodeCommentsEnabled = false;
                                IsShowCodeCommentsIntermediate = true;
                            }
                        }
                        break;
                    }
                // Memo nodes use the same rule on the memo comment pair.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Memo:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM> memoVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM));
                        // update show comment property
                        if (memoVMs.Any())
                        {
                            IsShowMemoCommentsIntermediate = false;
                            if (memoVMs.All(m => m.IsCommentVisible))
                                IsShowMemoCommentsEnabled = true;
                            else if (memoVMs.All(m => !m.IsCommentVisible))
                                IsShowMemoCommentsEnabled = false;
                            else
                            {
                                IsShowMemoCommentsEnabled = false;
                                IsShowMemoCommentsIntermediate = true;
                            }
                        }
                        break;
                    }
                // Quotation nodes use the same rule on the quotation comment pair.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Quotation:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM> quotationVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM));
                        // update show comment property
                        if (quotationVMs.Any())
                        {
                            IsShowQuotationCommentsIntermediate = false;
                            if (quotationVMs.All(q => q.IsCommentVisible))
                                IsShowQuotationCommentsEnabled = true;
                            else if (quotationVMs.All(q => !q.IsCommentVisible))
                                IsShowQuotationCommentsEnabled = false;
                            else
                            {
                                IsShowQuotationCommentsEnabled = false;
                                IsShowQuotationCommentsIntermediate = true;
                            }
                        }
                        break;
                    }
                // Network-view nodes are collected and resolved into the network comment pair.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.NetworkView:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NetworkViewVM> networkViewVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NetworkViewVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NetworkViewVM));
                        // update show comment property
                        if (networkViewVMs.Any())
                        {
                            IsShowNetworkCommentsIntermediate = false;
                            if (networkViewVMs.All(q => q.IsCommentVisible))
                                IsShowNetworkCommentsEnabled = true;
                            else if (networkViewVMs.All(q => !q.IsCommentVisible))
                                IsShowNetworkCommentsEnabled = false;
                            else
                            {
                                IsShowNetworkCommentsEnabled = false;
                                IsShowNetworkCommentsIntermediate = true;
                            }
                        }
                        break;
                    }
                // Group nodes are resolved into the group comment pair.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Group:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.GroupVM> groupVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.GroupVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.GroupVM));
                        // update show comment property
                        if (groupVMs.Any())
                        {
                            IsShowGroupCommentsIntermediate = false;
                            if (groupVMs.All(g => g.IsCommentVisible))
                                IsShowGroupCommentsEnabled = true;
                            else if (groupVMs.All(g => !g.IsCommentVisible))
                                IsShowGroupCommentsEnabled = false;
                            else
                            {
                                IsShowGroupCommentsEnabled = false;
                                IsShowGroupCommentsIntermediate = true;
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Resolves the preview toggle pair for one entity kind. Only Document, Memo and Quotation
        /// have preview pairs; any other kind leaves everything unchanged, as does a kind with no
        /// nodes present.
        /// </summary>
        public void UpdateIsShowPreviewProperty(RENVETIX.ElsaTia.Model.CoreModel.EntityType entityType)
        {
            switch (entityType)
            {
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Document:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM> documentVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM));
                        if (documentVMs.Any())
                        {
                            // Cleared first so it ends true only when some documents show a
                            // preview and others don't.
                            IsDocumentPreviewIntermediate = false;
                            if (documentVMs.All(d => d.IsPreviewVisible))
                                IsDocumentPreviewVisible = true;
                            else if (documentVMs.All(d => !d.IsPreviewVisible))
                                IsDocumentPreviewVisible = false;
                            else
                            {
                                IsDocumentPreviewVisible = false;
                                IsDocumentPreviewIntermediate = true;
                            }
                        }
                        break;
                    }
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Memo:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM> memoVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM));
                        if (memoVMs.Any())
                        {
                            // Memo previews: two memos, one previewed and one not, give
                            // IsMemoPreviewVisible false and IsMemoPreviewIntermediate true.
                            IsMemoPreviewIntermediate = false;
                            if (memoVMs.All(m => m.IsPreviewVisible))
                                IsMemoPreviewVisible = true;
                            else if (memoVMs.All(m => !m.IsPreviewVisible))
                                IsMemoPreviewVisible = false;
                            else
                            {
                                IsMemoPreviewVisible = false;
                                IsMemoPreviewIntermediate = true;
                            }
                        }
                        break;
                    }
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Quotation:
                    {
                        System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM> quotationVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM>(System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM));
                        if (quotationVMs.Any())
                        {
                            // Quotation previews are resolved the same way.
                            IsQuotationPreviewIntermediate = false;
                            if (quotationVMs.All(q => q.IsPreviewVisible))
                                IsQuotationPreviewVisible = true;
                            else if (quotationVMs.All(q => !q.IsPreviewVisible))
                                IsQuotationPreviewVisible = false;
                            else
                            {
                                IsQuotationPreviewVisible = false;
                                IsQuotationPreviewIntermediate = true;
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Recomputes, in one pass, every toggle that depends on the current nodes. It covers
        /// preview and comment pairs for documents, memos and quotations, comment pairs for groups
        /// and codes, and groundedness and density pairs for codes. Each kind writes its own
        /// properties, so the order of the blocks does not matter. A kind with no nodes keeps its
        /// previous flags.
        /// </summary>
        internal void UpdateViewProperties()
        {
            System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM> documentNodeVMs = System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM);
            // The outer check filters by type and the inner one checks the cast sequence built
            // from it, so both are true together.
            if (System.Linq.Enumerable.Any(documentNodeVMs))
            {
                System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM> documentVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.DocumentVM>(documentNodeVMs);
                if (System.Linq.Enumerable.Any(documentVMs))
                {
                    IsDocumentPreviewIntermediate = false;
                    if (System.Linq.Enumerable.All(documentVMs, d => d.IsPreviewVisible))
                        IsDocumentPreviewVisible = true;
                    else if (System.Linq.Enumerable.All(documentVMs, d => !d.IsPreviewVisible))
                        IsDocumentPreviewVisible = false;
                    else
                    {
                        IsDocumentPreviewVisible = false;
                        IsDocumentPreviewIntermediate = true;
                    }
                    // The comment pair is resolved separately from the preview pair over the same
                    // documents. A document can show a preview without a comment, so the two pairs
                    // can disagree.
                    IsShowDocumentCommentsIntermediate = false;
                    if (System.Linq.Enumerable.All(documentVMs, d => d.IsCommentVisible))
                        IsShowDocumentCommentsEnabled = true;
                    else if (System.Linq.Enumerable.All(documentVMs, d => !d.IsCommentVisible))
                        IsShowDocumentCommentsEnabled = false;
                    else
                    {
                        IsShowDocumentCommentsEnabled = false;
                        IsShowDocumentCommentsIntermediate = true;
                    }
                }
            }
            // Memo block: resolves the memo preview pair, then the memo comment pair.
            System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM> memoNodeVMs = System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM);
            if (System.Linq.Enumerable.Any(memoNodeVMs))
            {
                System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM> memoVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.MemoVM>(memoNodeVMs);
                if (System.Linq.Enumerable.Any(memoVMs))
                {
                    IsMemoPreviewIntermediate = false;
                    if (System.Linq.Enumerable.All(memoVMs, m => m.IsPreviewVisible))
                        IsMemoPreviewVisible = true;
                    else if (System.Linq.Enumerable.All(memoVMs, m => !m.IsPreviewVisible))
                        IsMemoPreviewVisible = false;
                    else
                    {
                        IsMemoPreviewVisible = false;
                        IsMemoPreviewIntermediate = true;
                    }
                    IsShowMemoCommentsIntermediate = false;
                    if (System.Linq.Enumerable.All(memoVMs, m => m.IsCommentVisible))
                        IsShowMemoCommentsEnabled = true;
                    else if (System.Linq.Enumerable.All(memoVMs, m => !m.IsCommentVisible))
                        IsShowMemoCommentsEnabled = false;
                    else
                    {
                        IsShowMemoCommentsEnabled = false;
                        IsShowMemoCommentsIntermediate = true;
                    }
                }
            }
            // Quotation block: resolves the quotation preview pair, then the quotation comment
            // pair.
            System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM> quotationNodeVMs = System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM);
            if (System.Linq.Enumerable.Any(quotationNodeVMs))
            {
                System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM> quotationVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.QuotationVM>(quotationNodeVMs);
                if (System.Linq.Enumerable.Any(quotationVMs))
                {
                    IsQuotationPreviewIntermediate = false;
                    if (System.Linq.Enumerable.All(quotationVMs, q => q.IsPreviewVisible))
                        IsQuotationPreviewVisible = true;
                    else if (System.Linq.Enumerable.All(quotationVMs, q => !q.IsPreviewVisible))
                        IsQuotationPreviewVisible = false;
                    else
                    {
                        IsQuotationPreviewVisible = false;
                        IsQuotationPreviewIntermediate = true;
                    }
                    IsShowQuotationCommentsIntermediate = false;
                    if (System.Linq.Enumerable.All(quotationVMs, q => q.IsCommentVisible))
                        IsShowQuotationCommentsEnabled = true;
                    else if (System.Linq.Enumerable.All(quotationVMs, q => !q.IsCommentVisible))
                        IsShowQuotationCommentsEnabled = false;
                    else
                    {
                        IsShowQuotationCommentsEnabled = false;
                        IsShowQuotationCommentsIntermediate = true;
                    }
                }
            }
            // Groups have no preview pair here, only comments.
            System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM> groupNodeVMs = System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.GroupVM);
            if (System.Linq.Enumerable.Any(groupNodeVMs))
            {
                System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.GroupVM> groupVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.GroupVM>(groupNodeVMs);
                if (System.Linq.Enumerable.Any(groupVMs))
                {
                    IsShowGroupCommentsIntermediate = false;
                    if (System.Linq.Enumerable.All(groupVMs, g => g.IsCommentVisible))
                        IsShowGroupCommentsEnabled = true;
                    else if (System.Linq.Enumerable.All(groupVMs, g => !g.IsCommentVisible))
                        IsShowGroupCommentsEnabled = false;
                    else
                    {
                        IsShowGroupCommentsEnabled = false;
                        IsShowGroupCommentsIntermediate = true;
                    }
                }
                else
                {
                    IsShowGroupCommentsEnabled = false;
                    this.IsShowGroupCommentsIntermediate = false;
                }
            }
            // Code block: besides comments, it resolves the groundedness and density toggles from
            // each code's Frequencies.
            System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM> codeNodeVMs = System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM);
            if (System.Linq.Enumerable.Any(codeNodeVMs))
            {
                System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM> codeVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM>(codeNodeVMs);
                if (System.Linq.Enumerable.Any(codeVMs))
                {
                    IsShowCodeCommentsIntermediate = false;
                    if (System.Linq.Enumerable.All(codeVMs, c => c.IsCommentVisible))
                        IsShowCodeCommentsEnabled = true;
                    else if (System.Linq.Enumerable.All(codeVMs, c => !c.IsCommentVisible))
                        IsShowCodeCommentsEnabled = false;
                    else
                    {
                        IsShowCodeCommentsEnabled = false;
                        IsShowCodeCommentsIntermediate = true;
                    }
                    // Groundedness pair: Enabled when every code's Frequencies reports
                    // HasGroundedness, Intermediate when only some do.
                    IsShowGroundednessIntermediate = false;
                    if (System.Linq.Enumerable.All(codeVMs, c => c.Frequencies.HasGroundedness))
                        IsShowGroundednessEnabled = true;
                    else if (System.Linq.Enumerable.All(codeVMs, c => !c.Frequencies.HasGroundedness))
                        IsShowGroundednessEnabled = false;
                    else
                    {
                        IsShowGroundednessEnabled = false;
                        IsShowGroundednessIntermediate = true;
                    }
                    // Density pair, same rule applied to Frequencies.HasDensity. For example, two
                    // codes where only one has density give Enabled false and Intermediate true.
                    IsShowDensityIntermediate = false;
                    if (System.Linq.Enumerable.All(codeVMs, c => c.Frequencies.HasDensity))
                        IsShowDensityEnabled = true;
                    else if (System.Linq.Enumerable.All(codeVMs, c => !c.Frequencies.HasDensity))
                        IsShowDensityEnabled = false;
                    else
                    {
                        IsShowDensityEnabled = false;
                        IsShowDensityIntermediate = true;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the editor's resolved toggles onto a node description, according to the entity's
        /// type. Only the Enabled/Visible half of each pair is used, so a mixed state writes false.
        /// For example, memos with mixed comments give IsShowMemoCommentsEnabled false, and so
        /// ShowComment becomes false.
        /// </summary>
        void SetShowProperties(RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews.NetworkViewNodeDescription description, RENVETIX.ElsaTia.Model.CoreModel.Entity entity)
        {
            // These three are reset first so that kinds which never set them end with false.
            // ShowComment is not reset, so Project and any kind without a case keep whatever
            // ShowComment the description already had.
            description.ShowPreview = false;
            description.ShowDensity = false;
            description.ShowGrounding = false;
            switch (entity.EntityType)
            {
                // Groups carry only a comment flag.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Group:
                    {
                        description.ShowComment = IsShowGroupCommentsEnabled;
                        break;
                    }
                // Documents take both preview and comment flags.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Document:
                    {
                        description.ShowPreview = IsDocumentPreviewVisible;
                        description.ShowComment = IsShowDocumentCommentsEnabled;
                        break;
                    }
                // Memos take both preview and comment flags.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Memo:
                    {
                        description.ShowPreview = IsMemoPreviewVisible;
                        description.ShowComment = IsShowMemoCommentsEnabled;
                        break;
                    }
                // Quotations take both preview and comment flags.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Quotation:
                    {
                        description.ShowPreview = IsQuotationPreviewVisible;
                        description.ShowComment = IsShowQuotationCommentsEnabled;
                        break;
                    }
                // Codes get comment, density and grounding flags but no preview; ShowGrounding is
                // fed from the groundedness toggle.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Code:
                    {
                        description.ShowComment = IsShowCodeCommentsEnabled;
                        description.ShowDensity = IsShowDensityEnabled;
                        description.ShowGrounding = IsShowGroundednessEnabled;
                        break;
                    }
                // Network-view nodes take only the network comment flag.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.NetworkView:
                    {
                        description.ShowComment = IsShowNetworkCommentsEnabled;
                        break;
                    }
                // Project nodes share the code nodes' density and groundedness toggles but get no
                // comment flag from here.
                case RENVETIX.ElsaTia.Model.CoreModel.EntityType.Project:
                    {
                        description.ShowDensity = IsShowDensityEnabled;
                        description.ShowGrounding = IsShowGroundednessEnabled;
                        break;
                    }
            }
        }
        /// <summary>
        /// Snap flag stored under IsSnapActivatedProperty and unboxed to bool on read.
        /// </summary>
        public bool IsSnapActivated
        {
            get { return (bool)GetValue(IsSnapActivatedProperty); }
            set { SetValue(IsSnapActivatedProperty, value); }
        }
        /// <summary>
        /// Recomputes only the groundedness pair from the current code nodes, leaving the code
        /// comment and density pairs untouched. With no code nodes, both groundedness flags keep
        /// their previous values.
        /// </summary>
        public void UpdateIsGroundednessProperty()
        {
            System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM> codeNodeVMs = System.Linq.Enumerable.Where<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.NodeVM>(NodeViewModels, n => n is RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM);
            if (System.Linq.Enumerable.Any(codeNodeVMs))
            {
                // The outer Any on the type-filtered nodes already ensures this sequence is
                // non-empty before All runs.
                System.Collections.Generic.IEnumerable<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM> codeVMs = System.Linq.Enumerable.OfType<RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels.CodeVM>(codeNodeVMs);
                {
                    // Cleared first so that Intermediate ends true only when some codes have
                    // groundedness and others don't.
                    IsShowGroundednessIntermediate = false;
                    if (System.Linq.Enumerable.All(codeVMs, c => c.Frequencies.HasGroundedness))
                        IsShowGroundednessEnabled = true;
                    else if (System.Linq.Enumerable.All(codeVMs, c => !c.Frequencies.HasGroundedness))
                        IsShowGroundednessEnabled = false;
                    else
                    {
                        IsShowGroundednessEnabled = false;
                        IsShowGroundednessIntermediate = true;
                    }
                }
            }
        }
    }
}
