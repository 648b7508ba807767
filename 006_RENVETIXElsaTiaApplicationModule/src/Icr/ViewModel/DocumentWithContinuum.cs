/*
 * Shared base for documents shown against a continuum. It keeps the selection state, the
 * highlighted quotation range and the coefficient text as WPF dependency properties. It owns the
 * document's semantic domains and a separate list source that also holds an add-entry. It follows
 * semantic domain definitions being added to or removed from the main model by adding or removing
 * its own domains. A nested drop client turns tags or tag groups dragged onto the document into a
 * new semantic domain with code definitions for each tag. Subclasses supply how quotations are
 * found and located.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using IEventListener=RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting.IEventListener;
using Range=RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

public abstract class DocumentWithContinuum : DocumentBase, ISelectableItem, IEventListener, IItemWithCoefficient
{
    public static readonly DependencyProperty ContinuumProperty =
        DependencyProperty.Register(nameof(Continuum), typeof(BusinessFramework.Analysis.Continuum), typeof(DocumentWithContinuum), new PropertyMetadata(default(BusinessFramework.Analysis.Continuum)));

    public BusinessFramework.Analysis.Continuum Continuum
    {
        get => (BusinessFramework.Analysis.Continuum)GetValue(ContinuumProperty);
        protected set => SetValue(ContinuumProperty, value);
    }

    public static readonly DependencyProperty IsSelectedProperty =
        DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(DocumentWithContinuum), new PropertyMetadata(default(bool)));

    public virtual bool IsTotal => false;

    public DocumentWithContinuum(Main mainModel) : base(mainModel)
    {
        SelectItemCommand = new GenericCommand(SelectItem_Execute);
        // SemanticDomains holds only real domains, while the list source gets an AddSemanticDomain
        // entry up front, so the list source is never empty.
        SemanticDomains = [];
        SemanticDomainsListSource = [];
        DropClient = new DropClientImplementation(this);
        SemanticDomainsListSource.Add(new AddSemanticDomain(this));
    }

    public ICommand SelectItemCommand { get; }
    private void SelectItem_Execute()
    {
        MainModel.SelectItem(this);
    }

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    IEnumerable<Quotation> ISelectableItem.GetQuotations()
    {
        // Coder users are gathered once. A quotation then counts when any incoming link comes from
        // a Tag and was created by one of those users.
        var users = MainModel.Coders.Select(o => o.User).ToList();
        return GetQuotations((quotation, link, source) => source is Tag && users.Contains(link.Creator));
    }

    public abstract IEnumerable<Quotation> GetQuotationsAtPosition(double relativePosition, IEnumerable<Quotation>? quotations = null);
    internal abstract IEnumerable<Quotation> GetQuotations(Func<Quotation, Link, Model.CoreModel.Entity, bool> predicate);

    /// <summary>
    /// Document.OnSelectedQuotation sets this to the selected quotation's unit range, or to null
    /// when the selection belongs to another document.
    /// </summary>
    public static readonly DependencyProperty SelectedQuotationRangeProperty =
        DependencyProperty.Register(nameof(SelectedQuotationRange), typeof(Range?), typeof(DocumentWithContinuum), new PropertyMetadata(default(Range?)));

    public Range? SelectedQuotationRange
    {
        get => (Range?)GetValue(SelectedQuotationRangeProperty);
        set => SetValue(SelectedQuotationRangeProperty, value);
    }

    DocumentWithContinuum ISelectableItem.Document => this;

    /// <summary>
    /// Holds the AddSemanticDomain entry next to other SemanticDomainBase items; Accept visits only
    /// the AddSemanticDomain entries from this list.
    /// </summary>
    public ObservableCollection<SemanticDomainBase> SemanticDomainsListSource { get; }

    public ObservableCollection<SemanticDomain> SemanticDomains { get; }

    /// <summary>
    /// Creates a new definition on the main model first, then a domain for this document based on
    /// that definition.
    /// </summary>
    public SemanticDomain AddSemanticDomain()
    {
        var definition = MainModel.AddSemanticDomainDefinition();
        return MainModel.AddSemanticDomain(this, definition);
    }

    public IDropClientViewModel DropClient { get; }

    private class DropClientImplementation : IDropClientViewModel
    {
        readonly DocumentWithContinuum Owner;
        public DropClientImplementation(DocumentWithContinuum owner)
        {
            Owner = owner;
        }

        public DragDropEffects PerformDrop(DragEventArgs e)
        {
            // Dropped data is read through the main model's session.
            var data = e.Data.GetSessionData(Owner.MainModel.Session);

            var tags = new List<Tag>();
            // Collects the unused dropped tags plus every tag of each unused dropped group. Group
            // members are not checked one by one; only the group must be unused.
            tags.AddRange(GetTags(data));
            tags.AddRange(GetTagsInGroups(data));

            // Only a non-empty result creates a domain. A drop with no usable tags changes nothing
            // and reports None.
            if (tags.Any())
            {
                var domain = Owner.AddSemanticDomain();

                // Codes are added in tag name order, with one AddCodeDefinitions and one AddCodes
                // call per tag.
                foreach (var tag in tags.OrderBy(item => item.Name))
                {
                    var definitions = Owner.MainModel.AddCodeDefinitions(domain.Definition, tag);
                    Owner.MainModel.AddCodes(domain, definitions);
                }

                return DragDropEffects.Copy;
            }

            return DragDropEffects.None;
        }

        public DragDropEffects? QueryDrop(DragEventArgs e)
        {
            // Runs the same tag collection as PerformDrop without changing the model, so the
            // reported effect matches what a drop would do.
            var data = e.Data.GetSessionData(Owner.MainModel.Session);

            var tags = new List<Tag>();
            tags.AddRange(GetTags(data));
            tags.AddRange(GetTagsInGroups(data));

            if (tags.Any())
            {
                return DragDropEffects.Copy;
            }

            return DragDropEffects.None;
        }

        /// <summary>
        /// A tag counts as used when any semantic domain definition already has a CodeTagDefinition
        /// wrapping it. The group overload below compares by reference instead.
        /// </summary>
        bool IsNotUsed(Tag tag)
        {
            return Owner.MainModel.SemanticDomainDefinitions.Any(domain => domain.Codes.OfType<CodeTagDefinition>().Any(code => code.WrappedTag == tag)) == false;
        }
        bool IsNotUsed(TagGroup tagGroup)
        {
            return Owner.MainModel.SemanticDomainDefinitions.Any(domain => domain.Codes.OfType<CodeTagGroupDefinition>().Any(group => ReferenceEquals(group.WrappedGroup, tagGroup))) == false;
        }

        IEnumerable<Tag> GetTags(IDragDropData data)
        {
            return (data.GetItems<Tag>() ?? []).Where(c => IsNotUsed(c));
        }
        List<Tag> GetTagsInGroups(IDragDropData data)
        {
            // Missing items are treated as empty, so a drop without groups yields an empty list.
            var groups = data.GetItems<TagGroup>() ?? [];
            groups = groups.Where(g => IsNotUsed(g));
            if (groups.Any())
            {
                var tags = new List<Tag>();
                foreach (var tagGroup in groups)
                {
                    tags.AddRange(tagGroup.AllEntities);
                }
                return tags;
            }
            return [];
        }
    }

    public static readonly DependencyProperty CoefficientTextProperty =
        DependencyProperty.Register(nameof(CoefficientText), typeof(Inline), typeof(DocumentWithContinuum), new PropertyMetadata(default(Inline)));

    /// <summary>
    /// A plain property, unlike CoefficientText; Document.Export writes it to the export model.
    /// </summary>
    public double Coefficient { get; set; }

    public Inline CoefficientText
    {
        get => (Inline)GetValue(CoefficientTextProperty);
        set => SetValue(CoefficientTextProperty, value);
    }

    internal virtual void Accept(IModelVisitor visitor)
    {
        foreach (var domain in SemanticDomains)
        {
            domain.Accept(visitor);
        }

        // AddSemanticDomain entries are visited only by extended visitors, and only after all
        // semantic domains.
        if (visitor is IExtendedModelVisitor extendedVisitor)
        {
            foreach (var item in SemanticDomainsListSource.OfType<AddSemanticDomain>())
            {
                item.Accept(extendedVisitor);
            }
        }
    }

    void IEventListener.OnSemanticDomainDefinitionAdded(SemanticDomainDefinition definition)
    {
        MainModel.AddSemanticDomain(this, definition);
    }
    void IEventListener.OnSemanticDomainDefinitionRemoved(SemanticDomainDefinition definition)
    {
        // The matches are copied with ToArray first, so the loop does not enumerate
        // SemanticDomains while domains are being removed through the main model.
        foreach (var domain in SemanticDomains.Where(domain => domain.Definition == definition).ToArray())
        {
            MainModel.RemoveSemanticDomain(domain);
        }
    }
}
