using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
    /// <summary>
    /// The relation manager: lists the relation types of the project with their categories, and
    /// asks for the name, colour and line of new relation types.
    /// </summary>
    public class RelationTypeManager : Manager, IRelationTypeManagerViewModelInteractionService, IRemembersLastWindowPosition, IItemWithHelp
    {
        #region Settings

        // Changes here need to be backward compatible w.r.t. serialization and deserialization
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{1018E617-5A8F-4C59-B161-B70161398D3A}".NlsNeutral())));

        #endregion Settings

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public RelationTypeManager()
        {
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="session">The project session that this manager operates upon.</param>
        public RelationTypeManager(ProjectUiSession session)
            : base(session)
        {
        }

        /// <summary>
        /// Creates the view model for this manager.
        /// </summary>
        protected override IManagerViewModel CreateViewModel()
        {
            return new RelationTypeManagerViewModel(Session, this);
        }

        /// <summary>
        /// Shows the dialog for a new relation type; null when the user cancels.
        /// </summary>
        RelationTypeDefinition IRelationTypeManagerViewModelInteractionService.AskForRelationTypeNames(RelationTypeNamingRule namingRule)
        {
            var dialog = CreateRelationTypeDialog.OpenDialog(UiService, namingRule, Session.Project.ColorDefinitions.ToList());
            if (dialog == null)
            {
                return null;
            }

            return new RelationTypeDefinition(dialog.RelationTypeName, dialog.SelectedColorDefinition, dialog.SelectedLineType);
        }

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        string IItemWithHelp.GetHelpTopic() => HelpIdHelper.RelationManagerId;

        protected override string FeatureTelemetryKey => "Feature.Manager.Relations";

        protected override string DurationTelemetryKey => "Duration.Manager.Relations";
    }
}
