/*
 * An import problem for an invalid project. It adds no state of its own and hands the validation
 * result to the base import-problem view model.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.ProjectImport.ViewModels
{
    public class InvalidProject : ImportProblemViewModel
    {
        public InvalidProject()
        {
        }

        public InvalidProject(ValidationResult validationResult)
            : base(validationResult)
        {
        }
    }
}
