using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
/// <summary>
/// Action to update <see cref="Medium"/> meta Data
/// </summary>
public class ValidateMediaChildsAction :
    ProjectBusinessAction<bool, NoExecuteParameters>
{
    private MediaAccessor _MediaAccessor;

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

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

    public IReadOnlyCollection<string> ExpectedChildFileNames {get;}

    public ValidateMediaChildsAction(ProjectSession projectSession, MediaAccessor mediaAccessor, IReadOnlyCollection<string> expectedChildFileNames) :
        base(projectSession)
    {
        MediaAccessor = mediaAccessor;
        ExpectedChildFileNames = expectedChildFileNames;
    }

    public ValidateMediaChildsAction(ProjectSession projectSession, Medium medium, IReadOnlyCollection<string> expectedChildFileNames) :
        this(projectSession, new MediaAccessor(projectSession, medium), expectedChildFileNames)
    {
    }

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();
        // A working copy is used so that each expected name can be matched by at most one child
        // file.
        var remainingChildNames = new List<string>(ExpectedChildFileNames);
        var repairRequests = new List<KeyValuePair<MediaContentHandle, string>>();

        MediaAccessor.WithAccessToAllChildrenDo(childReadAccessor =>
        {
            if (!childReadAccessor.ContentExists())
            {
                return;
            }

            var handle = childReadAccessor.Handle;
            // local content should be already properly migrated. Custom location handles, only the file name has to be checked
            if (handle.LocationType != MediaContentLocationType.UserSpecificLocation && handle.LocationType != MediaContentLocationType.ManagedDocument)
            {
                return;
            }

            var handleLocation = handle.ContentLocation;
            // An exact, case-insensitive match removes the name and needs no repair.
            var completelyMatchingChildNameIdx = remainingChildNames.FindIndex(le => le.Equals(handleLocation, StringComparison.OrdinalIgnoreCase));
            if (completelyMatchingChildNameIdx != -1)
            {
                // Name exists in content and expected children with identical literal
                // so the file is compatible with the medium root handle
                remainingChildNames.RemoveAt(completelyMatchingChildNameIdx);
                return;
            }

            // File name is not child name,
            //but maybe still file name of a child.
            var matchingChildNameIdx = DetectMatchingFileName(handleLocation, ref remainingChildNames);
            if (matchingChildNameIdx != -1)
            {
                // File name not of any child content. Unless file is changed elsewhere in the meantime
                // it will still be invalid after the next migration.
                // It is better to change the file name because the file is already migrated.
                repairRequests.Add(new KeyValuePair<MediaContentHandle, string>(handle, remainingChildNames[matchingChildNameIdx]));
                remainingChildNames.RemoveAt(matchingChildNameIdx);
                return;
            }

            // This file was not detected as a child of the original medium
            // Therefore it has not been migrated correctly the last time. However
            // no action on file is initiated to identify the original content
            return;            
        });

        // Renames are collected first and done after the enumeration, so child content is not
        // moved while it is being walked.
        foreach (var mj in repairRequests)
        {
            var repairedChildHandle = mj.Key;
            var suitableLocalHandle = mj.Value;
            MigrateMediumAction.MoveChildToNewLocation(Session, repairedChildHandle, MediaAccessor.Medium, suitableLocalHandle);
        }
    }

    /// <summary>
    /// Matches when the extensions agree case-insensitively (or both are empty) and the first
    /// underscore part of an expected name equals any underscore part of the file name. Returns -1
    /// when nothing matches.
    /// </summary>
    private int DetectMatchingFileName(string handleLocation, ref List<string> requestedChildNames)
    {
        SplitFileName(handleLocation, out var handleNameComponents, out var handleExt);

        if (!handleNameComponents.Any())
        {
            return -1;
        }

        // check all medium children
        var matchingPrefixIdx = requestedChildNames.FindIndex(le =>
        {
            SplitFileName(le, out var childNameComponents, out var childFileExtension);

            // A null extension only matches another null extension.
            if (handleExt == null || childFileExtension == null)
            {
                if (handleExt != childFileExtension)
                {
                    return false;
                }
            }
            if (handleExt != null && childFileExtension != null && !handleExt.Equals(childFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            if (!childNameComponents.Any())
            {
                return false;
            }

            var childNameComponent = childNameComponents.First();
            return handleNameComponents.Any(nc => nc.Equals(childNameComponent, StringComparison.OrdinalIgnoreCase));
        });

        return matchingPrefixIdx;
    }

    public static void SplitFileName(string originalFileName, out string[] nameComponents, out string fileExetension)
    {
        fileExetension = Path.GetExtension(originalFileName);
        var fileNameNoExt = Path.GetFileNameWithoutExtension(originalFileName);
        // Empty parts are dropped, so "a__b.txt" gives ["a","b"] and ".txt".
        nameComponents = fileNameNoExt.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
    }

    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        // nothing really to execute, just validation
        return true;
    }
}
}
