/*
 * A library-related validation error whose default text is the localized message stating that the
 * local library is invalid.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class InvalidLocalLibraryError : LibraryRelatedError
    {
        // ReSharper disable once InconsistentNaming
        public override UiString DefaultErrorText => UiStrings.InvalidLocalLibraryError__The_local_library_is_invalid〳Period〵.UiString();
    }
}
