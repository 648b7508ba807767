/*
 * Browser-opening service that keeps all of the base class's opening behaviour and only reports a
 * fixed NormalPlus merit.
 */
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.UI.Services;

internal class GenericOpenBrowserService : OpenBrowserService
{
    public GenericOpenBrowserService( ProjectUiSession session ) : base( session )
    {
    }

    protected override ServiceMerit InternalQueryMerit( Parameters parameters )
    {
        return new ServiceMerit( ServiceMerit.MeritEnum.NormalPlus );
    }
}
