/*
 * Looks up the active item of a region's primary content and returns it as an IContentProvider.
 * CheckParameters rejects a null parameter record or a null region, and every query gets normal
 * merit.
 */
using System.Windows;

using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI;

public class GetActivePrimaryItemService: ServiceBase<GetActivePrimaryItemService.Parameters, IContentProvider>
{
    public record Parameters
    {
        public IPrimaryRegion ActiveRegion { get; private set; }

        public Parameters( IPrimaryRegion region )
        {
            ActiveRegion = region;
        }
    }

    protected override ServiceMerit InternalQueryMerit( Parameters parameters )
    {
        return ServiceMerit.Normal;
    }

    protected override void CheckParameters( Parameters parameters )
    {
        Contract.RequiresNotNull( parameters,         nameof( parameters ) );
        Contract.RequiresNotNull( parameters.ActiveRegion, nameof( parameters.ActiveRegion ) );
    }

    protected override IContentProvider InternalExecute( Parameters parameters )
    {
        var primaryContent = parameters.ActiveRegion.PrimaryContent;

        // An active item that is null and an active item that does not implement IContentProvider
        // both give null, since the as cast also yields null on a type mismatch.
        return primaryContent.ActiveItem == null ? null : primaryContent.ActiveItem as IContentProvider;
    }
}
