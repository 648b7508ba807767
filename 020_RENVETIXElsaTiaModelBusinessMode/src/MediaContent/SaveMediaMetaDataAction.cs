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
/// Action to serialize and save <see cref="Medium"/> meta Data
/// </summary>
public class SaveMediaMetaDataAction :
    ProjectBusinessAction<bool, NoExecuteParameters>
{
    #region Fields, Properties
    private MediaAccessor _MediaAccessor;

    private MediaMetaData _MediaMetaData;

    /// <summary>
    /// Gets or sets the media accessor.
    /// </summary>
    public MediaAccessor MediaAccessor
    {
        get => _MediaAccessor;
        set
        {
            Contract.RequiresNotNull(value, nameof(value));
            // Validation results are dropped only when a different accessor is assigned. Setting
            // the same one keeps them.
            var mustClear = _MediaAccessor != value;
            _MediaAccessor = value;
            if (mustClear)
            {
                ClearValidationResults();
            }
        }
    }

    /// <summary>
    /// Gets or sets a reference to the media meta data.
    /// </summary>
    public MediaMetaData MediaMetaData
    {
        get => _MediaMetaData;
        set
        {
            Contract.RequiresNotNull(value, nameof(value));
            // Same rule as for the accessor: replacing the metadata object invalidates earlier
            // validation.
            var mustClear = _MediaMetaData != value;
            _MediaMetaData = value;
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
    /// <param name="data"></param>
    public SaveMediaMetaDataAction(ProjectSession projectSession,
        MediaAccessor mediaAccessor, MediaMetaData data)
        :
        base(projectSession)
    {
        MediaAccessor = mediaAccessor;
        MediaMetaData = data;
    }


    public SaveMediaMetaDataAction(ProjectSession projectSession, Medium medium, MediaMetaData data)
        : this(projectSession, new MediaAccessor(projectSession, medium), data)
    {
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();

        /*
            * Nothing to check
            */
    }

    /// <summary>
    /// main action
    /// </summary>
    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        // The metadata is written as an attachment of the current content handle, so it follows
        // that content.
        Session.GetMediaAttachmentBridge(MediaAccessor.Medium.CurrentContentHandle, MediaMetaDataService.AttachmentDescriptor).WithContentWriteStreamDo(
            str =>
            {
                MediaMetaData.WriteTo(str);
            });

        // After successful update, store updated data in cache
        MediaMetaDataService.CacheMediaMetaData(MediaAccessor, MediaMetaData);
        return true;
    }
}
}
