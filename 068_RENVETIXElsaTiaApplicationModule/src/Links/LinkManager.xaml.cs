using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Links
{
    #region Interface ILinkManagerViewModelInteractionService

    /// <summary>
    /// Defines the services required for a link manager view model to interact with its user interface
    /// </summary>
    public interface ILinkManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        /// <summary>
        /// Shows a dialog allowing the user to specify all the properties of a relation type to be inserted into the project before adding a new relation
        /// </summary>
        /// <param name="namingRule">The naming rule for the relation type</param>
        /// <param name="color">List of <see cref="ColorDefinition"/></param>
        /// <returns>The properties of the relation type, or null if the dialog was cancelled</returns>
        RelationTypeDefinition GetRelationTypeProperties(RelationTypeNamingRule namingRule, List<ColorDefinition> color);

        /// <summary>
        /// Pops up a menu for changing the relation type of links
        /// </summary>
        /// <param name="links">The relations to be changed</param>
        /// <param name="refilter">Refilter the list?</param>
        /// <param name="category">The RelationCategory</param>
        // ReSharper disable once UnusedParameter.Global
        void PopupChangeRelationType(IEnumerable<Link> links, bool refilter, RelationCategory category);
    }

    #endregion Interface ILinkManagerViewModelInteractionService

    #region Class LinkManager

    /// <summary>
    /// Represents the project-wide link manager panel
    /// </summary>
    public partial class LinkManager : Manager, ILinkManagerViewModelInteractionService, IRemembersLastWindowPosition, IItemWithHelp
    {
        #region Settings

        // Changes here need to be backward compatible w.r.t. serialization and deserialization
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{2C322E7D-3C63-4552-A9F7-47A76B75CB14}".NlsNeutral())));

        /// <summary>
        /// (Application setting) Determines behavior on "open link"
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{6DECA137-7488-41A8-97AC-90322B90D304}".NlsNeutral())));

        /// <summary>
        /// (Application setting) Determines behavior on "auto open link"
        /// </summary>
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{FE8DC542-E7FF-4F04-8E1C-5A5E9FD70951}".NlsNeutral())));

        /// <summary>
        /// (Project setting) Defines the settings applicable to the item list of this manager on details level (remeber expansion states etc.)
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{C2289E30-B8BA-4B1D-97B3-54E1B5AA7753}".NlsNeutral())));

        /// <summary>
        /// (Project setting) Defines the settings applicable to the group list of this manager on details level (remeber expansion states etc.)
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> GroupsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{0286F990-1CE9-4235-8E2D-F48960EA9993}".NlsNeutral())));

        #endregion Settings

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public LinkManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="session">The project session that this panel operates upon.</param>
        public LinkManager(ProjectUiSession session)
            : base(session)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the view model for this manager.
        /// </summary>
        /// <returns>The instantiated view model.</returns>
        protected override IManagerViewModel CreateViewModel()
        {
            return new LinkManagerViewModel(Session, this);
        }

        /// <summary>
        /// Subscribes to the closing of the primary item when it is initialized
        /// </summary>
        /// <param name="primaryItem">The primary item</param>
        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            // The base setup runs first so the primary item is fully initialized before this panel
            // attaches its own handler.
            base.OnPrimaryClientInitialize(primaryItem);

            // No primary item may be passed in, and then there is nothing to unsubscribe from
            // later.
            if (primaryItem != null)
            {
                // Closing the primary item is the point where the view model drops its event
                // subscriptions.
                primaryItem.Closed += PrimaryItem_Closed;
            }
        }

        /// <inheritdoc />
        public void PopupChangeRelationType(IEnumerable<Link> links, bool refilter, RelationCategory category)
        {
            var contextMenu = new ContextMenu();
            // A menu is built only when the view model is the link manager's own type; any other
            // view model leaves the popup unopened.
            if (ViewModel is not LinkManagerViewModel viewModel)
            {
                return;
            }

            // The relation type entries come from the view model, so the popup lists the same
            // types as the list's context menu. The links, refilter flag and category are not used
            // here.
            contextMenu.Items.AddRange(viewModel.CreateRelationTypeSubMenu());
            // Setting IsOpen shows the menu straight away, with no placement target given.
            contextMenu.IsOpen = true;
        }

        /// <inheritdoc />
        public RelationTypeDefinition GetRelationTypeProperties(RelationTypeNamingRule namingRule, List<ColorDefinition> color)
        {
            // The colour list passed in by the caller is not used; the dialog always gets the
            // project's current colour definitions.
            var dialog = CreateRelationTypeDialog.OpenDialog(UiService, namingRule, Session.Project.ColorDefinitions.ToList());
            // A null dialog means the user cancelled, and callers get null in that case, as the
            // interface states.
            if (dialog == null)
            {
                return null;
            }

            return new RelationTypeDefinition(dialog.RelationTypeName, dialog.SelectedColorDefinition, dialog.SelectedLineType);
        }

        #region Event Handler - PrimaryItem_Closed

        /// <summary>
        /// Deregisters the view model's subscriptions when the primary item is closed
        /// </summary>
        private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
        {
            (ViewModel as LinkManagerViewModel).DeRegisterEvents();
        }

        #endregion Event Handler - PrimaryItem_Closed

        #region IRemembersLastWindowPosition Members

        /// <inheritdoc />
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion IRemembersLastWindowPosition Members

        /// <inheritdoc />
        protected override void OnRibbonCreated(Ribbon ribbon)
        {
            base.OnRibbonCreated(ribbon);

            // The shortcut keys are added only when the view model is a link and relation type
            // manager, because the commands come from that generic base.
            if (ViewModel is ManagerViewModelBase<Link, RelationTypeViewModel> viewModel)
            {
                ribbon.InputBindings.Add(new KeyBinding(viewModel.DeleteGroupsOrItemsCommand, Key.Delete, ModifierKeys.None));
                ribbon.InputBindings.Add(new KeyBinding(viewModel.RenameGroupsOrItemsCommand, Key.F2, ModifierKeys.None));
                // Ctrl+Alt+M edits comments; Delete and F2 act with no modifier key.
                ribbon.InputBindings.Add(new KeyBinding(viewModel.EditCommentGroupsOrItemsCommand, Key.M, ModifierKeys.Control | ModifierKeys.Alt));
            }
        }

        /// <inheritdoc />
        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.LinkManagerId;
        }

        #region Overridden Members

        /// <inheritdoc />
        protected override string FeatureTelemetryKey => "Feature.Manager.Links";

        /// <inheritdoc />
        protected override string DurationTelemetryKey => "Duration.Manager.Links";

        /// <summary>
        /// The change-relation entry added to the list's context menu on its last opening
        /// </summary>
        private System.Windows.Controls.MenuItem _changeRelationTypeItem;

        /// <inheritdoc />
        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            base.OnContextMenuOpening(e);

            // For any other view model the base context menu stays as it is.
            if (ViewModel is not LinkManagerViewModel viewModel)
            {
                return;
            }

            // A menu created here is never assigned back to the list, so its entry is not shown
            // when the list has no context menu.
            var contextMenu = ItemsList.ContextMenu;
            if (contextMenu == null)
            {
                contextMenu = new ContextMenu();
            }

            // The entry is always added but turned off when the view model does not allow a change
            // of relation, so the menu keeps the same layout.
            var changeRelationType = new System.Windows.Controls.MenuItem { Header = UiStrings.Global__Change_Relation.UiString(), IsEnabled = viewModel.AllowChangeRelation };
            changeRelationType.Items.AddRange(viewModel.CreateRelationTypeSubMenu());
            // The entry is added on every opening of the menu; the entry added on an earlier
            // opening is removed first.
            if (_changeRelationTypeItem != null)
            {
                contextMenu.Items.Remove(_changeRelationTypeItem);
            }

            _changeRelationTypeItem = changeRelationType;
            contextMenu.Items.Add(changeRelationType);
        }

        #endregion Overridden Members
    }

    #endregion Class LinkManager

    #region ManagerRibbonExtensionService

    /// <summary>
    /// Base class for all link manager ribbon extension services
    /// </summary>
    public abstract class LinkManagerRibbonExtensionService : ManagerRibbonExtensionService<LinkManagerViewModel>
    {
        /// <inheritdoc cref="ManagerRibbonExtensionService{TViewModel}.Execute{T}"/>
        public static new ManagerRibbonExtensionResult Execute(ProjectSession session, LinkManagerViewModel viewModel)
        {
            // This hides the base Execute so that the link manager extension services are found
            // for the given view model.
            return Execute<LinkManagerRibbonExtensionService>(session, viewModel);
        }
    }

    #endregion ManagerRibbonExtensionService
}
