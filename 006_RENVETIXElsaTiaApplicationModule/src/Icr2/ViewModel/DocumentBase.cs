/*
 * Base for per-document rows of the Icr2 view model. It holds WPF dependency properties for the
 * continuum, expansion, selection and highlighted quotation range, plus a relevance metric and an
 * all-domains diversifying metric that the constructor creates. Derived classes supply the
 * quotation queries, and the ISelectableItem query runs the derived one with a predicate that
 * accepts everything. Definition events from the main model add or remove domains and then
 * re-aggregate the continuum codes. The new continuum then goes through SetContinuum, which
 * recalculates every metric. Accept passes a visitor to both document metrics and then to each
 * domain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;
using Range = RENVETIX.ElsaTia.Common.Range;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

public abstract class DocumentBase : ModelBase, ISelectableItem, IEventListener
{
    /// <summary>
    /// Dependency properties let bound views follow changes to these values.
    /// </summary>
    public static readonly DependencyProperty ContinuumProperty              = DependencyProperty.Register( nameof(Continuum), typeof(Continuum), typeof(DocumentBase) );
    /// <summary>
    /// Expansion starts collapsed, and each change calls back so the main model can refresh its
    /// detail display.
    /// </summary>
    public static readonly DependencyProperty IsExpandedProperty             = DependencyProperty.Register( nameof(IsExpanded), typeof(bool), typeof(DocumentBase), new PropertyMetadata( false, IsExpandedChanged ) );
    public static readonly DependencyProperty IsSelectedProperty             = DependencyProperty.Register( nameof(IsSelected), typeof(bool), typeof(DocumentBase) );
    /// <summary>
    /// Nullable, where null means no quotation range is highlighted.
    /// </summary>
    public static readonly DependencyProperty SelectedQuotationRangeProperty = DependencyProperty.Register( nameof(SelectedQuotationRange), typeof(Range?), typeof(DocumentBase) );
    public static readonly DependencyProperty RelevanceMetricProperty        = DependencyProperty.Register( nameof(RelevanceMetric), typeof(DocumentRelevanceMetric), typeof(DocumentBase), new PropertyMetadata( null ) );
    public static readonly DependencyProperty DiversifyingMetricProperty     = DependencyProperty.Register( nameof(DiversifyingMetric), typeof(DocumentAllDomainsMetric), typeof(DocumentBase), new PropertyMetadata( null ) );

    public abstract IEnumerable<Quotation> GetQuotationsAtPosition( double relativePosition, IEnumerable<Quotation> quotations = null );

    internal abstract IEnumerable<Quotation> GetQuotations( Func<Quotation, Tag, User, bool> predicate );

    public Main MainModel { get; }

    /// <summary>
    /// A null main model is rejected. The metrics and command are created here, so those properties
    /// are set on every instance.
    /// </summary>
    public DocumentBase( Main mainModel )
    {
        Contract.RequiresNotNull( mainModel, nameof(mainModel) );

        this.MainModel = mainModel;
        this.RelevanceMetric = new DocumentRelevanceMetric( this );
        this.DiversifyingMetric = new DocumentAllDomainsMetric( this );
        this.SelectItemCommand = new GenericCommand( this.SelectItem_Execute );
        this.SemanticDomains = new ObservableCollection<SemanticDomain>();
    }

    /// <summary>
    /// The setter is protected, and SetContinuum is the path that keeps the metrics in step with
    /// the value.
    /// </summary>
    public Continuum Continuum
    {
        get { return (Continuum)GetValue( ContinuumProperty ); }
        protected set { SetValue( ContinuumProperty, value ); }
    }

    public virtual bool IsTotal => false;

    public bool IsExpanded
    {
        get { return (bool)GetValue( IsExpandedProperty ); }
        set { SetValue( IsExpandedProperty, value ); }
    }

    /// <summary>
    /// The null-conditional call tolerates a missing main model when the callback fires.
    /// </summary>
    static void IsExpandedChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        ( (DocumentBase)d ).MainModel?.UpdateShowDetails();
    }

    public ICommand SelectItemCommand { get; }

    void SelectItem_Execute()
    {
        this.MainModel.SelectItem( this );
    }

    public bool IsSelected
    {
        get { return (bool)GetValue( IsSelectedProperty ); }
        set { SetValue( IsSelectedProperty, value ); }
    }

    /// <summary>
    /// Passes an always-true predicate, so only the code and coder filters of the derived query
    /// apply.
    /// </summary>
    IEnumerable<Quotation> ISelectableItem.GetQuotations()
    {
        return GetQuotations( ( quotation, tag, user ) => true );
    }

    public Range? SelectedQuotationRange
    {
        get { return (Range?)GetValue( SelectedQuotationRangeProperty ); }
        set { SetValue( SelectedQuotationRangeProperty, value ); }
    }

    DocumentBase ISelectableItem.Document => this;

    public ObservableCollection<SemanticDomain> SemanticDomains { get; }

    /// <summary>
    /// Creates a new definition on the main model and then the domain for this document from it.
    /// </summary>
    public SemanticDomain AddSemanticDomain()
    {
        SemanticDomainDefinition definition = this.MainModel.AddSemanticDomainDefinition();
        SemanticDomain domain = this.MainModel.AddSemanticDomain( this, definition );

        return domain;
    }

    /// <summary>
    /// After the domain is added, the continuum codes are aggregated again and the metrics are
    /// recalculated.
    /// </summary>
    void IEventListener.OnSemanticDomainDefinitionAdded( SemanticDomainDefinition definition )
    {
        this.MainModel.AddSemanticDomain( this, definition );
        this.RecalculateContinuumCodeAggregation();
    }

    void IEventListener.OnSemanticDomainDefinitionRemoved( SemanticDomainDefinition definition )
    {
        // Matching domains are copied to an array first, so SemanticDomains is not enumerated live
        // while the main model removes them.
        foreach( var domain in this.SemanticDomains.Where( domain => domain.Definition == definition )
                                   .ToArray() )
            this.MainModel.RemoveSemanticDomain( domain );

        this.RecalculateContinuumCodeAggregation();
    }

    public DocumentRelevanceMetric RelevanceMetric
    {
        get { return (DocumentRelevanceMetric)GetValue( RelevanceMetricProperty ); }
        private set { SetValue( RelevanceMetricProperty, value ); }
    }

    public DocumentAllDomainsMetric DiversifyingMetric
    {
        get { return (DocumentAllDomainsMetric)GetValue( DiversifyingMetricProperty ); }
        private set { SetValue( DiversifyingMetricProperty, value ); }
    }

    /// <summary>
    /// The document-level metrics are calculated first. Then each domain's identification metric
    /// and coding metric are calculated.
    /// </summary>
    protected void RecalculateMetrics()
    {
        this.RelevanceMetric.CalculateCoderCodings();
        this.DiversifyingMetric.CalculateCoderCodings();

        foreach( var domain in this.SemanticDomains )
        {
            domain.IdentificationMetric.CalculateCoderCodings();
            domain.CodingMetric.CalculateCoderCodings();
        }
    }

    /// <summary>
    /// Every continuum assignment from a derived class goes through here, so the metrics are
    /// recalculated each time. Null is rejected.
    /// </summary>
    protected void SetContinuum( Continuum continuum )
    {
        Contract.RequiresNotNull( continuum, nameof(continuum) );
        this.Continuum = continuum;
        this.RecalculateMetrics();
    }

    private void RecalculateContinuumCodeAggregation()
    {
        // Aggregates the codes of the current continuum with a null second argument, and the
        // result becomes the new continuum.
        var continuum = this.MainModel.AggregateContinuumCodes( this.Continuum, null );
        this.SetContinuum( continuum );
    }

    /// <summary>
    /// Adding or removing code definitions changes the aggregation, so the continuum and metrics
    /// are rebuilt.
    /// </summary>
    void IEventListener.OnCodeDefinitionsAdded( SemanticDomainDefinition domain, IReadOnlyList<CodeDefinition> codes )
    {
        this.RecalculateContinuumCodeAggregation();
    }

    void IEventListener.OnCodeDefinitionRemoved( CodeDefinition code )
    {
        this.RecalculateContinuumCodeAggregation();
    }

    internal virtual void Accept( IModelVisitor visitor )
    {
        // The metrics are visited before the domains, and the document's own visit is left to
        // derived classes.
        this.RelevanceMetric.Accept( visitor );
        this.DiversifyingMetric.Accept( visitor );

        foreach( var domain in this.SemanticDomains )
            domain.Accept( visitor );
    }
}
