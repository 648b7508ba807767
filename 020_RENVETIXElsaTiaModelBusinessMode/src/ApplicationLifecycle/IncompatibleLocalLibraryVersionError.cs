/*
 * A library-related validation error whose default text is the localized message saying the local
 * library is incompatible with the program version.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class IncompatibleLocalLibraryVersionError : LibraryRelatedError
    {
        // ReSharper disable once InconsistentNaming
        public override UiString DefaultErrorText => UiStrings.IncompatibleLocalLibraryVersionError__The_local_library_is_incompatible_with_the_program_version〳Period〵.UiString();
    }
}
