/*
 * Event data carrying the ProjectUiSession that an event concerns; the constructor rejects a null
 * session.
 */
using System;
using System.Runtime;
using RENVETIX.ElsaTia.Common;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.UI;

public class ProjectUiSessionEventArgs: EventArgs
{
    public ProjectUiSession Session { get; }

    public ProjectUiSessionEventArgs( [NotNull] ProjectUiSession session )
    {
        Contract.RequiresNotNull( session, nameof( session ) );

        Session = session;
    }
}
