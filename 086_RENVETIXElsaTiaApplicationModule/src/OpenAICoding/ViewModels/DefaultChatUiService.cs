/*
 * Provides a no-op chat UI: scrolling completes immediately, and no popover position is supplied,
 * so null is returned.
 */
using RENVETIX.ElsaTia.UI;
using System.Threading.Tasks;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;

internal class DefaultChatUiService : IChatUiService
{
   public async Task ScrollToBottom() { await Task.CompletedTask; }

   public FloatingPosition? GetFloatingPositionForPopover(ChatMessageViewModel message, Size desiredSize, Rect relativeToRectangle) => null;
}
