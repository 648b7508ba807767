/*
 * Duplicates a set of codes and categories inside a transaction and returns the copies in input
 * order. Each copy gets a unique name, color, smart query, memo/document/quotation links, comments
 * and group memberships. Categories also get a copy of every child, created as a sub code under
 * the new category. Each original is mapped to its copy in a shared dictionary while duplicating.
 * Code-to-code links are copied only after all duplicates exist, so links between duplicated codes
 * can be redirected to the new copies.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
  public class DuplicateCodesAction : ProjectBusinessAction<List<Tag>, NoExecuteParameters>
  {
    /// <summary>
    /// The tags passed in by the caller, duplicated in this order; the results list follows the
    /// same order.
    /// </summary>
    private List<Tag> Codes;
    /// <summary>
    /// Maps each original tag, including category children, to its copy; filled during duplication
    /// and read by CopyCodeCodeLinks.
    /// </summary>
    private Dictionary<Tag, Tag> Duplicated;
    /// <summary>
    /// Created in InternalExecute because it needs the execute call's work unit; every copy helper
    /// relies on it being set first.
    /// </summary>
    private ManageCodeHelper Helper;

    public DuplicateCodesAction(ProjectSession session, List<Tag> codes)
      : base(session)
    {
      Codes = codes;
      Duplicated = new Dictionary<Tag, Tag>();
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    /// Variables are rejected here, so the switch in DuplicateTag never sees them.
    /// </summary>
    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();
      foreach (var code in Codes)
      {
        if (code.EffectiveType == EffectiveType.Variable)
        {
          ValidationErrors.Add(new TagNotDuplicatableError(code));
        }
      }
    }

    /// <summary>
    /// Duplicates every tag first and then copies code-to-code links, because redirecting a link
    /// needs the copy of both ends to be in Duplicated already.
    /// </summary>
    protected override List<Tag> InternalExecute(BusinessAction<List<Tag>, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters)
    {
      Helper = new ManageCodeHelper(Session, executeParameters.WorkUnit);
      var result = new List<Tag>();
      foreach (var code in Codes)
      {
        result.Add(DuplicateTag(code, executeParameters.WorkUnit));
      }
      CopyCodeCodeLinks();
      return result;
    }

    /// <summary>
    /// Any effective type other than Code, Category or SubCode falls through and yields null, which
    /// InternalExecute still adds to the result list.
    /// </summary>
    private Tag DuplicateTag(Tag tag, WorkUnit work)
    {
      Tag result = null;
      switch (tag.EffectiveType)
      {
        case EffectiveType.Code:
          result = DuplicateCode(tag, work);
          break;
        case EffectiveType.Category:
          result = DuplicateCategory(tag, work);
          break;
        case EffectiveType.SubCode:
          result = DuplicateCode(tag, work);
          break;
      }
      return result;
    }

    /// <summary>
    /// The copy keeps the original's parent and types, so it lands beside the original.
    /// </summary>
    private Tag DuplicateCode(Tag tag, WorkUnit work)
    {
      var name = CreateNewCodeName(tag);

      // create duplicated tag
      var duplicate = Tag.CreateTag(CurrentProject, name, Session.CurrentUser,
        Session.CurrentUser, tag.TagType, tag.Parent, tag.EffectiveType, tag.VariableType);

      // copy color
      if (tag.ColorDefinition != null)
      {
        duplicate.ColorDefinition = tag.ColorDefinition;
      }

      // copy smart code query
      CopyQuery(tag, duplicate);

      // copy links to memos / documents / quotations
      CopyLinks(tag, duplicate);

      // copy comments
      Helper.CopyComment(tag, duplicate);

      // copy tag group membership
      AssignToGroups(tag, duplicate, work);

      // clear creator of duplicate (if added to a group, it becomes the creator)
      CleanUpChangeLog(duplicate);

      // remember matching from original to duplicated code
      Duplicated[tag] = duplicate;
      return duplicate;
    }

    /// <summary>
    /// Children are copied one level deep with the same steps as DuplicateCode, but under the new
    /// category and forced to SubCode. Each child is also recorded in Duplicated.
    /// </summary>
    private Tag DuplicateCategory(Tag tag, WorkUnit work)
    {
      var name = CreateNewCodeName(tag);

      // create duplicated category
      var duplicate = Tag.CreateTag(CurrentProject, name, Session.CurrentUser,
        Session.CurrentUser, tag.TagType, tag.Parent, tag.EffectiveType, tag.VariableType);

      // copy color
      if (tag.ColorDefinition != null)
      {
        duplicate.ColorDefinition = tag.ColorDefinition;
      }

      // recursively copy sub codes
      foreach (var child in tag.Children)
      {
        // Passing the new category as parent makes the uniqueness check run among the new
        // category's children, not the original's.
        name = CreateNewCodeName(child, duplicate);

        var dupChild = Tag.CreateTag(CurrentProject, name, Session.CurrentUser,
          Session.CurrentUser, child.TagType, duplicate, EffectiveType.SubCode, child.VariableType);

        // copy color
        if (child.ColorDefinition != null)
        {
          dupChild.ColorDefinition = child.ColorDefinition;
        }

        // copy smart code query
        CopyQuery(child, dupChild);

        // copy links to memos / documents / quotations
        CopyLinks(child, dupChild);

        // copy comments
        Helper.CopyComment(child, dupChild);

        // copy tag group membership
        AssignToGroups(child, dupChild, work);

        // clear creator of duplicate (if added to a group, it becomes the creator)
        CleanUpChangeLog(dupChild);

        // remember matching from original to duplicated code
        Duplicated[child] = dupChild;
      }

      // copy smart code query
      CopyQuery(tag, duplicate);

      // copy links to memos / documents / quotations
      CopyLinks(tag, duplicate);

      // copy comments
      Helper.CopyComment(tag, duplicate);

      // copy tag group membership
      AssignToGroups(tag, duplicate, work);

      // clear creator of duplicate (if added to a group, it becomes the creator)
      CleanUpChangeLog(duplicate);

      // remember matching from original to duplicated code
      Duplicated[tag] = duplicate;
      return duplicate;
    }

    private string CreateNewCodeName(Tag tag)
    {
      return CreateNewCodeName(tag, tag.Parent);
    }

    /// <summary>
    /// Names are made unique within the parent when the parent is a category or smart code folder,
    /// and within the tag's folder otherwise (including no parent). EnsureNameToBeUnique starts
    /// from the original local name.
    /// </summary>
    private string CreateNewCodeName(Tag tag, Tag parent)
    {
      Tags.TagNamingRule rule;
      if (parent != null)
      {
        if (parent.EffectiveType == EffectiveType.Category || parent.EffectiveType == EffectiveType.SmartCodeFolder)
        {
          rule = Tags.TagNamingRule.WithParentTagScopeForCodes(CurrentProject, parent);
        }
        else
        {
          rule = Tags.TagNamingRule.WithFolderScope(CurrentProject, tag.FolderId);
        }
      }
      else
      {
        rule = Tags.TagNamingRule.WithFolderScope(CurrentProject, tag.FolderId);
      }
      rule.Name = tag.LocalName;
      return rule.EnsureNameToBeUnique();
    }

    /// <summary>
    /// Only smart tags carry a query. Its packed storage is set on the copy against the current
    /// library.
    /// </summary>
    private void CopyQuery(Tag tag, Tag duplicate)
    {
      if (tag.IsSmart)
      {
        duplicate.SetPackedTerm(null, tag.PackedTerm.Storage, Session.CurrentLibrary);
      }
    }

    /// <summary>
    /// Memo links point into the tag and are rebuilt with the memo as source. Document and
    /// quotation links point out of the tag. Each rebuilt link keeps the relation type and gets the
    /// original link's comment.
    /// </summary>
    private void CopyLinks(Tag tag, Tag duplicate)
    {
      foreach (var ml in tag.GetIncomingMemoLinks(TransactionManager.AmbientTransaction))
      {
        var link = Link.CreateMemoCodeLink(CurrentProject, (Memo)ml.Source, duplicate, ml.RelationType, Session.CurrentUser, Session.CurrentUser);
        Helper.CopyComment(ml, link);
      }
      foreach (var dl in tag.GetOutgoingDocumentLinks(TransactionManager.AmbientTransaction))
      {
        var link = Link.CreateCodeDocumentLink(CurrentProject, duplicate, (Document)dl.Target, dl.RelationType, Session.CurrentUser, Session.CurrentUser);
        Helper.CopyComment(dl, link);
      }
      foreach (var ql in tag.GetOutgoingQuotationLinks(TransactionManager.AmbientTransaction))
      {
        var link = Link.CreateCodeQuotationLink(CurrentProject, duplicate, (Quotation)ql.Target, ql.RelationType, Session.CurrentUser, Session.CurrentUser);
        Helper.CopyComment(ql, link);
      }
    }

    /// <summary>
    /// Only tags in Codes are walked. Incoming links from a duplicated tag (including a copied
    /// category child) are redirected to that tag's copy; other sources keep linking to the
    /// original source.
    /// </summary>
    private void CopyCodeCodeLinks()
    {
      foreach (var code in Codes)
      {
        if (Duplicated.ContainsKey(code))
        {
          var duplicate = Duplicated[code];

          foreach (var link in code.IncomingLinks)
          {
            if (link.Source != null && link.SourceType == EntityType.Tag)
            {
              var sourceCode = link.Source as Tag;
              Tag duplicatedSourceCode = null;
              if (Duplicated.ContainsKey(sourceCode))
              {
                duplicatedSourceCode = Duplicated[sourceCode];
              }
              else
              {
                duplicatedSourceCode = sourceCode;
              }

              var newLink = Link.CreateCodeCodeLink(Session.Project, duplicatedSourceCode, duplicate, link.RelationType, Session.CurrentUser, Session.CurrentUser);
              Helper.CopyComment(link, newLink);
            }
          }

          foreach (var link in code.OutgoingLinks)
          {
            if (link.Target != null && link.TargetType == EntityType.Tag)
            {
              var targetCode = link.Target as Tag;
              // Targets that have their own copy are skipped, so a link between two codes in Codes
              // is not made twice. The incoming pass of the target already joined both copies.
              if (!Duplicated.ContainsKey(targetCode))
              {
                var newLink = Link.CreateCodeCodeLink(Session.Project, duplicate, targetCode, link.RelationType, Session.CurrentUser, Session.CurrentUser);
                Helper.CopyComment(link, newLink);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Runs a nested add-to-group action per group in the same work unit, so the additions belong
    /// to this transaction.
    /// </summary>
    private void AssignToGroups(Tag tag, Tag duplicate, WorkUnit wu)
    {
      // copy tag group membership
      foreach (var tg in tag.TagGroups)
      {
        var action = new Groups.Tags.AddTagsToTagGroupAction(Session, tg);
        action.Items = new Tag[] { duplicate };
        action.Execute(wu);
      }
    }

    /// <summary>
    /// The creation entry is read before flushing, because the flush discards it. The current user
    /// is recorded as creator when there was none.
    /// </summary>
    private void CleanUpChangeLog(Tag tag)
    {
      var creationentry = tag.ChangeLog.CreationEntry;
      tag.ChangeLog.FlushChangeLog();
      if (creationentry == null)
      {
        tag.RecordCreation(Session.CurrentUser);
      }
      else
      {
        tag.RecordCreation(creationentry.Author, creationentry.Timestamp);
      }
    }
  }
}
