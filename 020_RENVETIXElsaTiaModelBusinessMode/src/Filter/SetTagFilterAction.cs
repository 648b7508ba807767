/*
 * Narrows the project's code list to codes in the chosen code groups. The criterion is built once
 * from the groups and the operator when the action is constructed. Executing the action, whose
 * transaction requirement is Prohibits, installs it as the project's tag filter criterion.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter;

public class SetTagFilterAction : GlobalFilterAction
{
    private FilterCriterion<Tag> Criterion;
    private IEnumerable<TagGroup> Groups;

    public SetTagFilterAction(ProjectSession session, IEnumerable<TagGroup> groups, SimpleOperator op) : base(session)
    {
      Criterion = ConstructGlobalFilter<Tag,TagGroup>(groups, EntityType.Tag, op,
                                                      UiStringExtensions.UiString(UiStrings
                                                         .Global__Filter_codes_in_group_Item),
                                                      UiStringExtensions.UiString(UiStrings
                                                        .Global__Filter_codes_in_Operator_any_Operator_of_the_groups),
                                                      UiStringExtensions.UiString(UiStrings
                                                        .Global__Filter_codes_in_Operator_all_Operator_of_the_groups),
                                                      true);

      Groups = groups;
    }

    protected override TransactionRequirementEnum TransactionRequirement
    {
      get
      {
        return TransactionRequirementEnum.Prohibits;
      }
    }

    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      // The whole criterion of the tag filter is replaced, unlike the quotation actions, which set
      // a single entry of a filter list; true signals success.
      Session.Project.TagFilter.Criterion = Criterion;
      return true;
    }
}
