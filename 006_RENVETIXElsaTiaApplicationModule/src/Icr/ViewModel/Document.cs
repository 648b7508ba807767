/*
 * Wraps one core-model document for the analysis view, holding its continuum and an analysis
 * provider that turns quotation locations into unit ranges. Those unit ranges serve two paths:
 * highlighting the range of a quotation selected elsewhere, and finding which coded quotations
 * cover a relative position along the continuum. Export walks the semantic domains into an export
 * model. Replacing the continuum makes every code in every domain recalculate its codings.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using ExportMainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportMainModel;
using ExportDocumentModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportDocumentModel;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using IEventListener=RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting.IEventListener;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

public sealed class Document : DocumentWithContinuum, IEventListener
{
    /// <summary>
    /// OnSelectedQuotation and GetQuotationsAtPosition use this to turn a quotation location into a
    /// unit range; GetQuotationsAtPosition returns nothing while it is null.
    /// </summary>
    internal readonly IDocumentAnalysisProvider? AnalysisProvider;

    public Document(Main mainModel, DocumentContinuum continuum, IDocumentAnalysisProvider? analysisProvider)
        : base(mainModel)
    {
        // Both arguments are checked before any state is set. The wrapped document is taken from
        // the continuum, so at construction both refer to the same document.
        Contract.RequiresNotNull(continuum, nameof(continuum));
        Contract.RequiresNotNull(analysisProvider, nameof(analysisProvider));

        Continuum = continuum;
        AnalysisProvider = analysisProvider;
        WrappedDocument = continuum.Document;
        RemoveCommand = new GenericCommand(RemoveCommand_Execute);
    }

    public RENVETIX.ElsaTia.Model.CoreModel.Document WrappedDocument { get; }


    public ICommand RemoveCommand { get; private set; }
    private void RemoveCommand_Execute()
    {
        MainModel.RemoveDocument(this, true);
    }

    void IEventListener.OnSelectedQuotation(Quotation quotation, Location location, RENVETIX.ElsaTia.Model.CoreModel.Document document)
    {
        // A selection with no quotation or location, or one that belongs to another document,
        // clears the highlighted range, so only the document that owns the quotation shows it.
        if (quotation is null || location == null || WrappedDocument != document)
        {
            SelectedQuotationRange = null;
        }
        else
        {
            SelectedQuotationRange = AnalysisProvider!.GetUnitRange(location);
        }
    }

    public override IEnumerable<Quotation> GetQuotationsAtPosition(double relativePosition, IEnumerable<Quotation>? quotations = null)
    {
        if (!relativePosition.IsBetween(0, 1))
        {
            return Array.Empty<Quotation>();
        }

        var analysisProvider = AnalysisProvider;
        if (analysisProvider == null) return Array.Empty<Quotation>();

        if (Continuum == null || Continuum.UnitCount<1) return Array.Empty<Quotation>();
        // Maps the relative position to a rounded unit index, e.g. 200 units at 0.25 gives 50.
        // When no quotations are passed in, the ones from ISelectableItem.GetQuotations are
        // tested.
        var pos = (int)((Continuum.UnitCount) * relativePosition).Round();
        return (quotations ?? ((ISelectableItem)this).GetQuotations())
            .Where(quot => quot.Location != null)
            .Select(quot => new { Quotation = quot, Range = analysisProvider.GetUnitRange(quot.Location!) })
            .Where(data => data.Range is { } range && range.Contains(pos))
            .OrderBy(data => data.Range!.Value.Length)
            .Select(data => data.Quotation)
            .ToArray();
    }

    internal override IEnumerable<Quotation> GetQuotations(Func<Quotation, Link, Entity, bool> predicate)
    {
        if (WrappedDocument.ActiveLayer() is not { } layer)
        {
            return Array.Empty<Quotation>();
        }

        // The set keeps each quotation once, even when several of its incoming links match the
        // predicate.
        var uniqueQuotations = new HashSet<Quotation>();

        foreach (var quotation in layer.Quotations)
        {
            if (uniqueQuotations.Contains(quotation)) continue;

            foreach (var link in quotation.IncomingLinks)
            {
                // The predicate gets the quotation, the link and the link's source entity; one
                // matching incoming link is enough to include the quotation.
                if (predicate(quotation, link, link.Source))
                {
                    uniqueQuotations.Add(quotation);
                }
            }
        }

        return uniqueQuotations;
    }

    internal override void Accept(IModelVisitor visitor)
    {
        // The visitor sees this document before its semantic domains and add-entries, which the
        // base class visits next.
        visitor.Visit(this);
        base.Accept(visitor);
    }


    internal void Export(ExportMainModel mainModel)
    {
        // Every domain writes into the export document before that document is added to the main
        // export model.
        var document = new ExportDocumentModel(WrappedDocument.Name, Coefficient, false);
        foreach (var semanticDomain in SemanticDomains)
        {
            semanticDomain.Export(document);
        }
        mainModel.AddDocument(document);
    }

    internal void UpdateContinuum(Continuum continuum)
    {
        Contract.RequiresNotNull(continuum, nameof(continuum));

        // The new continuum is stored before any codings are recalculated.
        Continuum = continuum;

        foreach (var domain in SemanticDomains)
        {
            foreach (var code in domain.Codes)
            {
                code.CalculateCodings();
            }
        }
    }
}
