/*
 * Opens quotation reader windows, or reuses ones already open. A reader can be a primary item in
 * the main window's primary content, or a navigation control in its auxiliary content.
 * InternalExecute checks the session and parameters, then picks the primary or the auxiliary path.
 * Each path looks for an open reader whose view model shows the same source entity, or no entity,
 * and updates it; if none is found, it builds a new one. Item_Closed disposes a reader's view
 * model and removes handlers, except when the close comes from docking, which Item_Docking marks
 * beforehand.
 */
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Properties;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services
{
  internal class OpenQuotationReaderServiceImplementation : OpenQuotationReaderService
  {
    public OpenQuotationReaderServiceImplementation(ProjectUiSession session)
      : base(session)
    {
    }

    /// <summary>
    /// Returns a context match for any parameters.
    /// </summary>
    protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit(OpenQuotationReaderService.Parameters parameters)
    {
      return new RENVETIX.ElsaTia.Common.Services.ServiceMerit(RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.ContextMatch);
    }

    protected override void InternalExecute(OpenQuotationReaderService.Parameters parameters)
    {
      if (!IsSessionVaild())
      {
        return;
      }
      // One of the two is enough; with neither set there is nothing to show, so the call does
      // nothing.
      if ((parameters.Entity == null) && (parameters.ContextCollection == null))
      {
        return;
      }

      if (parameters.OpenAuxiliary)
      {
        OpenAuxiliaryItem(parameters);
      }
      else
      {
        OpenPrimaryItem(parameters);
      }
    }

    private void OpenPrimaryItem(OpenQuotationReaderService.Parameters parameters)
    {
      FloatableItem fi = null;
      if (parameters.OpenNewWindow == true) //should open a new window regardless if one exists already
      {
        // The returned item is not used, because the method returns at once.
        fi = OpenNewPrimaryItem(parameters);
        return;
      }
      //first we check if there is already a primary with the same entity
      var items = Session.MainWindow.PrimaryContent.Items.Where(each => {
        var item = each.Content as QuotationReaderPrimaryItem;
        return item != null;
      });
      if (parameters.Entity != null) //there is an entity defined
      {
        // A candidate whose DataContext is not a QuotationReaderViewModel never matches.
        items = items.Where(each =>
        {
          var item = each.Content as QuotationReaderPrimaryItem;
          if (item != null)
          {
            var vm = item.DataContext as QuotationReaderViewModel;
            if (vm != null)
            {
              return (vm.SourceEntity == parameters.Entity);
            }
          }
          return false;
        });
      } 
      else //the entity is null -> so the items to which should be opened are those that have a null entity
      {
        // A reader opened only for a context collection keeps a null SourceEntity, so a
        // context-only request reuses the first such reader and replaces its list in UpdateWindow.
        items = items.Where(each =>
        {
          var item = each.Content as QuotationReaderPrimaryItem;
          if (item != null)
          {
            var vm = item.DataContext as QuotationReaderViewModel;
            if (vm != null)
            {
              return (vm.SourceEntity == null);
            }
          }
          return false;
        });
      }

      // If several readers match, only the first one is used.
      fi = items.FirstOrDefault();

      //if primary is not found look for a non docked window with same entity or context
      if (fi == null)
      {
        // Uses the same entity-or-null rule as the primary search, applied to navigation controls
        // in the auxiliary content.
        var dockingItems = Session.MainWindow.AuxiliaryContent.Items.Where(ai =>
        {
          return ai.Content is QuotationReaderNavigationControl;
        });

        if (parameters.Entity != null)
        {
          dockingItems = dockingItems.Where(each =>
          {
            var item = each.Content as QuotationReaderNavigationControl;
            if (item != null)
            {
              var vm = item.DataContext as QuotationReaderViewModel;
              if (vm != null)
              {
                return (vm.SourceEntity == parameters.Entity);
              }
            }
            return false;
          });
        }
        else
        {
          dockingItems = dockingItems.Where(each =>
          {
            var item = each.Content as QuotationReaderNavigationControl;
            if (item != null)
            {
              var vm = item.DataContext as QuotationReaderViewModel;
              if (vm != null)
              {
                return (vm.SourceEntity == null);
              }
            }
            return false;
          });
        }
        fi = dockingItems.FirstOrDefault();
        if (fi != null)
        {
          // OpenAuxiliaryItem repeats this search and updates the reader it finds. A primary
          // request can therefore refresh an auxiliary reader instead of opening a primary one.
          OpenAuxiliaryItem(parameters);
        }
        else
        {
          OpenNewPrimaryItem(parameters);
        }
      }
      else
      {
        UpdateWindow(fi, parameters);
      }
    }


    private void OpenAuxiliaryItem(OpenQuotationReaderService.Parameters parameters)
    {
      FloatableItem fi = null;
      // A new window is always opened, with no search for an existing reader.
      if (parameters.OpenNewWindow == true) 
      {
        fi = OpenNewAuxiliaryItem(parameters);
        return;
      }
      //first we check if there is already an auxiliary with the same entity
      var items = Session.MainWindow.AuxiliaryContent.Items.Where(ai =>
      {
        return ai.Content is QuotationReaderNavigationControl;
      });
      if (parameters.Entity != null) //there is an entity defined
      {
        items = items.Where(each =>
        {
          var item = each.Content as QuotationReaderNavigationControl;
          if (item != null)
          {
            var vm = item.DataContext as QuotationReaderViewModel;
            if (vm != null)
            {
              return (vm.SourceEntity == parameters.Entity);
            }
          }
          return false;
        });
      }
      else //the entity is null -> so the items to which could be opened should only be those that also have a null entity
      {
        items = items.Where(each =>
        {
          var item = each.Content as QuotationReaderNavigationControl;
          if (item != null)
          {
            var vm = item.DataContext as QuotationReaderViewModel;
            if (vm != null)
            {
              return (vm.SourceEntity == null);
            }
          }
          return false;
        });
      }

      fi = items.FirstOrDefault();
      // With no matching navigation reader, a new one is created, even if a matching primary
      // reader exists.
      if (fi == null) //open new window
      {
        fi = OpenNewAuxiliaryItem(parameters);
      }
      else
      {
        UpdateWindow(fi, parameters);
      }
    }


    /// <summary>
    /// The item is added to the active region first. SourceEntity and ContextList are set only
    /// after that, so the view model receives them once its item exists.
    /// </summary>
    private FloatableItem OpenNewPrimaryItem(OpenQuotationReaderService.Parameters parameters)
    {
      QuotationReaderPrimaryItem view = new QuotationReaderPrimaryItem(Session);
      var settings = new QuotationReaderSettingsMapper(Settings.Default);
      var vm = new QuotationReaderViewModel(view, Session, parameters.UiService, settings, true, true);
      view.DataContext = vm;
      vm.ShowCoocOptions = parameters.ShowCoocOptions;
      var pos = FloatingPosition.FromNativeCoordinatesAndScreenRatio(200, 200, 0.25, 0.50, FloatingPosition.LeftAndTopRelativeTo.ParentSize);
      // A null Floating parameter means floating.
      bool floating = parameters.Floating ?? true;
      var info = new AddPrimaryItemParameters(view.ViewModel.Caption, view, floating, pos);
      // Uses the stored open-option setting when one exists, otherwise Floating.
      info.OpenOption = GetWindowOpenOption();
      var item = Session.MainWindow.PrimaryContent.ActiveRegion.AddItem(info, (pi) => pi.IconPath = "UI/Entities/GenericQuotation".NlsNeutral());

      if (parameters.Entity != null)
      {
        vm.SourceEntity = parameters.Entity;
      }
      // If both an entity and a context collection are given, both are set here. The caption is
      // replaced only for a context collection; otherwise it stays as the view model first set it.
      if (parameters.ContextCollection != null)
      {
        vm.ContextList = parameters.ContextCollection;
        vm.Caption = parameters.Caption;
      }
      item.Closed += Item_Closed;
      return item;
    }

    /// <summary>
    /// Casts the stored integer setting directly to WindowOpenOption.
    /// </summary>
    WindowOpenOption GetWindowOpenOption()
    {
      if (Session.ApplicationSession.HasSetting<int>(QuotationReaderPrimaryItem.OpenOptionSetting))
      {
        return (WindowOpenOption)Session.ApplicationSession.GetSetting<int>(QuotationReaderPrimaryItem.OpenOptionSetting);
      }
      return WindowOpenOption.Floating;
    }

    private FloatableItem OpenNewAuxiliaryItem(OpenQuotationReaderService.Parameters parameters)
    {
      QuotationReaderNavigationControl view = new QuotationReaderNavigationControl();
      // Passes its own setting keys, so navigation readers keep their margin, comment and item
      // size apart from primary readers.
      var settings = new QuotationReaderSettingsMapper(Settings.Default, "NavigationQuotationReaderMargin", "NavigationQuotationReaderComment", "NavigationQuotationReaderItemSize");
      var vm = new QuotationReaderViewModel(view, Session, parameters.UiService, settings, true, true);
      view.DataContext = vm;
      // parameters.Caption becomes the window title. Later title changes come through
      // QuotationReaderViewModel_PropertyChanged.
      AddAuxiliaryItemParameters info = new AddAuxiliaryItemParameters(parameters.Caption, view, default(ContentArea), default(ContentLocation), false);
      info.RestoreLastWindowPosition = false;
      info.SkipPositionCheck = true;
      var item = Session.MainWindow.AuxiliaryContent.Add(info);

      // Replaces the UI service given at construction with the service of the new auxiliary item.
      vm.UpdateUiService(item.UiService);

      item.EnsureVisible();
      // Listens only for Caption changes, through the weak-event manager, so the title follows the
      // view model's caption.
      PropertyChangedEventManager.AddHandler(vm, QuotationReaderViewModel_PropertyChanged, nameof(QuotationReaderViewModel.Caption));
      item.Closed += Item_Closed;
      // Docking closes the item, so the control is flagged first and Item_Closed can tell this
      // close apart from a real one.
      item.Docking += Item_Docking;

      if (parameters.Entity != null)
      {
        vm.SourceEntity = parameters.Entity;
      }
      if (parameters.ContextCollection != null)
      {
        vm.ContextList = parameters.ContextCollection;
      }

      return item;
    }

    private void Item_Docking(object sender, AuxiliaryItemDockPositionEventArgs e)
    {
      var auxiliaryItem = sender as AuxiliaryItem;
      if (auxiliaryItem != null)
      {
        var content = auxiliaryItem.Content as QuotationReaderNavigationControl;
        if (content != null)
        {
          content.IsDocking = true;
        }
      }
    }

    private void QuotationReaderViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      var vm = sender as QuotationReaderViewModel;
      if (vm != null)
      {
        // The handler receives only the view model, so the matching window is found by comparing
        // each navigation control's DataContext with it.
        var item = Session.MainWindow.AuxiliaryContent.Items.FirstOrDefault(ai =>
        {
          var nav = ai.Content as QuotationReaderNavigationControl;
          return nav != null && nav.DataContext == vm;
        });
        if (item != null)
        {
          // InvokeAsync sets the title on the item's dispatcher thread, whatever thread raised the
          // change.
          item.Dispatcher.InvokeAsync(() => item.Title = vm.Caption, DispatcherPriority.Normal);
        }
      }
    }

    /// <summary>
    /// If an entity is given, the context collection is ignored even when both are set. With
    /// neither set, the view model is left unchanged and the window is only brought forward.
    /// </summary>
    private void UpdateWindow(FloatableItem item, OpenQuotationReaderService.Parameters parameters)
    {
      var fe = item.Content as FrameworkElement;
      if (fe == null)
      {
        return;
      }
      var vm = fe.DataContext as QuotationReaderViewModel;
      if (vm != null)
      {
        if (parameters.Entity != null)
        {
          vm.SourceEntity = parameters.Entity;
        }
        else if(parameters.ContextCollection != null)
        {
          vm.ContextList = parameters.ContextCollection;
          vm.Caption = parameters.Caption;
        }
      }

      var primaryItem = item as PrimaryItem;
      // A primary item that cannot be made active falls to the cast below, fails it, and is left
      // as it is.
      if (primaryItem != null && primaryItem.CanMakeActive())
      {
        primaryItem.MakeActive();
      }
      else
      {
        var auxiliaryItem = item as AuxiliaryItem;
        if (auxiliaryItem != null)
        {
          auxiliaryItem.EnsureVisible();
        }
      }
    }

    private void Item_Closed(object sender, FloatableItem.CloseEventArgs e)
    {
      var fi = sender as FloatableItem;
      if (fi == null)
      {
        return;
      }
      var fe = fi.Content as FrameworkElement;
      if (fe == null)
      {
        return;
      }
      // A close caused by docking clears the flag and returns, so the control keeps its view model
      // and subscriptions after docking.
      var nav = fi.Content as QuotationReaderNavigationControl;
      if (nav != null && nav.IsDocking)
      {
        nav.IsDocking = false;
        return;
      }
      var vm = fe.DataContext as QuotationReaderViewModel;
      // The view model is disposed and detached only on a real close.
      vm?.Dispose();
      fe.DataContext = null;
      var ai = fi as AuxiliaryItem;
      if (ai != null)
      {
        ai.Docking -= Item_Docking;
      }
      fi.Closed -= Item_Closed;
    }
  }
}
