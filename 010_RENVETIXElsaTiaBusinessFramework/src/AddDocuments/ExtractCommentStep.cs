/*
 * Turns comments imported with a text document into coded quotations. Execute skips an item that
 * has failed, has no requested file path, or has no text among its proposed content types.
 * Otherwise it stores the session and work item in inherited properties and, when comments exist,
 * groups their texts by text range. For each distinct range it resolves a text location, gets a
 * quotation, attaches the grouped texts only when that quotation is new, and applies a coding. The
 * CreateCode override supplies a code named after the localized imported-comment string, reusing a
 * project-wide code of that name if there is one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
    internal class ExtractCommentStep : ExtractDocumentInformationStep
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            if (!ShouldProcess(item))
            {
                return;
            }

            // Session and WorkItem are set before any helper runs, because CreateTextLocation and
            // CreateCode read Session.
            Session = pipelineInstance.Parameters.Session;
            WorkItem = item;

            if (item.ImportedComments.Any())
            {
                ExtractComments(item.ImportedComments, item.Document, pipelineInstance.Parameters.WorkUnit);
            }
        }

        private bool ShouldProcess(SingleDocumentWorkItem workItem)
        {
            if (workItem.Status == Status.Failed)
            {
                return false;
            }

            if (string.IsNullOrEmpty(workItem.RequestedFilePath))
            {
                return false;
            }

            return workItem.ProposedMediaContentTypes.Any(type => type == MediaContentType.Text);
        }

        private void ExtractComments(List<CommentInfo> importedComments, Model.CoreModel.Document document, WorkUnit workUnit)
        {
            // Make sure comments on the same range are coded once only
            var rangeMapping = new Dictionary<TextRange, List<string>>();

            // Grouping relies on TextRange equality as a dictionary key. For example, two comments
            // "a" and "b" on the same range R become R -> ["a", "b"], so R yields one quotation
            // carrying both texts.
            foreach (var comment in importedComments)
            {
                if (rangeMapping.ContainsKey(comment.Range))
                {
                    rangeMapping[comment.Range].Add(comment.CommentText);
                }
                else
                {
                    rangeMapping[comment.Range] = new List<string> { comment.CommentText };
                }
            }

            // Create a comment and a coding on the mapped ranges
            foreach (var mapping in rangeMapping)
            {
                // A range yields no location when the document has no text document or the range
                // cannot be mapped. That range is then skipped silently, and the next range is
                // still processed.
                var location = CreateTextLocation(mapping.Key, document);
                if (location is null)
                {
                    continue;
                }

                var quotation = CreateQuotation(location, workUnit, out var exists);
                if (quotation is not null)
                {
                    // A comment is added only to a newly created quotation, so a quotation that
                    // already existed at the location does not get the comment text again.
                    if (!exists)
                    {
                        CreateComment(quotation, mapping.Value, workUnit);
                    }

                    CreateCoding(quotation, workUnit);
                }
            }
        }

        private Location CreateTextLocation(TextRange range, [NotNull] Model.CoreModel.Document document)
        {
            var textDocument = Session.GetTextDocument(document);
            // The null-conditional call turns a missing text document into a null location instead
            // of an exception.
            return textDocument?.TextLocationForTextRange(range);
        }

        protected override Tag CreateCode(WorkUnit wu)
        {
            var commentCode = UiStrings.ExtractCommentStep__Imported_comment.UiString();

            // reuse existing code (can happen only for retakes)
            var namingRule = TagNamingRule.WithGlobalCodeScope(Session.Project, existingEntity: null);
            namingRule.Name = commentCode;
            // The lookup runs in the global code scope with no existing entity. Any tag already
            // carrying the localized name is therefore returned, and no second code is created.
            var tag = namingRule.FirstExistingEntityIfAny() as Tag;
            if (tag is not null)
            {
                return tag;
            }

            // Runs only when no code of that name exists. The new tag is authored by the session's
            // current user and is created inside the caller's work unit.
            var action = new GetOrCreateTagAction(Session, commentCode, null, TagType.Code, TagTypes.Codes, EffectiveType.Independent, EffectiveTypes.Independents, true, true);
            action.Author = Session.CurrentUser;
            tag = action.Execute(wu);
            return tag;
        }
    }
}
