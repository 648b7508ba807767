/*
 * Shows a progress window with a spinner, caption, status text, progress bar and optional Cancel
 * button for work running on a background thread. The worker writes status, progress and
 * cancel-enable values through the IWorkClient members, which store them with interlocked writes
 * and raise a per-value change flag; a 200 ms DispatcherTimer on the UI thread copies only flagged
 * values into the controls. Cancellation is one-way: Cancel sets _IsCanceled, which the worker
 * sees as the return value of SetProgress. The window refuses to close until OnSuccess, OnCancel
 * or OnError marks it completed, then raises the matching event.
 */
using DevExpress.Xpf.Core;
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Internals;
using System.Threading;

namespace RENVETIX.ElsaTia.UI.Controls;

/// <summary>
/// Interaction logic for AtlasProgressDialog.xaml
/// </summary>
public partial class AtlasProgressDialog : Window,
  IWorkDialog
{
  private readonly string ProgressTitle;
  /// <summary>
  /// Created in the Loaded handler, so it stays null if the window never loads; the Closed handler
  /// therefore calls Stop through a null-conditional.
  /// </summary>
  private DispatcherTimer UpdateTimer;
  public readonly DispatcherFrame DispatcherFrame;
  private readonly Func<bool> IsOwnerClosed;
  /// <summary>
  /// True from the end of the Loaded handler until OnClosed; the timer tick only touches controls
  /// while it is true.
  /// </summary>
  public bool IsOpen;
  /// <summary>
  /// Set by the completion callbacks before Close; the Closing handler vetoes any close while it is
  /// false, and Show skips a dialog that is already completed.
  /// </summary>
  public bool IsCompleted;

  #region Properties that determine how IWorkClient behaves

  #region StatusText

  private string _StatusText;
  /// <summary>
  /// Each change flag is 1 when its backing field received a different value since the last applied
  /// tick, otherwise 0.
  /// </summary>
  private int StatusTextChanged;
  UiString IWorkClient.StatusText
  {
    get => (UiString)Volatile.Read(ref _StatusText);
    set => SetFieldValue((string)value, ref _StatusText, ref StatusTextChanged);
  }
  #endregion
  #region IsProgressVisible

  /// <summary>
  /// Booleans are stored as int (0 or 1) so they can be swapped with Interlocked.Exchange.
  /// </summary>
  private int _IsProgressVisible;
  private int IsProgressVisibleChanged;
  bool IWorkClientBase.IsProgressVisible
  {
    get => Volatile.Read(ref _IsProgressVisible) != 0;
    set => SetFieldValue(value, ref _IsProgressVisible, ref IsProgressVisibleChanged);
  }
  #endregion
  #region WorkSilently

  public bool WorkSilently { get; }
  #endregion

  #region SetProgress

  /// <summary>
  /// Returns the cancel state, so the worker learns of a user cancel on its next progress report.
  /// </summary>
  bool IWorkClientBase.SetProgress(double value)
  {
    SetFieldValue(value, ref _ProgressValue, ref ProgressValueChanged);

    return Volatile.Read(ref _IsCanceled);
  }
  /// <summary>
  /// Minimum, maximum and value are flagged separately, so the tick applies only the ones that
  /// really changed.
  /// </summary>
  bool IWorkClientBase.SetProgress(double min, double max, double value)
  {
    SetFieldValue(min, ref _ProgressMinimum, ref ProgressMinimumChanged);
    SetFieldValue(max, ref _ProgressMaximum, ref ProgressMaximumChanged);
    SetFieldValue(value, ref _ProgressValue, ref ProgressValueChanged);

    return Volatile.Read(ref _IsCanceled);
  }
  #endregion
  #region ProgressMinimum

  private double _ProgressMinimum;
  private int ProgressMinimumChanged;
  double IWorkClientBase.ProgressMinimum
  {
    get => Volatile.Read(ref _ProgressMinimum);
  }
  #endregion
  #region ProgressMaximum

  private double _ProgressMaximum;
  private int ProgressMaximumChanged;
  double IWorkClientBase.ProgressMaximum
  {
    get => Volatile.Read(ref _ProgressMaximum);
  }
  #endregion
  #region ProgressValue

  private double _ProgressValue;
  private int ProgressValueChanged;
  double IWorkClientBase.ProgressValue
  {
    get => Volatile.Read(ref _ProgressValue);
  }
  #endregion
  #region IsCancelable

  private readonly bool _IsCancelable;
  bool IWorkClientBase.IsCancelable => _IsCancelable;
  #endregion
  #region IsCancelEnabled

  private int _IsCancelEnabled;
  private int IsCancelEnabledChanged;
  bool IWorkClientBase.IsCancelEnabled
  {
    get => Volatile.Read(ref _IsCancelEnabled) != 0;
    set
    {
      // The Cancel button container is collapsed when the dialog is not cancel-able, so enabling
      // cancel is rejected with an exception instead.
      if (!_IsCancelable)
        throw new InvalidOperationException("Cannot set IsCancelEnabled property because the progress dialog is not cancel-able, i.e. it has no Cancel button.".NlsNeutral());

      SetFieldValue(value, ref _IsCancelEnabled, ref IsCancelEnabledChanged);
    }
  }
  #endregion
  #region IsCanceled

  private bool _IsCanceled;
  bool IWorkClientBase.IsCanceled => Volatile.Read(ref _IsCanceled);
  #endregion

  #endregion
  #region Async "WaituUtil" Show

  public static void ShowDialog(AtlasProgressDialog dialog, Window owner = null)
  {
    dialog.RequiresNotNull(nameof(dialog));

    dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
    if (owner != null) dialog.Owner = owner;

    dialog.ShowDialog();
  }

  public static void Show(AtlasProgressDialog dialog, Window owner = null)
  {
    dialog.RequiresNotNull(nameof(dialog));

    // A dialog whose work already reported completion is not shown at all.
    if (dialog.IsCompleted) return;

    dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
    // Unlike ShowDialog, the owner is assigned here even when it is null.
    dialog.Owner = owner;
    dialog.Show();
  }
  #endregion
  #region UpdateTimer_Tick and its helpers

  private void UpdateTimer_Tick(object sender, EventArgs e)
  {
    if (IsOpen)
      UpdateProperties();
  }
  private void UpdateProperties()
  {
    // Hidden rather than Collapsed, so the progress bar keeps its space in the layout.
    IfChanged(ref IsProgressVisibleChanged, self => self.ProgressBar.Visibility = Volatile.Read(ref self._IsProgressVisible) == 0 ? Visibility.Hidden : Visibility.Visible);
    IfChanged(ref ProgressMinimumChanged, self => self.ProgressBar.Minimum = Volatile.Read(ref self._ProgressMinimum));
    IfChanged(ref ProgressMaximumChanged, self => self.ProgressBar.Maximum = Volatile.Read(ref self._ProgressMaximum));
    IfChanged(ref ProgressValueChanged, self => self.ProgressBar.Value = Volatile.Read(ref self._ProgressValue));
    IfChanged(ref IsCancelEnabledChanged, self => self.Cancel_Button.IsEnabled = Volatile.Read(ref self._IsCancelEnabled) != 0);
    IfChanged(ref StatusTextChanged, self => self.Text.Text = Volatile.Read(ref self._StatusText));
  }
  private void SetFieldValue(double value, ref double field, ref int changed)
  {
    // Interlocked.Exchange returns the previous value; the flag is raised only when that differs
    // from the new one, so repeated reports of the same progress cause no UI work.
    if (Interlocked.Exchange(ref field, value) != value)
      Volatile.Write(ref changed, 1);
  }
  private void SetFieldValue(bool value, ref int field, ref int changed)
  {
    // The old int is turned back into a bool before comparing: e.g. old 1 and new false gives true
    // != false, so the flag is raised.
    if ((Interlocked.Exchange(ref field, value ? 1 : 0) != 0) != value)
      Volatile.Write(ref changed, 1);
  }
  private void SetFieldValue(string value, ref string field, ref int changed)
  {
    // Both operands are string, so the comparison is by value and an equal text in a new instance
    // does not raise the flag.
    if (Interlocked.Exchange(ref field, value) != value)
      Volatile.Write(ref changed, 1);
  }
  private void IfChanged(ref int changedField, Action<AtlasProgressDialog> action)
  {
    // The flag is read before the action and reset with a compare-exchange against the value read,
    // so it goes back to 0 only if it still holds that value.
    var timestamp = Volatile.Read(ref changedField);
    if (timestamp != 0)
    {
      action(this);
      Interlocked.CompareExchange(ref changedField, 0, timestamp);
    }
  }
  #endregion

  /// <summary>
  /// Leaves every field at its default: change flags 0, DispatcherFrame null and no caption.
  /// </summary>
  public AtlasProgressDialog()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Every change flag starts at 1 so the first timer tick pushes all initial values into the
  /// controls; cancel starts disabled and the progress bar hidden until the worker turns them on.
  /// </summary>
  public AtlasProgressDialog(string caption, string text,
    bool isCancelable, Func<bool> isOwnerClosed)
  {
    ProgressTitle = caption;
    IsOwnerClosed = isOwnerClosed;
    // A null or empty caption marks the work as silent.
    WorkSilently = string.IsNullOrEmpty(caption);

    _IsCancelable = isCancelable;

    _IsCancelEnabled = 0;
    IsCancelEnabledChanged = 1;

    _IsCanceled = false;

    _IsProgressVisible = 0;
    IsProgressVisibleChanged = 1;

    _ProgressMaximum = 100;
    ProgressMaximumChanged = 1;

    _ProgressMinimum = 0;
    ProgressMinimumChanged = 1;

    _ProgressValue = 0;
    ProgressValueChanged = 1;

    _StatusText = text;
    StatusTextChanged = 1;

    IsOpen = false;
    DataContext = this;

    InitializeComponent();

    IsCompleted = false;

    DispatcherFrame = new DispatcherFrame(true);
  }

  private void AtlasProgressDialog_Loaded(object sender, RoutedEventArgs e)
  {
    Caption.Text = ProgressTitle;

    // Without cancel support the Cancel button area is collapsed.
    if (_IsCancelable)
      ButtonContainer.Visibility = Visibility.Visible;
    else
      ButtonContainer.Visibility = Visibility.Collapsed;

    //
    // Create spinning animation...
    //
    const double rotationDurationInMilliseconds = 1000;
    // Twelve discrete key frames move the spinner in 30 degree jumps every 1000/12 ≈ 83.3 ms, e.g.
    // frame 3 sets 90 degrees at 250 ms, repeating every second.
    var animation = new DoubleAnimationUsingKeyFrames
    {
      Duration = new Duration(TimeSpan.FromMilliseconds(rotationDurationInMilliseconds)),
      AutoReverse = false,
      RepeatBehavior = RepeatBehavior.Forever
    };

    // Create 12 steps...
    for (int i = 0; i < 12; i++)
      animation.KeyFrames.Add(
        new DiscreteDoubleKeyFrame(
          i * 360 / 12,
          KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(i * rotationDurationInMilliseconds / 12))));

    ProgressImageRotation.BeginAnimation(System.Windows.Media.RotateTransform.AngleProperty, animation);
    // Set before the timer starts, so its first tick already applies the initial values.
    IsOpen = true;

    //
    // Create timer that updates progress bar from background thread ...
    //
    UpdateTimer = new DispatcherTimer();
    UpdateTimer.Tick += UpdateTimer_Tick;
    // With 200 ms, background writes reach the screen at most five times a second.
    UpdateTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
    UpdateTimer.Start();
  }

  protected override void OnClosed(EventArgs e)
  {
    // Stops any tick still pending from touching the closed window's controls.
    IsOpen = false;
    base.OnClosed(e);
  }

  /// <summary>
  /// Event to indicate that the thread has run successfully to completion.
  /// </summary>
  public event EventHandler<SucceededEventArgs> Succeeded;
  /// <summary>
  /// IsCompleted must be set before Close, otherwise the Closing handler would turn the close into
  /// a cancel and veto it; the event is raised after the window has closed.
  /// </summary>
  void IExecuteAsynchronouslyClient<WorkUnit>.OnSuccess(IWorker worker, WorkUnit result)
  {
    IsCompleted = true;

    Result = ProgressResult.Success;
    Worker = worker;
    WorkUnit = result;

    Close();
    Succeeded?.Invoke(this /* sender */, new SucceededEventArgs(worker, result));
  }

  /// <summary>
  /// Event to indicate that the thread has been cancelled by the user ...
  /// </summary>
  public event EventHandler<CanceledEventArgs> Canceled;
  /// <summary>
  /// Same order as OnSuccess; WorkUnit keeps whatever value it had.
  /// </summary>
  void IExecuteAsynchronouslyClient<WorkUnit>.OnCancel(IWorker worker)
  {
    IsCompleted = true;

    Result = ProgressResult.Canceled;
    Worker = worker;

    Close();
    Canceled?.Invoke(this /* sender */, new CanceledEventArgs(worker));
  }

  /// <summary>
  /// Event to indicate that the thread has run to completion but there
  /// was an error ...
  /// </summary>
  public event EventHandler<FailedEventArgs> Failed;
  /// <summary>
  /// Same order as OnSuccess; the exception is kept in ProcessError.
  /// </summary>
  void IExecuteAsynchronouslyClient<WorkUnit>.OnError(IWorker worker, Exception error)
  {
    IsCompleted = true;

    Result = ProgressResult.Failed;
    Worker = worker;
    ProcessError = error;

    Close();
    Failed?.Invoke(this /* sender */, new FailedEventArgs(worker, error));
  }

  protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
  {
    // Escape is routed to Cancel and marked handled, so it does not reach the base handling.
    if (e.Key == System.Windows.Input.Key.Escape)
    {
      Cancel();
      e.Handled = true;
    }
    else base.OnPreviewKeyDown(e);
  }

  private void ButtonCancel_Click(object sender, RoutedEventArgs e)
  {
    Cancel();
  }

  /// <summary>
  /// Does nothing unless the dialog is cancel-able and the worker has enabled cancel; it then sets
  /// the cancel state and disables the button, so a second click or Escape is ignored.
  /// </summary>
  private void Cancel()
  {
    if (!_IsCancelable)
      return;
    if (Volatile.Read(ref _IsCancelEnabled) == 0)
      return;

    _IsCanceled = true;
    SetFieldValue(false, ref _IsCancelEnabled, ref IsCancelEnabledChanged);
  }

  public ProgressResult Result { get; private set; }
  public IWorker Worker { get; private set; }
  public WorkUnit WorkUnit { get; private set; }
  public Exception ProcessError { get; private set; }

  /// <summary>
  /// Clears the results of an earlier run; IsCompleted is not reset here.
  /// </summary>
  public void ResetEventData()
  {
    Result = ProgressResult.None;
    Worker = null;
    WorkUnit = null;
    ProcessError = null;
  }

  /// <summary>
  /// A close attempt before completion becomes a cancel request and is vetoed; the window closes
  /// only after a completion callback sets IsCompleted.
  /// </summary>
  private void AtlasProgressDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
  {
    if (_IsCancelable && !IsCompleted)
      Cancel();

    e.Cancel = !IsCompleted;
  }
  private void AtlasProgressDialog_Closed(object sender, EventArgs e)
  {
    UpdateTimer?.Stop();
  }
}
