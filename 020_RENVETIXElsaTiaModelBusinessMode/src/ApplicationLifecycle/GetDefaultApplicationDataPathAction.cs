/*
 * A business action that takes no parameters and returns the current folder manager's default
 * application data path, declaring the Supports transaction requirement.
 */
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class GetDefaultApplicationDataPathAction : BusinessAction<string, NoExecuteParameters>
    {
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Supports; }
        }

        protected override string InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            return FolderManager.Current.SpecialFolderATLASAppDataDefault();
        }
    }
}
