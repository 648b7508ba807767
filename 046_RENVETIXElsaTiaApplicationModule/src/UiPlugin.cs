using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    /// <summary>
    /// This class implements the <see cref="IUiPlugin"/> interface which serves related to the UI *only*.
    /// <note type="caution"><para>Only use <see cref="UiPluginBase"/> when inheriting: it can be changed to support future additions to <see cref="IUiPlugin"/> interface.</para></note>
    /// </summary>
    public class UiPlugin : RENVETIX.ElsaTia.UI.UiPluginBase
    {
        #region Methods

        public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
        {
            // Prepare the necessary cursors at the UI. This may fail at runtime due to the fact that the executable resides
            // under a user's roaming profile outside the ElsaTia installation folder (googling error: "cannot create SafeHandle for 
            // cursor due to invalid handle").
            // This could be the result of an overly restrictive or non-existing Windows group policy:
            // "User configuration\Administrative templates\System\Group Policy\Software Installation Policy Processing" which may not be 
            // enabled to support MSI runtime package installation. In effect you need to disable RSOP and enable standard policy processing.
            // However for users who can't change policies, this is the best we can do - trying multiple episodes of creating cursors at runtime
            // hoping to find an episode where the loading succeeds.
            CursorLoadHelper.TryAndRetryCursorLoad(NetworkViewEditor.InitializeCursors);
            // Cursor loading runs before the base handler, and its result is not checked, so a
            // failed load does not stop session creation.
            return base.ApplicationUiSessionCreated(session);            
        }

        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            // The base handler runs first. Each service is then registered against its abstract
            // type, so lookups by that type get these implementations for this project session.
            base.ProjectUiSessionCreated(session);
            session.RegisterService(typeof(DefaultOpenNetworkViewService), new Services.OpenNetworkViewService(session));         
            session.RegisterService(typeof(AddEntitiesToNetworkService), new Services.AddEntitiesToNetworkServiceImplementation());
            session.RegisterService(typeof(CreateFreeCodesService), new Services.CreateFreeCodesInNetworkService(session));    
        }
        #endregion
    }
}
