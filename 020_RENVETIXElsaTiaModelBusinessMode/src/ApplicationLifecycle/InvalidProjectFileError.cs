using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    /// <summary>
    /// Reported when a file is not a valid project.
    /// </summary>
    public class InvalidProjectFileError : LibraryRelatedError
    {
        // ReSharper disable once InconsistentNaming
        public override UiString DefaultErrorText => UiStrings.InvalidProjectFileError__The_project_is_not_a_valid_ATLASti_project〳Period〵.UiString();
    }
}
