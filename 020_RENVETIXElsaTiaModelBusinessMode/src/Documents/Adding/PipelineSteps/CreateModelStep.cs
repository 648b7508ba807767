/*
 * Transforms each identifier group back into its single items and creates the model for them. Each
 * unprocessed name group is validated by building a target media accessor. It either reuses an
 * existing medium or migrates the source medium, linked or not. It then registers a media source
 * on the project's current library. When CreateDocument is set, each member of a validated name
 * group gets a document in the target folder. If no name group validated, every item of the group
 * is failed. In every case all contained single items are passed on.
 */
using System;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class CreateModelStep :PipelineTransformStep<AddDocumentsParameters, IdentifierGroupWorkItem, SingleDocumentWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem, List<SingleDocumentWorkItem> outputItems)
        {
            ProjectSession projectSession = pipelineInstance.Parameters.Session;
            List<NameGroup> readyGroups = new List<NameGroup>();
            // A failed validation marks the whole containing group Failed, not only that name
            // group.
            foreach (NameGroup nameGroup in groupItem.NameGoups)
            {
                if (nameGroup.IsUnprocessed())
                {
                    if (ValidateTargetMedium(nameGroup, projectSession, pipelineInstance.Parameters))
                        readyGroups.Add(nameGroup);
                    else
                        nameGroup.ContainingGroup.Status = Status.Failed;
                }
            }

            // When at least one name group validated, only those members get documents. Items of
            // name groups that were already processed keep their status.
            if (readyGroups.Any())
            {
                foreach (NameGroup nameGroup in readyGroups)
                {
                    // With CreateDocument false, media are still migrated and registered, but no
                    // documents are created.
                    if (pipelineInstance.Parameters.CreateDocument)
                        nameGroup.Members.ForEach(wi => CreateDocument(wi, projectSession, pipelineInstance.Parameters.WorkUnit, pipelineInstance.Parameters.TargetFolder));
                }
            }
            else
            {
                // Every item is failed. The not-supported message is added only when the group has
                // a requested file, the item has no error yet and the extension is not exactly
                // .vtt or .srt. For example, a.xyz gets the message, a.srt gets none, and a.SRT
                // gets it because the comparison is case-sensitive.
                foreach (SingleDocumentWorkItem item in groupItem.AllContainedSingleItems())
                {
                    item.Status = Status.Failed;
                    if (groupItem.RequestedFile != null)
                    {
                        if (!item.HasErrors && !new[] { ".vtt", ".srt" }.Contains(Path.GetExtension(groupItem.FilePath)))
                            item.AddError((UiString)string.Format(UiStrings.Global__The_file_〳0〵_is_not_supported_by_ATLASti〳Period〵, groupItem.RequestedFile));
                    }
                        
                }
            }
            // Failed items are output as well, so each item reaches the next step carrying its
            // status and errors.
            outputItems.AddRange(groupItem.AllContainedSingleItems());
        }

        private bool ValidateTargetMedium(NameGroup nameGroup, ProjectSession projectSession, AddDocumentsParameters parameters)
        {
            WorkUnit workUnit = parameters.WorkUnit;
            bool result;
            // An existing medium is reused. If its name differs, a clone owned by the acting user
            // is renamed rather than the original.
            if (nameGroup.ExistingMedium != null)
            {
                Medium existingMedium = nameGroup.ExistingMedium;
                if (!existingMedium.HasName(nameGroup.Name))
                {
                    existingMedium = existingMedium.Clone(projectSession.ActingUser);
                    existingMedium.Name = nameGroup.Name;
                }
                nameGroup.TargetMediaAccessor = new MediaAccessor(projectSession, existingMedium);
                result = true;
            }
            else
            {
                MediaAccessor mediaAccessor = nameGroup.SourceMediaAccessor;
                // Without a source accessor there is nothing to migrate, and no attachment check
                // or source registration happens.
                if (mediaAccessor == null)
                    return false;

                if (!mediaAccessor.Medium.HasName(nameGroup.Name))
                {
                    // A medium that already carries another name is cloned through its accessor
                    // before renaming, while an unnamed medium is named in place.
                    if (mediaAccessor.Medium.Name != null)
                        mediaAccessor = mediaAccessor.Clone();

                    mediaAccessor.Medium.Name = nameGroup.Name;
                }
                try
                {
                    // Linked imports migrate with the pipeline's linking rule, and others use the
                    // non-linked pipeline migration. Any exception while building or executing the
                    // migration counts as a failed validation.
                    MigrateMediumAction migrateMediumAction = nameGroup.ContainingGroup.ImportLinked
                        ? new MigrateMediumAction(projectSession, mediaAccessor, parameters.LinkingRule, true)
                        : MigrateMediumAction.ForNonLinkedMediumOnPipeline(projectSession, mediaAccessor);
                    nameGroup.TargetMediaAccessor = migrateMediumAction.Execute(workUnit);
                    result = true;
                }
                catch (Exception)
                {
                    result = false;
                }
            }

            if (result)
            {
                ValidateRequiredAttachmentsOnTargetMedium(nameGroup, projectSession, workUnit);
                // The library is searched for a source on the same medium only when an existing
                // medium was reused, so that medium is not registered twice.
                RegisterMediaSource(nameGroup, projectSession, nameGroup.ExistingMedium != null);
            }
            return result;
        }

        private void ValidateRequiredAttachmentsOnTargetMedium(NameGroup nameGroup, ProjectSession projectSession, WorkUnit workUnit)
        {
        }

        private static void RegisterMediaSource(NameGroup nameGroup, ProjectSession projectSession, bool checkExisting)
        {
            // Nothing is registered when no target medium was produced.
            if (nameGroup.TargetMedium == null)
                return;
            
            if (checkExisting && projectSession.CurrentLibrary.MediaSources.Any(ms => ms.Medium == nameGroup.TargetMedium))
                return;

            MediaSource mediaSource = new MediaSource(nameGroup.TargetMedium, nameGroup.RequestedContentIdentifier, nameGroup.Name);
            projectSession.CurrentLibrary.AddMediaSource(mediaSource);
        }

        private static void CreateDocument(SingleDocumentWorkItem item, ProjectSession session, WorkUnit workUnit, Folder folder = null)
        {
            // Items without a target medium are skipped and keep their status.
            if (item.TargetMedium == null)
                return;

            // The document takes the item's DocumentName and target medium and goes into the given
            // folder, which may be null. The item is then marked Processed.
            CreateDocumentAction crDocument = new CreateDocumentAction(item.DocumentName, item.TargetMedium, session);
            crDocument.Folder = folder;
            Document document = crDocument.Execute(workUnit);
            item.Document = document;
            item.Status = Status.Processed;
        }
        public override UiString ProgressStatusText
        {
            get { return UiStrings.CreateModelStep__Creating_Documents.UiString(); }
        }
    }
}
