/*
 * Carries the placement, caption, icon and smart code used to open the smart code editor, and
 * routes the request through the session. The class is abstract, so a subclass opens the editor.
 * Validation checks only the parameters value and not SmartCode.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultOpenSmartCodeEditorService : ServiceBase<DefaultOpenSmartCodeEditorService.Parameters>
{
    #region methods

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
    }

    public static ServiceResult<DefaultOpenSmartCodeEditorService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        // The session is checked first, then the parameters are passed on unchanged.
        return session.ExecuteService<DefaultOpenSmartCodeEditorService, Parameters>(parameters);
    }

    #endregion

    #region properties

    public ProjectUiSession Session {get;}

    #endregion

    #region constructors

    public DefaultOpenSmartCodeEditorService(
        ProjectUiSession session)
    {
        Session = session;
    }

    #endregion

    #region struct

    public struct Parameters
    {
        public IPrimaryRegion? PreferredRegion;

        public UiString? Caption;

        /// <summary>
        /// Nullable, so callers can leave floating unspecified rather than choosing true or false.
        /// </summary>
        public bool? Floating;

        public FloatingPosition? FloatingPosition;

        /// <summary>
        /// Not validated by CheckParameters.
        /// </summary>
        public Tag SmartCode;

        public string? IconPath;
    }

    #endregion
}
