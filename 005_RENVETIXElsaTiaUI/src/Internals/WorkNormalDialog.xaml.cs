/*
 * A modal WPF dialog that shows a caption, status text, a stepped spinner, a progress bar and an
 * optional Cancel button while a WorkUnit runs, and closes itself from the completion callbacks.
 * The progress members only store values through Interlocked or Volatile operations and raise a
 * per-value changed flag. Controls are written only in UpdateProperties, which runs once in the
 * constructor and then on each tick of a 200 ms DispatcherTimer that starts on Loaded and stops on
 * close. OnSuccess, OnCancel and OnError raise Succeeded, Canceled or Failed through the
 * Dispatcher and then set DialogResult. The static ExecuteWorkTransactionless overloads build a
 * dialog, turn callbacks into event handlers, hand the dialog to WorkUnit as its client and show
 * it through ShowDialogFunction.
 */
namespace RENVETIX.ElsaTia.UI.Internals
{
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Media.Animation;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Async;
    using RENVETIX.ElsaTia.Common.Diagnostics;
    using RENVETIX.ElsaTia.Common.Telemetry;
    using RENVETIX.ElsaTia.Model.Core;

    /// <remarks>
    /// DialogResult - true: Success
    /// DialogResult - false: Cancel or Fail
    /// </remarks>
    public partial class WorkNormalDialog
        : NormalDialog
        , IWorkDialog
        , WorkUnit.IAsyncExecutionClient
    {
        //*********************************************************************
        System.Windows.Threading.DispatcherTimer UpdateTimer;

        /// <summary>
        /// Checked at the start of OnError: when it returns true, the failure is neither raised nor
        /// reported and the dialog just closes. The static helpers pass null, which turns the check
        /// off.
        /// </summary>
        readonly Func<bool> IsOwnerClosed;

        //*********************************************************************
        string _StatusText;
        /// <summary>
        /// Each "Changed" int pairs with the value above it: 1 means the value has changed since it
        /// was last pushed to its control. SetFieldValue sets it and IfChanged clears it.
        /// </summary>
        int StatusTextChanged;

        readonly bool _IsCancelable;

        /// <summary>
        /// Booleans are kept as 0 or 1 ints because Interlocked.Exchange has no bool overload.
        /// </summary>
        int IsCancelEnabled;
        int IsCancelEnabledChanged;

        /// <summary>
        /// Written only by ButtonCancel_Click; read through IsCanceled and returned by both
        /// SetProgress overloads.
        /// </summary>
        bool _IsCanceled;

        int IsProgressVisible;
        int IsProgressVisibleChanged;

        double ProgressMinimum;
        int ProgressMinimumChanged;

        double ProgressMaximum;
        int ProgressMaximumChanged;

        double ProgressValue;
        int ProgressValueChanged;

        /// <summary>
        /// Pluggable routine the static helpers use to show the dialog modally. If it is still null
        /// there, an InvalidOperationException is thrown, and its bool? result is ignored.
        /// </summary>
        public static Func<NormalDialog, bool?> ShowDialogFunction;


        //*********************************************************************
        /// <summary>
        /// XmlDesigner
        /// </summary>
        public WorkNormalDialog()
        {
            // Loads only the XAML. UpdateTimer stays null and Loaded is not hooked, so no periodic
            // refresh runs; this is why DialogClosed checks the timer for null.
            InitializeComponent();
        }

        public WorkNormalDialog(
              UiString caption
            , UiString text
            , bool isCancelable
            , Func<bool> isOwnerClosed)
        {
            IsOwnerClosed = isOwnerClosed;

            // A DispatcherTimer ticks on the dispatcher of the thread that created it, so
            // UpdateProperties runs where the controls may be touched.
            UpdateTimer = new System.Windows.Threading.DispatcherTimer();
            UpdateTimer.Tick += UpdateTimer_Tick;

            // Throttles the UI to at most five refreshes per second, however often the progress is
            // set.
            UpdateTimer.Interval = TimeSpan.FromMilliseconds(200);

            _IsCancelable = isCancelable;

            // Cancel starts disabled even on a cancelable dialog. The client must set
            // IsCancelEnabled to true before a click has any effect.
            IsCancelEnabled = 0;
            // Every changed flag starts at 1, so the UpdateProperties call below pushes all
            // initial values into the controls.
            IsCancelEnabledChanged = 1;

            _IsCanceled = false;

            IsProgressVisible = 0;
            IsProgressVisibleChanged = 1;

            ProgressMaximum = 100.0;
            ProgressMaximumChanged = 1;

            ProgressMinimum = 0;
            ProgressMinimumChanged = 1;

            ProgressValue = 0.0;
            ProgressValueChanged = 1;

            _StatusText = text;
            // A null or empty caption makes the dialog report WorkSilently as true.
            _WorkSilently = string.IsNullOrEmpty(caption);
            StatusTextChanged = 1;

            InitializeComponent();

            Caption.Text = caption;

            // Collapsed rather than Hidden, so a non-cancelable dialog reserves no layout space
            // for the button row.
            if (isCancelable)
            {
                ButtonContainer.Visibility = Visibility.Visible;
            }
            else
            {
                ButtonContainer.Visibility = Visibility.Collapsed;
            }

            // Runs before the timer starts, so the dialog shows its initial state as soon as it
            // appears.
            UpdateProperties();

            // The spinner and the periodic refresh both begin only once the window is loaded.
            Loaded += WorkNormalDialog_Loaded;
        }

        private void WorkNormalDialog_Loaded(object sender, RoutedEventArgs e)
        {
            var rotateDuration = 1000.0; // millis

            var animation = new DoubleAnimationUsingKeyFrames();

            animation.Duration = TimeSpan.FromMilliseconds(rotateDuration);
            animation.AutoReverse = false;
            animation.RepeatBehavior = RepeatBehavior.Forever;

            // There are 12 discrete frames per 1000 ms turn: frame i sits at i*30 degrees and
            // i*1000/12 ms. For example, frame 3 is at 90 degrees at 250 ms, which gives a stepped
            // spinner instead of a smooth rotation.
            int subResolution = 12;
            for (int i = 0; i < subResolution; ++i)
            {
                animation.KeyFrames.Add(new DiscreteDoubleKeyFrame(
                    i * 360 / subResolution,
                    KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(i * rotateDuration / subResolution))));
            }

            ProgressImageRotation.BeginAnimation(System.Windows.Media.RotateTransform.AngleProperty, animation);

            // From here on, UpdateProperties also runs every 200 ms until DialogClosed stops the
            // timer.
            UpdateTimer.Start();
        }

