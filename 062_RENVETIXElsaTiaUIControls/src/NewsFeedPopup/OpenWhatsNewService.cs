using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Controls.NewsFeedPopup;

/// <summary>
/// Opens the "what's new" dialog through the UI service, which hands it to
/// <see cref="NewsFeedPopupHelper.OpenWhatsNew"/>. <see cref="UiPlugin"/> registers one per
/// application and project session.
/// </summary>
public class OpenWhatsNewService : ServiceBase<OpenWhatsNewService.Parameters>
{
    protected override void CheckParameters(Parameters parameters)
    {
        parameters.Service.RequiresNotNull(nameof(Parameters.Service));
        parameters.Session.RequiresNotNull(nameof(Parameters.Session));
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters) => ServiceMerit.Normal;

    protected override void InternalExecute(Parameters parameters)
        => parameters.Service.OpenWhatsNewControl(parameters.Session, parameters.OpenForProject);

    public struct Parameters
    {
        public IUiService Service;

        public ApplicationUiSession Session;

        /// <summary>
        /// Shows the news for an opened project even if they were seen before.
        /// </summary>
        public bool OpenForProject;
    }
}
