/*
 * Display options passed to preview visual factories; location background off by default.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Preview;

public record PreviewDisplayParameters(bool ShowLocationBackground = false);
