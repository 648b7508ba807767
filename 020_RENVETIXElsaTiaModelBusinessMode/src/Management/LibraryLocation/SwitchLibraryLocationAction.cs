using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Settings;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation
{
    /// <summary>
    /// Registers another folder as the library location (the "LibraryPath" entry), and the folder
    /// that the folder dialog last showed when one is given. The program uses the new location
    /// from its next start on; nothing is moved here.
    /// </summary>
    public class SwitchLibraryLocationAction : BusinessAction<bool, NoExecuteParameters>
    {
        public string BaseLibraryPath { get; }
        public string LastUsedPath { get; }

        public SwitchLibraryLocationAction(string baseLibraryPath, string lastUsedPath)
        {
            Contract.RequiresNotEmpty(baseLibraryPath, "baseLibraryPath");
            BaseLibraryPath = baseLibraryPath;
            LastUsedPath = lastUsedPath;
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
            var result = new SetApplicationDataPathAction(BaseLibraryPath).Execute(executeParameters.WorkUnit);
            if (!string.IsNullOrEmpty(LastUsedPath))
            {
                AtlasRegistry.Current.WriteAtlasEntry("LastUsedPath".NlsNeutral(), LastUsedPath);
            }
            return result;
        }
    }
}
