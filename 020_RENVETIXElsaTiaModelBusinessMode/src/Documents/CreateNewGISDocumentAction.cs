using RENVETIX.ElsaTia.Model.BusinessModel.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
    /// <summary>
    /// Creates an empty geo document: a new map medium (it needs no content) and a document on it,
    /// put into the given folder when there is one.
    /// </summary>
    public class CreateNewGISDocumentAction : ProjectBusinessAction<Document, NoExecuteParameters>
    {
        /// <summary>
        /// The folder the new document goes into; null leaves it outside any folder.
        /// </summary>
        public Folder Folder { get; set; }

        public CreateNewGISDocumentAction(ProjectSession session) : base(session)
        {
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override Document InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var medium = MigrateMediumAction.GetGeoMedium(Session);
            var action = new CreateDocumentAction(
                UiStrings.CreateNewGISDocumentAction__InternalExecute__action__ctor_CreateDocumentAction, medium, Session)
            {
                Folder = Folder
            };
            return action.Execute(executeParameters.WorkUnit);
        }
    }
}
