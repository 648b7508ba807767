using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Defines base functionality for any item, which may appear as a floating/dockable window.
    /// </summary>
    public abstract class FloatableItem : DependencyObject, IUiServiceHost, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Default is UiString.Null rather than null, so the WindowTitle converter's UiString type
        /// check passes before any title is set.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(UiString), typeof(FloatableItem),
                                                                                                new PropertyMetadata(UiString.Null));

        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(FloatableItem),
                                                                                                        new PropertyMetadata(null));

        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FloatableItem), new PropertyMetadata(null));
        /// <summary>
        /// Computed by the binding set up in the constructor from Title and the project name. It is
        /// not meant to be set directly.
        /// </summary>
        public static readonly DependencyProperty WindowTitleProperty = DependencyProperty.Register("WindowTitle", typeof(UiString), typeof(FloatableItem), new PropertyMetadata(UiString.Null));

        public FloatableItem()
        {
            // This runs in the base constructor, before derived constructors, while Session may
            // still return null. The fallback values in BindWindowTitle cover that case.
            BindWindowTitle();
        }

        /// <summary>
        /// The session to which <c>this</c> is part of.
        /// </summary>
        public abstract ProjectUiSession Session { get; }

        /// <summary>
        /// The visuals, which is shown in the floatable or target window, or the dependency properties to show within.
        /// </summary>
        public abstract object Content { get; }

        /// <summary>
        /// Title of the floatable element. Depending on the usage of the control it will be shown as a tabl title, an external windows title or a header above the element.
        /// </summary>
        public UiString Title
        {
            get { return (UiString)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Template used to create visual content
        /// </summary>
        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        /// <summary>
        /// Optional data, which can be used by clients of of FloatableItem.
        /// </summary>
        public object Tag
        {
            get { return GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        /// <summary>
        /// TRUE, if the floatable element is currently beeing shown as a floating element. FALSE, if shown as an element within the floating containers.
        /// </summary>
        public abstract bool IsFloating { get; }

        /// <summary>
        /// Get the current floatable item's position.
        /// </summary>
        public abstract FloatingPosition FloatingPosition { get; }

        /// <summary>
        /// True, when the item can be visible in the new floating docking framework and false if not.
        /// </summary>
        public abstract bool IsVisible { get; }

        /// <summary>
        /// Can <c>this</c> be closed by calling to Close()?
        /// </summary>
        /// <returns>True if <c>this</c> can be closed, False otherwise</returns>
        public abstract bool CanClose();
        /// <summary>
        /// Close <c>this</c>.
        /// </summary>
        /// <returns>True if <c>this</c> could be closed successfully, False otherwise</returns>
        public abstract bool Close();
        /// <summary>
        /// Can <c>this</c> be floated by calling to Float()?
        /// </summary>
        /// <returns>True if <c>this</c> can be floated, False otherwise</returns>
        /// <remarks>
        /// By default floating is possible until <c>this</c> becomes floating.
        /// Subclasses should override this method to increase or decrease (defaults) floating abilities.
        /// </remarks>
        public abstract bool CanFloat();
        /// <summary>
        /// Is an event to float <c>this</c>.
        /// </summary>
        /// <returns>True if <c>this</c> could be floated  successfully, False otherwise</returns>
        public abstract bool Float();
        /// <summary>
        /// Can <c>this</c> return back to docked state by calling to Dock()?
        /// </summary>
        /// <returns>True if <c>this</c> can be docked back, False otherwise</returns>
        /// <remarks>
        /// By default returning back to docked state is impossible until <c>this</c> becomes floating.
        /// Subclasses should override this method to increase or decrease (defaults) floating abilities.
        /// </remarks>
        public abstract bool CanDock();
        /// <summary>
        /// Is an event to return <c>this</c> to a docked state.
        /// </summary>
        /// <returns>True if <c>this</c> could be docked back successfully, False otherwise</returns>
        public abstract bool Dock();

        /// <summary>
        /// Raised when a save of the AT project is requested because some action requires the current state of the model. Not all inherited floatable items may support
        /// that functionality. The detual action is to ignore the event. The user of an item may ignore event if there is not need to participate in save. Inherited items
        /// who want to participate, should override OnRequestSave in their floatable items.
        /// </summary>
        public event EventHandler<RequestSaveEventArgs> RequestSave;

        /// <summary>
        /// Subscribe to this / override it when inheriting if you want to participate in the process of item request save. Cancellation is possible, if CanCancel property is true.
        /// </summary>
        protected virtual void OnRequestSave(Model.Core.RequestSaveReason reason, bool canCancel, ref bool cancel)
        {
            // The delegate is copied before the null check so an unsubscribe on another thread
            // cannot make it null between check and call. With no subscribers, cancel keeps the
            // value passed in.
            var raiseEvent = RequestSave;
            if (raiseEvent == null)
            {
                return;
            }

            RequestSaveEventArgs eventArgs = new RequestSaveEventArgs(canCancel, reason, cancel);

            // Handlers can only set IsCancelled to true through Cancel(). None can clear it, so
            // once the incoming value or any handler cancels, the request stays cancelled.
            raiseEvent(this, eventArgs);

            // Only cancel if asked to.
            cancel = eventArgs.IsCancelled;
            return;
        }

        /// <summary>
        /// Parameters that are passed through the RequestSave event.
        /// </summary>
        public class RequestSaveEventArgs : EventArgs
        {
            /// <summary>
            /// Is the event cancellable? If so - Cancel is possible, if not - InvalidOperationException will be trown if set.
            /// </summary>
            public bool CanCancel { get; private set; }

            /// <summary>
            /// Get whether the save operation is cancelled. 
            /// </summary>
            public bool IsCancelled { get; private set; }

            /// <summary>
            /// Cancel the request save.
            /// </summary>
            /// <exception cref="System.InvalidOperationException">Attempt to Cancel non-cancellable event.</exception>
            public void Cancel()
            {
                if (!CanCancel)
                {
                    throw new InvalidOperationException("Operation cannot be cancelled. Check CanCancel property.".NlsNeutral());
                }

                IsCancelled = true;
            }

            public Model.Core.RequestSaveReason Reason { get; }

            /// <summary>
            /// The constructor accepts cancel true even when canCancel is false. The CanCancel
            /// check applies only to Cancel().
            /// </summary>
            public RequestSaveEventArgs(bool canCancel, Model.Core.RequestSaveReason reason, bool cancel)
            {
                this.CanCancel = canCancel;
                this.Reason = reason;
                this.IsCancelled = cancel;
            }
        }

        /// <summary>
        /// Raised when <c>this</c> is ready to be closed.
        /// </summary>
        /// <remarks>
        /// This is the last chance to be able to prevent <c>this</c> from being closed.
        /// That is - to CANCEL.
        /// </remarks>
        public event EventHandler<PrepareClosingEventArgs> PrepareClosing;

        public enum CloseReason
        {
            /// <summary>
            /// Close is explicity executed by the user or through the program.
            /// </summary>
            ExplicitClose,

            /// <summary>
            /// The reason of closing of <c>this</c> is closing of a session.
            /// </summary>
            SessionClose,

            /// <summary>
            /// The user closes <c>this</c>; the same as <see cref="ExplicitClose"/>.
            /// </summary>
            User = ExplicitClose,

            /// <summary>
            /// The application closes; a session close.
            /// </summary>
            Application = SessionClose,

            /// <summary>
            /// The application closes; a session close.
            /// </summary>
            AppClose = SessionClose,

            /// <summary>
            /// The project closes; a session close.
            /// </summary>
            ProjectClosing = SessionClose
        }

        /// <summary>
        /// Parameters that are passed through PrepareClosing event.
        /// </summary>
        /// <remarks>
        /// <b>The purpose of using <c>PrepareClosingEventArgs</c> and <c>CloseEventArgs</c> classes - instead of ancestor class:</b> , to be able to create more complex
        /// events parameters class in the future versions - to keep the event's method backward compatibility.
        /// </remarks>
        public class PrepareClosingEventArgs : EventArgs
        {
            private bool _Cancel;

            public CloseReason CloseReason { get; }

            /// <summary>
            /// Gets if this event is cancellable. If so - Cancel is possible, if not - InvalidOperationException will be trown if set.
            /// </summary>
            public bool CanCancel { get; }

            /// <exception cref="System.InvalidOperationException">Attempt to Cancel non-cancellable event.</exception>
            public bool Cancel
            {
                get { return _Cancel; }
                // Unlike RequestSaveEventArgs, a handler can also set false and undo an earlier
                // cancellation. Setting either value throws when CanCancel is false.
                set
                {
                    // IMPORTANT NOTE: If you couldn't cancel closing event it probably because your
                    //                 somewhere in the code (in the chain of events or somewhere up in a hierarchy of events
                    //                 there was/is a code, which was/is call to a Current.Shutdown . 
                    if (!CanCancel)
                    {
                        throw new InvalidOperationException("Operation cannot be cancelled. Check CanCancel property.".NlsNeutral());
                    }

                    _Cancel = value;
                }
            }

            public PrepareClosingEventArgs(CloseReason closeReason, bool canCancel, bool cancel)
            {
                this.CloseReason = closeReason;
                this.CanCancel = canCancel;
                this._Cancel = cancel;
            }
        }

        /// <summary>
        /// Raised when <c>this</c> is about to be closed.
        /// </summary>
        public event EventHandler<CloseEventArgs> Closing;

        /// <summary>
        /// Parameters that are passed through Closing and Closed events.
        /// </summary>
        /// <remarks>
        /// <b>The purpose of using <c>PrepareClosingEventArgs</c> and <c>CloseEventArgs</c> classes - instead of ancestor class:</b> , to be able to create more complex
        /// events parameters class in the future versions - to keep the event's method backward compatibility.
        /// </remarks>
        public class CloseEventArgs : EventArgs
        {
            public CloseReason CloseReason { get; }

            public CloseEventArgs(CloseReason closeReason)
            {
                this.CloseReason = closeReason;
            }
        }

        /// <summary>
        /// Raised when <c>this</c> has been closed.
        /// </summary>
        public event EventHandler<CloseEventArgs> Closed;

        /// <summary>
        /// Raised when <c>this</c> is just about to be floating.
        /// </summary>
        public event EventHandler Floating;

        /// <summary>
        /// Raised when <c>this</c> is floating.
        /// </summary>
        public event EventHandler Floated;

        /// <summary>
        /// Raised when <c>this</c> is just about to be docked.
        /// </summary>
        public event EventHandler Docking;

        /// <summary>
        /// Raised when <c>this</c> has been docked.
        /// </summary>
        public event EventHandler Docked;

        /// <summary>
        /// Override this method to raised the event <c>PrepareClosing</c>.
        /// </summary>
        protected virtual void OnPrepareClosing(CloseReason closeReason, bool canCancel, ref bool cancel)
        {
            // Same pattern as OnRequestSave: with no subscribers the incoming cancel value is
            // kept.
            var raiseEvent = PrepareClosing;
            if (raiseEvent == null)
            {
                return;
            }

            PrepareClosingEventArgs eventArgs = new PrepareClosingEventArgs(closeReason, canCancel, cancel);

            raiseEvent(this, eventArgs);

            // Only cancel closing if asked to.
            cancel = eventArgs.Cancel;
        }

        /// <summary>
        /// Override this method to raised the event <c>Closing</c>.
        /// </summary>
        protected virtual void OnClosing(CloseReason closeReason)
        {
            // Closing and Closed carry no cancel flag. Vetoing a close is only possible in
            // PrepareClosing.
            var raiseEvent = Closing;
            raiseEvent?.Invoke(this, new CloseEventArgs(closeReason));
        }

        /// <summary>
        /// Override this method to raised the event <c>Closed</c>.
        /// </summary>
        protected virtual void OnClosed(CloseReason closeReason)
        {
            var raiseEvent = Closed;
            raiseEvent?.Invoke(this, new CloseEventArgs(closeReason));
        }

        /// <summary>
        /// Override this method to raised the event Floating.
        /// </summary>
        protected virtual void OnFloating()
        {
            var raiseEvent = Floating;
            raiseEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Override this method to raised the event Floated.
        /// </summary>
        protected virtual void OnFloated()
        {
            var raiseEvent = Floated;
            raiseEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Override this method to raised the event Docking.
        /// </summary>
        protected virtual void OnDocking()
        {
            var raiseEvent = Docking;
            raiseEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Override this method to raised the event Docked.
        /// </summary>
        protected virtual void OnDocked()
        {
            var raiseEvent = Docked;
            raiseEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when <c>this</c> item's any dependency property value changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Forwards any dependency property change as a PropertyChanged notification.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Every dependency property change, including WindowTitle updates from its binding,
            // becomes a PropertyChanged notification. Each Register call uses the CLR property
            // name, so the name seen by listeners matches the CLR property.
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        /// <summary>
        /// Use this method to raise event PropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            var raiseEvent = PropertyChanged;
            raiseEvent?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public UiString WindowTitle
        {
            get { return (UiString)GetValue(WindowTitleProperty); }
            set { SetValue(WindowTitleProperty, value); }
        }

        private void BindWindowTitle()
        {
            Binding title = this.CreateBinding(source => source.Title);
            Binding session = this.CreateBinding(source => source.Session.Project.Name);
            // When Session, Project or Name is missing or null, an empty string is produced, and
            // the converter then returns the bare title.
            session.FallbackValue = string.Empty;
            session.TargetNullValue = string.Empty;

            MultiBinding multi = new MultiBinding();
            multi.Bindings.Add(title);
            multi.Bindings.Add(session);
            multi.FallbackValue = UiString.Null;
            // OneWay means ConvertBack on WindowTitleConverter is never called.
            multi.Mode = BindingMode.OneWay;
            multi.TargetNullValue = UiString.Null;
            multi.Converter = WindowTitleConverter.Current;

            // Set the binding
            BindingOperations.SetBinding(this, WindowTitleProperty, multi);
        }

        private class WindowTitleConverter : IMultiValueConverter
        {
            public static readonly WindowTitleConverter Current = new WindowTitleConverter();

            /// <summary>
            /// Example: Title "Codes" and project "Study A" give "Codes [Study A]". An empty
            /// project name returns the title unchanged. Anything other than exactly two values
            /// with a UiString first gives null.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                if (values == null || values.Length != 2 || !(values[0] is UiString))
                {
                    return null;
                }

                UiString uiPart = (UiString)values[0];
                string valuePart = values[1] as string;

                if (string.IsNullOrEmpty(valuePart))
                {
                    return uiPart;
                }

                return string.Format("{0} [{1}]".NlsNeutral(), uiPart.Value, valuePart).UiString();
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A DependencyObject may only be used on its own thread. From another thread, Close is
        /// queued on the dispatcher, so Dispose returns before Close runs and its result is
        /// discarded. Each Dispose call triggers Close again.
        /// </summary>
        public void Dispose()
        {
            if (CheckAccess())
            {
                Close();
            }
            else
            {
                Dispatcher.InvokeAsync(() => Close());
            }
        }

        public abstract IUiService UiService { get; }
    }
}
