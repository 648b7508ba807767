/*
 * Opens the query tool through the session's service mechanism, with a two-second cooldown that
 * drops repeated requests. Execute sets a static flag and starts a shared timer before running the
 * service. While the flag is set, further calls return an empty result without executing. The
 * timer's Elapsed handler, wired in the static constructor, stops the timer and clears the flag.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using System.Timers;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultOpenQueryToolService : ServiceBase<DefaultOpenQueryToolService.Parameters>
{
    #region Cooldown

    private static bool IsInCooldown = false;
    /// <summary>
    /// The interval is 2000 milliseconds. Flag and timer are static, so one cooldown covers all
    /// sessions.
    /// </summary>
    static System.Timers.Timer CoolDownTimer = new System.Timers.Timer(2000);

    static DefaultOpenQueryToolService()
    {
        CoolDownTimer.Elapsed += CoolDownTimer_Elapsed;
    }

    #endregion

    #region properties

    public ProjectUiSession Session { get; }

    #endregion

    #region constructors

    public DefaultOpenQueryToolService(
        ProjectUiSession session)
    {
        this.Session = session;
    }

    #endregion

    #region methods

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
    }

    public static ServiceResult<DefaultOpenQueryToolService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        // Example: calls 0.5 s and 1.5 s after an accepted request both return Empty, while a call
        // after the timer fires runs normally.
        if (IsInCooldown)
        {
            return ServiceResult<DefaultOpenQueryToolService>.Empty;
        }

        // Set before the service runs, so the window counts from the request rather than from when
        // the tool finishes opening.
        IsInCooldown = true;

        CoolDownTimer.Start();

        return session.ExecuteService<DefaultOpenQueryToolService, Parameters>(parameters);
    }

    private static void CoolDownTimer_Elapsed(object? sender, ElapsedEventArgs e)
    {
        System.Timers.Timer timer = (System.Timers.Timer)sender;
        // The sender is CoolDownTimer itself, so both Stop calls act on the same shared timer.
        timer.Stop();

        CoolDownTimer.Stop();
        IsInCooldown = false;
    }

    #endregion

    public struct Parameters
    {
        public IPrimaryRegion? PreferredRegion;

        public UiString? Caption;

        public bool? Floating;

        public FloatingPosition? FloatingPosition;

        public string? IconPath;


    }
}
