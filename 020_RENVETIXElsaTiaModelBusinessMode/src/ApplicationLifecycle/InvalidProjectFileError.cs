/*
 * A library-related validation error whose default text is the localized message stating that the
 * project is not a valid project file.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class InvalidProjectFileError : LibraryRelatedError
    {
        // ReSharper disable once InconsistentNaming
        public override UiString DefaultErrorText => global::RENVETIX.ElsaTia.I18N.UiStrings.InvalidProjectFileError__The_project_is_not_a_valid_ElsaTia_project〳Period〵.UiString();
    }
}
