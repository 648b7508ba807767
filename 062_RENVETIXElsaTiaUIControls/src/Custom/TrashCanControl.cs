/*
 * Lookless control whose template supplies drop zones for removing dragged items, plus a hint
 * popup. OnApplyTemplate wraps each named part it finds in a DragTargetDropClient. All three
 * clients forward drag events to DropHelper, but only the client for PART_DropTarget keeps the
 * resulting event state and performs the removal through RemoveActionHelper, using the Session and
 * UiService properties. After the parts are wired, the hint popup opens if the application setting
 * allows it, and closing the popup turns that setting off.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    using System;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.Settings;
    using RENVETIX.ElsaTia.UI.DragAndDrop;

    /// <summary>
    /// A control that provides a visual representation of a drag-and-drop target for removing objects.
    /// </summary>
    public class TrashCanControl : System.Windows.Controls.Control
    {
        public static readonly DependencyProperty SessionProperty = DependencyProperty
            .Register(nameof(Session), typeof(ProjectUiSession), typeof(TrashCanControl), new PropertyMetadata(default(ProjectUiSession)));

        public static readonly DependencyProperty UiServiceProperty = DependencyProperty
            .Register(nameof(UiService), typeof(IUiService), typeof(TrashCanControl), new PropertyMetadata(default(IUiService)));

        /// <summary>
        /// Hold the clients created for the current template; each client subscribes itself to its
        /// element's drag events.
        /// </summary>
        private DragTargetDropClient? OuterDropTarget;
        private DragTargetDropClient? InnerDropTarget;
        private DragTargetDropClient? DropTarget;

        /// <summary>
        /// Application-wide flag, identified by a fixed Guid and defaulting to true, that decides
        /// whether the hint popup opens.
        /// </summary>
        public static readonly ApplicationSetting<bool> ShowHintSetting = new(new BooleanSettingDefinition
        (
            Guid.Parse("{A7AFAA58-ACB4-45AD-AAC9-A9B3F1BC9DC4}".NlsNeutral()),
            defaultValue: true
        ));

        static TrashCanControl()
        {
            // Points the default style key at this type, so the theme style that supplies the
            // PART_ template is found.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TrashCanControl), new FrameworkPropertyMetadata(typeof(TrashCanControl)));
        }

        public ProjectUiSession? Session
        {
            get => (ProjectUiSession?) GetValue(SessionProperty);
            set => SetValue(SessionProperty, value);
        }

        public IUiService? UiService
        {
            get => (IUiService?) GetValue(UiServiceProperty);
            set => SetValue(UiServiceProperty, value);
        }

        #region dragging and dropping

        /// <summary>
        /// Adapter that lets DropHelper treat one template part as an IDropClient;
        /// ShouldPerformDrop decides whether that part may actually remove the dragged item.
        /// </summary>
        private class DragTargetDropClient : IDropClient
        {
            public DragTargetDropClient(TrashCanControl owner, UIElement element, bool shouldPerformDrop = false)
            {
                Owner = owner;
                Element = element;
                ShouldPerformDrop = shouldPerformDrop;

                // Drag events reach the element only once AllowDrop is set, so the constructor
                // enables it before subscribing.
                element.AllowDrop = true;
                element.DragEnter += OnDragEnter;
                element.DragOver += OnDragOver;
                element.DragLeave += OnDragLeave;
                element.Drop += OnDrop;
            }

            public TrashCanControl Owner { get; }
            public UIElement Element { get; }
            public bool ShouldPerformDrop { get; }

            /// <summary>
            /// Property reads and writes made through this client go to the wrapped element, not to
            /// the control itself.
            /// </summary>
            public object? GetValue(DependencyProperty dp)
            {
                return Element.GetValue(dp);
            }

            public void SetValue(DependencyProperty dp, object? value)
            {
                Element.SetValue(dp, value);
            }

            public DragDropEffects? QueryDrop(DragEventArgs e)
            {
                // Every client asks the same removal helper, so all parts agree on whether the
                // dragged data can be removed; Session may be null here.
                return RemoveActionHelper.QueryDrop(Owner.Session, e);
            }

            public DragDropEffects PerformDrop(DragEventArgs e)
            {
                // Inner and outer parts only react to the drag and never remove anything.
                if (!ShouldPerformDrop)
                {
                    return DragDropEffects.None;
                }

                return RemoveActionHelper.PerformDrop(Owner.Session, Owner.UiService, e);
            }

            #region Handling of DragAndDrop events

            private void OnDragEnter(object sender, DragEventArgs e)
            {
                HandleEvent(e, DropHelper.OnDragEnter);
            }

            private void OnDragOver(object sender, DragEventArgs e)
            {
                HandleEvent(e, DropHelper.OnDragOver);
            }

            private void OnDragLeave(object sender, DragEventArgs e)
            {
                HandleEvent(e, DropHelper.OnDragLeave);
            }

            private void OnDrop(object sender, DragEventArgs e)
            {
                HandleEvent(e, DropHelper.OnDrop);
            }

            /// <summary>
            /// Runs a DropHelper handler and, for non-performing parts, restores Handled and
            /// Effects afterward. This way those parts can't stop the routed drag event or change
            /// the effect reported to the drag source.
            /// </summary>
            private void HandleEvent(DragEventArgs e, Action<IDropClient, DragEventArgs> action)
            {
                // save current state of the drag event args
                bool isHandled = e.Handled;
                DragDropEffects effects = e.Effects;

                // let the drop helper set the states accordingly
                action(this, e);

                // restore the drag event args states if the drop event should not actually be performed by this particular control
                if (!ShouldPerformDrop)
                {
                    e.Handled = isHandled;
                    e.Effects = effects;
                }
            }

            #endregion
        }

        #endregion

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // DragTargetDropClient automatically enables drag and drop for the provided UI element
            if (GetTemplateChild("PART_DropTarget".NlsNeutral()) is UIElement dropTarget)
            {
                // Only this part performs the removal; the inner and outer parts below only run
                // the drop helper handlers. A part missing from the template is simply skipped.
                DropTarget = new DragTargetDropClient(this, dropTarget, shouldPerformDrop: true);
            }

            if (GetTemplateChild("PART_Inner".NlsNeutral()) is UIElement innerDropTarget)
            {
                InnerDropTarget = new DragTargetDropClient(this, innerDropTarget);
            }

            if (GetTemplateChild("PART_Outer".NlsNeutral()) is UIElement outerDropTarget)
            {
                OuterDropTarget = new DragTargetDropClient(this, outerDropTarget);
            }

            SetupHintPopup();
        }

        private void SetupHintPopup()
        {
            // Null when Session or its ApplicationSession is missing, which counts as not true, so
            // no popup opens.
            bool? showHint = Session?.ApplicationSession?.GetSetting(ShowHintSetting);

            if (showHint == true)
            {
                // Both the popup and its close button must exist; if either is missing, nothing is
                // wired.
                if ((GetTemplateChild("PART_Popup".NlsNeutral()) is Popup popup)
                    && (GetTemplateChild("PART_ClosePopupButton".NlsNeutral()) is ButtonBase closeButton))
                {
                    closeButton.Click += OnCloseHintPopup;

                    // schedule the popup opening after all rendering has finished
                    _ = Dispatcher.InvokeAsync(() => popup.IsOpen = true, System.Windows.Threading.DispatcherPriority.ContextIdle);
                }
            }
        }

        /// <summary>
        /// Hides the popup and persists false, so later template applications skip the opening step
        /// in SetupHintPopup.
        /// </summary>
        private void OnCloseHintPopup(object sender, RoutedEventArgs e)
        {
            // close the popup immediately on click
            if (GetTemplateChild("PART_Popup".NlsNeutral()) is Popup popup)
            {
                popup.IsOpen = false;
            }

            // update the application setting to not show the hint again
            Session?.ApplicationSession?.SetSetting(ShowHintSetting, false);
        }
    }
}
