/*
 * Abstract base for steps that add information extracted from a single document. Its helpers find
 * or create a quotation at a location in the work item's document. They link a code chosen by the
 * subclass to that quotation and attach a comment joined from several strings. The helpers read
 * the Session and WorkItem fields, so both must be set before any helper runs.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public abstract class ExtractDocumentInformationStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
    {
        /// <summary>
        /// These are the session and item being processed, read by every helper.
        /// </summary>
        protected ProjectSession Session;
        protected SingleDocumentWorkItem WorkItem;

        protected Quotation CreateQuotation(Location location, WorkUnit wu, out bool exists)
        {
            Document document = WorkItem.Document;
            Layer layer = document.ActiveLayer();
            
            // An existing quotation at the location is returned with exists set to true, so
            // repeated extraction does not duplicate it.
            Quotation quotation = document.FindFirstQuotationOrDefault(location);
            if (quotation != null)
            {
                exists = true;
                return quotation;
            }

            ITextualContentIterator textualIterator = null;
            // Text locations get a textual iterator limited to that location, waited on
            // synchronously through Result. Other locations pass null.
            if (location.IsKindOfTextLocation())
            {
                TextualContentIteratorService.Parameters serviceParameters = new TextualContentIteratorService.Parameters
                {
                    Medium = document.Medium,
                    LimitingLocation = location,
                };
                textualIterator = TextualContentIteratorService.Execute(Session, serviceParameters).Result;
            }
            // A new quotation is created on the document's active layer.
            CreateQuotationAction crList = new CreateQuotationAction(Session, layer, location, textualIterator);
            exists = false;
            return crList.Execute(wu);
        }

        protected void CreateCoding(Quotation quotation, WorkUnit wu)
        {
            Tag code = this.CreateCode(wu);
            // A subclass returns null to skip coding.
            if (code == null)
                return;
            
            // A code-quotation link is added only if the project has no link from this code to
            // this quotation yet, passing the current user for both user arguments.
            if (Session.Project.Links.FirstOrDefault(l => l.Source == code && l.Target == quotation) == null)
            {
                Project project = Session.Project;
                User currentUser = Session.CurrentUser;
                Link.CreateCodeQuotationLink(project, code, quotation, project.CodeQuotationRelationType, currentUser, currentUser);
            }
        }

        protected void CreateComment(Quotation quotation, List<string> contents, WorkUnit wu)
        {
            // Each string is followed by a blank line and the result is trimmed. For example,
            // ["a", "b"] becomes "a", an empty line, then "b". An empty list or only whitespace
            // adds no comment.
            string plainText = string.Empty;
            using (StringWriter writer = new StringWriter())
            {
                foreach (var content in contents)
                {
                    writer.WriteLine(content);
                    writer.WriteLine("");
                }
                plainText = writer.ToString().Trim();
            }

            if (!string.IsNullOrEmpty(plainText))
            {
                AddCommentAction action = new AddCommentAction(Session, quotation, new PlainTextContents(plainText));
                action.Execute(wu);
            }
        }

        protected abstract Tag CreateCode(WorkUnit wu);
    }
}
