/*
 * Imports document-group membership from a spreadsheet table into the current project.
 * InternalCheckRules first reads and caches the table and records errors for duplicate document or
 * group names, group-type conflicts with existing groups, and names that collide with smart
 * groups. It then matches table entries to project documents in three passes of looser name
 * comparison. InternalExecute walks each entry against each group specification, creates requested
 * groups that do not exist yet, and adds or removes the entry's document through sub-actions in
 * the same work unit. The remaining classes are the validation errors this action reports.
 */
namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.BusinessModel;
    using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
    using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ImportDocumentGroupTableAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        #region Fields

        private string _ImportFilePath;

        #endregion

        #region Properties

        /// <summary>
        /// Setting the path clears both the cached table and earlier validation results, so the
        /// next check reads the file again before InternalExecute uses DocumentGroupTable.
        /// </summary>
        public string ImportFilePath
        {
            get => _ImportFilePath;
            set
            {
                _ImportFilePath = value;
                ClearValidationResults();
                DocumentGroupTable = null;
            }
        }

        /// <summary>
        /// Filled by ValidateDocumentGroupTable and kept until ImportFilePath changes.
        /// InternalExecute reads the table set by that earlier check.
        /// </summary>
        public DocumentGroupTable DocumentGroupTable { get; private set; }

        public EntityNamingRule GroupNamingRule { get; }

        /// <summary>
        /// Project documents matched to a table entry, in match order. They are used to detect a
        /// document claimed by two entries and to count project documents the table does not cover.
        /// </summary>
        private readonly List<Document> InvolvedDocuments = new List<Document>();
        /// <summary>
        /// Project documents left alone because several of them matched an entry that includes no
        /// group and none of them is in a non-smart group. They count as covered.
        /// </summary>
        private readonly List<Document> SkippedDocuments = new List<Document>();
        /// <summary>
        /// Table document names that matched more than one project document, or a document already
        /// claimed by another entry. Each name becomes one validation error.
        /// </summary>
        private List<string> AmbiguousDocuments = new List<string>();

        #endregion

        public ImportDocumentGroupTableAction(ProjectSession projectSession, string importFilePath) : base(projectSession)
        {
            // The path is assigned through the property so the setter's reset runs.
            // GroupNamingRule is set afterwards, and the setter does not use it.
            ImportFilePath = importFilePath;
            GroupNamingRule = CreateNormalDocumentGroupAction.CreateNamingRule(CurrentProject);
        }

        public ImportDocumentGroupTableAction(ProjectSession projectSession, ImportDocumentGroupsParameters importParameters)
            : this(projectSession, importParameters.FilePath)
        {
        }

        /// <summary>
        /// A new transaction is required because InternalExecute creates groups and changes
        /// memberships through the work unit.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.NewTransaction;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // Document matching runs only once a table is available. A failed read ends the check
            // with just the read error.
            if (ValidateDocumentGroupTable())
            {
                ValidateDocumentAvailability();
            }
        }

        #region File Validation

        /// <summary>
        /// Returns true at once when a table is already cached. Otherwise a failed read adds one
        /// error carrying the reader's State and returns false. A successful read caches the table,
        /// adds one error per duplicate document name and one per duplicate group name, and checks
        /// the table against existing groups. It returns true even when it added errors.
        /// </summary>
        private bool ValidateDocumentGroupTable()
        {
            if (DocumentGroupTable != null)
            {
                return true;
            }

            var reader = new RENVETIXDocumentGroupTableReaderUsingAspose();
            if (!reader.ReadTable(ImportFilePath) || reader.DocumentGroupTable == null)
            {
                ValidationErrors.Add(new FailedToRetrieveTableValidationError(reader.State));
                return false;
            }

            DocumentGroupTable = reader.DocumentGroupTable;
            var duplicateDocumentNames = DocumentGroupTable.DetectDuplicateDocumentNames(true);
            if (duplicateDocumentNames.Any())
            {
                foreach (var duplicateDocumentName in duplicateDocumentNames)
                {
                    ValidationErrors.Add(new TableContainsDuplicateDocumentNamesValidationError(duplicateDocumentName));
                }
            }

            var duplicateGroupNames = DocumentGroupTable.DetectDuplicateDocumentGroupNames();
            if (duplicateGroupNames.Any())
            {
                foreach (var duplicateGroupName in duplicateGroupNames)
                {
                    ValidationErrors.Add(new TableContainsDuplicateGroupNamesValidationError(duplicateGroupName));
                }
            }

            // This also copies the universe of each matching existing specification into the
            // table's specification before any import runs.
            ValidateExistingGroups();

            return true;
        }

        /// <summary>
        /// Matches entries in three passes: exact name, then case-insensitive, then
        /// case-insensitive without extension. An entry matched in an earlier pass has been removed
        /// from pendingEntries, so looser passes see only what is left. Example: with 10 project
        /// documents, 7 matched and 1 skipped leave 2, so NotAllProjectDocumentsAreSpecified(2) is
        /// added.
        /// </summary>
        private void ValidateDocumentAvailability()
        {
            if (DocumentGroupTable == null)
            {
                return;
            }

            // The lists are reset so that a repeated check does not count documents from an
            // earlier run.
            InvolvedDocuments.Clear();
            SkippedDocuments.Clear();
            AmbiguousDocuments = new List<string>();

            // Find Documents in the Project that match those in the document group table .
            var pendingEntries = new List<DocumentGroupTableDocumentEntry>(DocumentGroupTable.DocumentEntries);
            DetectMatchingDocuments(ref pendingEntries,
                                    (projectDocName, entryDocName) => projectDocName.Equals(entryDocName)); // exact match 
            DetectMatchingDocuments(ref pendingEntries,
                                    (projectDocName, entryDocName)
                                        => projectDocName.Equals(entryDocName, StringComparison
                                                                                   .OrdinalIgnoreCase)); // match with different case 
            DetectMatchingDocuments(ref pendingEntries,
                                    (projectDocName, entryDocName)
                                        => NameLessExtension(projectDocName)
                                            .Equals(NameLessExtension(entryDocName), StringComparison
                                                                                         .OrdinalIgnoreCase)); // match without document file extensions

            if (AmbiguousDocuments.Any())
            {
                foreach (var duplicateDocumentName in AmbiguousDocuments)
                {
                    ValidationErrors.Add(new AmbiguousDocumentsFoundInProjectValidationError(duplicateDocumentName));
                }
            }

            if (pendingEntries.Any())
            {
                ValidationWarnings.Add(new NotAllDocumentsFoundInProject(pendingEntries));
            }

            // if imported table & project doesn't completelly fit 
            var notReadDocumentsCount = CurrentProject.Documents.Count;
            notReadDocumentsCount -= InvolvedDocuments.Count;
            notReadDocumentsCount -= SkippedDocuments.Count;
            if (notReadDocumentsCount > 0)
            {
                ValidationWarnings.Add(new NotAllProjectDocumentsAreSpecified(notReadDocumentsCount));
            }
        }

        /// <summary>
        /// Removes the text from the last dot onward by counting the characters after that dot. For
        /// "report.pdf" the reversed scan counts 3, which becomes 4 to include the dot, and
        /// Substring(0, 6) gives "report". "a.tar.gz" gives "a.tar", a name without a dot is
        /// returned unchanged, and ".hidden" becomes an empty string.
        /// </summary>
        private static string NameLessExtension(string originalName)
        {
            var lastDotCount = originalName.Reverse().TakeWhile(ch => ch != '.').Count();
            if (lastDotCount == originalName.Length)
            {
                // extension not defined
                return originalName;
            }

            lastDotCount++;
            return originalName.Substring(0, originalName.Length - lastDotCount);
        }

        /// <summary>
        /// detect documents in project defined by interating project document meeting matchFunc conditions
        /// </summary>
        private void DetectMatchingDocuments(ref List<DocumentGroupTableDocumentEntry> pendingEntries,
                                             Func<string, string, bool> matchFunc)
        {
            // The loop iterates over a snapshot because matched, skipped and nameless entries are
            // removed from pendingEntries during the loop. Entries that match nothing stay for the
            // next, looser pass.
            foreach (var entry in pendingEntries.ToArray()) // copy to allow edit while walking
            {
                var docName = entry.DocumentName;
                // An entry without a document name can never match, so the first pass drops it and
                // it counts as neither pending nor covered.
                if (String.IsNullOrEmpty(docName))
                {
                    pendingEntries.Remove(entry);
                    continue;
                }

                // project documents matching the entry document name
                var matchingProjectDocuments = CurrentProject.Documents.Where(doc => matchFunc(doc.Name, docName)).ToArray();
                // If any project document this entry matches was already taken by an earlier
                // entry, the name is recorded as ambiguous once. Processing continues, and the
                // entry still claims a document below.
                if (InvolvedDocuments.Intersect(matchingProjectDocuments)
                                     .Any() && !AmbiguousDocuments.Contains(docName))
                {
                    // match already found..
                    AmbiguousDocuments.Add(docName);
                }

                if (!matchingProjectDocuments.Any())
                {
                    continue;
                }

                // Several project documents share the name under this comparison. If the entry
                // includes no group and none of those documents is in a non-smart group, nothing
                // would be added or removed, so all of them are skipped and the entry is settled.
                // Otherwise the name is reported as ambiguous.
                if (matchingProjectDocuments.Length > 1)
                {
                    // more than one matching document found
                    if (!entry.GroupEntries
                              .Any(ge => ge.IsIncluded)) // entry is to be ignored 
                    {
                        if (!matchingProjectDocuments.Any(doc => doc.Groups().Any(gr => !gr.IsSmart)))
                        {
                            // none of the matching documents manually assigned to a group
                            SkippedDocuments.AddRange(matchingProjectDocuments);
                            pendingEntries.Remove(entry);
                            continue;
                        }
                    }

                    if (!AmbiguousDocuments.Contains(docName))
                    {
                        AmbiguousDocuments.Add(docName);
                    }
                }

                // The first match is assigned even when the name is ambiguous. The ambiguity is
                // reported through AmbiguousDocuments rather than by leaving the entry unmatched.
                entry.Document = matchingProjectDocuments[0];
                InvolvedDocuments.Add(matchingProjectDocuments[0]);
                pendingEntries.Remove(entry);
            }
        }

        /// <summary>
        /// Compares the table's specifications with a table built from the project's existing
        /// groups. An unacceptable builder state adds one error and ends the check. A specification
        /// found on both sides must agree on being a variable group, and it takes over the existing
        /// universe. Each resulting group name that matches a smart group under the naming rule is
        /// an error. Returns true only when no validation error has been recorded, including errors
        /// from earlier checks.
        /// </summary>
        private bool ValidateExistingGroups()
        {
            var existingGroupsBuilder = new RENVETIXDocumentGroupTableBuilder(CurrentProject, GroupNamingRule, true);
            if (!existingGroupsBuilder.StateIsAcceptable)
            {
                ValidationErrors.Add(new AmbiguousDocumentGroupsFoundInProjectValidationError());
                return false;
            }

            foreach (var groupSpecification in DocumentGroupTable.GroupSpecifications)
            {
                var existingGroupSpecification = existingGroupsBuilder.GetGroupSpecification(groupSpecification);
                if (existingGroupSpecification != null)
                {
                    if (existingGroupSpecification.SpecifiesVariableGroup != groupSpecification.SpecifiesVariableGroup)
                    {
                        ValidationErrors.Add(new AmbiguousDocumentGroupTypeValidationError(groupSpecification,
                                                                                           existingGroupSpecification));
                    }

                    groupSpecification.TakeUniverseFrom(existingGroupSpecification);
                }
            }

            var immutableGroups = CurrentProject.DocumentGroups.Where(dg => dg.IsSmart).ToArray();
            foreach (var groupSpecification in DocumentGroupTable.GroupSpecifications)
            {
                foreach (var name in groupSpecification.GetResultingGroupNames())
                {
                    // IsSameName compares against the rule's Name, so Name must be set to the
                    // candidate before each comparison. InternalExecute uses the same shared rule
                    // in the same way.
                    GroupNamingRule.Name = name;
                    var immutableGroup = immutableGroups.FirstOrDefault(dg => GroupNamingRule.IsSameName(dg.Name));
                    if (immutableGroup != null)
                    {
                        ValidationErrors.Add(new SpecifiedGroupExistsAsSmartGroupValidationError(groupSpecification,
                                                                                                 immutableGroup));
                    }
                }
            }

            return !ValidationErrors.Any();
        }

        #endregion

        /// <summary>
        /// For every entry and every specification, RetrieveGroupRequest fills in the groups the
        /// document should join, the groups it should leave and the names of groups still to
        /// create, comparing names through the shared naming rule. Missing groups are created even
        /// for entries without a matched document. Membership then changes only where it differs,
        /// and each change runs as its own sub-action in the same work unit.
        /// </summary>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // import data in the DocumentGroupTable
            foreach (var entry in DocumentGroupTable.DocumentEntries)
            {
                foreach (var groupSpecification in DocumentGroupTable.GroupSpecifications)
                {
                    // groupEntry is null when the row has no entry for this specification, and it
                    // is still passed on to RetrieveGroupRequest.
                    var groupEntry = entry.GroupEntries.FirstOrDefault(ge => ge.GroupSpecification == groupSpecification);
                    var groups = new List<DocumentGroup>();
                    groupSpecification.RetrieveGroupRequest(groupEntry,
                                                            (s1, s2) =>
                                                            {
                                                                // The rule's Name is set to the first name so that
                                                                // IsSameName compares the second name against it.
                                                                GroupNamingRule.Name = s1;
                                                                return GroupNamingRule.IsSameName(s2);
                                                            },
                                                            ref groups,
                                                            out var removeFromGroups,
                                                            out var groupsToCreate);
                    if (groupsToCreate.Any())
                    {
                        var createdGroups = CreateDocumentGroups(executeParameters.WorkUnit, groupsToCreate);
                        // Created groups are added to the specification's universe and to the
                        // target list before the next entry is handled.
                        groupSpecification.AddToUniverse(createdGroups);
                        groups.AddRange(createdGroups);
                    }

                    var document = entry.Document;
                    if (document != null)
                    {
                        // add document to all 'groups'
                        foreach (var group in groups)
                        {
                            if (!group.Contains(document))
                            {
                                var action = new AddDocumentsToDocumentGroupAction(Session, group);
                                action.Items = new List<Document> { document };
                                action.Execute(executeParameters.WorkUnit);
                            }
                        }

                        // remove documents from all 'removeFromGroups'
                        foreach (var group in removeFromGroups)
                        {
                            if (group.Contains(document))
                            {
                                var action = new RemoveDocumentsFromDocumentGroupAction(Session, group);
                                action.Items = new List<Document> { document };
                                action.Execute(executeParameters.WorkUnit);
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns an empty list for null or empty input. Each name goes through
        /// GetNewOrExistingUniqueDocumentGroup in the given work unit, and null results are left
        /// out, so the list can hold fewer groups than names.
        /// </summary>
        private IEnumerable<DocumentGroup> CreateDocumentGroups(WorkUnit wu, IEnumerable<string> requestedGroupNames)
        {
            var result = new List<DocumentGroup>();
            if (requestedGroupNames == null || !requestedGroupNames.Any())
            {
                return result;
            }

            foreach (var groupName in requestedGroupNames)
            {
                var documentGroup = CreateNormalDocumentGroupAction.GetNewOrExistingUniqueDocumentGroup(groupName, wu, Session,
                                                                                                        null, false);
                if (documentGroup != null)
                {
                    result.Add(documentGroup);
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Reports that the reader returned no table. The reader's State is formatted into the message
    /// through ToString.
    /// </summary>
    public class
        FailedToRetrieveTableValidationError : ValidationError
    {
        public State State { get; }

        public FailedToRetrieveTableValidationError(State state)
        {
            State = state;
        }

        public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError__Failed_to_read_table_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵, State.ToString());
    }

    /// <summary>
    /// One error is created per duplicate document name found in the table, with the name formatted
    /// into the message.
    /// </summary>
    public class
        TableContainsDuplicateDocumentNamesValidationError : ValidationError
    {
        private readonly string DuplicateDocumentName;

        public TableContainsDuplicateDocumentNamesValidationError(string duplicateDocumentName)
        {
            DuplicateDocumentName = duplicateDocumentName;
        }

        public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError__Table_contains_duplicate_document_names〳Period〵_First_duplicate〳Colon〵_〳0〵_〳Period〵, DuplicateDocumentName);
   }

    /// <summary>
    /// One error is created per duplicate group name found in the table, with the name passed to
    /// the message format.
    /// </summary>
    public class TableContainsDuplicateGroupNamesValidationError :
        ValidationError
    {
        private readonly string DuplicateGroupName;

        public TableContainsDuplicateGroupNamesValidationError(string guplicateGroupName)
        {
            DuplicateGroupName = guplicateGroupName;
        }
        public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError__The_import_table_contains_two_or_more_document_groups, DuplicateGroupName);
    }

    /// <summary>
    /// Raised for a table document name that matched several project documents, or one already
    /// claimed by another entry.
    /// </summary>
    public class
        AmbiguousDocumentsFoundInProjectValidationError : ValidationError // Document name {0} is used multiple times.
    {
        private readonly string DuplicateDocumentName;

        public AmbiguousDocumentsFoundInProjectValidationError(string duplicateDocumentName)
        {
            DuplicateDocumentName = duplicateDocumentName;
        }

        public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError__Document_name_〳0〵_is_used_multiple_times〳Period〵, DuplicateDocumentName);
    }

    /// <summary>
    /// Raised when the builder over the project's existing groups reports an unacceptable state. It
    /// carries no details.
    /// </summary>
    public class
        AmbiguousDocumentGroupsFoundInProjectValidationError : ValidationError // Project contains ambiguous document groups .
    {
        public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError__Project_contains_ambiguous_document_groups〳Period〵);
    }
}
