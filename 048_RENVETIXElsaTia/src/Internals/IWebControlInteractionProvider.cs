namespace RENVETIX.ElsaTia.Internals {
  /// <summary>
  /// Interface for the WebControl interaction provider.
  /// </summary>
  public interface IWebControlInteractionProvider {
    /// <summary>
    /// Loads HTML content into the WebControl.
    /// </summary>
    /// <param name="fileName">The file name of the HTML file.</param>
    void LoadHtml(string fileName);
  }
}
