/*
 * Routes WPF drag-and-drop events on a graph control to the editor's view model. Setting the
 * attached NWDropHelper property on an element subscribes the helper's four drag handlers and
 * enables dropping. Replacing or clearing the property unsubscribes the previous helper first.
 * Each event builds a fresh DropClient around the element. Its query and perform callbacks turn
 * the mouse position into graph world coordinates and pass it, with the drag data, to the
 * element's EditorVM. The shared DropHelper routines receive that client.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using yWorks.Controls;
// ReSharper disable ArrangeToKeepDelegatesDistinguishable

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.DragDrop;

internal class NetworkViewEditorDropHelper : DependencyObject
{
    #region Construction & Destruction

    public NetworkViewEditorDropHelper()
    {
    }

    #endregion

    #region Bindable Properties

    /// <summary>
    /// The property is registered with GraphControl as owner, but the accessors take any
    /// FrameworkElement, and the change callback casts the target to FrameworkElement.
    /// </summary>
    public static readonly DependencyProperty NWDropHelperProperty = DependencyProperty.RegisterAttached("NWDropHelper".NlsNeutral(), typeof(NetworkViewEditorDropHelper), typeof(GraphControl), new PropertyMetadata(null, NWDropHelperChanged));

    public static NetworkViewEditorDropHelper GetNWDropHelper(FrameworkElement obj)
    {
        Contract.RequiresNotNull(obj, nameof(obj));
        return (NetworkViewEditorDropHelper)obj.GetValue(NWDropHelperProperty);
    }

    public static void SetNWDropHelper(FrameworkElement obj, NetworkViewEditorDropHelper value)
    {
        Contract.RequiresNotNull(obj, nameof(obj));
        obj.SetValue(NWDropHelperProperty, value);
    }

    /// <summary>
    /// The old helper is unsubscribed before the new one is subscribed, so an element keeps one set
    /// of handlers and events are not delivered twice when the helper is replaced.
    /// </summary>
    private static void NWDropHelperChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        FrameworkElement element = (FrameworkElement)d;

        if (e.OldValue != null)
        {
            NetworkViewEditorDropHelper helper = (NetworkViewEditorDropHelper)e.OldValue;
            element.DragEnter -= helper.OnDragEnter;
            element.DragLeave -= helper.OnDragLeave;
            element.DragOver -= helper.OnDragOver;
            element.Drop -= helper.OnDrop;
        }

        if (e.NewValue != null)
        {
            NetworkViewEditorDropHelper helper = (NetworkViewEditorDropHelper)e.NewValue;
            element.DragEnter += helper.OnDragEnter;
            element.DragLeave += helper.OnDragLeave;
            element.DragOver += helper.OnDragOver;
            element.Drop += helper.OnDrop;
            element.AllowDrop = true;
        }
    }
    #endregion

    #region Events

    private void OnDrop(object sender, DragEventArgs e)
    {
        OnDropEvent(sender, e, DropHelper.OnDrop);
    }

    private void OnDragOver(object sender, DragEventArgs e)
    {
        OnDropEvent(sender, e, DropHelper.OnDragOver);
    }

    private void OnDragLeave(object sender, DragEventArgs e)
    {
        OnDropEvent(sender, e, DropHelper.OnDragLeave);
    }

    private void OnDragEnter(object sender, DragEventArgs e)
    {
        OnDropEvent(sender, e, DropHelper.OnDragEnter);
    }

    /// <summary>
    /// A new client is made for each event and holds only the element and two callbacks, so no
    /// state is kept here from one drag event to the next.
    /// </summary>
    private void OnDropEvent<TEventArgs>(object sender, TEventArgs e, Action<IDropClient, TEventArgs> action)
    {
        // ReSharper disable once RedundantCast
        FrameworkElement element = (FrameworkElement)sender;

        DropClient client = new((DependencyObject)sender, ea => QueryDrop(element, ea), ea => PerformDrop(element, ea));

        action(client, e);
    }
    #endregion

    /// <summary>
    /// Adapter that exposes the element's dependency properties and the two drop callbacks through
    /// IDropClient.
    /// </summary>
    private class DropClient : IDropClient
    {
        private readonly DependencyObject Control;
        private readonly Func<DragEventArgs, DragDropEffects?> QueryFunction;
        private readonly Func<DragEventArgs, DragDropEffects> DropFunction;

        public DropClient(DependencyObject control, Func<DragEventArgs, DragDropEffects?> queryFunction, Func<DragEventArgs, DragDropEffects> dropFunction)
        {
            Contract.RequiresNotNull(control, nameof(control));
            Contract.RequiresNotNull(queryFunction, nameof(queryFunction));
            Contract.RequiresNotNull(dropFunction, nameof(dropFunction));

            Control = control;
            QueryFunction = queryFunction;
            DropFunction = dropFunction;
        }

        /// <summary>
        /// Property reads and writes go straight to the wrapped control.
        /// </summary>
        object IDropClient.GetValue(DependencyProperty dp)
        {
            return Control.GetValue(dp);
        }

        void IDropClient.SetValue(DependencyProperty dp, object value)
        {
            Control.SetValue(dp, value);
        }

        DragDropEffects? IDropClient.QueryDrop(DragEventArgs e)
        {
            return QueryFunction(e);
        }

        DragDropEffects IDropClient.PerformDrop(DragEventArgs e)
        {
            return DropFunction(e);
        }
    }

    /// <summary>
    /// Returns null, not an effect, when the element's data context is not an EditorVM.
    /// </summary>
    private DragDropEffects? QueryDrop(FrameworkElement element, DragEventArgs e)
    {
        Point position = GetDropPosition(element, e);

        EditorVM vm = element.DataContext as EditorVM;
        return vm?.QueryDrop(position, e.Data);
    }

    /// <summary>
    /// Unlike QueryDrop this casts directly, so the element's data context must be an EditorVM.
    /// </summary>
    private DragDropEffects PerformDrop(FrameworkElement element, DragEventArgs e)
    {
        Point position = GetDropPosition(element, e);

        EditorVM vm = (EditorVM)element.DataContext;
        return vm.PerformDrop(position, e.Data);
    }

    /// <summary>
    /// On a GraphControl the element-relative mouse point is converted to graph world coordinates,
    /// so a drop lands at the same graph location at any zoom or scroll. Other elements use the raw
    /// element-relative point.
    /// </summary>
    private Point GetDropPosition(FrameworkElement element, DragEventArgs e)
    {
        Point position = e.GetPosition(element);

        GraphControl control = element as GraphControl;
        return control == null ? position : (Point)control.ToWorldCoordinates((yWorks.Geometry.PointD)position);
    }
}
