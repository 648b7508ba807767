/*
 * Collects the warnings an export shows the user about items that it drops or changes, kept in the
 * order they were registered. The constructor seeds two warnings that hold for every export.
 * Export code then calls the internal Register methods as it meets password protection, empty or
 * smart groups, network items, skipped documents, split quotations, smart codes and folders.
 * Relation, stop/go-list and password warnings are added once only, while the other kinds add
 * entries per call or per item.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;

/// <summary>
/// Logger class that keeps a list of wanings that need to be presented to user
/// as feedback about items that would be dropped from export
/// </summary>
public class Logger
{
    /// <summary>
    /// All export warnigs
    /// </summary>
    public IEnumerable<QDPXExportWarning> Warnings => _Warnings;
    /// <summary>
    /// Backing list for Warnings. Entries keep their registration order, and nothing here ever
    /// removes one.
    /// </summary>
    private List<QDPXExportWarning> _Warnings = [];

    /// <summary>
    /// constructor
    /// </summary>
    public Logger()
    {
        // Relation types and stop/go lists are dropped on every export, so both warnings exist
        // from construction on, ahead of any other entry.
        RegisterRelationsWillNotBeExported();
        RegisterStopAndGoListsWillNotBeExported();
    }

    private void RegisterRelationsWillNotBeExported()
    {
        // The type check keeps this warning to one entry: a later call finds it and adds nothing.
        if (this.Warnings.Any(w => w is QDPXRelationTypesWillBeDroppedExportWarning)) return;

        _Warnings.Add(new QDPXRelationTypesWillBeDroppedExportWarning());
    }


    private void RegisterStopAndGoListsWillNotBeExported()
    {
        if (this.Warnings.Any(w => w is QDPXStopAndGoListsWillBeDroppedExportWarning)) return;

        _Warnings.Add(new QDPXStopAndGoListsWillBeDroppedExportWarning());
    }

    internal void RegisterPasswordProtection()
    {
        // Same once-only rule, so repeated calls still yield a single password warning.
        if (this.Warnings.Any(w => w is QDPXPasswordProtectedExportWarning)) return;

        _Warnings.Add(new QDPXPasswordProtectedExportWarning());
    }

    internal void RegisterEmptyGroups(IEnumerable<Group> droppedGroups)
    {
        // Adds one warning per group with no deduplication. A group passed twice gives two
        // entries, and an empty sequence adds none.
        foreach (var droppedGroup in droppedGroups)
        {
            this.RegisterEmptyGroup(droppedGroup);
        }
    }

    internal void RegisterEmptyGroup(Group droppedGroup)
    {
        _Warnings.Add(new QDPXEmptyGroupExportWarning(droppedGroup));
    }

    internal void RegisterDroppedNetworkGroups(IEnumerable<NetworkViewGroup> droppedNetworkViewGroups)
    {
        foreach (var droppedNetworkViewGroup in droppedNetworkViewGroups)
        {
            RegisterDroppedNetworkGroup(droppedNetworkViewGroup);
        }
    }

    private void RegisterDroppedNetworkGroup(NetworkViewGroup droppedNetworkViewGroup)
    {
        _Warnings.Add(new QDPXNetworkGroupDroppedExportWarning(droppedNetworkViewGroup));
    }

    internal void RegisterDroppedNetworkViewNodes(NetworkView network,
        IEnumerable<NetworkViewNode> droppedNetworkViewNodes)
    {
        // All dropped nodes of one network go into a single warning, so each call adds exactly one
        // entry.
        _Warnings.Add(new QDPXNetworkNodeDroppedExportWarning(network, droppedNetworkViewNodes));
    }

    internal void RegisterUnableToConvertGraphic(Medium graphicMedium,
        MediaContentExtractionFormat? extractionFormat = null)
    {
    }

    internal void RegisterSkippedDocument(QDPXSource source)
    {
        // Delegates to the Document overload, so the same media-type filter applies.
        this.RegisterSkippedDocument(source.Document);
    }

    internal void RegisterSkippedDocument(Document document)
    {
        if (document is Source source)
        {


            // Only a Source whose medium is geo-referenced or survey gets a warning. A null
            // medium, any other media type or a non-Source document adds nothing.
            switch (source.Medium?.MediaType)
            {
                case MediaContentType.GeoReferenced:
                    _Warnings.Add(new QDPXGeoDocumentDroppedExportWarning(document));
                    return;
                case MediaContentType.Survey:
                    _Warnings.Add(new QDPXSurveyDocumentDroppedExportWarning(document));
                    return;
            }
        }
    }

    internal void RegisterSplittedQuotations(Document document, IEnumerable<Quotation> quotations)
    {
        // One warning per call covers all the document's split quotations.
        _Warnings.Add(new QDPXPDFQuotationsSplittedExportWarning(document, quotations));
    }

    internal void RegisterConvertedSmartCodes(IEnumerable<Tag> smartCodes)
    {
        foreach (var smartCode in smartCodes)
        {
            // Each smart code gets its own entry through the single-tag overload.
            this.RegisterConvertedSmartCodes(smartCode);
        }
    }

    internal void RegisterConvertedSmartCodes(Tag smartCode)
    {
        _Warnings.Add(new QDPXConvertedSmartCodeExportWarning(smartCode));
    }

    internal void RegisterFoldersNotExported(EntityType entityType)
    {
        // No duplicate check: two calls for the same entity type add two warnings.
        this._Warnings.Add(new QDPXFoldersNotExportedWarning(entityType));
    }

    internal void RegisterConvertedSmartGroups(IEnumerable<Group> smartGroups)
    {
        foreach (var smartGroup in smartGroups)
        {
            // Each smart group adds its own entry, in sequence order.
            this.RegisterConvertedSmartGroup(smartGroup);
        }
    }

    internal void RegisterConvertedSmartGroup(Group smartGroup)
    {
        _Warnings.Add(new QDPXConvertedSmartGroupExportWarning(smartGroup));
    }
}
