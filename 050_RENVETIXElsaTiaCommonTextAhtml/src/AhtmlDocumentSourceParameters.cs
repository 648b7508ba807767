/*
 * Holds the settings an AhtmlDocumentSource carries into conversion: default text style,
 * user-agent stylesheets, available width, image loading, font lookup and the target document's
 * parameters.
 */
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml;

public class AhtmlDocumentSourceParameters
{
    /// <summary>
    /// The constructor does not set this, so it stays null despite its non-nullable type until a
    /// caller assigns it.
    /// </summary>
    public CharacterStyle DefaultCharacterStyle { get; set; } = null!;

    /// <summary>
    /// User agent default style sheet paths
    /// </summary>
    public string[]? UserAgentStylesheets { get; set; }

    /// <summary>
    /// Default: false - default ua-stylesheet is just ignored
    /// </summary>
    public bool IgnoreDefaultUserAgentStylesheet { get; set; }

    public Twip AvailableDocumentWidth { get; set; }

    public IImageLoader ImageLoader { get; set; }

    public DocumentParameters TargetDocumentParameters { get; set; }

    public IFontFactory FontFactory { get; set; }

    public void AddTargetDocumentMetaInformation(string name, string value)
    {
        Contract.RequiresNotEmptyOrWhiteSpace(name);
        // The property is replaced with a copy rather than changed in place, so each call
        // reassigns it.
        TargetDocumentParameters = TargetDocumentParameters.CopyWithAdditionalMetaInformation(name, value);
    }

    public AhtmlDocumentSourceParameters()
    {
        // The font lookup defaults to the shared AHtmlFontFactory.Default instance.
        ImageLoader = new LocalRelativePathImageLoader();
        FontFactory = AHtmlFontFactory.Default;
    }
}
