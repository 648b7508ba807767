/*
 * Creates smart document groups, whose membership comes from a query term. The naming rule
 * compares against all of the project's document groups, smart and normal. CreateGroup stores the
 * given query on a new DocumentGroup under the conforming name and adds it to the project.
 */
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class CreateSmartDocumentGroupAction : CreateSmartGroupAction<DocumentGroup, Document>
    {
        public CreateSmartDocumentGroupAction(ProjectSession projectSession) : base(projectSession)
        {
        }

        protected override UniqueNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(() => CurrentProject.DocumentGroups);
        }

        protected override DocumentGroup CreateGroup(BusinessActionExecuteParameters executeParameters, TermComponent<Document> query)
        {
            var group = new DocumentGroup(Rule.ConformingName, query, CurrentUser, CurrentUser);
            CurrentProject.AddDocumentGroup(group);
            return group;
        }
    }
}
