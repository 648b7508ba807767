namespace RENVETIX.ElsaTia.License.ViewModels {
  /// <summary>
  /// Interface defining the interaction between the startup window and the authentication viewmodel.
  /// </summary>
  internal interface IStartupWindowInteractionProvider {
    /// <summary>
    /// Shows the sign-in dialog.
    /// </summary>
    /// <param name="viewModel">The view model for the sign-in dialog.</param>
    void ShowSignInDialog(LicenseAuthenticateCodeFlowPkceViewModel viewModel);
  }
}
