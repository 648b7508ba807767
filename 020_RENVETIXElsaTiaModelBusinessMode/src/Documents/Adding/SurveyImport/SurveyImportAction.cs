/*
 * Imports a batch of survey cases in one action, turning each case into a document with its
 * groups, codes, quotations and codings. InternalExecute first gets or creates the tag group for
 * survey codes. It then runs the per-case steps in a fixed order, skipping unnamed cases and cases
 * whose name matches an existing document. Last, it adds the collected codes to the group. The
 * steps share state through fields: CreateDocument sets CurrentDocument and SourcePath, Tags
 * carries codes across cases, and Quotations carries one case's quotations.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using System.Collections.Generic;
using System;
using System.IO;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common.Telemetry;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
    // Summary:
    //     Imports selected survey documents
    public class SurveyImportAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        protected SurveyCase[] SurveyCases;
        protected ImportHelper Helper;
        /// <summary>
        /// Maps survey code names to their tags across all cases, so each name is looked up or
        /// created once and then reused. CreateCodings and AddTagsToTagGroup read it.
        /// </summary>
        protected Dictionary<string, Tag> Tags;
        protected TagGroup Group;
        /// <summary>
        /// Holds the current case's quotations keyed by text range. CreateQuotations rebuilds it
        /// for each case, and CreateCodings reads it.
        /// </summary>
        protected Dictionary<TextRange, Quotation> Quotations;
        protected WorkUnit WorkUnit;
        protected IWorkClient WorkClient;
        /// <summary>
        /// Null when the current case's file is missing or the medium import returns nothing. The
        /// later per-case steps check it and then do nothing.
        /// </summary>
        protected Document CurrentDocument;
        protected User CurrentAuthor;
        /// <summary>
        /// Holds the current case's file path. CopyToLibrary reads it during the medium import, so
        /// CreateDocument sets it before starting that import.
        /// </summary>
        protected string SourcePath;
        /// <summary>
        /// Tags and Quotations start empty. The cases and the client are stored as given and are
        /// read only when the action executes.
        /// </summary>
        public SurveyImportAction(ProjectSession session, SurveyCase[] cases, IWorkClient client) :
           base(session)
        {
           Helper = new ImportHelper();
            Tags = new Dictionary<string, Tag>();
            Quotations = new Dictionary<TextRange, Quotation>();
            SurveyCases = cases;
            WorkClient = client;
        }

    
        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return BusinessAction.TransactionRequirementEnum.Requires;
            }
        }

    
        protected override bool InternalExecute(BusinessAction<bool, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters)
        {
            // Stored first, because GetOrCreateCodeGroup and every per-case step make their
            // changes through this field.
            WorkUnit = executeParameters.WorkUnit;
            GetOrCreateCodeGroup();
            WorkClient.StatusText = UiStrings.SurveyImportAction__Process_Cases.UiString();
            foreach (SurveyCase sC in SurveyCases)
            {
                // Cancellation is checked before each case. Returning false here also skips
                // AddTagsToTagGroup for the codes collected so far.
                if (WorkClient.IsCanceled)
                {
                    return false;
                }
                // Cases without a name, or whose name already belongs to a document, are skipped
                // without progress, so importing the same survey again creates no duplicate
                // documents.
                if (!string.IsNullOrEmpty(sC.Name))
                {
                    if (!AlreadyImported(sC.Name))
                    {
                        // Progress counts imported cases only and advances by one from the
                        // client's current value.
                        WorkClient.SetProgress(WorkClient.ProgressValue + 1);
                        // The order matters. CreateDocument sets CurrentDocument, CreateTags fills
                        // Tags and CreateQuotations fills Quotations, and CreateCodings needs
                        // both.
                        CreateAuthor(sC);
                       CreateDocument(sC);
                        CreateGroups(sC);
                        CreateTags(sC);
                        CreateQuotations(sC);
                        CreateCodings(sC);
                    }
                }
            }
            // Runs once after all cases, so every collected code, whether new or reused, is added
            // to the group in one action.
            AddTagsToTagGroup(executeParameters.WorkUnit);
            WorkClient.StatusText = UiStrings.SurveyImportAction__Saving_Cases.UiString();
            return true;
        }

        protected void CreateAuthor(SurveyCase surveyCase)
        {
            CurrentAuthor = Session.CurrentUser;
        }
    
        protected void CreateDocument(SurveyCase surveyCase)
        {
           // Reset first, so a case whose file is missing cannot leave the previous case's
           // document to the later steps.
           CurrentDocument = null;
            SourcePath = surveyCase.FilePath;
            if (!File.Exists(SourcePath))
            {
                return;
            }
            // The callback copies SourcePath into the library, which is why SourcePath is assigned
            // above before the import begins.
            MediaImportComponent importComponent = new MediaImportComponent(CopyToLibrary);
            MediaAccessor mediaAccessor = MigrateMediumAction.MigrateAText30MediumFor(Session, WorkUnit, true, importComponent, surveyCase.Name);
            if (mediaAccessor != null)
            {
                Medium medium = mediaAccessor.Medium;
                CreateDocumentAction createDocumentAction = new CreateDocumentAction(surveyCase.Name, medium, Session);
                Document newDocument = createDocumentAction.Execute(WorkUnit);
                if (!string.IsNullOrEmpty(surveyCase.Comment))
                {
                    // The case comment is attached to the new document only when it is not empty.
                    new ImportHelper().CreateComment(newDocument, surveyCase.Comment, Session, WorkUnit);
                }
                CurrentDocument = newDocument;
            }
        }
        public void CopyToLibrary(FileInfo targetFile)
        {
           // File.Copy without the overwrite flag throws if the target file already exists.
           File.Copy(SourcePath, targetFile.FullName);
        }


        private bool AlreadyImported(string caseName)
        {
            // Matches the case name against the project's documents; any existing document with
            // that name counts as imported, whatever its origin.
            UniqueNamingRule rule =  new UniqueNamingRule(() => Session.Project.Documents);
            rule.Name=caseName;
            return rule.FirstExistingEntityIfAny()!=null;        
        }
     
        protected void CreateTags(SurveyCase surveyCase)
        {
           if (CurrentDocument == null)
            {
                return;
            }
            ImportHelper importHelper = new ImportHelper();
            // A link with an empty code name is skipped. A name already in Tags, possibly from an
            // earlier case, reuses the stored tag.
            foreach (RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Link link in surveyCase.Links)
            {
               string codeName = link.Code.Name;
               if (!string.IsNullOrEmpty(codeName))
                {
                    Tag codeTag = null;
                    if (Tags.ContainsKey(codeName))
                    {
                        codeTag = Tags[codeName];
                    }
                    else
                    {
                        // New codes go into a shared folder for survey questions, which the helper
                        // gets or creates.
                        Folder codeFolder = RENVETIX.ElsaTia.Model.BusinessModel.Folders.GetOrCreateFolderHelper.GetOrCreateFolder(Session, UiStrings.SurveyImportAction__Survey_questions.UiString(), EntityType.Tag, null, Author, Owner);
                        codeTag = TagHelper.ForFolder(Session, codeName, codeFolder).GetOrCreateTag(Author, Owner, out var tagCreated);
                        // The code comment is added only when the tag was newly created, so
                        // reusing an existing code does not add its comment again.
                        if (tagCreated && !string.IsNullOrEmpty(link.Code.Comment))
                        {
                            importHelper.CreateComment(codeTag, link.Code.Comment, Session, WorkUnit);
                        }
                        Tags[codeName] = codeTag;
                    }
                }
            }
        }

        protected Tag CreateTag(string codeName, User author, ProjectSession session, WorkUnit workUnit)
        {
            GetOrCreateTagAction action = new GetOrCreateTagAction(session, codeName);
            action.Author = author;
            return action.Execute(workUnit);
        }

        protected void AddTagsToTagGroup(WorkUnit wu)
        {
            // Without a group there is nothing to add the codes to.
            if (Group == null)
            {
                return;
            }
            // Only tags that are not yet explicit entries of the group are collected, and the
            // action runs only when at least one remains.
            List<Tag> tags = new List<Tag>();
            foreach (Tag tag in Tags.Values)
            {
                if (!Group.ExplicitEntries.Contains(tag))
                {
                    tags.Add(tag);
                }
            }
            if (tags.Any())
            {
                new AddTagsToTagGroupAction(Session, Group) { Items = tags }.Execute(wu);
            }
        }
       private void GetOrCreateCodeGroup()
        {
            Group = RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags.CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(UiStrings.SurveyImportAction__Codes_from_Survey.UiString(), WorkUnit, Session,false);
        }


       protected void CreateQuotations(SurveyCase surveyCase)
        {
            if (CurrentDocument == null)
            {
                return;
            }
            // Quotations go on the document's active layer. A new layer is created only when the
            // document has none.
            Layer theLayer = CurrentDocument.ActiveLayer();
            if (theLayer == null)
            {
                theLayer = CreateDocumentLayer(Session, CurrentDocument);
            }
            Common.Text.Analytics.Document textDocument = Session.GetTextDocument(CurrentDocument);
            if (textDocument == null)
            {
                return;
            }
            ImportHelper importHelper = new ImportHelper();
            // Reset for each case, so codings link only quotations of the current document.
            Quotations = new Dictionary<TextRange, Quotation>();
            foreach (RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Link link in surveyCase.Links)
            {
                TextRange textRange = link.Quotation.TextRange;
                string textContent = link.Quotation.TextContent;
                // Each link's text range is mapped to a location in the document's text. A
                // location that does not validate gets no quotation, and CreateCodings then skips
                // the link.
                TextLocation location = QuotationLocation.Extensions.TextLocationForTextRange(textDocument, textRange);
                CreateQuotationAction createQuotationAction = new CreateQuotationAction(Session, theLayer, location);
                if (createQuotationAction.IsValid())
                {
                    Quotation createdQuotation = createQuotationAction.Execute(WorkUnit);
                    // Keyed by the link's text range, so CreateCodings can find the quotation
                    // again from the same link.
                    Quotations[textRange] = createdQuotation;
                    if (!string.IsNullOrEmpty(textContent))
                    {
                        // The text is conformed to the default maximum plaintext length. If
                        // ConformName returns fewer characters than the answer has, the quotation
                        // is flagged as abbreviated.
                        string plainText = EntityNameFormatter.ConformName(textContent, QuotationPlaintextRule.DefaultMaxLength);
                        if (textContent.Length > plainText.Length)
                        {
                            createdQuotation.IsAbbreviated = true;
                        }
                        createdQuotation.PlainText = plainText;
                    }
                }
            }
        }

        private Layer CreateDocumentLayer(ProjectSession session, Document document)
        {
            // The current user is passed for both user arguments, and the layer is added to the
            // document before it is returned for use.
            Layer layer = new Layer(null, session.CurrentUser, session.CurrentUser);
            document.AddLayer(layer);
            return layer;
        }

        protected void CreateGroups(SurveyCase surveyCase)
        {
            if (CurrentDocument == null)
            {
                return;
            }
            List<Document> docs = new List<Document> { CurrentDocument };
            foreach (RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.DocumentGroup stGroup in surveyCase.DocumentGroups)
            {
               // Each of the case's document groups is found or created by name and the current
               // document is added to it. Only a group named "Imported survey data" passes true as
               // the last argument.
               RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup projectGroup=CreateNormalDocumentGroupAction.GetNewOrExistingUniqueDocumentGroup(stGroup.Name,WorkUnit,Session,stGroup.Comment,stGroup.Name.Equals("Imported survey data"));
                if (projectGroup != null)
                {
                    new AddDocumentsToDocumentGroupAction(Session, projectGroup)
                    {
                        Author = Author,
                        Items = docs
                    }.Execute(WorkUnit);
                }
            }
        }

        protected void CreateCodings(SurveyCase surveyCase)
        {
            if (CurrentDocument == null)
            {
                return;
            }
            Project curProject = Session.Project;
            foreach (RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.Link link in surveyCase.Links)
            {
                // A null name is checked first, since Dictionary.ContainsKey throws on a null key.
                // A coding needs a code in Tags and a quotation for the link's range, and links
                // missing either are skipped.
                if (link.Code.Name != null && Tags.ContainsKey(link.Code.Name))
                {
                    Tag codeTag = Tags[link.Code.Name];
                    if (Quotations.ContainsKey(link.Quotation.TextRange))
                    {
                        Quotation codedQuotation = Quotations[link.Quotation.TextRange];
                        // Links the code to the quotation with the project's code-quotation
                        // relation type. The code is then marked as having a coding change.
                        CoreModel.Link.CreateCodeQuotationLink(curProject, codeTag, codedQuotation, curProject.CodeQuotationRelationType, Author, Author);
                        codeTag.RecordCodingModification();
                    }
                }
            }
        }
    }
}
