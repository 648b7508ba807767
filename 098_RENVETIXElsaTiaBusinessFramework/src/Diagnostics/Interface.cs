namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  /// <summary>
  /// The interfaces whose calls are traced; the name of a value is the name that tracers show.
  /// </summary>
  public enum Interface
  {
    AmbientProperty,
    HTMLDocumentEvents2,
    IAdviseSink,
    IClassFactory,
    ICustomQueryInterface,
    IDispatch,
    IDocHostShowUI,
    IDocHostUIHandler,
    IDocHostUIHandler2,
    IInternetProtocol,
    IInternetProtocolInfo,
    IInternetProtocolRoot,
    IInternetSecurityManager,
    IInternetSecurityManagerEx,
    IOleClientSite,
    IOleCommandTarget,
    IOleContainer,
    IOleControlSite,
    IOleInPlaceFrame,
    IOleInPlaceSite,
    IOleInPlaceSiteEx,
    IOleInPlaceUIWindow,
    IOleWindow,
    IParseDisplayName,
    IPropertyNotifySink,
    IServiceProvider,
    IZoomEvents,
  }
}
