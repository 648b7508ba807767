/*
 * Represents an audio source in the exchange model. It is built from a document or a medium, or
 * parsed from an element through From and InitFrom. Parsing defers to the multimedia base, which
 * handles transcripts, and then claims audio selection elements.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public class QDPXAudioSource : QDPXMultimediaSource
{
    public static string XMLElementName = "AudioSource";

    public override string XmlElementName => XMLElementName;

    public QDPXAudioSource(Document document)
        : base(document)
    {
    }

    public QDPXAudioSource()
        : base()
    {
    }

    public QDPXAudioSource(Medium medium)
        : base(medium)
    {
    }

    /// <summary>
    /// Each audio selection is created with this source as its owner and appended to the selection
    /// list in the order the elements are read.
    /// </summary>
    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        if (subElement.Name == QDPXAudioSelection.XMLElementName)
        {
            var selection = QDPXAudioSelection.From(this, subElement, projectBundle);
            AddSelection(selection);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Creates an empty instance and fills it from the element through InitFrom, which runs the
    /// sub-element chain above.
    /// </summary>
    internal static QDPXAudioSource From(SSDXElement textSourceElement, ProjectBundle projectBundle)
    {
        var qdpxAudioSource = new QDPXAudioSource();
        qdpxAudioSource.InitFrom(textSourceElement, projectBundle);
        return qdpxAudioSource;
    }
}
