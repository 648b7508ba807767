/*
 * A library-related validation error whose default text is the localized message reporting that
 * the project library does not match the program version.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class IncompatibleProjectLibraryVersionError : LibraryRelatedError
    {
        // ReSharper disable once InconsistentNaming
        public override UiString DefaultErrorText => UiStrings.IncompatibleProjectLibraryVersionError__The_project_library_is_incompatible_with_the_program_version〳Period〵.UiString();
    }
}
