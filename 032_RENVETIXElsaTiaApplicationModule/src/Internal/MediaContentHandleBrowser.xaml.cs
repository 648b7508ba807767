/*
 * Shows every content entry of the application session's local library as view models sorted by
 * size. Setting Session derives ApplicationSession from it, and a change of ApplicationSession
 * rebuilds Handles, so the two properties form a chain that ends in InitializeHandles. Without an
 * application session the list is empty.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Data;
using System.Collections.Generic;
using System.Linq;

using System;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal
{
  public partial class MediaContentHandleBrowser {
    // Property HandlesProperty
    public static readonly DependencyProperty HandlesProperty = DependencyProperty.Register("Handles", typeof(MediaContentHandleViewModel[]), typeof(MediaContentHandleBrowser));
    public MediaContentHandleViewModel[] Handles { get { return (MediaContentHandleViewModel[])GetValue(HandlesProperty); } set { SetValue(HandlesProperty, value); } }

    // Property ApplicationSessionProperty
    public static readonly DependencyProperty ApplicationSessionProperty = DependencyProperty.Register("ApplicationSession", typeof(ApplicationSession), typeof(MediaContentHandleBrowser), new PropertyMetadata(null, ApplicationSessionChanged));
    public ApplicationSession ApplicationSession { get { return (ApplicationSession)GetValue(ApplicationSessionProperty); } set { SetValue(ApplicationSessionProperty, value); } }

    private static void ApplicationSessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      ((MediaContentHandleBrowser)d).OnApplicationSessionChanged();
    }

    private void OnApplicationSessionChanged() {
      InitializeHandles();
    }

    // Property SessionProperty
    public static readonly DependencyProperty SessionProperty = DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(MediaContentHandleBrowser), new PropertyMetadata(null, ProjectSessionChanged));
    public ProjectUiSession Session { get { return (ProjectUiSession)GetValue(SessionProperty); } set { SetValue(SessionProperty, value); } }

    private static void ProjectSessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      ((MediaContentHandleBrowser)d).OnProjectSessionChanged();
    }

    private void OnProjectSessionChanged() {
      // A null Session yields a null ApplicationSession, which InitializeHandles turns into an
      // empty list; WPF calls the change callback only when the value actually changes.
      ApplicationSession = Session?.ApplicationSession;
    }

    public MediaContentHandleBrowser() {
      DataContext = this;
      InitializeComponent();
    }

    private void InitializeHandles() {
      if (ApplicationSession == null) {
        Handles = new MediaContentHandleViewModel[0];
        return;
      }
      var localLib = ApplicationSession.LocalLibrary;
      IContentReadAccess[] readAccessors = null;
      // readAccessors is assigned inside the work lambda and read right after ExecuteWork returns,
      // so the lambda must have run by then.
      localLib.ExecuteWork(false, ((LocalWorkUnit wu) => {
        // The predicate accepts every identifier, so all contents are returned.
        return readAccessors = localLib.FindAllContents((ContentIdentifier ci) => true, wu);
      }));
      var handles = new List<MediaContentHandleViewModel>(readAccessors.Select(readAccessor => new MediaContentHandleViewModel(readAccessor)));
      // Sorts ascending by size, e.g. sizes 300, 20, 5000 become 20, 300, 5000; List.Sort is
      // unstable, so equal sizes have no fixed order.
      handles.Sort((h1, h2) => h1.Size.CompareTo(h2.Size));
      Handles = handles.ToArray();
    }
  }
}
