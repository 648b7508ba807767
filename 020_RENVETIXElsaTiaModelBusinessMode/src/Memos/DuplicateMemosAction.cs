/*
 * Copies a list of memos inside one transaction and returns the copies in input order. Each copy
 * gets a name unique across all project memos, one layer named after the original, a migrated copy
 * of the content medium, copies of the outgoing code and quotation links and of the comment, and
 * membership in the original's memo groups. Its change log is then reset to its creation entry.
 * Memo-to-memo links are handled only after every memo has been copied, because they need the
 * complete original-to-copy map.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using static RENVETIX.ElsaTia.Model.CoreModel.LinkExtensions;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

/// <summary>
/// Duplicates the memos and then adds the duplicates to the project's Memos and groups they belong to.
/// Comments are duplicated, the outgoing links and the incoming memo links too.
/// Memo - memo links between two duplicated memos are recreated between the duplicates; links to or from other memos are copied to the duplicate.
/// </summary>
public class DuplicateMemosAction : ProjectBusinessAction<List<Memo>, NoExecuteParameters>
{
  private List<Memo> Memos;
  /// <summary>
  /// Maps each original memo to its copy; filled by InternalExecute and read by
  /// DuplicateMemoMemoLinks.
  /// </summary>
  private Dictionary<Memo, Memo> Duplicated;
  private ManageCodeHelper Helper = null!;

  public DuplicateMemosAction(ProjectSession session, List<Memo> memos)
    : base(session)
    => Memos = memos;

  #region Overrides of BusinessAction

  protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  #region Overrides of ProjectBusinessAction<bool,NoExecuteParameters>

  /// <summary>
  /// Overriden in executable actions to perform all action savings
  /// </summary>
  /// <param name="executeParameters">The execution parameters</param>
  /// <returns>
  /// The duplicated memos
  /// </returns>
  protected override List<Memo> InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    Duplicated = new Dictionary<Memo, Memo>();
    // Created per execution because it is bound to this execution's work unit.
    Helper = new ManageCodeHelper(Session, executeParameters.WorkUnit); //For comments duplication

    var duplicates = new List<Memo>();

    foreach (var memo in Memos)
    {
      var duplicate = DuplicateMemo(memo, executeParameters.WorkUnit);
      Duplicated[memo] = duplicate;
      duplicates.Add(duplicate);
    }

    DuplicateMemoMemoLinks();

    return duplicates;
  }

  private Memo DuplicateMemo(Memo memo, WorkUnit work)
  {
    var duplicate =
      new Memo(CreateNewMemoName(memo), Session.CurrentUser, Session.CurrentUser, memo.MemoType);
    duplicate.AddLayer(new Layer(memo.Name, Session.CurrentUser, Session.CurrentUser));

    CopyMemoContent(memo, duplicate, work);
    CopyLinks(memo, duplicate);

    Helper.CopyComment(memo, duplicate);

    AssignToGroups(memo, duplicate, work);
    CleanUpChangeLog(duplicate);

    Session.Project.AddMemo(duplicate);

    return duplicate;
  }

  #endregion

  /// <summary>
  /// Unlike memo creation, uniqueness here is checked against every memo in the project rather than
  /// one folder.
  /// </summary>
  private string CreateNewMemoName(Memo memo) =>
    new MemoNamingRule(() => CurrentProject.Memos) { Name = memo.Name }.EnsureNameToBeUnique(true);

  private void AssignToGroups(Memo memo, Memo duplicate, WorkUnit wu)
  {
    foreach (var group in memo.MemoGroups)
    {
      var groupAction = new AddMemosToMemoGroupAction(Session, group) { Items = new[] { duplicate } };
      groupAction.Execute(wu);
    }
  }

  private void CleanUpChangeLog(Memo memo)
  {
    // The copy's creation entry is captured before FlushChangeLog and recorded again afterwards
    // with its author and timestamp, so after flushing only a creation record remains; if there
    // was none, the current user is recorded.
    var creationEntry = memo.ChangeLog.CreationEntry;
    memo.ChangeLog.FlushChangeLog();
    if (creationEntry == null)
      memo.RecordCreation(Session.CurrentUser);
    else
      memo.RecordCreation(creationEntry.Author, creationEntry.Timestamp);
  }

  private void CopyLinks(Memo memo, Memo duplicate)
  {
    // The copied links point from the copy to the same code or quotation targets, with the current
    // user as author and owner.
    foreach (var link in memo.GetOutgoingCodeLinks(TransactionManager.AmbientTransaction))
    {
      var newLink = Link.CreateMemoCodeLink(Session.Project, duplicate, (Tag)link.Target, link.RelationType,
        Session.CurrentUser, Session.CurrentUser);

      Helper.CopyComment(link, newLink);
    }

    foreach (var link in memo.GetOutgoingQuotationLinks(TransactionManager.AmbientTransaction))
    {
      var newLink = Link.CreateMemoQuotationLink(Session.Project, duplicate, (Quotation)link.Target, link.RelationType,
        Session.CurrentUser, Session.CurrentUser);

      Helper.CopyComment(link, newLink);
    }
  }

  private void DuplicateMemoMemoLinks()
  {
    // Example: copying A and B, where A links to B and C links to A. B's incoming pass finds A in
    // the map and creates A'→B'. A's incoming pass keeps C and creates C→A'. A's outgoing pass
    // skips B, since that link was already recreated from B's side.
    foreach (var memo in Memos)
    {
      if (Duplicated.ContainsKey(memo))
      {
        var duplicate = Duplicated[memo];
        foreach (var link in memo.GetIncomingMemoLinks(TransactionManager.AmbientTransaction))
        {
          var sourceMemo = (Memo)link.Source;
          Memo? sourceMemoDuplicated = null;
          if (Duplicated.ContainsKey(sourceMemo)) //Check if that source is one of the duplicated memos
            sourceMemoDuplicated = Duplicated[sourceMemo];
          else
            sourceMemoDuplicated = sourceMemo; //Use original because the duplicated one doesn't exist

          var newLink = Link.CreateMemoMemoLink(CurrentProject, sourceMemoDuplicated, duplicate, link.RelationType,
            Session.CurrentUser, Session.CurrentUser);
          Helper.CopyComment(link, newLink);
        }

        foreach (var link in memo.GetOutgoingMemoLinks(TransactionManager.AmbientTransaction))
        {
          var linkTarget = (Memo)link.Target;
          if (Duplicated.ContainsKey(linkTarget)) continue;
          var newLink = Link.CreateMemoMemoLink(CurrentProject, duplicate, linkTarget, link.RelationType,
            Session.CurrentUser, Session.CurrentUser);
          Helper.CopyComment(link, newLink);
        }
      }
    }
  }

  private void CopyMemoContent(IMediaClient original, IMediaClient duplicate, WorkUnit work)
  {
    // If there is no medium, or the migration returns none, the copy's Medium is left as it is.
    if (original is not null && original.Medium is not null)
    {
      Medium? duplicateMedium = null;
      var originalMediumAccessor = new MediaAccessor(Session, original.Medium);
      var duplicateAccessor =
        MigrateMediumAction.ForNonDocument(Session, originalMediumAccessor, GetUser).Execute(work);
      duplicateMedium = duplicateAccessor?.Medium;
      if (duplicateMedium is not null)
        duplicate.Medium = duplicateMedium;
    }
  }

  /// <summary>
  /// Handed to the medium migration; it ignores the user it receives and always answers with the
  /// current session user.
  /// </summary>
  private User GetUser(User ignored)
    => Session.CurrentUser;

  #endregion
}
