using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Diagnostics;

/// <summary>
/// Developer window that shows the time since it was opened, updated by a dispatcher timer on the
/// UI thread; while the UI thread is blocked the display stands still.
/// </summary>
public class TimerWindow : Window
{
    private readonly Stopwatch Watch = new Stopwatch();
    private readonly DispatcherTimer Timer;
    private readonly TextBlock ElapsedText;

    /// <summary>
    /// Creates the window; the timer starts when the window is loaded and stops when it is closed.
    /// </summary>
    public TimerWindow()
    {
        Title = "Timer";
        Width = 240;
        Height = 120;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;

        ElapsedText = new TextBlock
        {
            FontSize = 24,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        Content = ElapsedText;

        Timer = new DispatcherTimer(TimeSpan.FromMilliseconds(100), DispatcherPriority.Normal, (_, _) => ShowElapsed(), Dispatcher);
        Timer.Stop();

        Loaded += (_, _) =>
        {
            Watch.Start();
            Timer.Start();
            ShowElapsed();
        };
        Closed += (_, _) =>
        {
            Timer.Stop();
            Watch.Stop();
        };
    }

    private void ShowElapsed()
    {
        ElapsedText.Text = Watch.Elapsed.ToString(@"hh\:mm\:ss\.f");
    }
}
