/*
 * A library-related validation error whose default text is the localized message stating that the
 * library directory structure is corrupt.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class InvalidLibraryDirectoryStructureError : LibraryRelatedError
    {
        // ReSharper disable once InconsistentNaming
        public override UiString DefaultErrorText => UiStrings.InvalidLibraryDirectoryStructureError__The_library_directory_structure_is_corrupt〳Period〵.UiString();
    }
}
