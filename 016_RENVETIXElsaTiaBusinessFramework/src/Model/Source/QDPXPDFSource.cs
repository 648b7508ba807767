/*
 * Represents a PDF source that can carry a text representation: a separate text source, either
 * built from the same document or parsed from a Representation element. Selections on the PDF
 * itself are parsed from PDF selection elements and added to this source.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public class QDPXPDFSource : QDPXSource
{
    public static string XMLElementName = "PDFSource".NlsNeutral();

    public override string XmlElementName => XMLElementName;

    public QDPXTextSource Representation { get; private set; }

    public QDPXPDFSource()
        : base()
    {
    }

    /// <summary>
    /// The representation is created only for a non-null document; otherwise Representation stays
    /// null.
    /// </summary>
    public QDPXPDFSource(Document document)
        : base(document)
    {
        if (document != null)
        {
            Representation = new QDPXTextSource(document);
        }
    }

    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        // A later Representation element replaces an earlier one.
        if (subElement.Name == "Representation".NlsNeutral())
        {
            var rep = QDPXTextSource.From(subElement, projectBundle);
            Representation = rep;
            return true;
        }

        if (subElement.Name == QDPXPDFSelection.XMLElementName)
        {
            var selection = QDPXPDFSelection.From(this, subElement, projectBundle);
            AddSelection(selection);
            return true;
        }

        return false;
    }

    internal static QDPXPDFSource From(SSDXElement textSourceElement, ProjectBundle projectBundle)
    {
        var qdpxPDFSource = new QDPXPDFSource();
        qdpxPDFSource.InitFrom(textSourceElement, projectBundle);
        return qdpxPDFSource;
    }

    /// <summary>
    /// Visits this source first through the base call, then the representation if one exists, so
    /// callers that walk all sources also reach the representation's text.
    /// </summary>
    internal override void WithAllSourcesDo(Action<QDPXSource> action)
    {
        base.WithAllSourcesDo(action);

        if (Representation != null)
        {
            action(Representation);
        }
    }
}
