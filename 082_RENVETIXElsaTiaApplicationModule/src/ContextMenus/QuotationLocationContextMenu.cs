/*
 * Builds the WPF context menu for a set of LocationContext entries and decides which commands it
 * enables. The static Menu passes only the quotations found in those entries to the base
 * QuotationContextMenu. GetContextMenu then stores the full list in Items before adding menu
 * entries, so the overridden CanExecute methods and the coding commands read Items rather than the
 * base items. Commands tied to quotations, such as copy, delete and the manager view, need at
 * least one entry with a quotation, while the coding commands accept entries without one. Comment
 * editing, renaming and showing the quotation in the document are always disabled here.
 */
using PropertyChanged;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

// The notification weaving (FodyWeavers.xml) asks for this class only.
[assembly: FilterType("RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus.QuotationLocationContextMenu")]

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// A QuotationLocationContextMenu can display different context menu when there is a LocationContext
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class QuotationLocationContextMenu : QuotationContextMenu
    {
        /// <summary>
        /// The items (LocationContext)
        /// </summary>
        public List<LocationContext> Items { get; private set; }
        
        /// <summary>
        /// Passes everything to the base unchanged. Items stays null until GetContextMenu runs, so
        /// every CanExecute override here returns false before then.
        /// </summary>
        public QuotationLocationContextMenu(ProjectUiSession session, IUiService uiService,
            IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, 
            CreateContextMenuService.Parameters parameters)
            : base(session, uiService, items, secondaryItems, parameters)
        {
        }

        #region Commands 

        /// <summary>
        /// True when at least one entry carries a quotation; a null Items gives false through the
        /// null-coalescing fallback.
        /// </summary>
        private bool IsAnyQuotation(bool getAll = false) => 
            Items?.Any(m => m.Quotation != null) ?? false;

        protected override bool OpenManagerCommand_CanExecute() => IsAnyQuotation();
        
        protected override bool OpenNetworkViewCommand_CanExecute() => IsAnyQuotation();
        
        /// <summary>
        /// Comment editing stays disabled for location contexts, although GetContextMenu still
        /// lists the entry.
        /// </summary>
        protected override bool EditItemCommentCommand_CanExecute() => false;
        
        protected override bool WordCruncherCommand_CanExecute(bool getAll) => IsAnyQuotation(getAll);
        
        protected override bool CopyCommand_CanExecute() => IsAnyQuotation();

        protected override bool CopyContentOnlyCommand_CanExecute() => IsAnyQuotation();

        protected override bool DeleteCommand_CanExecute() => IsAnyQuotation();

        protected override bool ShowQuotationInDocumentCommand_CanExecute() => false;

        protected override bool RenameCommand_CanExecute() => false;

        /// <summary>
        /// Coding only needs some entry, so locations without a quotation can still be coded.
        /// </summary>
        protected override bool CodingCommand_CanExecute() => Items?.Any() ?? false;

        /// <summary>
        /// Repeats the CanExecute check, so an empty or null Items opens nothing. The tool is
        /// queued on the current thread's dispatcher at Background priority, which is below input
        /// and rendering, so it opens after that pending work.
        /// </summary>
        protected override async void CodingCommand_Execute()
        {
            if (Items?.Any() ?? false)
            {
                await Dispatcher.CurrentDispatcher.InvokeAsync(OpenCodingTool,
                    DispatcherPriority.Background);
            }
        }

        private void OpenCodingTool()
        {
            // The tool receives an array of every LocationContext, not only those with quotations.
            // It opens at the menu's floating popover position, without a preview.
            var p = new CodingToolService.Parameters(Items.ToArray())
            {
                FloatingPosition = FloatingPositionForPopover,
                UiService = UiService,
                HasPreview = false
            };
            CodingToolService.Execute(Session, p);
        }

        /// <summary>
        /// Also needs the project session to hold at least one recently used tag. Session is cast
        /// to ProjectSession, so a session of another type throws InvalidCastException.
        /// </summary>
        protected override bool QuickCodingCommand_CanExecute() =>
            (Items?.Any() ?? false) && (((ProjectSession) Session).LastUsedTags?.Any() ?? false);

        protected override void QuickCodingCommand_Execute()
        {
            if ((Items?.Any() ?? false) && (((ProjectSession) Session).LastUsedTags?.Any() ?? false))
            {
                // Builds the quick coding action from all entries; a null or invalid action ends
                // here without starting any work.
                var action = ApplyCodesAction.QuickCodingAction(Session, Items);
                if (action?.IsValid() ?? false)
                {
                    // Runs the action as one work unit, with the quick coding title and a
                    // completion message, and returns the default outcome once the action has
                    // executed.
                    UiService.ExecuteWork(false, UiStrings.Global__Quick_Coding.UiString(), UiStrings.Global__Quick_Coding.UiString(),
                        UiStrings.Global__Coding_Complete.UiString(), (workUnit) =>
                        {
                            action.Execute(workUnit);
                            return default(WorkUnit.WorkOutcome);
                        });
                }
            }
        }
        
        /// <summary>
        /// In vivo coding needs at least one entry whose location can provide a textual
        /// representation; an entry with a null Location counts as unable.
        /// </summary>
        protected override bool CodeInVivoCommand_CanExecute() => (Items?.Any(q => q.Location?.CanProvideTextualRepresentation ?? false) ?? false);

        protected override void CodeInVivoCommand_Execute()
        {
            CommonCommands.CodeInVivo(Session, UiService, Items);
        }
        #endregion

        #region Menu

        /// <summary>
        /// Must run before the menu is used, because it fills Items, which every override above
        /// reads. Each call replaces Items with a new list copied from items.
        /// </summary>
        private ContextMenu GetContextMenu(IReadOnlyCollection<LocationContext> items)
        {
            Items = items.ToList();
            var ctxtMenu = new ContextMenu();
            // Annotations get no show-in-document entry; for other items the entry appears, but
            // the override above keeps its command disabled.
            if (!IsAnnotation)
            {
                ctxtMenu.Items.Add(MenuItemHelper.ShowQuotationInDocumentMenuItem(ShowQuotationInDocumentCommand));
            }

            if (HasShowInManager)
            {
                ctxtMenu.Items.Add(MenuItemHelper.QuotationShowInManagerMenuItem(OpenManagerCommand));
            }

            ctxtMenu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
            ctxtMenu.Items.Add(new Separator());
            ctxtMenu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));
            ctxtMenu.Items.Add(new Separator());
            
            // The merge entry and its trailing separator appear only when the base reports that
            // merging applies.
            if (HasMergeQuotations())
            {
                ctxtMenu.Items.Add(MenuItemHelper.MergeQuotationsMenuItem(MergeQuotationsCommand));
                ctxtMenu.Items.Add(new Separator());
            }

            ctxtMenu.Items.Add(MenuItemHelper.ApplyCodesMenuItem(CodingCommand));
            ctxtMenu.Items.Add(MenuItemHelper.CodeInVivoMenuItem(CodeInVivoCommand));
            ctxtMenu.Items.Add(MenuItemHelper.QuickCodingMenuItem(QuickCodingCommand));
            ctxtMenu.Items.Add(new Separator());
            ctxtMenu.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand));
            ctxtMenu.Items.Add(new Separator());
            ctxtMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
            ctxtMenu.Items.Add(MenuItemHelper.CopyContentOnlyMenuItem(CopyContentOnlyCommand));
            ctxtMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

            // When the base reports HasRemoveCoding, the delete label switches to the Delete from
            // Project text.
            var delDesc = UiStrings.Global__Delete.UiString();
            if (HasRemoveCoding)
                delDesc = UiStrings.Global__Delete_from_Project.UiString();

            ctxtMenu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, (string)delDesc,
                DeleteDisabledReason));

            return ctxtMenu;
        }

        /// <summary>
        /// Creates a context menu based on the list of given <see cref="LocationContext"/>s.
        /// </summary>
        /// <param name="session">The current project session.</param>
        /// <param name="uiService">The UI Service.</param>
        /// <param name="items">The LocationCntexts.</param>
        /// <returns>A context menu initialized with the given locationContexts.</returns>
        public static ContextMenu Menu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<LocationContext> items, CreateContextMenuService.Parameters parameters)
        {
            // The base receives only the non-null quotations, with null! for secondary items,
            // while GetContextMenu receives the original entries. So Items can be larger than the
            // base item list: three entries, of which one has a quotation, give one base item and
            // three Items.
            return new QuotationLocationContextMenu(
                session, uiService, items?.Where(m => m.Quotation != null).Select(m => m.Quotation).ToList(), null!, parameters)
                .GetContextMenu(items);
        }
        #endregion
    }
}
