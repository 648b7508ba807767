/*
 * Common base for every kind of source in the exchange model. It ties an exchange entity to an
 * application source or medium, a bundle content entry with an optional attachment, its
 * selections, its variable values, and the converters between selections and quotations. On
 * import, InitFrom resolves the path attribute to a content entry and ProcessSubElement gathers
 * variable values. On export, the constructors take the application object, and
 * GetContentPathExportAttribues writes the entry references back as attributes.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public abstract class QDPXSource : QDPXEntity
{
    public ElsaTia.Model.CoreModel.Source Source { get; set; }

    public Document Document => Source as Document;

    /// <summary>
    /// Empty for sources built without a document or memo; otherwise it holds the quotations of the
    /// source's active layer.
    /// </summary>
    public IEnumerable<Quotation> DocumentQuotations { get; private set; }

    private Medium _Medium;

    /// <summary>
    /// A medium set through the medium constructor or RegisterMedium takes precedence over the
    /// medium of the underlying source.
    /// </summary>
    public Medium Medium => _Medium ?? Source?.Medium;

    public ContentEntry ContentEntry { get; private set; }

    public string RawContentPath { get; private set; }

    public ContentEntry MainContentEntry => ContentEntry;

    public virtual string MainContentEntryAttributeName => "path".NlsNeutral();

    /// <summary>
    /// Only the first attachment of the main entry is used; any further attachments are not looked
    /// at here.
    /// </summary>
    public ContentEntry AdditionalContentEntry => ContentEntry?.Attachments.FirstOrDefault();

    public virtual string AdditionalContentEntryAttributeName => null;

    public virtual ContentEntry PreferredDocumentContentEntry => MainContentEntry;

    public virtual bool HasContent => ContentEntry != null;

    private readonly List<QDPXSelection> _Selections = new List<QDPXSelection>();

    public IEnumerable<QDPXSelection> Selections => _Selections;
    public QuotationToSelectionConverter QuotationToSelectionConverter { get; private set; }
    public SelectionToQuotationConverter SelectionToQuotationConverter { get; private set; }

    public IEnumerable<QDPXVariableValue> VariableValues => _VariableValues;
    private List<QDPXVariableValue> _VariableValues = new List<QDPXVariableValue>();

    public QDPXSource()
        : base()
    {
        InitWith(null);
        Source = null;
        DocumentQuotations = new List<Quotation>();
    }

    public QDPXSource(Document document)
        : base()
    {
        InitWith(document);
        Source = document;
        DocumentQuotations = Source.ActiveLayer().Quotations;
    }

    protected QDPXSource(Memo memo)
        : base()
    {
        InitWith(memo);
        Source = memo;
        DocumentQuotations = Source.ActiveLayer().Quotations;
    }

    /// <summary>
    /// Unlike the other constructors, this one sets no application source, so Source and Document
    /// stay null and Medium comes from the given medium.
    /// </summary>
    public QDPXSource(Medium medium)
        : base()
    {
        InitEntityProperties();
        _Medium = medium;
        DocumentQuotations = new List<Quotation>();
    }

    /// <summary>
    /// Passing no converter keeps the one already registered instead of clearing it.
    /// </summary>
    public void RegisterMedium(Medium medium, SelectionToQuotationConverter selectionToQuotationConverter = null)
    {
        _Medium = medium;
        if (selectionToQuotationConverter != null)
        {
            SelectionToQuotationConverter = selectionToQuotationConverter;
        }
    }

    public void RegisterQuotationConverter(SelectionToQuotationConverter selectionToQuotationConverter)
    {
        if (selectionToQuotationConverter != null)
        {
            SelectionToQuotationConverter = selectionToQuotationConverter;
        }
    }

    /// <summary>
    /// Both values are overwritten, including with null, unlike the converter registration above.
    /// </summary>
    public void RegisterContent(ContentEntry contentEntry, QuotationToSelectionConverter quotationToSelectionConverter)
    {
        ContentEntry = contentEntry;
        QuotationToSelectionConverter = quotationToSelectionConverter;
    }

    public void AddSelection(QDPXSelection selection)
    {
        _Selections.Add(selection);
    }

    /// <summary>
    /// Writes one attribute for each existing entry whose attribute name is set, using the entry's
    /// ReferenceId as the value. A source with a main entry but no additional attribute name gets
    /// only its path attribute.
    /// </summary>
    public IEnumerable<XAttribute> GetContentPathExportAttribues()
    {
        var pathAttributes = new List<XAttribute>();
        if ((MainContentEntry != null) && !string.IsNullOrEmpty(MainContentEntryAttributeName))
        {
            pathAttributes.Add(new XAttribute(MainContentEntryAttributeName, MainContentEntry.ReferenceId));
        }

        if ((AdditionalContentEntry != null) && !string.IsNullOrEmpty(AdditionalContentEntryAttributeName))
        {
            pathAttributes.Add(new XAttribute(AdditionalContentEntryAttributeName, AdditionalContentEntry.ReferenceId));
        }

        return pathAttributes;
    }

    /// <summary>
    /// Import stops without a content entry when the subclass has no main attribute name, when the
    /// attribute is missing or empty, or when the bundle has no entry for that location; in the
    /// last case RawContentPath is still kept. The optional entry is attached to the main entry
    /// before that entry is stored, so AdditionalContentEntry finds it as the first attachment.
    /// </summary>
    protected override void InitFrom(SSDXElement sourceElement, ProjectBundle projectBundle)
    {
        base.InitFrom(sourceElement, projectBundle);

        if (string.IsNullOrEmpty(MainContentEntryAttributeName))
        {
            return;
        }

        var valueOfElement = sourceElement.GetStringAttributeNamed(MainContentEntryAttributeName);
        if (string.IsNullOrEmpty(valueOfElement))
        {
            return;
        }
        RawContentPath = valueOfElement;

        var mainContentEntry = projectBundle.ContentMapper.GetMainContentEntryForLocation(valueOfElement);

        if (mainContentEntry == null)
        {
            return;
        }

        var valueOfOptionalAttribute = sourceElement.GetStringAttributeNamed(AdditionalContentEntryAttributeName);

        if (!string.IsNullOrEmpty(valueOfOptionalAttribute))
        {
            var richTextContentEntry = projectBundle.ContentMapper.GetMainContentEntryForLocation(valueOfOptionalAttribute);
            if (richTextContentEntry != null)
            {
                mainContentEntry.AddAttachment(richTextContentEntry);
            }
        }

        ContentEntry = mainContentEntry;
    }

    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        if (subElement.Name.Equals("VariableValue".NlsNeutral()))
        {
            var variableValue = QDPXVariableValue.From(subElement, projectBundle);
            _VariableValues.Add(variableValue);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Replaces the current selections with the given ones rather than appending to them.
    /// </summary>
    internal void RegisterSelections(IEnumerable<QDPXSelection> selections)
    {
        _Selections.Clear();
        _Selections.AddRange(selections);
    }

    /// <summary>
    /// Hands the action to each top-level selection's own WithAllSelectionsDo, which decides how
    /// nested selections are visited.
    /// </summary>
    internal void WithAllSelectionsDo(Action<QDPXSelection> action)
    {
        foreach (var selection in this.Selections)
        {
            selection.WithAllSelectionsDo(action);
        }
    }

    /// <summary>
    /// Applies the action to this source only; QDPXPDFSource overrides it to add its
    /// representation.
    /// </summary>
    internal virtual void WithAllSourcesDo(Action<QDPXSource> action)
    {
        action(this);
    }

    /// <summary>
    /// A location is valid when it exists and is not empty; allowToBeEmpty lets an empty location
    /// through as well.
    /// </summary>
    internal virtual bool IsValidLocation(Location location, bool allowToBeEmpty = false)
    {
        return location != null && (allowToBeEmpty || !location.IsEmpty);
    }
}
