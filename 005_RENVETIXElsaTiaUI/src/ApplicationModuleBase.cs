using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.UI;

using Session = RENVETIX.ElsaTia.UI.ApplicationUiSession;

/// <summary>
/// Application module base class.
/// </summary>
public abstract class ApplicationModuleBase : IApplicationModule
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ApplicationModuleBase"/> class.
    /// </summary>
    protected ApplicationModuleBase()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ApplicationModuleBase"/> class.
    /// </summary>
    protected ApplicationModuleBase(Session session)
    {
        // A module built with a session must have a non-null one; the parameterless constructor
        // leaves Session null until Initialize is called.
        RequiresNotNull(session, nameof(session));
        Session = session;
    }

    #region Properties

    /// <summary>
    /// Gets the session this module belongs to.
    /// </summary>
    public Session Session { get; protected set; }
    #endregion

    #region Implementation of IApplicationModule

    /// <summary>
    /// See <see cref="IApplicationModule.Initialize"/>.
    /// </summary>
    public virtual void Initialize(Session session)
    {
        // Initialize replaces any session given to the constructor, and overrides should call this
        // base to keep that assignment.
        RequiresNotNull(session, nameof(session));
        Session = session;
    }

    #endregion
}
