using System;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.ViewModels {
  /// <summary>
  /// Interface for providing interaction with the LicenseUpdate UI.
  /// </summary>
  internal interface ILicenseUpdateInteractionProvider {
    /// <summary>
    /// Executes an action after accessing the UiService.
    /// </summary>
    /// <param name="action">The action to be executed.</param>
    void AccessUiService(Action<IUiService> action);
  }
}