        protected override void DialogClosed(object sender, EventArgs e)
        {
            base.DialogClosed(sender, e);

            // The timer is null for an instance built with the designer constructor.
            if (UpdateTimer is not null)
            {
                UpdateTimer.Stop();
            }
        }

        //*********************************************************************
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            UpdateProperties();
        }

        private void UpdateProperties()
        {
            // Each block touches its control only when its flag is set, so an unchanged value
            // costs one volatile read per tick. Minimum and maximum are applied before the value.
            IfChanged(ref IsProgressVisibleChanged, (self) =>
            {
                // Hidden, not Collapsed, so the bar keeps its space and the layout does not shift
                // when progress is switched on.
                self.ProgressBar.Visibility = Volatile.Read(ref self.IsProgressVisible) == 0
                    ? Visibility.Hidden
                    : Visibility.Visible;
            });

            IfChanged(ref ProgressMinimumChanged, (self) =>
            {
                self.ProgressBar.Minimum = Volatile.Read(ref self.ProgressMinimum);
            });

            IfChanged(ref ProgressMaximumChanged, (self) =>
            {
                self.ProgressBar.Maximum = Volatile.Read(ref self.ProgressMaximum);
            });

            IfChanged(ref ProgressValueChanged, (self) =>
            {
                self.ProgressBar.Value = Volatile.Read(ref self.ProgressValue);
            });

            IfChanged(ref IsCancelEnabledChanged, (self) =>
            {
                self.ButtonCancel.IsEnabled = Volatile.Read(ref self.IsCancelEnabled) != 0;
            });

            IfChanged(ref StatusTextChanged, (self) =>
            {
                self.Text.Text = Volatile.Read(ref self._StatusText);
            });
        }

        //*********************************************************************
        #region GUI Event Handlers
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // A click counts only on a cancelable dialog whose Cancel is currently enabled.
            if (!_IsCancelable)
            {
                return;
            }

            if (Volatile.Read(ref IsCancelEnabled) == 0)
            {
                return;
            }

            // The cancel is one-shot: the button is also disabled, so a second click stops at the
            // check above. The work learns of the cancel on its next IsCanceled read or
            // SetProgress call.
            _IsCanceled = true;
            SetFieldValue(false, ref IsCancelEnabled, ref IsCancelEnabledChanged);
        }
        #endregion

        //*********************************************************************
        #region IWorkDialog Implementation
        /// <summary>
        /// A dialog without a caption works silently (as the progress dialog does).
        /// </summary>
        bool IWorkClient.WorkSilently => _WorkSilently;

        /// <summary>
        /// Set once in the constructor from whether the caption is empty.
        /// </summary>
        private readonly bool _WorkSilently;

        UiString IWorkClient.StatusText
        {
            get
            {
                // The status is stored as a string so it can be swapped atomically; the getter
                // converts it back to UiString.
                return (UiString)Volatile.Read(ref _StatusText);
            }
            set
            {
                SetFieldValue(value, ref _StatusText, ref StatusTextChanged);
            }
        }

        bool IWorkClientBase.IsCancelable
        {
            get
            {
                return _IsCancelable;
            }
        }

        bool IWorkClientBase.IsCancelEnabled
        {
            get
            {
                return Volatile.Read(ref IsCancelEnabled) != 0;
            }
            set
            {
                // A dialog without a Cancel button rejects any attempt to enable cancelling.
                if (!_IsCancelable)
                {
                    throw new InvalidOperationException(
                        ("Cannot set IsCancelEnabled property because the progress dialog is not cancel-able," +
                        " i.e. it has no Cancel button.").NlsNeutral());
                }

                SetFieldValue(value, ref IsCancelEnabled, ref IsCancelEnabledChanged);
            }
        }

        bool IWorkClientBase.IsCanceled
        {
            get
            {
                return Volatile.Read(ref _IsCanceled);
            }
        }

        bool IWorkClientBase.IsProgressVisible
        {
            get
            {
                return Volatile.Read(ref IsProgressVisible) != 0;
            }
            set
            {
                SetFieldValue(value, ref IsProgressVisible, ref IsProgressVisibleChanged);
            }
        }

        /// <summary>
        /// Returns the cancel flag, so a single call both reports progress and polls for
        /// cancellation.
        /// </summary>
        bool IWorkClientBase.SetProgress(double value)
        {
            SetFieldValue(value, ref ProgressValue, ref ProgressValueChanged);
            return Volatile.Read(ref _IsCanceled);
        }

        bool IWorkClientBase.SetProgress(double min, double max, double value)
        {
            // The three values are flagged independently, and each is pushed only if it actually
            // differs from the stored one.
            SetFieldValue(min, ref ProgressMinimum, ref ProgressMinimumChanged);
            SetFieldValue(max, ref ProgressMaximum, ref ProgressMaximumChanged);
            SetFieldValue(value, ref ProgressValue, ref ProgressValueChanged);
            return Volatile.Read(ref _IsCanceled);
        }

        double IWorkClientBase.ProgressMinimum
        {
            get
            {
                return Volatile.Read(ref ProgressMinimum);
            }
        }

        double IWorkClientBase.ProgressMaximum
        {
            get
            {
                return Volatile.Read(ref ProgressMaximum);
            }
        }

        double IWorkClientBase.ProgressValue
        {
            get
            {
                return Volatile.Read(ref ProgressValue);
            }
        }

        #region Helpers
        /// <summary>
        /// Interlocked.Exchange stores the new value and returns the old one in one step. The flag
        /// is set only on a difference, so setting 40 twice marks it once. NaN never equals itself,
        /// so storing NaN always sets the flag.
        /// </summary>
        void SetFieldValue(double value, ref double field, ref int changed)
        {
            if (Interlocked.Exchange(ref field, value) != value)
            {
                Volatile.Write(ref changed, 1);
            }
        }

        void SetFieldValue(bool value, ref int field, ref int changed)
        {
            // The old int is turned back into a bool before comparing. For example, with field 1
            // and value true no flag is set, while with field 0 and value true the flag is set.
            if ((Interlocked.Exchange(ref field, value ? 1 : 0) != 0) != value)
            {
                Volatile.Write(ref changed, 1);
            }
        }

        void SetFieldValue(string value, ref string field, ref int changed)
        {
            // Both operands are typed string, so != compares content. An equal text held in a
            // different instance does not mark a change.
            if (Interlocked.Exchange(ref field, value) != value)
            {
                Volatile.Write(ref changed, 1);
            }
        }

        void IfChanged(ref int changedField, Action<WorkNormalDialog> action)
        {
            // The flag is read once. CompareExchange later clears it only if it still holds that
            // snapshot.
            var tmp = Volatile.Read(ref changedField);
            if (tmp != 0)
            {
                action(this);
                Interlocked.CompareExchange(ref changedField, 0, tmp);
            }
        }
        #endregion
        #endregion

        //*********************************************************************
        #region IExecuteAsynchronouslyClient<WorkUnit>
        public event EventHandler<SucceededEventArgs> Succeeded;

        void IExecuteAsynchronouslyClient<WorkUnit>.OnSuccess(IWorker worker, WorkUnit result)
        {
            // The event is read once into a local, so the null check and the call see the same
            // handler list.
            var evt = Volatile.Read(ref Succeeded);
            if (evt is not null)
            {
                var args = new SucceededEventArgs(worker, result);

                // Dispatcher.Invoke runs the handlers on the dispatcher thread and waits for them.
                // Handlers such as the success MessageBox therefore finish before DialogResult
                // closes the dialog.
                this.Dispatcher.Invoke(() =>
                {
                    evt(this, args);
                });
            }

            // Setting DialogResult on a window shown modally closes it; true means success, as the
            // remarks state.
            DialogResult = true;
        }

        public event EventHandler<CanceledEventArgs> Canceled;

        void IExecuteAsynchronouslyClient<WorkUnit>.OnCancel(IWorker worker)
        {
            var evt = Volatile.Read(ref Canceled);
            if (evt is not null)
            {
                var args = new CanceledEventArgs(worker);

                this.Dispatcher.Invoke(() =>
                {
                    evt(this, args);
                });
            }

            DialogResult = false;
        }

        public event EventHandler<FailedEventArgs> Failed;

        void IExecuteAsynchronouslyClient<WorkUnit>.OnError(IWorker worker, Exception error)
        {
            // When the owner is already gone, the error is dropped without raising Failed or
            // reporting it.
            if (IsOwnerClosed is not null && IsOwnerClosed())
            {
                DialogResult = false;
                return;
            }

            var evt = Volatile.Read(ref Failed);

            if (evt is not null)
            {
                var args = new FailedEventArgs(worker, error);

                this.Dispatcher.Invoke(() =>
                {
                    evt(this, args);
                });
            }
            else
            {
                // With no Failed subscriber, the error is still reported, wrapped in an
                // AsyncException.
                ExceptionReporter.ReportException(AsyncException.FromException(error));
            }

            DialogResult = false;
        }
        #endregion

        //*********************************************************************
        public override string ToString()
        {
            // The null-conditional operators keep ToString usable before InitializeComponent has
            // created the named controls.
            return base.ToString() + " - ".NlsNeutral() + Caption?.Text + " - ".NlsNeutral() + Text?.Text;
        }

        //*********************************************************************
        #region Statics
        //*********************************************************************
        #region ExecuteWorkTransactionless
        public static void ExecuteWorkTransactionless(
              bool isCancelable
            , UiString caption
            , UiString successMessage
            , UiString cancelMessage
            , UiString errorMessage
            , Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            // Same as the overload below, with no telemetry key.
            ExecuteWorkTransactionless(
                  null
                , isCancelable
                , caption
                , successMessage, cancelMessage, errorMessage
                , action);
        }

        public static void ExecuteWorkTransactionless(
              TelemetryKey telemetryKey
            , bool isCancelable
            , UiString caption
            , UiString successMessage
            , UiString cancelMessage
            , UiString errorMessage
            , Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            Action<IWorker, WorkUnit> onSuccessAction = null;
            // A message whose Value is non-null becomes a MessageBox titled with the caption. A
            // null Value means no handler and nothing shown for that outcome.
            if (successMessage.Value is not null)
            {
                onSuccessAction = (w, wu) =>
                {
                    MessageBox.Show(successMessage, caption, MessageBoxButton.OK, MessageBoxImage.Information);
                };
            }

            Action<IWorker> onCancelAction = null;
            if (cancelMessage.Value is not null)
            {
                onCancelAction = (w) =>
                {
                    MessageBox.Show(cancelMessage, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                };
            }

            Action<IWorker, Exception> onFailAction = null;
            if (errorMessage.Value is not null)
            {
                onFailAction = (w, e) =>
                {
                    // A non-null errorMessage only decides whether this handler exists; the
                    // exception itself is passed to ExceptionReporter.
                    ExceptionReporter.ReportException(e);
                };
            }

            ExecuteWorkTransactionless(
                  telemetryKey
                , isCancelable
                , caption
                , onSuccessAction, onCancelAction, onFailAction
                , action);
        }

        public static void ExecuteWorkTransactionless(
              bool isCancelable
            , UiString caption
            , Action<IWorker, WorkUnit> onSuccessAction
            , Action<IWorker> onCancelAction
            , Action<IWorker, Exception> onFailAction
            , Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            ExecuteWorkTransactionless(
                  null
                , isCancelable
                , caption
                , onSuccessAction, onCancelAction, onFailAction
                , action);
        }

        public static void ExecuteWorkTransactionless(
              TelemetryKey telemetryKey
            , bool isCancelable
            , UiString caption
            , Action<IWorker, WorkUnit> onSuccessAction
            , Action<IWorker> onCancelAction
            , Action<IWorker, Exception> onFailAction
            , Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            // The work delegate is mandatory; all three outcome callbacks may be null.
            Contract.RequiresNotNull(action, "action");

            // The dialog starts with no status text and no owner check, so OnError never skips
            // reporting here.
            var dialog = new WorkNormalDialog(caption, UiString.Null, isCancelable, null);

            // Only non-null callbacks are subscribed. A null onFailAction leaves Failed empty, so
            // OnError falls back to reporting the exception itself.
            if (onSuccessAction is not null)
            {
                dialog.Succeeded += (sndr, args) =>
                {
                    onSuccessAction(args.Worker, args.Result);
                };
            }

            if (onCancelAction is not null)
            {
                dialog.Canceled += (sndr, args) =>
                {
                    onCancelAction(args.Worker);
                };
            }

            if (onFailAction is not null)
            {
                dialog.Failed += (sndr, args) =>
                {
                    onFailAction(args.Worker, args.Error);
                };
            }

            // The dialog is passed as the execution client, so the work reports progress and its
            // outcome to it. Without a telemetry key, the name passed is null.
            WorkUnit.ExecuteWorkTransactionless(
                  new WorkUnit.AsyncExecuteParameters(null, UiString.Null, telemetryKey?.Name, dialog)
                , action);

            // This check runs after the work has already been handed to WorkUnit above.
            if (ShowDialogFunction is null)
            {
                throw new InvalidOperationException(
                    "Framework is still not initialized.".NlsNeutral());
            }

            // The result is not used; outcomes reach callers only through the events wired above.
            ShowDialogFunction(dialog);
        }
        #endregion
        //*********************************************************************
        #endregion
    }
}
