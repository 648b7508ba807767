/*
 * Generic base for manager-opening services whose parameters derive from
 * OpenManagerServiceBaseParameters. It stores a required UI session and rejects null parameters
 * before execution.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenManagerServiceBase<TParameters> : ServiceBase<TParameters> where TParameters : OpenManagerServiceBaseParameters
{
    public ProjectUiSession Session { get; }

    public OpenManagerServiceBase(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }


    protected override void CheckParameters(TParameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
    }
}

/// <summary>
/// Floating and FloatingPosition are nullable so a caller can leave them unset.
/// </summary>
public class OpenManagerServiceBaseParameters
{
    public IBasicUiService UiService;
    public FloatingPosition? FloatingPosition;
    public bool? Floating;
    public IPrimaryRegion PreferredRegion;
}
