/*
 * Business action that resolves a list of code names to tags, creating the missing ones, and
 * requires a transaction. InternalCheckRules builds one TagHelper per name, parsing category and
 * value when hierarchical names are requested. It records a CannotGetOrCreateTagError for each
 * name that cannot be resolved. InternalExecute then asks those same helpers for their tags. The
 * returned list keeps the order and any duplicates of the requested names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
  public class GetOrCreateCodesAction : ProjectBusinessAction<IReadOnlyList<Tag>, NoExecuteParameters>
  {
    private readonly IReadOnlyList<string> _codeNames;

    private readonly bool _useHierarchicalCodeNames;

    /// <summary>
    /// Set only by InternalCheckRules, so InternalExecute needs that method to have run first.
    /// </summary>
    private List<TagHelper> _tagHelpers;

    public GetOrCreateCodesAction(ProjectSession session, IReadOnlyList<string> codeNames, bool useHierarchicalCodeNames) : base(session)
    {
      Contract.RequiresNotNull(codeNames, "codeNames");

      _codeNames = codeNames;
      _useHierarchicalCodeNames = useHierarchicalCodeNames;
    }

    protected override TransactionRequirementEnum TransactionRequirement
    {
      get
      {
        return TransactionRequirementEnum.Requires;
      }
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      // Get TagHelpers and check their rules
      _tagHelpers = new List<TagHelper>(_codeNames.Count);
      foreach (var requestedTagName in _codeNames)
      {
        TagHelper tagHelper = _useHierarchicalCodeNames
          ? TagHelper.CreateParseCategoryValueName(Session, requestedTagName)
          : new TagHelper(Session, requestedTagName);

        if (!tagHelper.WillGetOrCreateTag())
        {
          ValidationErrors.Add(new CannotGetOrCreateTagError(tagHelper.RequestedTagName, tagHelper.ConflictingTag));
        }

        _tagHelpers.Add(tagHelper);
      }
    }

    protected override IReadOnlyList<Tag> InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      List<Tag> createdCodes = new List<Tag>(_tagHelpers.Count);
      foreach (var tagHelper in _tagHelpers)
      {
        bool created;
        // The created flag is discarded, so existing and new tags are returned alike.
        createdCodes.Add(tagHelper.GetOrCreateTagWithInheritedColor(Author, Owner, out created));
      }
      return createdCodes;
    }
  }
}
