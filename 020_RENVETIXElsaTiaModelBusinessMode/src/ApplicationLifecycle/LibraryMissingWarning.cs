/*
 * A library warning that stores a directory name and builds its text by formatting the localized
 * missing-library message, so DirectoryName fills the message's placeholder.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class LibraryMissingWarning : LibraryRelatedWarning
    {
        public readonly string DirectoryName;

        public LibraryMissingWarning(string directoryName)
        {
            DirectoryName = directoryName;
        }
        public override UiString DefaultErrorText => string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.LibraryMissingWarning__The_ElsaTia_library_is_missing〳Period〵_A_new_empty_library, DirectoryName).UiString();
    }
}
