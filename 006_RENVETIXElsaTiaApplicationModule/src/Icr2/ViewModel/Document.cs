/*
 * Wraps one core-model document and its continuum as a row of the Icr2 view model, with
 * per-document metrics and semantic domains managed through the main model. The constructor adds a
 * semantic domain for each definition the main model holds and then calculates the metrics.
 * GetQuotations collects the active layer's quotations that have a link from a selected code
 * created by a selected coder. GetQuotationsAtPosition turns a 0–1 position into a unit index and
 * keeps the quotations whose unit range covers it, shortest range first. Export copies the metric
 * coefficients and every domain into an export document on the export main model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

using ExportMainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2.ExportMainModel;
using ExportDocumentModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2.ExportDocumentModel;
public sealed class Document : DocumentBase, IEventListener
{
    /// <summary>
    /// Converts quotation locations into unit ranges of the continuum; the constructor rejects
    /// null.
    /// </summary>
    internal readonly IDocumentAnalysisProvider AnalysisProvider;

    public Model.CoreModel.Document WrappedDocument { get; }

    public ICommand RemoveCommand { get; private set; }

    public Document( Main mainModel, DocumentContinuum continuum, IDocumentAnalysisProvider analysisProvider )
        : base( mainModel )
    {
        Contract.RequiresNotNull( continuum, nameof(continuum) );
        Contract.RequiresNotNull( analysisProvider, nameof(analysisProvider) );

        Continuum = continuum;
        AnalysisProvider = analysisProvider;
        // The wrapped document always comes from the continuum passed in, and later continuum
        // updates do not replace it.
        WrappedDocument = continuum.Document;

        this.RemoveCommand = new GenericCommand( this.RemoveCommand_Execute );

        // Domains are created for the existing definitions; definitions added later arrive through
        // the event listener in the base class.
        foreach( var definition in mainModel.SemanticDomainDefinitions )
            mainModel.AddSemanticDomain( this, definition );

        // Calculated last, so any domains added above are included in the per-domain metric
        // calculation.
        RecalculateMetrics();
    }

    void RemoveCommand_Execute()
    {
        this.MainModel.RemoveDocument( this, true );
    }

    /// <summary>
    /// Drives the highlighted range for this document when a quotation is selected anywhere in the
    /// analysis.
    /// </summary>
    void IEventListener.OnSelectedQuotation( Quotation? quotation, Model.QuotationLocation.Location location, Model.CoreModel.Document document )
    {
        // Clears the highlight when the selection is empty or belongs to another document, so at
        // most the owning document shows a range.
        if( quotation == null || location == null || this.WrappedDocument != document )
        {
            this.SelectedQuotationRange = null;
            return;
        }

        this.SelectedQuotationRange = this.AnalysisProvider.GetUnitRange( location );
    }

    /// <summary>
    /// relativePosition is a fraction of the document length, and positions outside 0 to 1 give an
    /// empty result.
    /// </summary>
    public override IEnumerable<Quotation> GetQuotationsAtPosition( double relativePosition, IEnumerable<Quotation> quotations = null )
    {
        if( !relativePosition.IsBetween( 0, 1 ) )
            return Array.Empty<Quotation>();

        if( this.AnalysisProvider is null )
            return Array.Empty<Quotation>();

        // With no units, no index exists that a range could contain.
        if( this.Continuum == null || this.Continuum.UnitCount < 1 )
            return Array.Empty<Quotation>();

        // Scales the fraction to a unit index, for example 200 units at 0.25 gives index 50.
        int pos = (int)( this.Continuum.UnitCount * relativePosition ).Round();

        // Without an explicit list, every quotation found through the unfiltered query is tested.
        // Quotations without a location or unit range are dropped, and ordering by range length
        // puts the narrowest match first.
        return ( quotations ?? ( (ISelectableItem)this ).GetQuotations() ).Where( quot => quot.Location != null )
                                                                     .Select( quot => new
                                                                                      {
                                                                                          Quotation = quot,
                                                                                          Range     = this.AnalysisProvider.GetUnitRange( quot.Location ),
                                                                                      } )
                                                                     .Where( data => data.Range != null && data.Range.Value.Contains( pos ) )
                                                                     .OrderBy( data => data.Range.Value.Length )
                                                                     .Select( data => data.Quotation )
                                                                     .ToArray();
    }

    /// <summary>
    /// Returns distinct quotations of the active layer that have at least one link passing the
    /// code, coder and predicate filters.
    /// </summary>
    internal override IEnumerable<Quotation> GetQuotations( Func<Quotation, Tag, User, bool> predicate )
    {
        var layer = WrappedDocument.ActiveLayer();
        if( layer == null )
            return Array.Empty<Quotation>();

        // The allowed codes are the tags of all codes in all semantic domain definitions, and the
        // allowed users are those of the current coders.
        var selectedCodes = new HashSet<Tag>( this.MainModel.SemanticDomainDefinitions.SelectMany( domain => domain.Codes.Select( code => code.WrappedTag ) ) );
        var selectedUsers = new HashSet<User>( this.MainModel.Coders.Select( coder => coder.User ) );

        // If either set is empty, no link can pass, so the layer is not scanned.
        if( selectedUsers.Count == 0 || selectedCodes.Count == 0 )
            return Array.Empty<Quotation>();

        // A link qualifies only when its source is a selected tag and its creator a selected user.
        // Only then is the caller's predicate asked.
        Func<Quotation, Link, Entity, bool> processLink = ( quotation, link, entity ) =>
                                                          {
                                                              if( link.Source is not Tag tag )
                                                                  return false;

                                                              if( !selectedCodes.Contains( tag ) )
                                                                  return false;

                                                              User user = link.Creator;
                                                              if( !selectedUsers.Contains( user ) )
                                                                  return false;

                                                              return predicate.Invoke( quotation, tag, user );
                                                          };

        // The set removes duplicates, so a quotation with several qualifying links appears once.
        var quotations = new HashSet<Quotation>();

        foreach( var quotation in layer.Quotations )
        {
            // Skips a quotation that the set already holds, so a repeated entry is not checked
            // again.
            if( quotations.Contains( quotation ) )
                continue;

            foreach( var incomingLink in quotation.IncomingLinks )
            {
                // Incoming and outgoing links are both checked, and any one qualifying link adds
                // the quotation.
                if( processLink( quotation, incomingLink, incomingLink.Source ) )
                    quotations.Add( quotation );
            }

            foreach( var outgoingLink in quotation.OutgoingLinks )
            {
                if( processLink( quotation, outgoingLink, outgoingLink.Target ) )
                    quotations.Add( quotation );
            }
        }

        // The result is the set itself, so its order is not defined.
        return quotations;
    }

    internal override void Accept( IModelVisitor visitor )
    {
        // The document is visited before its metrics and domains, which the base class visits
        // next.
        visitor.Visit( this );
        base.Accept( visitor );
    }

    internal void Export( ExportMainModel mainModel )
    {
        double diversificationMeasure = this.DiversifyingMetric.Coefficient,
               relevanceMeasure       = this.RelevanceMetric.Coefficient;

        // The label joins a "D" prefix, the document number and its name, so document 3 named
        // "Interview" becomes "D3 Interview".
        var expDocument = new ExportDocumentModel( $"D{WrappedDocument.Number} {WrappedDocument.Name}", relevanceMeasure, diversificationMeasure, false );

        // Each domain adds its own data to the export document before the document is added to the
        // export main model.
        foreach( var domain in SemanticDomains )
            domain.Export( expDocument );

        mainModel.AddDocument( expDocument );
    }

    /// <summary>
    /// Replaces the continuum and recalculates all metrics through SetContinuum.
    /// </summary>
    internal void UpdateContinuum( Continuum continuum )
    {
        this.SetContinuum( continuum );
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        return $"{GetType().Name} - {WrappedDocument}";
    }
}
