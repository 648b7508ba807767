/*
 * Returns the application data folder path from the current FolderManager and runs with or without
 * a transaction. Its one flag, ReturnNullIfNotExplicitlySet, is passed unchanged to
 * SpecialFolderATLASAppData.
 */
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class GetApplicationDataPathAction : BusinessAction<string, GetApplicationDataPathAction.ExecuteParameters>
    {
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Supports; }
        }

        protected override string InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            return FolderManager.Current.SpecialFolderATLASAppData(executeParameters.Parameters.ReturnNullIfNotExplicitlySet);
        }

        /// <summary>
        /// Parameter struct; its default value leaves the flag false.
        /// </summary>
        public struct ExecuteParameters
        {
            public bool ReturnNullIfNotExplicitlySet { get; set; }

            public ExecuteParameters(bool returnNullIfNotExplicitlySet)
                : this()
            {
                ReturnNullIfNotExplicitlySet = returnNullIfNotExplicitlySet;
            }
        }
    }
}
