/*
 * Lets the user pick tag groups from a list and passes selection, double-click and Return-key
 * actions to its view model. The constructor stores the session, sets the view model as
 * DataContext before InitializeComponent, then registers the control as the list's click and
 * keyboard consumer. Double-click and Return go to the DataContext only if it implements the
 * matching behaviour interface. Each selection change rebuilds the view model's SelectedTagGroups
 * from the list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
   /// <summary>
   /// Interaction logic for AddTagGroupControl.xaml
   /// </summary>
   [ExcludeFromCodeCoverage]
   public partial class AddTagGroupControl : UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
   {
      #region members

      /// <summary>
      /// Per-user project setting identified by a fixed GUID; being static, one definition is
      /// shared by every instance of this control.
      /// </summary>
      public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
         new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{AE5A448E-8443-45B9-909A-3A2343A64DC3}".NlsNeutral())));

      #endregion

      #region ctor

      public AddTagGroupControl(ProjectUiSession session, AddTagGroupControlVM vm)
      {
         UiSession = session;

         DataContext = vm;

         InitializeComponent();

         // The list's consumers are registered only when a view model was passed, so with a null
         // view model the double-click and Return callbacks never reach this control.
         if (DataContext != null)
         {
            PART_List.Consumer = this;
            PART_List.KeyboardConsumer = this;
         }
      }

      private ProjectUiSession UiSession { get; }

      ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;

      #endregion

      #region DoubleClickHandler

      public void DoubleClickedOnto(IEntityViewModel model)
      {
         if (DataContext != null)
         {
            var behaviour = DataContext as IDoubleClickBehaviour;

            if (behaviour != null)
            {
               // The view model's handler runs inside the list's KeepSelection call rather than
               // being called directly.
               PART_List.KeepSelection(() => behaviour.DoubleClick(model));
            }
         }
      }

      #endregion

      #region KeyboardClickHandler

      public void PressReturn(IEntityViewModel model)
      {
         if (DataContext != null)
         {
            var behaviour = DataContext as IKeyboardClickBehaviour;

            if (behaviour != null)
            {
               // Same pattern as double-click, but only for a DataContext that implements
               // IKeyboardClickBehaviour.
               PART_List.KeepSelection(() => behaviour.ReturnPressed(model));
            }
         }
      }

      #endregion

      #region EventHandlers

      private void DocumentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         if (DataContext == null)
            return;

         var vm = DataContext as AddTagGroupControlVM;
         if (vm == null)
            return;

         var boundList = sender as TagGroupModelList;
         // Clearing and refilling makes the collection match the list's whole current selection
         // instead of applying the event's added and removed items; entries that are not
         // TagGroupViewModel are skipped.
         vm.SelectedTagGroups.Clear();
         foreach (var item in boundList.SelectedItems)
         {
            TagGroupViewModel model = item as TagGroupViewModel;
            if (model != null)
            {
               vm.SelectedTagGroups.Add(model.Group);
            }
         }
      }

      #endregion
   }
}
