/*
 * Supplies the project module's ribbons. The main window gets a MainRibbon; a floating window gets
 * a FloatingWindowRibbon, which also receives that window's UI service host. Each call builds a
 * new ribbon on the current session.
 */
using Fluent;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public class ProjectModule : ProjectModuleBase
    {
        #region Public Methods

        public override Ribbon GetRibbon() => new MainRibbon(Session);

        public override Ribbon GetFloatingWindowRibbon(IUiServiceHost uiServiceHost) =>
            new FloatingWindowRibbon(Session, uiServiceHost);

        #endregion Public Methods
    }
}
