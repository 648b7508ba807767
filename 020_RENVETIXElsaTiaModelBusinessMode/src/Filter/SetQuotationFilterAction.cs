/*
 * Two actions filter the project's quotations, one by codes and one by folders. Each builds its
 * criterion in its constructor through the base class's ConstructGlobalFilter and declares
 * Prohibits as its transaction requirement. On execution each writes that criterion into the same
 * slot of the quotation filter's list, index 1, so running either one replaces whatever the other
 * installed there.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Filters;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter;

public class SetQuotationFilterAction : GlobalFilterAction
{
    private FilterCriterion<Quotation> Criterion;

    public SetQuotationFilterAction(ProjectSession session, IEnumerable<Tag> tags, SimpleOperator op) : base(session)
    {
      // The three labels cover one code, the any-of case and the all-of case.
      Criterion = ConstructGlobalFilter<Quotation,Tag>(tags, EntityType.Quotation, op,
                                                       UiStringExtensions.UiString(UiStrings
                                                         .Global__Filter_quotations_coded_with_Item),
                                                       UiStringExtensions.UiString(UiStrings
                                                         .Global__Filter_quotations_coded_with_Operator_any_Operator_of_the),
                                                       UiStringExtensions.UiString(UiStrings
                                                         .Global__Filter_quotations_coded_with_Operator_all_Operator_of_the),
                                                       true);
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
      // Only the filter at index 1 is touched, so other entries of the quotation filter keep their
      // criteria; the list must hold at least two filters for this index to exist.
      Session.Project.QuotationFilter.Filters[1].Criterion = Criterion;
      return true;
    }
}

public class SetQuotationFolderFilterAction : GlobalFilterAction
{
    private FilterCriterion<Quotation> Criterion;

    public SetQuotationFolderFilterAction(ProjectSession session, IEnumerable<Folder> folders, SimpleOperator op) : base(session)
    {
      // Folder criteria are built with the same code-worded label strings as the code-based action
      // above.
      Criterion = ConstructGlobalFilter<Quotation,Folder>(folders, EntityType.Quotation, op,
                                                       UiStringExtensions.UiString(UiStrings
                                                         .Global__Filter_quotations_coded_with_Item),
                                                       UiStringExtensions.UiString(UiStrings
                                                         .Global__Filter_quotations_coded_with_Operator_any_Operator_of_the),
                                                       UiStringExtensions.UiString(UiStrings
                                                         .Global__Filter_quotations_coded_with_Operator_all_Operator_of_the),
                                                       true);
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
      // Writes to the same index as SetQuotationFilterAction, so whichever of the two executes
      // last decides the criterion in force.
      Session.Project.QuotationFilter.Filters[1].Criterion = Criterion;
      return true;
    }
}
