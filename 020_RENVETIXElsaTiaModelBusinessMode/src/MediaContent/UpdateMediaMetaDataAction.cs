/*
 * Updates a medium's metadata by applying a caller-supplied delegate to the current metadata and
 * saving the result. The work happens in two phases. Rule checking loads the metadata, runs the
 * delegate on it and prepares an inner save action, whose validation results are merged into this
 * action's. Execution then only runs that prepared save action, so it depends on rule checking
 * having run first, because InnerAction is created there.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using System;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
/// <summary>
/// Action to update <see cref="Medium"/> meta Data
/// </summary>
public class UpdateMediaMetaDataAction :
    ProjectBusinessAction<MediaMetaData, NoExecuteParameters>
{
    #region Fields, Properties
    private MediaAccessor _MediaAccessor;

    /// <summary>
    /// May be null; a null delegate is reported by InternalCheckRules as MissingUpdateactionError
    /// rather than being rejected in the constructor.
    /// </summary>
    private readonly Action<MediaMetaData> UpdateAction;

    /// <summary>
    /// Set only during rule checking, and left unset when the delegate is missing.
    /// </summary>
    private SaveMediaMetaDataAction InnerAction;

    /// <summary>
    /// Gets or sets the media accessor.
    /// </summary>
    public MediaAccessor MediaAccessor
    {
        get => _MediaAccessor;
        set
        {
            Contract.RequiresNotNull(value, nameof(value));
            var mustClear = _MediaAccessor != value;
            _MediaAccessor = value;
            if (mustClear)
            {
                ClearValidationResults();
            }
        }
    }
    #endregion

    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="projectSession"></param>
    /// <param name="mediaAccessor"></param>
    public UpdateMediaMetaDataAction(ProjectSession projectSession,
        MediaAccessor mediaAccessor, Action<MediaMetaData> updateAction)
        :
        base(projectSession)
    {
        MediaAccessor = mediaAccessor;
        UpdateAction = updateAction;
    }

    public UpdateMediaMetaDataAction(ProjectSession projectSession, Medium medium, Action<MediaMetaData> updateAction)
        : this(projectSession, new MediaAccessor(projectSession, medium), updateAction)
    {
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();

        if (UpdateAction == null)
        {
            ValidationErrors.Add(new MissingUpdateactionError());
            return;
        }

        var data = MediaMetaDataService.GetMediaMetaData(MediaAccessor, Session);
        // The delegate runs during validation, so it changes the loaded metadata before any save
        // executes, and running the checks again applies it again.
        UpdateAction(data);
        InnerAction = new SaveMediaMetaDataAction(Session, MediaAccessor, data);
        // The inner action's errors and warnings are copied over, so this action's validity also
        // reflects the save.
        InnerAction.IsValid();
        ValidationErrors.AddRange(InnerAction.GetValidationErrors());
        ValidationWarnings.AddRange(InnerAction.GetValidationWarnings());
    }

    /// <summary>
    /// main action
    /// </summary>
    protected override MediaMetaData InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        InnerAction.Execute(executeParameters.WorkUnit);

        // Returns the metadata instance that the delegate changed and the inner action saved.
        return InnerAction.MediaMetaData;
    }
}
}
