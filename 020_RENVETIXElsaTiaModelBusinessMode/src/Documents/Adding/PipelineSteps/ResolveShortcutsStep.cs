/*
 * Replaces a Windows shortcut item's requested path with the file the shortcut points to, so later
 * steps work on the target. Items that have already failed or already know their medium pass
 * through untouched. Files without the .lnk extension, or that fail the link signature check, also
 * pass through untouched.
 */
using System;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;
using File = System.IO.File;
using FileAttributes = System.IO.FileAttributes;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;

public class ResolveShortcutsStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
{
    protected override void Execute (PipelineInstance<AddDocumentsParameters> pipelineInstance,
        SingleDocumentWorkItem item)
    {
        if (item.Status == Status.Failed)
            return;
        if (item.KnowsMedium)
            return;
        if (!item.RequestedFile.Extension.Equals(".lnk".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
            return;

        string linkPath = item.RequestedFile.FullName;
        if (!new FileSignatureChecker().IsLinkFile(linkPath))
            return;

        string path = WindowsScriptingHost.ResolveWindowsLinkFile(linkPath);
        // Only an existing target that is not a folder is accepted; a missing target, or one that
        // is a folder, fails the item instead.
        if (File.Exists(path) && !File.GetAttributes(path).HasFlag(FileAttributes.Directory))
        {
            item.RequestedFilePath = path;
            return;
        }

        item.Status = Status.Failed;
    }

    public override UiString ProgressStatusText => UiStrings.Global__Resolving_Documents.UiString();
}
