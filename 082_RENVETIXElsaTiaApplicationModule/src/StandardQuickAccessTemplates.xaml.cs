/*
 * Supplies the quick-access toolbar's commands for saving, undo and redo, and an undo drop-down
 * list, all exposed as dependency properties for XAML bindings. The session constructor creates
 * the commands, builds one menu item per undo-stack entry, and subscribes to the stack so the list
 * is rebuilt on every change. Undo and redo actions report the title of what they affected through
 * the main window's UI service.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.Saving;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.QuickAccess;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public partial class StandardQuickAccessTemplates: QuickAccessTemplateCollection
    {
        /// <summary>
        /// Only loads the XAML: no session is used, so the commands and the undo list stay null.
        /// </summary>
        public StandardQuickAccessTemplates()
        {
            InitializeComponent();
        }

        public StandardQuickAccessTemplates(ProjectUiSession session)
            : base(session)
        {
            // Commands must exist before the menu items are built, because each item copies
            // MenuItemClickedCommand at creation; reversing these calls would give every initial
            // item a null command.
            CreateCommands();
            CreateUndoMenuItems();

            Session.UndoRedoManager.UndoStack.CollectionChanged += UndoStack_CollectionChanged;

            InitializeComponent();
        }

        /// <summary>
        /// The ui service of the session's main window.
        /// </summary>
        private IUiService UiService => Session.UiService;

        private void CreateCommands()
        {
            SaveProjectCommand = new GenericCommand(SaveProject_Execute);

            QuickUndoCommand = new GenericCommand(Undo_Execute);
            QuickRedoCommand = new GenericCommand(Redo_Execute);

            MenuItemClickedCommand = new GenericCommand<UndoGroup>(MenuItemClicked_Execute);
        }

        public List<MenuItem> UndoMenuItems
        {
            get { return (List<MenuItem>)GetValue(UndoMenuItemsProperty); }
            set { SetValue(UndoMenuItemsProperty, value); }
        }
        public static readonly DependencyProperty UndoMenuItemsProperty = 
            DependencyProperty.Register("UndoMenuItems", typeof(List<MenuItem>), typeof(StandardQuickAccessTemplates), new PropertyMetadata(null));

        /// <summary>
        /// Items follow the undo stack's enumeration order and carry their undo group as both Tag
        /// and CommandParameter. A fresh list is assigned each time because setting the same list
        /// reference again would not notify bindings.
        /// </summary>
        private void CreateUndoMenuItems()
        {
            var items = new List<MenuItem>();

            foreach (var undoGroup in Session.UndoRedoManager.UndoStack)
            {
                var item = new MenuItem()
                {
                    Header = UiStrings.Global__Undo〳Colon〵_〳0〵.UiString(undoGroup.Title),
                    Tag = undoGroup,
                    Command = MenuItemClickedCommand,
                    CommandParameter = undoGroup
                };

                items.Add(item);
            }

            UndoMenuItems = items;
        }

        /// <summary>
        /// Every kind of change, including add, remove and reset, rebuilds the whole list rather
        /// than patching it.
        /// </summary>
        private void UndoStack_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CreateUndoMenuItems();
        }


        public GenericCommand SaveProjectCommand
        {
            get { return (GenericCommand)GetValue(SaveProjectCommandProperty); }
            set { SetValue(SaveProjectCommandProperty, value); }
        }
        public static readonly DependencyProperty SaveProjectCommandProperty =
            DependencyProperty.Register("SaveProjectCommand", typeof(GenericCommand), typeof(StandardQuickAccessTemplates), new PropertyMetadata(null));


        /// <summary>
        /// Saving is delegated to SaveHelper with the session and its main window's UI service.
        /// </summary>
        private void SaveProject_Execute()
        {
            SaveHelper.Save(Session, UiService);
        }
        
        public GenericCommand QuickUndoCommand
        {
            get { return (GenericCommand)GetValue(QuickUndoCommandProperty); }
            set { SetValue(QuickUndoCommandProperty, value); }
        }
        public static readonly DependencyProperty QuickUndoCommandProperty =
            DependencyProperty.Register("QuickUndoCommand", typeof(GenericCommand), typeof(StandardQuickAccessTemplates), new PropertyMetadata(null));

        private void Undo_Execute()
        {
            if (Session == null)
            {
                return;
            }

            // Undo may return null or an empty set; either way no notification is shown. If
            // several groups come back, only the first one's title is reported.
            var undoGroup = Session.UndoRedoManager.Undo()?.FirstOrDefault();

            if (undoGroup != null)
            {
                UiService.Notify(UiStrings.Global__Undo〳Colon〵_〳0〵.UiString(undoGroup.Title));
            }
        }


        public GenericCommand<UndoGroup> MenuItemClickedCommand
        {
            get { return (GenericCommand<UndoGroup>)GetValue(MenuItemClickedCommandProperty); }
            set { SetValue(MenuItemClickedCommandProperty, value); }
        }
        public static readonly DependencyProperty MenuItemClickedCommandProperty =
            DependencyProperty.Register("MenuItemClickedCommand", typeof(GenericCommand<UndoGroup>), typeof(StandardQuickAccessTemplates), new PropertyMetadata(null));

        /// <summary>
        /// Undoes the chosen entry through the undo manager, which can return several undone
        /// groups. One group reports its title; any other count, including zero, reports the count.
        /// For example, three returned groups give the "undone 3 operations" message.
        /// </summary>
        private void MenuItemClicked_Execute(UndoGroup group)
        {
            if (Session == null)
            {
                return;
            }

            if (group == null)
            {
                return;
            }

            var undoGroups = Session.UndoRedoManager.Undo(group);
            
            if (undoGroups != null)
            {
                UiString message = UiString.Null;

                if (undoGroups.Count == 1)
                {
                    message = UiStrings.Global__Undo〳Colon〵_〳0〵.UiString(undoGroups.First().Title);
                }
                else
                {
                    message = UiStrings.FloatingWindow__Undone_〳0〵_operations.UiString(undoGroups.Count);
                }

                if (message.Value != null)
                {
                    UiService.Notify(message);
                }
            }
        }

        public GenericCommand QuickRedoCommand
        {
            get { return (GenericCommand)GetValue(QuickRedoCommandProperty); }
            set { SetValue(QuickRedoCommandProperty, value); }
        }
        public static readonly DependencyProperty QuickRedoCommandProperty =
            DependencyProperty.Register("QuickRedoCommand", typeof(GenericCommand), typeof(StandardQuickAccessTemplates), new PropertyMetadata(null));

        private void Redo_Execute()
        {
            if (Session == null)
            {
                return;
            }

            // Mirrors Undo_Execute: a null or empty result shows nothing, and otherwise only the
            // first redone group's title is reported.
            var redoGroup = Session.UndoRedoManager.Redo()?.FirstOrDefault();

            if (redoGroup != null)
            {
                UiService.Notify(UiStrings.Global__Redo〳Colon〵_〳0〵.UiString(redoGroup.Title));
            }
        }
    }
}
