/*
 * Code-behind for a chat view that also serves as the view model's IChatUiService. Once loaded it
 * finds the chat list's inner ScrollViewer, wires navigation commands, registers itself with the
 * view model and starts the conversation if it is empty. ScrollToBottom runs a DispatcherTimer
 * animation that moves the offset by a fixed step per tick until the view reaches the bottom, and
 * a drag or wheel input cancels it. The rest positions popovers next to a message, copies message
 * text through the view model and rebinds each bot reply's FlowDocument to whichever viewer
 * currently shows it.
 */
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Views
{
  using System;
  using System.Threading.Tasks;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Data;
  using System.Windows.Input;
  using System.Windows.Media;
  using System.Windows.Threading;
  using UI.Controls;
  using ApplicationModules.Tools.OpenAICoding.Internal;
  using ApplicationModules.Tools.OpenAICoding.ViewModels;
  using UI;
  using MdXaml;

  public partial class ConversationalAI : System.Windows.Controls.UserControl, IChatUiService
  {
    /// <summary>
    /// Tick rate of the scroll animation; it sets both the timer interval (1/60 s, about 16.7 ms)
    /// and the number of steps AnimateScrollViewer divides a distance into.
    /// </summary>
    private const double Fps = 60.0; // 60 frames per second
    /// <summary>
    /// Inner scroll viewer of ChatListBox, found in Window_Loaded; while it is null,
    /// ScrollToBottom, Timer_Tick and the wheel handler do nothing.
    /// </summary>
    private ScrollViewer ScrollViewer;
    private readonly DispatcherTimer Timer = new DispatcherTimer(DispatcherPriority.Input)
    {
      Interval = TimeSpan.FromSeconds(1.0 / Fps) // 60 frames per second
    };

    /// <summary>
    /// Target vertical offset of the current animation, set by ScrollToBottom to the bottom-most
    /// offset (extent minus viewport).
    /// </summary>
    private double ScrollPosition;
    /// <summary>
    /// Pixels moved per tick, recomputed by AnimateScrollViewer from the distance and the requested
    /// duration.
    /// </summary>
    private double ScrollSpeed = 1.0; // Adjust this value to change the scroll speed (pixels per frame)

    public ConversationalAI()
    {
      InitializeComponent();
      PreviewMouseWheel += ChatListBox_PreviewMouseWheel;
    }

    /// <summary>
    /// Runs on the dispatcher at Render priority. Any running animation is stopped and its Tick
    /// handler removed first, because AnimateScrollViewer subscribes again and two subscriptions
    /// would step the offset twice per tick.
    /// </summary>
    public async Task ScrollToBottom()
    {
      await Dispatcher.InvokeAsync(() =>
      {
        if (ScrollViewer != null)
        {
          Timer?.Stop();
          if (Timer != null)
          {
            Timer.Tick -= Timer_Tick;
          }
          var verticalOffset = ScrollViewer.ExtentHeight - ScrollViewer.ViewportHeight;
          if (ScrollViewer.ExtentHeight < ScrollViewer.ViewportHeight)
          {
            // Everything is visible already, there is nothing to scroll
            return;
          }

          ScrollPosition = verticalOffset;
          AnimateScrollViewer(0.25); // Call this method where you want to scroll the ScrollViewer (duration in seconds)
        }
      }, DispatcherPriority.Render);
    }

    private void AddCommandBindings()
    {
      // The GoToPage parameter is either a reference string or a
      // CodeAllReferencesCommandDescription; each type is checked on its own and routed to the
      // matching view-model call.
      CommandBindings.Add(new CommandBinding(NavigationCommands.GoToPage, async (sender, e) =>
      {
        if (DataContext is ConversationalAIViewModel viewModel)
        {
          if (e.Parameter is string reference)
          {
            await viewModel.OpenReferenceAsync(reference);
          }
          if (e.Parameter is CodeAllReferencesCommandDescription ccd)
          {
            await viewModel.OpenCodingToolAsync(ccd);
          }
        }
      }));
    }

    /// <summary>
    /// Example: target 600, current offset 300, duration 0.25 s gives 0.25 × 60 = 15 ticks, so
    /// ScrollSpeed = 300 / 15 = 20 pixels per tick; a negative distance gives a negative speed,
    /// scrolling up.
    /// </summary>
    private void AnimateScrollViewer(double durationSeconds)
    {
      var verticalOffset = GetScrollViewer(ChatListBox);
      if (verticalOffset == null)
      {
        return;
      }
      var targetVerticalOffset = ScrollPosition - verticalOffset.VerticalOffset;

      // Calculate the required scroll speed based on the desired duration
      ScrollSpeed = targetVerticalOffset / (durationSeconds * Fps);

      Timer.Tick += Timer_Tick;
      Timer.Start();
    }

    /// <summary>
    /// Steps while the view is more than one pixel from the bottom (offset plus viewport compared
    /// with extent), then snaps to ScrollPosition, stops and unsubscribes so the next animation
    /// starts with a single handler.
    /// </summary>
    private void Timer_Tick(object sender, EventArgs e)
    {
      if (ScrollViewer != null)
      {
        // Check if the scrolled position is close to the target position
        if (Math.Abs(ScrollViewer.VerticalOffset + ScrollViewer.ViewportHeight - ScrollViewer.ExtentHeight) > 1.0) // You can adjust the threshold as needed
        {
          ScrollViewer.ScrollToVerticalOffset(ScrollViewer.VerticalOffset + ScrollSpeed);
        }
        else
        {
          // Set the exact target position when it's close enough
          ScrollViewer.ScrollToVerticalOffset(ScrollPosition);
          Timer.Stop();
          Timer.Tick -= Timer_Tick;
        }
      }
    }

    /// <summary>
    /// The scroll viewer can only be found once the visual tree exists, hence this work happens on
    /// Loaded. Setting ChatUiService hands the view model this control's scrolling and popover
    /// members; the startup sequence runs only for an empty conversation, so reloading a view with
    /// history doesn't repeat it.
    /// </summary>
    private async void Window_Loaded(object sender, RoutedEventArgs e)
    {
      AddCommandBindings();
      ScrollViewer = GetScrollViewer(ChatListBox);
      if (DataContext is ConversationalAIViewModel viewModel)
      {
        viewModel.ChatUiService = this;
        PART_MessageBox.Focus();
        if (!viewModel.Messages.Any())
        {
          await viewModel.RunStartupSequenceAsync();
        }
      }
    }

    /// <summary>
    /// A completed drag on the list cancels the animation so it does not keep moving the view
    /// against the user's own scrolling.
    /// </summary>
    private void ChatListBox_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
    {
      Timer?.Stop();
      if (Timer != null)
      {
        Timer.Tick -= Timer_Tick;
      }
    }

    private void ChatListBox_MouseWheel(object sender, MouseWheelEventArgs e)
    {
      if (Timer != null && Timer.IsEnabled)
      {
        Timer.Stop();
        Timer.Tick -= Timer_Tick;
      }
    }

    /// <summary>
    /// Depth-first search of the visual tree that returns the first ScrollViewer found, the element
    /// itself included, or null if there is none.
    /// </summary>
    private static ScrollViewer GetScrollViewer(UIElement element)
    {
      if (element is ScrollViewer viewer)
      {
        return viewer;
      }

      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
      {
        if (VisualTreeHelper.GetChild(element, i) is UIElement child)
        {
          var result = GetScrollViewer(child);
          if (result != null)
          {
            return result;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Subscribed in the constructor for the whole control: each wheel notch scrolls one line up
    /// (positive Delta) or down, and marking the event handled stops the default wheel scrolling
    /// from also running.
    /// </summary>
    private void ChatListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      if (e.Handled == false && ScrollViewer != null)
      {
        if (e.Delta > 0)
        {
          ScrollViewer.LineUp();
        }
        else
        {
          ScrollViewer.LineDown();
        }
        e.Handled = true;
      }
    }

    /// <summary>
    /// The anchor is a zero-size point 8 pixels in from the item's right edge and 16 pixels below
    /// its top, in ChatListBox coordinates. Returns null when the list is empty, the message is not
    /// in it, its container has not been generated, or placement throws.
    /// </summary>
    public FloatingPosition? GetFloatingPositionForPopover(ChatMessageViewModel message, Size desiredSize, Rect relativeToRectangle)
    {
      if (ChatListBox.ItemContainerGenerator is not { } itemContainerGenerator ||
          ChatListBox.Items is not { Count: >= 1 })
      {
        return null;
      }
      var target = ChatListBox.Items.Cast<ChatMessageViewModel>().FirstOrDefault(m => m == message);
      if (target == null)
      {
        return null;
      }
      var itemContainer = itemContainerGenerator.ContainerFromItem(target) as UIElement;
      if (itemContainer == null)
      {
        return null;
      }
      var itemContainerRectangle = new Rect(new Point(0, 0), itemContainer.RenderSize);

      var itemContainerTopLeftRelativeToChatBox = itemContainer.TranslatePoint(new Point(0, 0), ChatListBox);

      var chatListRenderSize = ChatListBox.RenderSize;

      var anchorRect = new Rect(new Point(itemContainerRectangle.Width - 8, itemContainerTopLeftRelativeToChatBox.Y +16), new Size(0, 0));

      try
      {
        return FloatingPosition.GetPositionForRelativeWindow(ChatListBox, anchorRect, desiredSize, 5);
      }
      catch (Exception)
      {
        // In the case the current UI isn't looking as expected, we don't want to crash just because the won't have a floating position
        return null;
      }
    }

    /// <summary>
    /// Ctrl-C on a bot reply copies the selection when there is one that can be saved as XAML,
    /// otherwise the whole document.
    /// </summary>
    private void BotTextCopy_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      if (e.Source is MarkdownScrollViewer textControl && DataContext is ConversationalAIViewModel viewmodel)
      {
        var doc = textControl.Document;
        if (doc != null)
        {
          if (!textControl.Selection.IsEmpty && textControl.Selection.CanSave(DataFormats.Xaml))
          {
            // user has selected a piece of text and pressed ctrl-c - copy his selection
            viewmodel.CopyToClipboard(textControl.Selection);
          }
          else
          {
            // copy everything
            viewmodel.CopyToClipboard(doc);
          }
        }
      }
    }

    /// <summary>
    /// Copies the full text of a user message box, not just its selection.
    /// </summary>
    private void UserTextCopy_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      if (e.Source is TextBox textControl && DataContext is ConversationalAIViewModel viewmodel)
      {
        if (textControl.Text is { } text)
        {
          viewmodel.CopyToClipboard(text);
        }
      }
    }

    /// <summary>
    /// A FlowDocument can be hosted by only one viewer at a time, so if the view model's document
    /// is still attached to another viewer, that viewer releases it before this one binds to it
    /// one-way.
    /// </summary>
    private void PART_BotText_Loaded(object sender, RoutedEventArgs e)
    {
      if (e.Source is MarkdownScrollViewer textControl)
      {
        if (textControl.DataContext is ChatMessageViewModel vm)
        {
          if (vm.Document.Parent is MarkdownScrollViewer parent && parent != textControl)
          {
            parent.Document = null;
          }
          var binding = new Binding(nameof(FlowDocumentScrollViewer.Document))
          {
            Source = vm,
            Mode = BindingMode.OneWay,
          };
          BindingOperations.SetBinding(textControl, FlowDocumentScrollViewer.DocumentProperty, binding);
        }
      }
    }
  }
}
