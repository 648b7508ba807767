/*
 * Represents a picture source whose optional text description is held as its own text source,
 * parsed from a TextDescription element. Picture selection elements become selections owned by
 * this source, and every other element goes to the generic source handling.
 */
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public class QDPXPictureSource : QDPXSource
{
    public static string XMLElementName = "PictureSource".NlsNeutral();

    public override string XmlElementName => XMLElementName;

    public QDPXTextSource TextDescription { get; private set; }

    public QDPXPictureSource()
        : base()
    { }

    public QDPXPictureSource(Document document)
        : base(document)
    { }

    /// <summary>
    /// The base handler runs first, so variable values and entity elements are claimed before the
    /// picture-specific names are checked. A second TextDescription element replaces the first.
    /// </summary>
    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        if (subElement.Name == "TextDescription".NlsNeutral())
        {
            var textDescription = QDPXTextSource.From(subElement, projectBundle);
            TextDescription = textDescription;
            return true;
        }

        if (subElement.Name == QDPXPictureSelection.XMLElementName)
        {
            var selection = QDPXPictureSelection.From(this, subElement, projectBundle);
            AddSelection(selection);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Creates an empty instance and fills it from the element through InitFrom.
    /// </summary>
    internal static QDPXPictureSource From(SSDXElement textSourceElement, ProjectBundle projectBundle)
    {
        var qdpxPictureSource = new QDPXPictureSource();
        qdpxPictureSource.InitFrom(textSourceElement, projectBundle);
        return qdpxPictureSource;
    }

}
