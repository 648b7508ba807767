/*
 * Stores BaseLibraryPath as the LibraryPath entry of the current AtlasRegistry and always reports
 * success.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Settings
{
    public class SetApplicationDataPathAction : BusinessAction<bool, NoExecuteParameters>
    {
        public string BaseLibraryPath { get; }
        public SetApplicationDataPathAction(string baseLibraryPath)
        {
            BaseLibraryPath = baseLibraryPath;
        }
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return TransactionRequirementEnum.Supports;
            }
        }
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The path is written as given, with no validation or full-path resolution, and no
            // exception from the write is caught here.
            AtlasRegistry.Current.WriteAtlasEntry("LibraryPath".NlsNeutral(), BaseLibraryPath);
            return true;
        }
    }
}
