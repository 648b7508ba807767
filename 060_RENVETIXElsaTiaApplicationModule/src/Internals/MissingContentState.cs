namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Internals
{
  /// <summary>
  /// The states are produced in order by GetMissingContentState, except Unknown and
  /// ContentIdentifierMismatch, which that method never returns.
  /// </summary>
  public enum MissingContentState
  {
    /// <summary>
    /// This is the default zero value. It is never produced by the state check and is shown with
    /// the generic description.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// No content missing.
    /// </summary>
    ContentAvailable,

    /// <summary>
    /// There is no content handle or no access to the content.
    /// </summary>
    InvalidHandle,

    /// <summary>
    /// The file determined by the ContentLocation is missing. Occurs only if the location type is LinkedContent.
    /// </summary>
    LinkedContentUnavailable,

    /// <summary>
    /// Content is missing without any cause (only if the location type is no LinkedContent).
    /// </summary>
    NonLinkedContentUnavailable,
    
    /// <summary>
    /// The content has been declared as missing.
    /// </summary>
    ContentMissing,

    ContentIdentifierMismatch
  }
}
