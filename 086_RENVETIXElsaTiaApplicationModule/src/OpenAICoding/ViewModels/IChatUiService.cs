/*
 * Defines who sent a chat message and the UI hooks that chat view models use for scrolling and for
 * placing popovers.
 */
using System.Threading.Tasks;
using RENVETIX.ElsaTia.UI;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;

public enum MessageSender { User, ChatBot }

internal interface IChatUiService
{
   Task ScrollToBottom();
   FloatingPosition? GetFloatingPositionForPopover(ChatMessageViewModel message, Size desiredSize, Rect relativeToRectangle);
}
