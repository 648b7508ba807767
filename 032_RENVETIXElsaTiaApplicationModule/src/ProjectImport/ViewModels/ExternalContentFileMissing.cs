/*
 * An import problem for a missing external content file. It pairs the validation result, which the
 * base view model handles, with a command the caller supplies for the view to bind to.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.ProjectImport.ViewModels
{
    using System.Windows.Input;

    public class ExternalContentFileMissing : ImportProblemViewModel
    {
        /// <summary>
        /// With this constructor no base validation result is set and Command stays null.
        /// </summary>
        public ExternalContentFileMissing()
        {
        }

        public ExternalContentFileMissing(ValidationResult validationResult, ICommand command) 
            : base(validationResult)
        {
            Command = command;
        }

        public ICommand Command { get; }
    }
}
