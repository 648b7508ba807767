/*
 * Two fixed validation errors, one for a wrong password and one for a project that has already
 * been closed.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>
    /// Reports a wrong password; the message text is fixed.
    /// </summary>
    public class InValidPasswordError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.InValidPasswordError__The_password_is_incorrect〳Period〵.UiString();
    }

    /// <summary>
    /// Reports that the project was closed before the operation could use it.
    /// </summary>
    public class LibraryDisposedError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.LibraryDisposedError__The_project_has_been_closed〳Period〵.UiString();
    }
}
