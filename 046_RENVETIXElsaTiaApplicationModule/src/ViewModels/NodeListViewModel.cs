/*
 * Dependency-object view model for a list of a network view's nodes. The constructor that takes a
 * view sets the title from its node count and subscribes to the view's property and
 * node-collection changes. Each node change writes a timestamped message to SomeText on the
 * dispatcher thread. The parameterless constructor sets no view and subscribes to nothing, so
 * Title and SomeText keep their registered defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Services;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;
using System.Collections.Specialized;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
  /// <summary>
  /// View model of a list of the nodes of a network view.
  /// </summary>
  internal class NodeListViewModel : ViewModel
  {
    #region Constructors

    public NodeListViewModel()
    {
    }

    public NodeListViewModel(NetworkView networkView)
    {
      NetworkView = networkView;
      // The handlers are attached to the view passed in. Assigning the NetworkView property later
      // does not move these subscriptions.
      NetworkView.PropertyChanged += NetworkView_PropertyChanged;
      NetworkView.Nodes.CollectionChanged += Nodes_CollectionChanged;
      // NetworkViewNodes is still unset when this runs, so the count is taken from the view's own
      // nodes.
      Title = string.Format(UiStrings.NodeListViewModel__A_wonderful_list_of_〳0〵_nodes〳Exclamation〵, NetworkView.Nodes.Count());
    }

    #endregion

    #region Event handlers

    private void Nodes_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
      // CollectionChanged may be raised off the UI thread, while SomeText is a dependency property
      // that must be set on the owning dispatcher, so the update is queued.
      Dispatcher.InvokeAsync(() =>
      {
        SomeText = string.Format(UiStrings.NodeListViewModel__Changed〳Colon〵_〳0〵, DateTime.Now);
      });
    }

    private void NetworkView_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
    }

    public void NodeList_OnItemAction(NetworkViewNode networkViewNode)
    {
    }

    #endregion

    #region Dependency properties

    /// <summary>
    /// Registered under the name NetworkView even though the field is called NetworkProperty;
    /// bindings use the registered name. The default is null.
    /// </summary>
    public static readonly DependencyProperty NetworkProperty =
      DependencyProperty.Register(nameof(NetworkView), typeof(NetworkView), typeof(NodeListViewModel), new PropertyMetadata(null));

    public static readonly DependencyProperty NetworkViewNodesProperty =
      DependencyProperty.Register(nameof(NetworkViewNodes), typeof(IEnumerable<NodeVM>), typeof(NodeListViewModel), new PropertyMetadata(null));

    /// <summary>
    /// The default text is localized once, when the static fields initialize, and is shared by
    /// every instance.
    /// </summary>
    public static readonly DependencyProperty SomeTextProperty =
      DependencyProperty.Register(nameof(SomeText), typeof(string), typeof(NodeListViewModel), new PropertyMetadata(UiStrings.NodeListViewModel__Some_text〳Ellipsis〵.UiString().ToString()));

    /// <summary>
    /// This default is visible only with the parameterless constructor; the other constructor
    /// overwrites Title with a formatted count.
    /// </summary>
    public static readonly DependencyProperty TitleProperty =
      DependencyProperty.Register(nameof(Title), typeof(string), typeof(NodeListViewModel), new PropertyMetadata(UiStrings.NodeListViewModel__A_wonderful_list_of_nodes〳Exclamation〵.UiString().ToString()));

    #region Properties

    public NetworkView NetworkView
    {
      get { return (NetworkView)GetValue(NetworkProperty); }
      set { SetValue(NetworkProperty, value); }
    }

    /// <summary>
    /// Stays null until a caller assigns it.
    /// </summary>
    public IEnumerable<NodeVM> NetworkViewNodes
    {
      get { return (IEnumerable<NodeVM>)GetValue(NetworkViewNodesProperty); }
      set { SetValue(NetworkViewNodesProperty, value); }
    }

    public string SomeText
    {
      get { return (string)GetValue(SomeTextProperty); }
      set { SetValue(SomeTextProperty, value); }
    }

    public string Title
    {
      get { return (string)GetValue(TitleProperty); }
      set { SetValue(TitleProperty, value); }
    }

    #endregion

    #endregion
  }
}
