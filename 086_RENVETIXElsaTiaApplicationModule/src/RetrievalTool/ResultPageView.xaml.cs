/*
 * Code-behind for a result page that offers a menu of suggested codings and forwards the chosen
 * action to its ResultPageViewModel. On load it takes over Reader's command bindings and shows the
 * apply button only for some search types. The apply command builds a fresh context menu whose
 * entries carry RealizeCodingCommand or UnlinkCommand, targeted at this view. The matching
 * Executed handlers below pass the group key to the view model's list view model. Handlers that
 * read DataContext do nothing, or report false, when it is not a ResultPageViewModel.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
    {
    public partial class ResultPageView : UserControl
        {
        /// <summary>
        /// Enabled only while the view model has at least one suggested-item group; executing it
        /// opens the coding menu below the apply button.
        /// </summary>
        public static RoutedCommand ApplyPurposedCodingsCommand = new RoutedCommand("ApplyPurposedCodingsCommand".NlsNeutral(), typeof(ResultPageView));

        #region Constructor

        public ResultPageView()
            {
            InitializeComponent();
            }

        #endregion Constructor
        #region Methods

        private void ResultPage_Loaded( object sender, RoutedEventArgs e )
            {
            // Copying Reader's command bindings onto this control lets commands routed to it be
            // handled here as well.
            CommandBindings.AddRange(Reader.CommandBindings);

            var resultPageViewModel = DataContext as ResultPageViewModel;

            if (resultPageViewModel != null)
                {
                // Only PurposedCoding, OpenCoding, Select and Sentiment searches show the apply
                // button; every other type collapses it, and nothing changes when the view model
                // is missing.
                switch (resultPageViewModel.SearchType)
                    {
                    case RetrievalCategory.PurposedCoding:
                    case RetrievalCategory.OpenCoding:
                    case RetrievalCategory.Select:
                    case RetrievalCategory.Sentiment:
                        {
                        PART_ApplyPurposedCodes.Visibility = Visibility.Visible;

                        break;
                        }

                    default:
                        {
                        PART_ApplyPurposedCodes.Visibility = Visibility.Collapsed;

                        break;
                        }
                    }
                }
            }

        private void Scope_PreviewMouseWheel( object sender, MouseWheelEventArgs e )
            {
            var scroll = sender as ScrollViewer;

            if (scroll != null)
                {
                // Scrolls by a third of the wheel delta, using integer division: a notch with
                // Delta 120 moves the offset up by 40, and -120 moves it down by 40.
                scroll.ScrollToVerticalOffset(scroll.VerticalOffset - (e.Delta / 3));
                }
            }

        #endregion

        private void ApplyPurposedCodingsCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
            {
            var rpm = DataContext as ResultPageViewModel;

            if (rpm == null)
                e.CanExecute = false;
            else
                e.CanExecute = rpm.GroupedSuggestedItems.Any();
            }

        private void ApplyPurposedCodingsCommand_Executed( object sender, ExecutedRoutedEventArgs e )
            {
            var rpm = DataContext as ResultPageViewModel;

            if (rpm == null)
                return;

            // A new menu replaces the previous one on every execution, so its entries reflect the
            // current groups.
            var contextMenu = new ContextMenu();
            PART_ApplyPurposedCodes.ContextMenu = contextMenu;
            contextMenu.Items.Clear();
            // Index 0 is the localized apply-all entry and index 1 the separator, with the sorted
            // group keys after them; the ContainerFromIndex(0) lookup at the end relies on this
            // order.
            contextMenu.Items.Add(RENVETIX.ElsaTia.I18N.UiStrings.ResultPageView__Apply_All_Codes.UiString());
            contextMenu.Items.Add(new Separator());

            var groupedSuggestedCodesNames = rpm.GroupedSuggestedItems.Select(each => each.Key).ToList();
            groupedSuggestedCodesNames.Sort();

            foreach (var each in groupedSuggestedCodesNames)
                contextMenu.Items.Add(each);

            contextMenu.StaysOpen = false;
            contextMenu.Placement = PlacementMode.Bottom;
            // Opening the menu before the lookups below lets the item container generator create
            // MenuItem containers for the plain items; a key without a container is skipped.
            contextMenu.IsOpen = true;
            contextMenu.PlacementTarget = PART_ApplyPurposedCodes;

            foreach (var group in rpm.GroupedSuggestedItems)
                {
                var key = group.Key;
                var menuItem = contextMenu.ItemContainerGenerator.ContainerFromItem(key) as MenuItem;

                if (menuItem == null)
                    continue;

                // A group whose items are all linked is shown checked and unlinks its key. A group
                // with any unlinked item realizes the coding for its key instead.
                if (group.All(each => each.IsLinked))
                    {
                    menuItem.IsChecked = true;
                    menuItem.Command = QuotationReaderCommands.UnlinkCommand;
                    menuItem.CommandParameter = key;
                    }
                else
                    {
                    menuItem.Command = QuotationReaderCommands.RealizeCodingCommand;
                    menuItem.CommandParameter = key;
                    }

                menuItem.CommandTarget = this;
                }

            // The apply-all entry gets no CommandParameter, so
            // RealizeCodingCommandCommand_Executed receives null and realizes every name in
            // SuggestedCodeNames at once.
            var allMenuItem = contextMenu.ItemContainerGenerator.ContainerFromIndex(0) as MenuItem;
            allMenuItem.Command = QuotationReaderCommands.RealizeCodingCommand;
            allMenuItem.IsCheckable = false;
            allMenuItem.CommandTarget = this;
            }

        private void RealizeCodingCommandCommand_Executed( object sender, ExecutedRoutedEventArgs e )
            {
            var rpum = DataContext as ResultPageViewModel;

            if (rpum == null)
                return;

            // Null comes from the apply-all entry; otherwise the parameter is a group key, passed
            // on as a string, so a non-string value arrives as null.
            if (e.Parameter == null)
                rpum.ResultListViewModel.ListViewModel.RealizeSuggestedCodings(rpum.SuggestedCodeNames.ToArray());
            else
                rpum.ResultListViewModel.ListViewModel.RealizeSuggestedCoding(e.Parameter as string);
            }

        private void RealizeCodingCommandCommand_CanExecute( object sender, CanExecuteRoutedEventArgs e )
            {
            // Always enabled; whether an entry is offered at all is decided when the menu is
            // built.
            e.CanExecute = true;
            }

        private void UnlinkCommandCommand_CanExecute( object sender, CanExecuteRoutedEventArgs e )
            {
            e.CanExecute = true;
            }

        private void UnlinkCommandCommand_Executed( object sender, ExecutedRoutedEventArgs e )
            {
            var rpum = DataContext as ResultPageViewModel;

            if (rpum == null)
                return;

            // Unlinking needs one specific key, so a missing or non-string parameter is ignored.
            if (e.Parameter == null || !(e.Parameter is string))
                return;

            rpum.ResultListViewModel.ListViewModel.UnlinkSuggestedCode(e.Parameter as string);
            }

        private void PART_ApplyPurposedCodes_PreviewMouseRightButtonUp( object sender, MouseButtonEventArgs e )
            {
            //ATCModelWindow is closing when MouseButtonEvent is raised.
            //Prevent this behavior.
            e.Handled = true;
            }
        }
    }
