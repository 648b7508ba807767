/*
 * Folder item for memo folders that adds a quotation total over the whole subtree and a memo type
 * that is always null.
 */
using System.Linq;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
  public class MemoFolderViewModel : FolderViewModel
  {
    public MemoFolderViewModel(ProjectSession session, Folder folder) : base(session, folder) { }

    public int QuotationsCount => Folder == null
      ? 0
      : SumQuotationsCount(Folder);

    /// <summary>
    /// Adds the counts of the memos at this level, then recurses into each subfolder; for example,
    /// two memos with 3 and 1 plus a subfolder totalling 2 give 6.
    /// </summary>
    private static int SumQuotationsCount(Folder folder)
    {
      int sum = folder.Entries.OfType<Memo>().Sum(m => m.QuotationsCount);
      foreach (var subFolder in folder.Entries.OfType<Folder>())
      {
        sum += SumQuotationsCount(subFolder);
      }
      return sum;
    }

    public MemoType MemoType
    {
      get
      {
        // This is a virtual node, so no memo type
        return null;
      }
    }
  }
}
