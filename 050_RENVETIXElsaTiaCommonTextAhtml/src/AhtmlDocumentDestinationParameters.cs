using RENVETIX.ElsaTia.Common.Text.Destinations;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml;

/// <summary>
/// Default values leave images unconverted and write character styles as CSS classes.
/// </summary>
public struct AhtmlDocumentDestinationParameters
{
	/// <summary>
	/// Convert embedded images in a user-defined way. This is useful for Office 365 etc., which need non-trivial HTML
	/// to resolve embedded images from remote servers. 
	/// </summary>
	public IImageDestinationConverter? ImageDestinationConverter { get; set; }
	/// <summary>
	/// If set, output character styles as CSS styles embedded in the 'style' attribute of span elements.
	/// </summary>
	public bool OutputEmbeddedCharacterStyles { get; set; }
}
