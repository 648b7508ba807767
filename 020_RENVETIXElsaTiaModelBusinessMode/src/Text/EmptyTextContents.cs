/*
 * Text contents with no text. Saving emits a document that is started and ended with nothing in
 * between and stores it as an ATEXT 3 medium through BinaryDocumentSaveHelper, carrying any meta
 * information added to TargetDocumentParameters.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.Services;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Text
{
    public class EmptyTextContents : ITextContents
    {
        public bool IsEmpty => true;

        public Medium Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters)
        {
            return BinaryDocumentSaveHelper.SaveDocument(CreateSource(migrateTextContentsParameters.UsedForDocument), session, workUnit, migrateTextContentsParameters);
        }

        private ISource CreateSource(bool forDocument)
        {
            return new GenericSource(
                builder =>
                {
                    // A document-bound save needs a version id, so a copy with a valid one is
                    // started; TargetDocumentParameters itself is not changed.
                    if (forDocument)
                    {
                        builder.StartDocument(TargetDocumentParameters.CopyWithValidVersionId());
                    }
                    else
                    {
                        builder.StartDocument(TargetDocumentParameters);
                    }
                    builder.EndDocument();
                });
        }

        public DocumentParameters TargetDocumentParameters { get; set; }

        public void AddTargetDocumentMetaInformation(string name, string value)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));
            // The parameters object is replaced by an extended copy, so each call builds on the
            // result of the previous one.
            TargetDocumentParameters = TargetDocumentParameters.CopyWithAdditionalMetaInformation(name, value);
        }
    }
}
