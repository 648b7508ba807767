/*
 * Renames a memo with a naming rule scoped to its own folder that excludes the memo itself, so
 * keeping its current name is no conflict.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

public class RenameMemoAction : RenameEntityAction<Memo>
{
  public RenameMemoAction(ProjectSession projectSession, Memo memo)
    : base(projectSession, memo) { }

  protected override EntityNamingRule CreateNamingRule()
    => MemoNamingRule.WithFolderScope(CurrentProject, Entity.FolderId, Entity);
}
