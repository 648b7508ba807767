/*
 * Builds unique-name rules for memos, where the memos to compare against come from a function.
 * WithFolderScope limits them to one folder's memos, optionally excluding one memo.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

public class MemoNamingRule : UniqueNamingRule
{
  public MemoNamingRule(Func<IEnumerable<Memo>> getExistingMemosFunction)
    : base(getExistingMemosFunction, false) { }

  public static MemoNamingRule WithFolderScope(Project project, Guid folderId, Memo? excludeFromNameScope = null)
    => new(() => project.Memos.Where(m => m.FolderId == folderId && m != excludeFromNameScope));
}
