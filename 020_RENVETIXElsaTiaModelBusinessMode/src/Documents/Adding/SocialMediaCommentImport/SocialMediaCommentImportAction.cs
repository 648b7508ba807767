/*
 * Imports a set of coded links into a document as a single business action that requires a
 * transaction. For each link, in order, it gets or creates a tag from the code name, creates a
 * quotation over the link's text range and connects the two. Afterwards, tags not yet in the given
 * tag group are added to it. The target document is either the one passed in or one created by
 * migrating the file at DocumentFilename into the library; with neither, every link is passed over
 * without effect. Cancellation is checked before each link and returns false, keeping the work
 * already done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using Link = RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Link;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SocialMediaCommentImport
{
    public class SocialMediaCommentImportAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        protected Link[] Links;
        protected ImportHelper Helper = new ImportHelper();
        /// <summary>
        /// Holds the tags created or found in this run, keyed by the code name after every ":" is
        /// replaced by " user:"; CreateTag and CreateCoding apply the same rewrite, so their
        /// lookups agree.
        /// </summary>
        protected Dictionary<string, Tag> Tags = new Dictionary<string, Tag>();
        protected TagGroup CodeGroup;
        /// <summary>
        /// Maps text ranges to quotations; CreateQuotation replaces the whole map on each call, so
        /// CreateCoding only finds the quotation of the link just processed.
        /// </summary>
        protected Dictionary<TextRange, Quotation> Quotations = new Dictionary<TextRange, Quotation>();
        protected WorkUnit WorkUnit;
        protected IWorkClient WorkClient;
        protected Document CurrentDocument;
        protected User CurrentAuthor;
        protected string SourcePath;
        protected Document GivenDocument;
        protected int Total;
               
        public SocialMediaCommentImportAction(ProjectSession session, Link[] links, TagGroup tagGroup,
            string documentFilename, Document givenDocument,int total, IWorkClient client)
            : base(session)
        {
            Links = links;
            WorkClient = client;
            CodeGroup = tagGroup;
            DocumentFilename = documentFilename;
            GivenDocument = givenDocument;
            Total = total;
        }
                
        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            WorkUnit = executeParameters.WorkUnit;

            // The document name is the file name without its extension, passed through
            // UniqueNamingRule over the project's documents; it is used only when a new document
            // is created.
            var filename = GetFilename(DocumentFilename, true);
            
            var name =
                new UniqueNamingRule(
                    () => Session.Project.Documents){Name = filename}.EnsureNameToBeUnique(true);

            CreateAuthor();

            if (GivenDocument == null)
            {
                CreateDocument(name, DocumentFilename);
            }                        

            // The order of these calls matters, because CreateCoding looks up the tag and
            // quotation that the two previous calls stored.
            foreach (var item in Links)
            {
                // Returning here skips AddTagsToTagGroup, so tags already created in this run are
                // not added to the group.
                if (WorkClient.IsCanceled) return false;

                CreateTag(item);
                CreateQuotation(item);
                CreateCoding(item);
            }
            
            AddTagsToTagGroup(executeParameters.WorkUnit);

            return true;
        }

        private void AddTagsToTagGroup(WorkUnit workUnit)
        {
            if (CodeGroup == null) return;

            var tagsToAdd = new List<Tag>();
            foreach (var tag in Tags.Values)
            {
                // Tags already listed explicitly in the group are skipped, and the add action runs
                // only when at least one tag remains.
                if (CodeGroup.ExplicitEntries.Contains(tag))
                    continue;

                tagsToAdd.Add(tag);
            }

            if (tagsToAdd.Any())
            {
                new AddTagsToTagGroupAction(Session, CodeGroup){Items = tagsToAdd}.Execute(workUnit);
            }
        }

        private void CreateCoding(Link item)
        {
            // Each per-link method falls back to GivenDocument when no document was created, and
            // does nothing when neither exists.
            if (CurrentDocument == null)
            {
                if (GivenDocument != null) CurrentDocument = GivenDocument;
                else return;
            }

            var project = Session.Project;
            // Example: a code named "reply:topic" is looked up as "reply user:topic"; a link
            // without a stored tag or quotation gets no coding.
            if (Tags.ContainsKey(item.Code.Name.Replace(":".NlsNeutral(), " user:".NlsNeutral())))
            {
                var tag = Tags[item.Code.Name.Replace(":".NlsNeutral(), " user:".NlsNeutral())];
                if (Quotations.ContainsKey(item.Quotation.TextRange))
                {
                    var quotation = Quotations[item.Quotation.TextRange];
                    var coding = CoreModel.Link.CreateCodeQuotationLink(
                        project, tag, quotation, project.CodeQuotationRelationType, Author, Author);
                    tag.RecordCodingModification();
                }
            }
        }

        private void CreateQuotation(Link item)
        {
            if (CurrentDocument == null)
            {
                if (GivenDocument != null) CurrentDocument = GivenDocument;
                else return;
            }

            // Uses the document's active layer, or creates a new layer with the current user and
            // adds it to the document when there is none.
            var layer = CurrentDocument.ActiveLayer() ?? CreateDocumentLayer(Session, CurrentDocument);

            var textDocument = Session.GetTextDocument(CurrentDocument);
            // Without a text document, this link gets no quotation.
            if (textDocument == null) return;

            Quotations = new Dictionary<TextRange, Quotation>();
            var range = item.Quotation.TextRange;
            var content = item.Quotation.TextContent;
            var location = textDocument.TextLocationForTextRange(range);
            
            var parameter = new CreateQuotationAction(Session, layer, location, null);

            // Only a valid quotation is stored; when it is not valid, the map just reset stays
            // empty for this link.
            if (parameter.IsValid())
            {
                var quotation = parameter.Execute(WorkUnit);
                Quotations[range] = quotation;
                if (!string.IsNullOrEmpty(content))
                {
                    var plaintext = EntityNameFormatter.ConformName(content, QuotationPlaintextRule.DefaultMaxLength);
                    // The plain text is the content conformed to
                    // QuotationPlaintextRule.DefaultMaxLength, and when that shortens it, the
                    // quotation is flagged as abbreviated.
                    if (content.Length > plaintext.Length)
                    {
                        quotation.IsAbbreviated = true;
                    }
                    quotation.PlainText = plaintext;
                }
            }
        }
                
        Layer CreateDocumentLayer(ProjectSession session, Document document)
        {
            var layer = new Layer(null, session.CurrentUser, session.CurrentUser);
            document.AddLayer(layer);
            return layer;
        }

        private void CreateTag(Link item)
        {
            if (CurrentDocument == null)
            {
                if (GivenDocument != null) CurrentDocument = GivenDocument;
                else return;
            }
            var helper = new ImportHelper();
            string newName = item.Code.Name.Replace(":".NlsNeutral(), " user:".NlsNeutral());
            Tag t = null;
            // A name seen earlier in this run reuses the stored tag and adds no second comment.
            if (Tags.ContainsKey(newName))
            {
                t = Tags[newName];
                return;
            }
            t = CreateTag(newName, Author, Session, WorkUnit);
            if (!string.IsNullOrEmpty(item.Code.Comment))
            {
                helper.CreateComment(t, item.Code.Comment, Session, WorkUnit);
            }
            Tags[newName] = t;
        }

        private Tag CreateTag(string codeName, User author, ProjectSession session, WorkUnit workUnit)
        {
            bool created;
            // GetOrCreateTag returns a matching tag or a new one, and whether it created one is
            // not used here.
            return
                TagHelper.CreateParseCategoryValueName(Session, codeName, null).
                    GetOrCreateTag(Author, Owner, out created);
        }

        private void CreateDocument(string name, string filepath)
        {
            // Returns without a document when the path is empty, when the file does not exist, or
            // when migration yields no medium.
            if (string.IsNullOrEmpty(filepath)) return;
            var path = filepath;
            if (!File.Exists(path))return;

            // CopyToLibrary reads SourcePath, so SourcePath is set before the component wrapping
            // that callback is passed to the migration.
            SourcePath = path;
            var component = new MediaImportComponent(CopyToLibrary);
            var medium = MigrateMediumAction.MigrateAText30MediumFor(Session, WorkUnit, true, component, name);
            

            if (medium == null) return;

            var media = medium.Medium;

            var action = new CreateDocumentAction(name, media, Session);
            var document = action.Execute(WorkUnit);

            CurrentDocument = document;            
        }

        public void CopyToLibrary(FileInfo targetFile)
        {
            // File.Copy without the overwrite flag throws if the target file already exists.
            File.Copy(SourcePath, targetFile.FullName);    
        }

        public Document GetCurrentDocument()
        {
            return CurrentDocument;
        }
        
        protected void CreateAuthor()
        {
            CurrentAuthor = Session.CurrentUser;
        }

        public string DocumentFilename { get; set; }

        private string GetFilename(string filePath, bool withoutextension)
        {
            // For "C:\in\chat.txt" this gives "chat" when withoutextension is true and "chat.txt"
            // otherwise.
            return withoutextension
                      ? System.IO.Path.GetFileNameWithoutExtension(filePath)
                      : System.IO.Path.GetFileName(filePath);
        }
    }
}
