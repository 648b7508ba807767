/*
 * Declares the abstract memo-creation service. It reports whether it can run based on the
 * session's project. Its Parameters record carries the UI service, the memo name, an optional
 * entity to link to and a target folder.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class NewMemoService : ServiceBase<NewMemoService.Parameters, Memo>
{
    public ProjectUiSession Session { get; init; }

    public NewMemoService( ProjectUiSession session )
    {
        Session = session;
    }

    protected override ServiceMerit InternalQueryMerit( Parameters parameters )
    {
        // Reports Normal only when both the session and its project are non-null. A missing
        // session or a project that is not open yields Uncapable.
        if( Session?.Project is not null )
            return ServiceMerit.Normal;

        return ServiceMerit.Uncapable;
    }

    public record Parameters
    {
        public Parameters( IUiService service )
        {
            UiService = service;
        }

        public IUiService UiService
        {
            get;
            init;
        }

        /// <summary>
        /// Defaults to the localized new-memo caption when the initializer does not set a name.
        /// </summary>
        public string Name
        {
            get;
            init;
        } = UiStrings.Global__New_Memo.UiString();

        public Entity LinkTarget
        {
            get;
            init;
        }

        public Folder Folder
        {
            get;
            init;
        }
    }
}
