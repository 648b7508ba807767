/*
 * Abstract base for steps that convert a group to one media content type. Execute asks
 * ShouldProcess whether to run, then stamps the group with the subclass's MediaContentType and
 * calls the subclass's Process. Two helpers build the group's SourceMediaAccessor. One reads the
 * requested file of the first item that has not failed. The other uses a converted alternative
 * file and its child files reconciled into a temporary library. Both helpers give the medium the
 * group's original extension through UpdateFileExtension.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public abstract partial class ConvertFilesStep : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            if (ShouldProcess(pipelineInstance, groupItem))
            {
                // The type is set before Process runs because the temporary-library overload of
                // CreateSourceMediaAccessor builds its medium from groupItem.MediaContentType.
                groupItem.MediaContentType = MediaContentType;
                this.Process(pipelineInstance, groupItem);
            }
        }

        protected virtual bool ShouldProcess(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            // Only a group that is still New, not yet accepted, proposes this step's type and has
            // no existing medium is converted. The first rule that fails returns false.
            if (groupItem.Status != Status.New)
                return false;

            if (groupItem.IsAccepted)
                return false;

            if (!groupItem.ProposedMediaContentTypes.Contains(MediaContentType))
                return false;

            if (groupItem.HasExistingMedium)
                return false;

            return true;
        }

        public override UiString ProgressStatusText
        {
            get { return UiStrings.Global__Converting_Documents.UiString(); }
        }

        public void CreateSourceMediaAccessor(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            // HasFlag tests the Failed bit, so an item whose status combines Failed with other
            // flags is skipped too. If every item failed, no accessor is set.
            SingleDocumentWorkItem first = groupItem.AllContainedSingleItems().FirstOrDefault(si => si.Status.HasFlag(Status.Failed) == false);
            if (first == null)
                return;

            IContentReadAccess ca = FileSystemLibrary.ReadContentAccess(first.RequestedFile, first.RequestedFileContentIdentifier);
            // The medium is for private use by the acting user and takes the first item's content
            // type, not the group's.
            Medium medium = Medium.ForPrivateUseOn(ca.Handle, first.MediaContentType, pipelineInstance.Parameters.Session.ActingUser);
            UpdateFileExtension(groupItem, medium);
            groupItem.SourceMediaAccessor = new MediaAccessor((IReadContentProvider)ca.ContentProvider, medium);
        }

        public void CreateSourceMediaAccessor(PipelineInstance<AddDocumentsParameters> pipelineInstance, TemporaryContentLibrary tempLibrary, IdentifierGroupWorkItem groupItem, FileInfo alternativeFile, IReadOnlyCollection<FileInfo> childFiles)
        {
            // The temporary library turns each path into a handle and is also the content provider
            // of the resulting accessor.
            MediaContentHandle handle = tempLibrary.Reconcile(alternativeFile.FullName);
            Medium medium = Medium.ForPrivateUseOn(handle, groupItem.MediaContentType, pipelineInstance.Parameters.Session.ActingUser);

            // Child files are added as children in the order given, and an empty collection leaves
            // the medium without children.
            foreach (var childFile in childFiles)
            {
                MediaContentHandle childHandle = tempLibrary.Reconcile(childFile.FullName);
                medium.Children.Add(new MediaContentChild(childHandle));
            }

            UpdateFileExtension(groupItem, medium);
            groupItem.SourceMediaAccessor = new MediaAccessor(tempLibrary, medium);
        }

        /// <summary>
        /// Gives the medium the extension (without the dot) of the file the group was requested
        /// from, so the document keeps the type of its original file.
        /// </summary>
        protected static void UpdateFileExtension(IdentifierGroupWorkItem groupItem, Medium medium)
        {
            var extension = groupItem.Extension;
            // A null or empty group extension leaves the medium's existing extension unchanged.
            if (!string.IsNullOrEmpty(extension))
            {
                medium.FileExtension = extension.FileExtensionWithoutDot();
            }
        }

        /// <summary>
        /// This is the type this step converts to. It is used both to select groups in
        /// ShouldProcess and to stamp the converted group in Execute.
        /// </summary>
        protected abstract MediaContentType MediaContentType { get; }

        protected abstract void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem);
    }
}
