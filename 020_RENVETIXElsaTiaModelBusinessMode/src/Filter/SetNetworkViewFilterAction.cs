/*
 * Narrows the project's network view list to views in the chosen network view groups. The
 * constructor builds the criterion once from the groups and the operator. Executing the action
 * only installs that criterion on the project's network view filter, and the action declares
 * Prohibits as its transaction requirement.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter;

public class SetNetworkViewFilterAction : GlobalFilterAction
{
    private FilterCriterion<NetworkView> Criterion;
    private IEnumerable<NetworkViewGroup> Groups;

    public SetNetworkViewFilterAction(ProjectSession session, IEnumerable<NetworkViewGroup> groups,
      SimpleOperator op) : base(session)
    {
      // The three label strings cover a single group, the any-of case and the all-of case, in the
      // order the base helper takes them.
      Criterion = ConstructGlobalFilter<NetworkView, NetworkViewGroup>(groups, EntityType.NetworkView, op,
                                                                       UiStringExtensions.UiString(UiStrings
                                                                         .SetNetworkViewFilterAction__Filter_networks_in_group_〳LessThan〵Item_〳GreaterThan〵),
                                                                       UiStringExtensions.UiString(UiStrings
                                                                         .SetNetworkViewFilterAction__Filter_networks_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵),
                                                                       UiStringExtensions.UiString(UiStrings
                                                                         .SetNetworkViewFilterAction__Filter_networks_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵),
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
      // Replaces whatever criterion the network view filter held before; returning true reports
      // success to the base action.
      Session.Project.NetworkViewFilter.Criterion = Criterion;
      return true;
    }
}
