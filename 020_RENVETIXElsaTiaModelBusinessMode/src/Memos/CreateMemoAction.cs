/*
 * Creates a new memo from text contents inside a required transaction, naming it uniquely among
 * the memos of its target folder. The naming rule is built in the constructor before Name is first
 * assigned, because the Name setter writes into it. InternalCheckRules later reports the rule's
 * name validation. InternalExecute saves the text, builds the memo with one layer and adds it to
 * the project.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos;

public class CreateMemoAction : ProjectBusinessAction<Memo, NoExecuteParameters>
{
  private readonly MemoNamingRule Rule;
  private ITextContents _TextContents;

  public Folder Folder { get; }

  /// <summary>
  /// Every assignment goes through the rule's uniqueness step, so the getter may return an adjusted
  /// name rather than the value that was set.
  /// </summary>
  public string Name {
    get => Rule.ConformingName;
    set {
      Rule.Name = value;
      Rule.EnsureNameToBeUnique(true);
      ClearValidationResults();
    }
  }

  public MemoType MemoType { get; }

  public ITextContents TextContents {
    get => _TextContents;
    set {
      Contract.RequiresNotNull(value, nameof(value));
      var changed = _TextContents != value;
      _TextContents = value;
      if (changed) ClearValidationResults();
    }
  }

  public CreateMemoAction(string name, ProjectSession session, MemoType? memoType, ITextContents? textContents = null,
    Folder? folder = null)
    : base(session)
  {
    Folder = folder;
    // Without a folder, the project's memo folder id scopes name uniqueness, and Folder stays
    // null, so execution leaves the memo's folder untouched.
    var folderId = folder?.Id ?? CurrentProject.MemoFolderId;
    Rule = MemoNamingRule.WithFolderScope(CurrentProject, folderId);
    Name = name;
    MemoType = memoType;
    TextContents = textContents ?? new Text.EmptyTextContents();
  }

  public CreateMemoAction(ProjectSession session, MemoType? memoType, Folder? folder = null)
    : this(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__New_Memo.UiString(), session, memoType, null, folder) { }

  protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  protected override Memo? InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    var textContentsMedium = TextContents.Save(Session, executeParameters.WorkUnit,
      MigrateTextContentsParameters.ForNonDocumentUsage());
    // A failed save creates nothing: the action returns null before any memo exists.
    if (textContentsMedium == null) return null;

    var memo = new Memo(Rule.ConformingName, Author, Owner, MemoType ?? CurrentProject.DefaultMemoType)
    {
      Medium = textContentsMedium
    };
    if (Folder != null) memo.Folder = Folder;

    var layer = new Layer(null, Author, Owner);
    memo.AddLayer(layer);

    CurrentProject.AddMemo(memo);
    return memo;
  }

  protected override void InternalCheckRules()
  {
    base.InternalCheckRules();
    AddValidationResults(Rule.ValidateName());
  }
}
