/*
 * Read-only view-model contract exposing three avatar strings and one command, getters only.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.License.ViewModels {
  public interface IAvatarViewModel {
    string AvatarPicture { get; }
    string AvatarName { get; }
    string AvatarInfo { get; }
    ICommand SignOutAndRestartCommand { get; }
  }
}
