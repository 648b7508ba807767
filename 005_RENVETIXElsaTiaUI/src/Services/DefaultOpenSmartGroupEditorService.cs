/*
 * Carries the placement, caption and icon for opening an editor on a smart group, and routes the
 * request through the session to an implementing subclass. CheckParameters requires the group, and
 * Execute requires the session.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultOpenSmartGroupEditorService : ServiceBase<DefaultOpenSmartGroupEditorService.Parameters>
{
    public DefaultOpenSmartGroupEditorService(
        ProjectUiSession session)
    {
        this.Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        // SmartGroup is typed as Group and only checked for null, so nothing here confirms that it
        // is a smart group.
        parameters.SmartGroup.RequiresNotNull(nameof(parameters.SmartGroup));
    }

    public ProjectUiSession Session { get; }

    public static ServiceResult<DefaultOpenSmartGroupEditorService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultOpenSmartGroupEditorService, Parameters>(parameters);
    }

    #region structs

    public struct Parameters
    {
        public IPrimaryRegion? PreferredRegion;

        public UiString? Caption;

        public bool? Floating;

        public FloatingPosition? FloatingPosition;

        public string? IconPath;

        /// <summary>
        /// The only required field.
        /// </summary>
        public Group SmartGroup;
    }

    #endregion
}
