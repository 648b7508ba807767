/*
 * Chooses between two actions for a memo and forwards the memo's context to the chosen service.
 * With ForceAlternativeAction false, the memo is opened for editing through EditMemoService. With
 * it true, the memo's quotations are opened through OpenMemoQuotationsService. Both branches copy
 * the same five fields from Parameters. A memo without a medium reports Uncapable merit, and any
 * other memo reports Normal.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public class DefaultMemoActionService : ServiceBase<DefaultMemoActionService.Parameters>
{
    public ProjectUiSession Session { get; }

    internal DefaultMemoActionService(ProjectUiSession session)
    {
        session.RequiresNotNull(nameof(session));

        this.Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        // The memo check is the one that can fail. The struct itself is always a value.
        parameters.Memo.RequiresNotNull(nameof(Parameters.Memo));
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // Only the medium is inspected. Every memo that has one gets Normal merit.
        if(parameters.Memo.Medium is null)
        {
            return ServiceMerit.Uncapable;
        }

        return ServiceMerit.Normal;
    }

    protected override void InternalExecute(Parameters parameters)
    {
        // Editing is the default path, and the return keeps the quotations path from also running.
        if(!parameters.ForceAlternativeAction)
        {
            var editParameters = new EditMemoService.Parameters
                                           {
                                               Memo = parameters.Memo,
                                               ParentAuxiliaryItem = parameters.ParentAuxiliaryItem,
                                               ParentPrimaryItem = parameters.ParentPrimaryItem,
                                               UiService = parameters.UiService,
                                               WasMouseInitiated = parameters.WasMouseInitiated
                                           };

            EditMemoService.Execute(this.Session, editParameters);
            return;
        }

        // These are the same five fields as in the editing branch, so a new field passed through
        // must be added to both initializers.
        var codeParameters = new OpenMemoQuotationsService.Parameters
                                       {
                                           Memo = parameters.Memo,
                                           ParentAuxiliaryItem = parameters.ParentAuxiliaryItem,
                                           ParentPrimaryItem = parameters.ParentPrimaryItem,
                                           UiService = parameters.UiService,
                                           WasMouseInitiated = parameters.WasMouseInitiated
                                       };

        OpenMemoQuotationsService.Execute(this.Session, codeParameters);
    }

    public static ServiceResult<DefaultMemoActionService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultMemoActionService, Parameters>(parameters);
    }

    #region structs

    public struct Parameters
    {
        /// <summary>
        /// Must be non-null, because CheckParameters rejects a null memo.
        /// </summary>
        public Memo Memo;

        public IUiService UiService;

        public bool WasMouseInitiated;
        /// <summary>
        /// When true, the memo's quotations are opened instead of the editor.
        /// </summary>
        public bool ForceAlternativeAction;

        /// <summary>
        /// Optional parent items, passed unchanged to whichever service runs.
        /// </summary>
        public PrimaryItem? ParentPrimaryItem;
        public AuxiliaryItem? ParentAuxiliaryItem;
    }
    #endregion
}
