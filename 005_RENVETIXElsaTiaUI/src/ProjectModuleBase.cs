/*
 * A base for project modules that holds the UI session and returns no ribbons by default. The
 * session comes from the constructor or from Initialize, and both reject null. The parameterless
 * constructor leaves Session null until Initialize runs.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.UI
{
  public abstract class ProjectModuleBase : IProjectModule
  {
    protected ProjectModuleBase()
    {
    }

    protected ProjectModuleBase(ProjectUiSession session)
    {
      Contract.RequiresNotNull(session, "session");
      Session = session;
    }

    public ProjectUiSession Session { get; private set; }

    public virtual void Initialize(ProjectUiSession session)
    {
      Contract.RequiresNotNull(session, "session");
      Session = session;
    }

    /// <summary>
    /// Returns null by default, meaning the module supplies no ribbon; subclasses override this to
    /// provide one.
    /// </summary>
    public virtual Fluent.Ribbon GetRibbon() {
      return null;
    }

    public virtual Fluent.Ribbon GetFloatingWindowRibbon(IUiServiceHost uiServiceHost) {
      return null;
    }
  }
}
