/*
 * Library-related warning with a fixed localized text saying the database file is empty; it
 * carries no data of its own.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class EmptyProjectLibraryWarning : LibraryRelatedWarning
    {
        public override UiString DefaultErrorText
        {
            get
            {
                return UiStrings.EmptyProjectLibraryWarning__The_database_file_is_empty.UiString();
            }
        }
    }
}
