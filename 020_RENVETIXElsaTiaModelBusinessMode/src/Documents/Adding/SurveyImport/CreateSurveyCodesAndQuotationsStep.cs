/*
 * Turns a survey table, made earlier in the document-adding pipeline and kept on the item's
 * containing group, into codes, quotations, codings and code links for one newly added document.
 * Execute checks the table's indices first. It then resolves the fixed folders, the Cases category
 * and the two question groups, and creates codes in several passes. After that it creates one
 * quotation per non-empty answer cell and codes the quotations in batches. Everything these steps
 * produce is collected in a private SurveyImportContext. Its TagByCodeId and QuotationByIndex
 * maps, both keyed by positions in the table, link each step's output to the next step's input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using Link = RENVETIX.ElsaTia.Model.CoreModel.Link;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
    /// <summary>
    /// A pipeline step that runs once per SingleDocumentWorkItem. It keeps no state between items:
    /// each Execute call builds a fresh SurveyImportContext.
    /// </summary>
    public sealed class CreateSurveyCodesAndQuotationsStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public override UiString ProgressStatusText => UiStrings.Global__Creating_survey_codes_and_quotations.UiString();

        /// <summary>
        /// Missing inputs end the step silently, while bad indices or unresolved fixed entities put
        /// an error on the item. The order of the calls after the checks matters: comments and
        /// grouping read what CreateCodes stored, and codings and links read both the tag map and
        /// the quotation map.
        /// </summary>
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            // Returns false without adding an error when the item already failed, has no table, or
            // has no document or layer.
            if (!TryGetInputs(pipelineInstance, item, out SurveyImportContext context))
                return;

            // This runs before anything is created. Every later lookup such as codes[id],
            // Participants[row] or Questions[column] relies on it and indexes without further
            // checks.
            if (!ValidateTableIndices(context.Table))
            {
                item.AddError(UiStrings.Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations.UiString());
                return;
            }

            try
            {
                // The counts come from the table, not from what is created. The later log lines
                // compare against them.
                Log.Info("Survey import: document '{0}' has {1} questions, {2} participants, {3} codes and {4} quotations to materialize.", context.Document.Name, context.Table.Questions.Count, context.Table.Participants.Count, context.Table.Codes.Count, context.Table.Quotations.Count);

                // A missing relation only disables CreateCasePropertyLinks at the end. Codes and
                // quotations are still created.
                context.PropertyOfRelation = CreateProjectAction.EnsureIsAPropertyOfRelationType(context.Project, context.CurrentUser);
                if (context.PropertyOfRelation == null)
                    Log.Warn("Survey import: the 'is a property of' relation could not be resolved or created. Case codes are not linked to their value codes.");

                // The survey folder is required, because the question folder, the Cases category
                // and participant codes are all placed under it.
                context.SurveyFolder = FixedIdEntityHelper.GetOrCreateFolder(context.Session, KnownIds.SurveyTagFolderId, "Surveys".NlsNeutral(), EntityType.CodeFolder, context.Project.TagFolder, context.CurrentUser);
                if (context.SurveyFolder == null)
                {
                    item.AddError(UiStrings.Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations.UiString());
                    return;
                }

                // The question folder is optional. Falling back to the survey folder keeps
                // question codes importable when it can't be resolved.
                context.QuestionCodesFolder = FixedIdEntityHelper.GetOrCreateFolder(context.Session, KnownIds.QuestionCodeTagFolderId, "Open-ended questions".NlsNeutral(), EntityType.CodeFolder, context.SurveyFolder, context.CurrentUser);
                if (context.QuestionCodesFolder == null)
                {
                    Log.Warn("Survey import: the question codes folder could not be resolved. The question codes are created directly in the survey folder.");
                    context.QuestionCodesFolder = context.SurveyFolder;
                }

                // Case codes are created as values of this category, so the import cannot go on
                // without it.
                context.CasesCategory = FixedIdEntityHelper.GetOrCreateCode(context.Session, KnownIds.CasesTagId, "Cases".NlsNeutral(), EffectiveType.Category, context.SurveyFolder, context.CurrentUser);
                if (context.CasesCategory == null)
                {
                    item.AddError(UiStrings.Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations.UiString());
                    return;
                }

                // Both groups must exist before AddQuestionCodesToTheirGroups puts codes into
                // them.
                context.OpenEndedQuestionsGroup = FixedIdEntityHelper.GetOrCreateCodeGroup(context.Session, KnownIds.OpenEndedQuestionsTagGroupId, "Open-ended questions".NlsNeutral(), context.CurrentUser);
                if (context.OpenEndedQuestionsGroup == null)
                {
                    item.AddError(UiStrings.Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations.UiString());
                    return;
                }

                context.ClosedQuestionsGroup = FixedIdEntityHelper.GetOrCreateCodeGroup(context.Session, KnownIds.ClosedQuestionsTagGroupId, "Closed questions".NlsNeutral(), context.CurrentUser);
                if (context.ClosedQuestionsGroup == null)
                {
                    item.AddError(UiStrings.Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations.UiString());
                    return;
                }

                // Adds the "do not delete" comment only to a group that has no comments yet, so
                // repeated imports don't stack comments.
                ExplainWhyTheGroupIsNeeded(context, context.OpenEndedQuestionsGroup);
                ExplainWhyTheGroupIsNeeded(context, context.ClosedQuestionsGroup);

                // CreateCodes fills TagByCodeId and NewCodeIds. CreateCodeComments and the
                // grouping read both, so the order of these three calls is fixed.
                CreateCodes(context);
                CreateCodeComments(context);
                AddQuestionCodesToTheirGroups(context);

                Log.Info("Survey import: document '{0}' resolved {1} of {2} codes, {3} of them newly created.", context.Document.Name, context.TagByCodeId.Count, context.Table.Codes.Count, context.NewCodeIds.Count);

                // A false result means the pipeline was canceled. Codings and links are then
                // skipped, and no error is added to the item.
                if (!CreateQuotations(context, pipelineInstance))
                    return;                                       // If canceled

                Log.Info("Survey import: document '{0}' created {1} of {2} quotations.", context.Document.Name, context.QuotationByIndex.Count, context.Table.Quotations.Count);

                // Both calls use QuotationByIndex and TagByCodeId. Entries that were skipped or
                // failed earlier are left out quietly.
                CreateCodings(context);
                CreateCasePropertyLinks(context);
            }
            catch (Exception exception)
            {
                // Document is never null here, because TryGetInputs requires it. The exception is
                // logged with the document name and rethrown, so the pipeline sees the failure.
                Log.Error(exception, "Survey import: creating codes and quotations failed for document '{0}'. The import is rolled back.", context.Document?.Name);
                throw;//On purpose
            }
        }

        /// <summary>
        /// Resolves the survey folder in this order: by id anywhere under the codes root, by name
        /// among the root's direct child folders, then a deleted folder holding the id, which is
        /// reattached. Only if all of these fail is a new folder created. It returns null only when
        /// the project has no codes root.
        /// </summary>
        internal static Folder GetOrCreateSurveyFolder(ProjectSession session, User currentUser)
        {
            Project project = session.Project;
            Folder codesRoot = project.TagFolder;

            if (codesRoot == null)
            {
                Log.Error("Survey import: the project has no codes root folder, so the survey folder cannot be created.");
                return null;
            }

            // This searches the whole codes tree, so a survey folder the user moved deeper still
            // counts as found.
            Folder byId = FindFolderInSubtree(codesRoot, KnownIds.SurveyTagFolderId);
            if (byId != null)
                return byId;

            // The name match ignores case and looks only one level below the root. A folder named
            // "surveys" directly under the root is therefore adopted, even though its id differs.
            string folderName = "Surveys".NlsNeutral();
            Folder existingByName = codesRoot.Entries.OfType<Folder>().FirstOrDefault(folder => string.Equals(folder.Name, folderName, StringComparison.OrdinalIgnoreCase));
            if (existingByName != null)
            {
                Log.Warn("Survey import: adopting the existing code folder '{0}' with id {1} rather than creating a second folder with the canonical id {2}.", existingByName.Name, existingByName.Id, KnownIds.SurveyTagFolderId);
                return existingByName;
            }

            //An id held by an entity the user has deleted is looked for through the repository.
            Folder existingById = FindEntityHoldingId<Folder>(session, KnownIds.SurveyTagFolderId);
            // A holder still attached to some folder would normally have been found in the subtree
            // walk. Only a detached code folder is brought back; any other holder makes
            // IdForNewEntity pick a fresh id.
            if (existingById != null && existingById.Folder == null && existingById.ContentType == EntityType.CodeFolder)
            {
                Log.Warn("Survey import: the survey folder with the canonical id {0} was deleted. It is put back under the codes root rather than created a second time.", KnownIds.SurveyTagFolderId);
                existingById.Folder = codesRoot;
                return existingById;
            }

            // When the canonical id is held by an entity that can't be reused, the new folder gets
            // a random id. Later id lookups then miss it, and the name match is what finds it on
            // the next import.
            Folder folder = new(InstantiationReason.New, IdForNewEntity(KnownIds.SurveyTagFolderId, existingById), folderName, currentUser, currentUser)
            {
                ContentType = EntityType.CodeFolder
            };
            folder.Folder = codesRoot;
            project.AddFolder(folder);
            return folder;
        }

        /// <summary>
        /// Follows the same order as GetOrCreateSurveyFolder. The differences are that the name
        /// match looks inside the survey folder, and that a missing codes root returns the survey
        /// folder instead of null.
        /// </summary>
        internal static Folder GetOrCreateQuestionCodesFolder(ProjectSession session, User currentUser, Folder surveyFolder)
        {
            Project project = session.Project;
            Folder codesRoot = project.TagFolder;

            // Returning surveyFolder here gives callers a usable target, the same fallback Execute
            // applies when its own lookup fails.
            if (codesRoot == null)
            {
                Log.Warn("Survey import: the project has no codes root folder. The question codes are created directly in the survey folder.");
                return surveyFolder;
            }

            Folder byId = FindFolderInSubtree(codesRoot, KnownIds.QuestionCodeTagFolderId);
            if (byId != null)
                return byId;

            string folderName = "Open-ended questions".NlsNeutral();
            // surveyFolder must not be null here, since its entries are read without a check.
            Folder existingByName = surveyFolder.Entries.OfType<Folder>().FirstOrDefault(folder => string.Equals(folder.Name, folderName, StringComparison.OrdinalIgnoreCase));
            if (existingByName != null)
            {
                Log.Warn("Survey import: adopting the existing code folder '{0}' with id {1} rather than creating a second folder with the canonical id {2}.", existingByName.Name, existingByName.Id, KnownIds.QuestionCodeTagFolderId);
                return existingByName;
            }

            //See GetOrCreateSurveyFolder.
            Folder existingById = FindEntityHoldingId<Folder>(session, KnownIds.QuestionCodeTagFolderId);
            // A deleted question folder is reattached to the survey folder, not to the codes root.
            if (existingById != null && existingById.Folder == null && existingById.ContentType == EntityType.CodeFolder)
            {
                Log.Warn("Survey import: the question codes folder with the canonical id {0} was deleted. It is put back into the survey folder rather than created a second time.", KnownIds.QuestionCodeTagFolderId);
                existingById.Folder = surveyFolder;
                return existingById;
            }

            Folder folder = new(InstantiationReason.New, IdForNewEntity(KnownIds.QuestionCodeTagFolderId, existingById), folderName, currentUser, currentUser)
            {
                ContentType = EntityType.CodeFolder
            };
            folder.Folder = surveyFolder;
            project.AddFolder(folder);
            return folder;
        }

        /// <summary>
        /// Reads the repository cache without creating it. A missing cache or an unknown id yields
        /// null, which callers treat as "no occupant".
        /// </summary>
        private static TEntity FindEntityHoldingId<TEntity>(ProjectSession session, Guid entityId) where TEntity : Entity
        {
            IObjectCache<TEntity> cache = session.CurrentLibrary.Repository.GetCache<TEntity>(false);
            return cache?.GetItem(entityId, false);
        }

        /// <summary>
        /// With no occupant the canonical id is used. Any occupant that reaches this point could
        /// not be reused, so a new random Guid avoids an id clash.
        /// </summary>
        private static Guid IdForNewEntity(Guid canonicalId, Entity occupant)
        {
            if (occupant == null)
                return canonicalId;

            Log.Warn("Survey import: the canonical id {0} is held by '{1}', which cannot be reused. What the import needs is created with an id of its own.", canonicalId, occupant.Name);
            return Guid.NewGuid();
        }

        /// <summary>
        /// Depth-first walk over child folders. The root itself is never compared with folderId,
        /// only its descendants are.
        /// </summary>
        private static Folder FindFolderInSubtree(Folder root, Guid folderId)
        {
            //The stack and the guard against re-visiting a folder keep the walk from looping.
            Stack<Folder> pending = new();
            HashSet<Guid> visited = new();

            pending.Push(root);
            while (pending.Count > 0)
            {
                Folder current = pending.Pop();
                // A folder id seen before is skipped. A folder reachable twice, or a cycle in the
                // tree, is then neither expanded again nor looped over.
                if (!visited.Add(current.Id))
                    continue;

                // The match is checked when a child is first seen, before it is pushed. A direct
                // child of the root is therefore found without descending any further.
                foreach (Folder folder in current.Entries.OfType<Folder>())
                {
                    if (folder.Id == folderId)
                        return folder;

                    pending.Push(folder);
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves the Cases category in this order: by id among the project's tags, by name
        /// inside the survey folder, a deleted tag holding the id, then a new tag. An existing tag
        /// that is not a Code of type Category yields null, not a replacement.
        /// </summary>
        internal static Tag GetOrCreateCasesCategory(ProjectSession session, User currentUser, Folder surveyFolder)
        {
            Project project = session.Project;

            // When the id exists but the tag has the wrong kind, the method stops instead of
            // falling through to the name lookup.
            Tag byId = project.Tags.FirstOrDefault(tag => tag.Id == KnownIds.CasesTagId);
            if (byId != null)
            {
                if (CanHoldCaseCodes(byId))
                    return byId;

                Log.Error("Survey import: the code with the canonical Cases id {0} is a {1} {2} and cannot hold case codes.", KnownIds.CasesTagId, byId.TagType, byId.EffectiveType);
                return null;
            }

            string tagName = "Cases".NlsNeutral();
            // The name is compared without regard to case and only inside the survey folder. A
            // "Cases" code elsewhere in the project is ignored.
            Tag byName = project.Tags.FirstOrDefault(tag => tag.FolderId == surveyFolder.Id && string.Equals(tag.Name, tagName, StringComparison.OrdinalIgnoreCase));
            if (byName != null)
            {
                if (CanHoldCaseCodes(byName))
                {
                    Log.Warn("Survey import: adopting the existing code '{0}' with id {1} rather than creating a second code with the canonical id {2}.", byName.Name, byName.Id, KnownIds.CasesTagId);
                    return byName;
                }

                Log.Error("Survey import: the code '{0}' in the survey folder is a {1} {2}, so it cannot hold the case codes. Rename it to let the survey import create its own category.", byName.Name, byName.TagType, byName.EffectiveType);
                return null;
            }

            //See GetOrCreateSurveyFolder.
            Tag existingById = FindEntityHoldingId<Tag>(session, KnownIds.CasesTagId);
            // Only a detached, non-smart Code is restored. Any other occupant makes IdForNewEntity
            // assign a fresh id below.
            if (CanBeBroughtBack(existingById))
                return BringBackCasesCategory(project, existingById, currentUser, surveyFolder);

            // The new category is created as a Code with effective type Category, which is the
            // same shape CanHoldCaseCodes checks for.
            Tag casesCategory = Tag.CreateTag(project, tagName, currentUser, currentUser, TagType.Code, null, EffectiveType.Category, null, IdForNewEntity(KnownIds.CasesTagId, existingById));
            casesCategory.Folder = surveyFolder;
            return casesCategory;
        }

        /// <summary>
        /// Project == null marks the tag as detached from any project, that is deleted. Smart codes
        /// and non-code tags are not restored.
        /// </summary>
        private static bool CanBeBroughtBack(Tag occupant)
        {
            return occupant != null && occupant.Project == null && occupant.TagType == TagType.Code && !occupant.IsSmart;
        }

        /// <summary>
        /// Re-adds the tag to the project and puts it back into the survey folder. It also fills a
        /// missing owner with the current user and resets the effective type to Category, so it
        /// matches what CanHoldCaseCodes requires.
        /// </summary>
        private static Tag BringBackCasesCategory(Project project, Tag casesCategory, User currentUser, Folder surveyFolder)
        {
            Log.Warn("Survey import: the case category with the canonical id {0} was deleted. It is put back into the survey folder rather than created a second time.", KnownIds.CasesTagId);

            project.AddTag(casesCategory);
            casesCategory.Folder = surveyFolder;

            if (casesCategory.Owner == null)
                casesCategory.Owner = currentUser;

            if (casesCategory.EffectiveType != EffectiveType.Category)
                casesCategory.ChangeEffectiveType(EffectiveType.Category);

            return casesCategory;
        }

        /// <summary>
        /// The category must be both a Code and a Category, because case codes are created as
        /// category values beneath it.
        /// </summary>
        private static bool CanHoldCaseCodes(Tag tag)
        {
            return tag.TagType == TagType.Code && tag.EffectiveType == EffectiveType.Category;
        }

        /// <summary>
        /// Maps the survey's code kinds onto effective types: questions are independent codes,
        /// participant codes are categories and value codes are category values. Any other kind
        /// throws.
        /// </summary>
        internal static EffectiveType EffectiveTypeFor(SurveyCodeType codeType)
        {
            switch (codeType)
            {
                case SurveyCodeType.QuestionCode:
                    return EffectiveType.Independent;
                case SurveyCodeType.ParticipantCode:
                    return EffectiveType.Category;
                case SurveyCodeType.ValueCode:
                    return EffectiveType.CategoryValue;
                default:
                    throw new NotSupportedException($"Unexpected survey code type {codeType}.".NlsNeutral());
            }
        }

        /// <summary>
        /// Gives the set of effective types a TagHelper may accept for a code of the given type.
        /// Each type allows only its own family.
        /// </summary>
        private static EffectiveTypes AllowedTypesFor(EffectiveType effectiveType)
        {
            switch (effectiveType)
            {
                case EffectiveType.Independent:
                    return EffectiveTypes.Independents;
                case EffectiveType.Category:
                    return EffectiveTypes.Categories;
                case EffectiveType.CategoryValue:
                    return EffectiveTypes.CategoryValues;
                default:
                    throw new NotSupportedException($"Unexpected effective type {effectiveType}.".NlsNeutral());
            }
        }

        /// <summary>
        /// Creates codes in three passes, so a parent has been registered by the time its children
        /// are handled. Pass one handles top-level question and participant codes. Pass two handles
        /// codes with a ParentId, placed under their parent's tag. Pass three creates each
        /// participant's case code as a value of the Cases category.
        /// </summary>
        private static void CreateCodes(SurveyImportContext context)
        {
            IReadOnlyList<SurveyCode> codes = context.Table.Codes;
            // Case code ids are held back from pass one, so they end up under the Cases category
            // instead of becoming standalone codes.
            HashSet<int> caseCodeIds = CollectCaseCodeIds(context.Table);

            for (int index = 0; index < codes.Count; index++)
            {
                SurveyCode code = codes[index];
                // Pass one handles codes without a parent that aren't case codes.
                if (code.ParentId != null || caseCodeIds.Contains(index))
                    continue;

                // A value code needs a category to live under. Without a parent, and without being
                // a case code, it has nowhere to go.
                if (code.CodeType == SurveyCodeType.ValueCode)
                {
                    Log.Warn("Survey import: '{0}' is a value code with neither a category nor a participant, skipping it.", code.Name);
                    continue;
                }

                EffectiveType effectiveType = EffectiveTypeFor(code.CodeType);
                // Question codes go to the question folder and participant codes, which are
                // categories, go to the survey folder.
                Folder folder = code.CodeType == SurveyCodeType.QuestionCode ? context.QuestionCodesFolder : context.SurveyFolder;
                TagHelper helper = TagHelper.ForFolder(context.Session, code.Name, folder, TagType.Code, TagTypes.Codes, effectiveType, AllowedTypesFor(effectiveType), true, true);
                RegisterCode(context, index, helper, code.Name);
            }

            // Pass two walks in index order. A child whose parent is itself a child is found only
            // if that parent has a lower index, or was registered in pass one.
            for (int index = 0; index < codes.Count; index++)
            {
                SurveyCode code = codes[index];
                if (code.ParentId == null)
                    continue;

                // A parent that is missing from the map, because it was skipped or conflicted,
                // drops all of its children too.
                if (!context.TagByCodeId.TryGetValue(code.ParentId.Value, out Tag parent))
                {
                    Log.Warn("Survey import: the category of value code '{0}' does not exist, skipping it.", code.Name);
                    continue;
                }

                RegisterCode(context, index, ValueCodeHelper(context.Session, code.Name, parent), code.Name);
            }

            // Pass three. Several participants sharing a CaseCodeId produce one case code, because
            // later ones find it already in the map.
            IReadOnlyList<Participant> participants = context.Table.Participants;
            for (int index = 0; index < participants.Count; index++)
            {
                int? caseCodeId = participants[index].CaseCodeId;
                // A case code id that got a tag in pass two is not created a second time here.
                if (caseCodeId == null || context.TagByCodeId.ContainsKey(caseCodeId.Value))
                    continue;

                // The name comes from the shared code's name, made distinct among the case names
                // created during this import.
                string caseName = DistinctCaseName(context.CasesCategory, context.CaseNamesInUse, codes[caseCodeId.Value].Name);
                RegisterCode(context, caseCodeId.Value, ValueCodeHelper(context.Session, caseName, context.CasesCategory), caseName);
            }
        }

        /// <summary>
        /// Builds a TagHelper that places a category value under the given category, with only
        /// category values allowed.
        /// </summary>
        internal static TagHelper ValueCodeHelper(ProjectSession session, string name, Tag category)
        {
            return new TagHelper(session, name, category, TagType.Code, TagTypes.Codes, EffectiveType.CategoryValue, EffectiveTypes.CategoryValues, true, true);
        }

        /// <summary>
        /// Returns the name unchanged when it is null, empty or new to caseNamesInUse. With the
        /// context's set, the comparison ignores case: after "Anna", a later "anna" takes the
        /// renaming path.
        /// </summary>
        internal static string DistinctCaseName(Tag casesCategory, HashSet<string> caseNamesInUse, string caseName)
        {
            // HashSet.Add returns false for a duplicate, and only a duplicate needs a new name.
            if (string.IsNullOrEmpty(caseName) || caseNamesInUse.Add(caseName))
                return caseName;

            //Two codes of the same category cannot share a name, so a second participant with
            //the same name gets a name the naming rule accepts.
            TagNamingRule rule = TagNamingRule.WithCategoryScope(casesCategory);
            rule.Name = caseName;
            // The generated name is added to the set as well, so a third duplicate can't be given
            // the same result.
            string distinctCaseName = rule.EnsureNameToBeUnique(true);
            caseNamesInUse.Add(distinctCaseName);

            Log.Info("Survey import: a second participant is named '{0}', their case code is created as '{1}'.", caseName, distinctCaseName);
            return distinctCaseName;
        }

        /// <summary>
        /// Records the tag for a code id only if the helper can get or create it. Conflicts and
        /// null results leave no entry, and every later step treats a missing entry as "skip this
        /// code".
        /// </summary>
        private static void RegisterCode(SurveyImportContext context, int codeId, TagHelper helper, string requestedName)
        {
            // The check happens before GetOrCreateTag, so a conflicting existing code is reported
            // instead of being reused or changed.
            if (!helper.WillGetOrCreateTag())
            {
                Log.Warn("Survey import: the code '{0}' cannot be created because the existing code '{1}' conflicts with it.", requestedName, helper.ConflictingTag?.Name);
                return;
            }

            // isNewTag tells apart a code created now from one that already existed with the same
            // name and place.
            Tag tag = helper.GetOrCreateTag(context.CurrentUser, context.CurrentUser, out bool isNewTag);
            if (tag == null)
                return;

            // The indexer overwrites, so a code id registered twice keeps the later tag.
            context.TagByCodeId[codeId] = tag;
            if (isNewTag)
                context.NewCodeIds.Add(codeId);
        }

        /// <summary>
        /// Collects the distinct code ids that participants use as their case codes. Participants
        /// without a case code add nothing.
        /// </summary>
        private static HashSet<int> CollectCaseCodeIds(SurveyTable table)
        {
            HashSet<int> caseCodeIds = new();
            foreach (Participant participant in table.Participants)
            {
                if (participant.CaseCodeId != null)
                    caseCodeIds.Add(participant.CaseCodeId.Value);
            }
            return caseCodeIds;
        }

        /// <summary>
        /// Comments go only onto codes created in this run. Codes that already existed in the
        /// project keep their comments untouched.
        /// </summary>
        private static void CreateCodeComments(SurveyImportContext context)
        {
            ImportHelper importHelper = new();
            // Every id in NewCodeIds was also added to TagByCodeId, so the lookup below only
            // guards against a missing entry.
            foreach (int codeId in context.NewCodeIds)
            {
                string comment = context.Table.Codes[codeId].Comment;
                if (string.IsNullOrWhiteSpace(comment))
                    continue;

                if (!context.TagByCodeId.TryGetValue(codeId, out Tag tag))
                    continue;

                importHelper.CreateComment(tag, comment, context.Session, context.WorkUnit);
            }
        }

        /// <summary>
        /// Adds a "please do not delete" comment to a group unless it already has a comment.
        /// </summary>
        private static void ExplainWhyTheGroupIsNeeded(SurveyImportContext context, TagGroup group)
        {
            if (group.HasComments)
                return;

            ImportHelper importHelper = new();
            importHelper.CreateComment(group, (string)UiStrings.Global__Please_do_not_delete_these_groups〳Period〵_They_are_needed.UiString(), context.Session, context.WorkUnit);
        }

        /// <summary>
        /// Splits the registered codes into open-ended and closed question codes, adds each list to
        /// its group, and logs the two counts.
        /// </summary>
        private static void AddQuestionCodesToTheirGroups(SurveyImportContext context)
        {
            (List<Tag> openEndedQuestionCodes, List<Tag> closedQuestionCodes) = PartitionQuestionCodes(context.Table, context.TagByCodeId, context.CasesCategory);

            AddCodesToGroup(context, context.OpenEndedQuestionsGroup, openEndedQuestionCodes);
            AddCodesToGroup(context, context.ClosedQuestionsGroup, closedQuestionCodes);

            Log.Info("Survey import: document '{0}' put {1} open-ended and {2} closed question codes into their groups.", context.Document.Name, openEndedQuestionCodes.Count, closedQuestionCodes.Count);
        }

        /// <summary>
        /// Iterates the registered codes: question codes are open-ended, participant codes are
        /// closed, and value codes stay under their category. The Cases category joins the closed
        /// list only when at least one case code was registered.
        /// </summary>
        internal static (List<Tag> OpenEnded, List<Tag> Closed) PartitionQuestionCodes(SurveyTable table, IReadOnlyDictionary<int, Tag> tagByCodeId, Tag casesCategory)
        {
            List<Tag> openEndedQuestionCodes = new();
            List<Tag> closedQuestionCodes = new();

            // Only codes with a tag take part. Skipped or conflicting codes are missing from both
            // lists.
            foreach (KeyValuePair<int, Tag> pair in tagByCodeId)
            {
                switch (table.Codes[pair.Key].CodeType)
                {
                    case SurveyCodeType.QuestionCode:
                        openEndedQuestionCodes.Add(pair.Value);
                        break;
                    case SurveyCodeType.ParticipantCode:
                        closedQuestionCodes.Add(pair.Value);
                        break;
                    case SurveyCodeType.ValueCode:
                        break; //Lives under its category
                    default:
                        throw new NotSupportedException($"Unexpected survey code type {table.Codes[pair.Key].CodeType}.".NlsNeutral());
                }
            }

            // Example: with case code ids {4, 9} and registered keys {0, 4}, key 4 matches, so
            // Cases goes into the closed group. If only {0, 1} were registered, it would not.
            bool casesCategoryWasCreated = tagByCodeId.Keys.Any(CollectCaseCodeIds(table).Contains);
            if (casesCategory != null && casesCategoryWasCreated)
                closedQuestionCodes.Add(casesCategory);

            return (openEndedQuestionCodes, closedQuestionCodes);
        }

        /// <summary>
        /// An empty list returns early, so no group action runs for it.
        /// </summary>
        private static void AddCodesToGroup(SurveyImportContext context, TagGroup group, IReadOnlyList<Tag> codes)
        {
            if (codes.Count == 0)
                return;

            AddTagsToTagGroupAction action = new(context.Session, group) { Items = codes };
            action.Execute(context.WorkUnit);
        }

        /// <summary>
        /// Creates one quotation for each table quotation whose answer text isn't blank. It returns
        /// false as soon as cancellation is detected, leaving the quotations created so far in
        /// place.
        /// </summary>
        private static bool CreateQuotations(SurveyImportContext context, PipelineInstance<AddDocumentsParameters> pipelineInstance)
        {
            IReadOnlyList<SurveyQuotation> quotations = context.Table.Quotations;
            for (int index = 0; index < quotations.Count; index++)
            {
                // Cancellation is checked before each quotation, so a long table stops within one
                // iteration.
                if (pipelineInstance.CheckForCancelAndAbort()) // Has task been canceled?
                    return false;

                SurveyQuotation quotation = quotations[index];
                // The answer text is looked up again from the table, at the quotation's row and
                // column, instead of being stored on the quotation record.
                string answerText = AnswerTextFor(context.Table, quotation);
                if (string.IsNullOrWhiteSpace(answerText))
                    continue;

                // The location covers the cell at (row, column) and the content is the answer
                // text, so the quotation spans the answer in that cell.
                CreateQuotationAction action = new(context.Session, context.Layer, LocationFor(quotation), new StringContentIterator(answerText));
                Quotation createdQuotation = action.Execute(context.WorkUnit);
                // Keyed by the quotation's index in the table. CreateCodings later reads quotation
                // number i back through the same key, and blank answers leave gaps.
                context.QuotationByIndex[index] = createdQuotation;

                // Renames the quotation after its question's column header, so quotations of the
                // same column share a name.
                NameAfterQuestion(context.Session, context.WorkUnit, createdQuotation, context.Table.Questions[quotation.ColumnNumber].Name);
            }

            return true;
        }

        /// <summary>
        /// Renames the quotation only when both values are present and the rename action reports
        /// itself valid. Otherwise the quotation keeps the name it had.
        /// </summary>
        internal static void NameAfterQuestion(ProjectSession session, WorkUnit workUnit, Quotation quotation, string questionName)
        {
            if (quotation == null || string.IsNullOrWhiteSpace(questionName))
                return;

            RenameQuotationAction action = new(session, quotation) { Name = questionName };
            // The check comes first, so a name the model rejects is logged and skipped instead of
            // failing the whole import.
            if (!action.IsValid(workUnit))
            {
                Log.Warn("Survey import: question '{0}' cannot be used as a quotation name, quotation {1} keeps its answer text.", questionName, quotation.Number);
                return;
            }

            action.Execute(workUnit);
        }

        /// <summary>
        /// Offset 0 and ContentLength place the quotation at the start of the cell. Example: row 3,
        /// column 1, length 42 covers characters 0 to 41 of that answer.
        /// </summary>
        internal static SurveyLocation LocationFor(SurveyQuotation quotation)
        {
            return new SurveyLocation(quotation.RowNumber, quotation.ColumnNumber, 0, quotation.ContentLength);
        }

        /// <summary>
        /// ValidateTableIndices guarantees that the row is a participant index and that each
        /// participant has one answer per question, so both indexers stay in range.
        /// </summary>
        internal static string AnswerTextFor(SurveyTable table, SurveyQuotation quotation)
        {
            return table.Participants[quotation.RowNumber].Answers[quotation.ColumnNumber].Value;
        }

        /// <summary>
        /// Question codes go to one list and all other code kinds, value codes included, go to the
        /// other, keeping the input order.
        /// </summary>
        internal static void PartitionCodeIds(IReadOnlyList<SurveyCode> codes, IReadOnlyList<int> codeIds, List<int> questionCodeIds, List<int> participantCodeIds)
        {
            foreach (int codeId in codeIds)
            {
                if (codes[codeId].CodeType == SurveyCodeType.QuestionCode)
                    questionCodeIds.Add(codeId);
                else
                    participantCodeIds.Add(codeId);
            }
        }

        /// <summary>
        /// Sorts the caller's list in place and then joins it with commas. Example: [7, 3] becomes
        /// "3,7", so two quotations coded with the same codes in a different order share one key.
        /// </summary>
        internal static string ParticipantCodeSetKey(List<int> participantCodeIds)
        {
            participantCodeIds.Sort();
            return string.Join(",".NlsNeutral(), participantCodeIds);
        }

        /// <summary>
        /// Groups quotations so each coding action covers many of them. There is one action per
        /// question code, and one action per distinct set of non-question codes. Example: quotation
        /// 0 has {Q1, V5, V2} and quotation 1 has {Q1, V2, V5}. That gives one action for Q1 and
        /// one for the set "2,5", two actions where coding each quotation on its own would take
        /// four.
        /// </summary>
        private static void CreateCodings(SurveyImportContext context)
        {
            IReadOnlyList<SurveyCode> codes = context.Table.Codes;
            Dictionary<int, List<Quotation>> quotationsByQuestion = new();
            Dictionary<string, List<int>> participantCodeIdsBySet = new(StringComparer.Ordinal);
            Dictionary<string, List<Quotation>> quotationsBySet = new(StringComparer.Ordinal);

            // Table indices without a created quotation, such as blank answers, are skipped.
            for (int number = 0; number < context.Table.Quotations.Count; number++)
            {
                if (!context.QuotationByIndex.TryGetValue(number, out Quotation quotation))
                    continue;

                List<int> questionCodeIds = new();
                List<int> participantCodeIds = new();
                // CodeIds index into codes. Their range was checked in ValidateTableIndices.
                PartitionCodeIds(codes, context.Table.Quotations[number].CodeIds, questionCodeIds, participantCodeIds);

                foreach (int codeId in questionCodeIds)
                {
                    if (!quotationsByQuestion.TryGetValue(codeId, out List<Quotation> quotations))
                    {
                        quotations = new List<Quotation>();
                        quotationsByQuestion[codeId] = quotations;
                    }
                    quotations.Add(quotation);
                }

                // A quotation coded only with question codes adds no set entry.
                if (participantCodeIds.Count == 0)
                    continue;

                // The list stored for a new key is the one sorted by ParticipantCodeSetKey. Later
                // quotations with the same key reuse the first one's list.
                string key = ParticipantCodeSetKey(participantCodeIds);
                if (!quotationsBySet.TryGetValue(key, out List<Quotation> sameSetQuotations))
                {
                    sameSetQuotations = new List<Quotation>();
                    quotationsBySet[key] = sameSetQuotations;
                    participantCodeIdsBySet[key] = participantCodeIds;
                }
                sameSetQuotations.Add(quotation);
            }

            // The count is of coding actions run, not of codings. A group whose codes all failed
            // to register adds nothing.
            int codingCount = 0;
            foreach (KeyValuePair<int, List<Quotation>> pair in quotationsByQuestion)
                codingCount += CodeQuotations(context, pair.Value, new[] { pair.Key }) ? 1 : 0;

            // Each set is applied as a whole, so every quotation in the group gets all codes of
            // that set in one action.
            foreach (KeyValuePair<string, List<Quotation>> pair in quotationsBySet)
                codingCount += CodeQuotations(context, pair.Value, participantCodeIdsBySet[pair.Key]) ? 1 : 0;

            Log.Info("Survey import: document '{0}' coded {1} quotations with {2} coding actions.", context.Document.Name, context.QuotationByIndex.Count, codingCount);
        }

        /// <summary>
        /// Only codes with a tag are applied, and the rest are dropped. It returns false and runs
        /// nothing when either list is empty after that.
        /// </summary>
        private static bool CodeQuotations(SurveyImportContext context, List<Quotation> quotations, IReadOnlyList<int> codeIds)
        {
            List<Entity> codes = new(codeIds.Count);
            foreach (int codeId in codeIds)
            {
                if (context.TagByCodeId.TryGetValue(codeId, out Tag tag))
                    codes.Add(tag);
            }

            if (quotations.Count == 0 || codes.Count == 0)
                return false;

            CreateQuotationCodingAction action = new(context.Session, quotations, codes);
            action.Execute(context.WorkUnit);
            return true;
        }

        /// <summary>
        /// Maps each participant, keyed by row number, to the value codes found on that
        /// participant's quotations. Case codes are left out, because they are the link target, not
        /// a property.
        /// </summary>
        internal static Dictionary<int, HashSet<int>> CollectValueCodeIdsByParticipant(SurveyTable table)
        {
            HashSet<int> caseCodeIds = CollectCaseCodeIds(table);
            Dictionary<int, HashSet<int>> valueCodeIdsByParticipant = new();

            foreach (SurveyQuotation quotation in table.Quotations)
            {
                foreach (int codeId in quotation.CodeIds)
                {
                    // Only value codes count as properties, so question and participant codes on
                    // the same quotation are ignored.
                    if (table.Codes[codeId].CodeType != SurveyCodeType.ValueCode || caseCodeIds.Contains(codeId))
                        continue;

                    // Participants without a value-coded quotation get no entry.
                    if (!valueCodeIdsByParticipant.TryGetValue(quotation.RowNumber, out HashSet<int> codeIds))
                    {
                        codeIds = new HashSet<int>();
                        valueCodeIdsByParticipant[quotation.RowNumber] = codeIds;
                    }

                    codeIds.Add(codeId);
                }
            }
            return valueCodeIdsByParticipant;
        }

        /// <summary>
        /// Builds the full participant map on each call and then picks one entry. An unknown
        /// participant gets an empty set, not null.
        /// </summary>
        internal static HashSet<int> CollectParticipantValueCodeIds(SurveyTable table, int participantIndex)
        {
            if (CollectValueCodeIdsByParticipant(table).TryGetValue(participantIndex, out HashSet<int> codeIds))
                return codeIds;

            return new HashSet<int>();
        }

        /// <summary>
        /// Links each value code found on a participant's quotations to that participant's case
        /// code, using the "is a property of" relation. Then it marks each code that got a link as
        /// modified.
        /// </summary>
        private static void CreateCasePropertyLinks(SurveyImportContext context)
        {
            // The relation was resolved in Execute, and a missing relation was logged there.
            if (context.PropertyOfRelation == null)
                return;

            // A set, so a code linked many times is marked modified only once at the end.
            HashSet<Tag> codesWithNewLinks = new();
            int linkCount = 0;

            // The map is keyed by the same row index as the participant loop below.
            Dictionary<int, HashSet<int>> valueCodeIdsByParticipant = CollectValueCodeIdsByParticipant(context.Table);
            IReadOnlyList<Participant> participants = context.Table.Participants;
            for (int index = 0; index < participants.Count; index++)
            {
                int? caseCodeId = participants[index].CaseCodeId;
                if (caseCodeId == null || !context.TagByCodeId.TryGetValue(caseCodeId.Value, out Tag caseCode))
                    continue;

                // A participant whose quotations carry no value codes has nothing to link.
                if (!valueCodeIdsByParticipant.TryGetValue(index, out HashSet<int> valueCodeIds))
                    continue;

                foreach (int valueCodeId in valueCodeIds)
                {
                    if (!context.TagByCodeId.TryGetValue(valueCodeId, out Tag valueCode))
                        continue;

                    // The check is on the target code alone, so an existing link of any relation
                    // type to the case code also counts as present.
                    if (valueCode.OutgoingCodes.Contains(caseCode)) // Do not create the same link twice
                        continue;

                    Link.CreateCodeCodeLink(context.Project, valueCode, caseCode, context.PropertyOfRelation, context.CurrentUser, context.CurrentUser);
                    codesWithNewLinks.Add(valueCode);
                    codesWithNewLinks.Add(caseCode);
                    linkCount++;
                }
            }

            // Runs after all links exist, once per distinct code on either side of a new link.
            foreach (Tag tag in codesWithNewLinks)
                tag.RecordCodingModification();

            Log.Info("Survey import: document '{0}' linked {1} value codes to their case codes.", context.Document.Name, linkCount);
        }

        /// <summary>
        /// Collects what the step needs from the work item and its groups. A false result means the
        /// step has nothing to do for this item, so no error is added.
        /// </summary>
        private static bool TryGetInputs(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item, out SurveyImportContext context)
        {
            context = null;

            if (item == null || item.Status == Status.Failed)
                return false;

            // The table sits on the grandparent group, not on the item.
            IdentifierGroupWorkItem identifier = item.ContainingGoup?.ContainingGroup;
            if (identifier == null)
                return false;

            // ConvertToDataTableStep stores the table under this key. Without such an earlier step
            // the lookup fails and this step does nothing.
            if (identifier.CustomProperties.GetValueOrDefault(ConvertToDataTableStep.SurveyTableKey) is not SurveyTable table)
                return false;

            Document document = item.Document;
            if (document == null)
            {
                Log.Info("Survey import: no document was created for '{0}', skipping code and quotation creation.", item.DocumentName);
                return false;
            }

            Layer layer = document.ActiveLayer();
            if (layer == null)
            {
                Log.Info("Survey import: document '{0}' has no layer, skipping code and quotation creation.", document.Name);
                return false;
            }

            context = new SurveyImportContext(pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit, document, layer, table);
            return true;
        }

        /// <summary>
        /// Checks the invariants that the rest of the class indexes by without further checks.
        /// Every participant has one answer per question, and every code, parent, child, case code,
        /// row and column index lies inside its list. The first violation is logged and makes the
        /// whole table invalid.
        /// </summary>
        internal static bool ValidateTableIndices(SurveyTable table)
        {
            IReadOnlyList<Question> questions = table.Questions;
            IReadOnlyList<Participant> participants = table.Participants;
            IReadOnlyList<SurveyCode> codes = table.Codes;

            // A null collection fails validation here instead of throwing in one of the loops
            // below.
            if (questions == null || participants == null || codes == null || table.Quotations == null)
            {
                Log.Error("Survey import: the survey table has a missing collection.");
                return false;
            }

            for (int index = 0; index < participants.Count; index++)
            {
                Participant participant = participants[index];
                // The counts must match exactly, because a quotation's column number indexes into
                // both Questions and a participant's Answers.
                if (participant.Answers == null || participant.Answers.Count != questions.Count)
                {
                    Log.Error("Survey import: participant {0} has {1} answers but the table has {2} questions.", index, participant.Answers?.Count, questions.Count);
                    return false;
                }

                // A participant without a case code passes, because the nullable overload treats
                // null as in range.
                if (!IsInRange(participant.CaseCodeId, codes.Count))
                {
                    Log.Error("Survey import: participant {0} references case code {1}, which is out of range.", index, participant.CaseCodeId);
                    return false;
                }
            }

            for (int index = 0; index < codes.Count; index++)
            {
                SurveyCode code = codes[index];
                // Child ids are checked for range only. Nothing here requires them to match the
                // children's ParentId.
                if (!IsInRange(code.ParentId, codes.Count))
                {
                    Log.Error("Survey import: code {0} references parent {1}, which is out of range.", index, code.ParentId);
                    return false;
                }

                foreach (int childId in code.ChildIds)
                {
                    if (!IsInRange(childId, codes.Count))
                    {
                        Log.Error("Survey import: code {0} references child {1}, which is out of range.", index, childId);
                        return false;
                    }
                }
            }

            for (int number = 0; number < table.Quotations.Count; number++)
            {
                SurveyQuotation quotation = table.Quotations[number];
                // Row numbers index participants and column numbers index questions, matching the
                // lookups in AnswerTextFor and CollectValueCodeIdsByParticipant.
                if (!IsInRange(quotation.RowNumber, participants.Count) || !IsInRange(quotation.ColumnNumber, questions.Count))
                {
                    Log.Error("Survey import: quotation {0} addresses cell ({1},{2}), which is outside the table.", number, quotation.RowNumber, quotation.ColumnNumber);
                    return false;
                }

                foreach (int codeId in quotation.CodeIds)
                {
                    if (!IsInRange(codeId, codes.Count))
                    {
                        Log.Error("Survey import: quotation {0} references code {1}, which is out of range.", number, codeId);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Valid indices run from 0 to count minus 1. Example: with 5 codes, 4 passes and 5 fails,
        /// and with count 0 every index fails.
        /// </summary>
        private static bool IsInRange(int index, int count)
        {
            return index >= 0 && index < count;
        }

        /// <summary>
        /// A null reference means "no reference" and always passes. Only a present value is checked
        /// against the range.
        /// </summary>
        private static bool IsInRange(int? index, int count)
        {
            return index == null || IsInRange(index.Value, count);
        }

        /// <summary>
        /// Per-item state shared by all steps of one Execute call. Fixed entities are set once
        /// during setup. The maps and sets grow as codes and quotations are created, and later
        /// steps only read them.
        /// </summary>
        private sealed class SurveyImportContext
        {
            public SurveyImportContext(ProjectSession session, WorkUnit workUnit, Document document, Layer layer, SurveyTable table)
            {
                Contract.RequiresNotNull(session, nameof(session));
                Contract.RequiresNotNull(workUnit, nameof(workUnit));
                Contract.RequiresNotNull(document, nameof(document));
                Contract.RequiresNotNull(layer, nameof(layer));
                Contract.RequiresNotNull(table, nameof(table));

                Session = session;
                WorkUnit = workUnit;
                Document = document;
                Layer = layer;
                Table = table;
            }

            public ProjectSession Session { get; }

            public WorkUnit WorkUnit { get; }

            public Document Document { get; }

            public Layer Layer { get; }

            public SurveyTable Table { get; }

            /// <summary>
            /// Keys are code indices into Table.Codes. Only codes that got a tag are present, which
            /// is how every later step tells usable codes from skipped ones.
            /// </summary>
            public Dictionary<int, Tag> TagByCodeId { get; } = new();

            /// <summary>
            /// Holds the subset of TagByCodeId keys whose tags were created in this run, not
            /// reused.
            /// </summary>
            public HashSet<int> NewCodeIds { get; } = new();

            public RelationType PropertyOfRelation { get; set; }

            /// <summary>
            /// Ignores case under the current culture, so case names differing only in letter case
            /// count as the same name.
            /// </summary>
            public HashSet<string> CaseNamesInUse { get; } = new(StringComparer.CurrentCultureIgnoreCase);

            public Folder SurveyFolder { get; set; }

            public Folder QuestionCodesFolder { get; set; }

            public Tag CasesCategory { get; set; }

            public TagGroup OpenEndedQuestionsGroup { get; set; }

            public TagGroup ClosedQuestionsGroup { get; set; }

            /// <summary>
            /// Keys are quotation indices into Table.Quotations. Blank answers have no key.
            /// </summary>
            public Dictionary<int, Quotation> QuotationByIndex { get; } = new();

            public Project Project => Session.Project;

            public User CurrentUser => Session.CurrentUser;
        }
    }
}
