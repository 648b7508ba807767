/*
 * Event data that carries the ProjectSession raising an event; the session must not be null.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Core;

public class ProjectSessionEventArgs : EventArgs
{
    public ProjectSession Session { get; }
        
    public ProjectSessionEventArgs(ProjectSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

}
