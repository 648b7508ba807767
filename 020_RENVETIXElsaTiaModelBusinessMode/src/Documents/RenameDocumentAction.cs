using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

public class RenameDocumentAction : RenameEntityAction<Document>
{
    public RenameDocumentAction(ProjectSession projectSession, Document document)
        : base(projectSession, document) { }

    /// <summary>
    /// Unique among the documents of the document's folder, ignoring case; the document itself is
    /// excluded, so keeping its current name is allowed.
    /// </summary>
    protected override EntityNamingRule CreateNamingRule()
        => DocumentNamingRule.WithFolderScope(CurrentProject, Entity.FolderId, Entity);
}
