/*
 * Imports codes from a spreadsheet or CSV file into the project within a transaction.
 * InternalExecute reads code descriptions and splits each name into folder segments and a final
 * code name. It then sorts the descriptions into categories and codes and creates the categories
 * first, then the codes, and the groups last. UpdateCode collects each tag under its group
 * identifiers in GroupMap, and CreateGroups turns that map into tag groups. Library and the
 * progress client must be set before execution: ReadCodes and InternalExecute use them without
 * null checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.AsposeCodeImporter;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Common;

using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.CoreFramework;
using System.Drawing;
using Color = System.Drawing.Color;
using RENVETIX.ElsaTia.Common.Async;
using System.IO;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{

	/// <summary>
	/// Action for Importing Codes
	/// </summary>
	public class ImportCodesAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private string ImportFilePath;
        private bool IgnoreFirstLine;
        private MergeStrategy MergeStrategy;
        /// <summary>
        /// Maps each group identifier to the tags that should join it. UpdateCode fills it for
        /// categories and codes alike, and CreateGroups consumes it at the end.
        /// </summary>
        private Dictionary<string, List<Tag>> GroupMap;
        private List<CodeDescription> Categories;
        private List<CodeDescription> Codes;
        /// <summary>
        /// The next three maps are rebuilt by PreprocessFolderPaths on each execution. While they
        /// are null, GetCodeName falls back to the raw name and no folders are resolved.
        /// </summary>
        private Dictionary<CodeDescription, string> ResolvedCodeNames = null;
        private Dictionary<CodeDescription, string[]> ResolvedFolderSegments = null;
        /// <summary>
        /// Keys are folder path prefixes joined with NUL characters and compared ignoring case, so
        /// "a/b" and "A/B" share one cached folder.
        /// </summary>
        private Dictionary<string, Folder> FolderCache = null;
        /// <summary>
        /// Stands in for an escaped colon inside a code name until after the category/value split,
        /// so that "\\:" never splits a name. RestoreEscapedColons turns it back into ':'.
        /// </summary>
        private const char EscapedColonPlaceholder = '\uFFFE';

        public TemporaryContentLibrary Library { get; set; }

        public ImportCodesAction(ProjectSession session, ImportCodesParameter parameter)
            : base(session)
        {
            // Success from the parameter is not copied; only the three import settings are kept.
            ImportFilePath = parameter.ImportFilePath;
            IgnoreFirstLine = parameter.IgnoreFirstLine;
            this.MergeStrategy = parameter.MergeStrategy;
            GroupMap = new Dictionary<string, List<Tag>>();
        }

        /// <summary>
        /// Must be called before Execute, because InternalExecute and the Create steps write status
        /// and progress to Client unconditionally.
        /// </summary>
        public void SetProgressIndicator(IWorkClient client)
        {
            this.Client = client;
            this.Client.IsProgressVisible = true;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // A failed signature/extension check becomes a validation error, so InternalExecute is
            // reached only for accepted files.
            if (!IsASpreadsheet(ImportFilePath))
            {
                ValidationErrors.Add(new NotASpreadsheetFile(ImportFilePath));
            }
        }

        private IWorkClient Client { get; set; }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            Client.StatusText = UiStrings.NotASpreadsheetFile_ExecutionError_ImportCodesAction__Read_Codes_and_Groups.UiString();

            // An unreadable or empty file ends the action with false before any tag, folder or
            // group is touched.
            var descriptions = ReadCodes();
            if (descriptions == null || descriptions.Count() == 0)
            {
                return false;
            }

            var codeDescriptions = descriptions.ToList();

            // Folder paths must be resolved before classification, because ClassifyDescriptions
            // judges each name through GetCodeName, which returns the resolved name without folder
            // segments.
            PreprocessFolderPaths(codeDescriptions);
            ClassifyDescriptions(codeDescriptions);

            // The range covers one step per code and per category. CreateGroups later resets it to
            // its own count.
            Client.SetProgress(0, (Codes.Count() + Categories.Count), 0);

            // Groups come last because CreateGroups reads GroupMap, which both earlier steps fill.
            CreateCategories(executeParameters.WorkUnit);
            CreateCodes(executeParameters.WorkUnit);
            CreateGroups(executeParameters.WorkUnit);
            return true;
        }

        /// <summary>
        /// Creates a tag for each code description. When TagNamingRule splits a name such as
        /// "Color: Red", it creates a category value under category "Color". Otherwise it creates
        /// an independent code. Escaped colons are still placeholders here, so "Ratio\\:1" reaches
        /// the split as colon-free and only becomes "Ratio:1" afterwards.
        /// </summary>
        private void CreateCodes(WorkUnit wu)
        {
            foreach (var desc in Codes)
            {
                Client.SetProgress(Client.ProgressValue + 1);
                Client.StatusText = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.NotASpreadsheetFile_ExecutionError_ImportCodesAction__Create_Code〳Colon〵_〳0〵, desc.Name).UiString();

                string resolvedName = GetCodeName(desc);

                Folder folder = GetOrCreateFolderForDescription(desc);

                Tag tag;
                bool tagWasCreated;

                if (TagNamingRule.SplitNameIntoCategoryAndCategoryValue(resolvedName, out var categoryESC, out var categoryValueESC))
                {
                    string name = RestoreEscapedColons(categoryESC);
                    string value = RestoreEscapedColons(categoryValueESC);
                    tag = CreateCategoryValueTag(name, value, folder, out tagWasCreated);
                }
                else
                {
                    string name = RestoreEscapedColons(resolvedName);

                    // With no folder, the code is created at top level with no parent tag.
                    TagHelper tagHelper = folder != null
                        ? TagHelper.ForFolder(Session, name, folder, TagType.Normal, TagTypes.Codes, EffectiveType.None, EffectiveTypes.Independents)
                        : new TagHelper(Session, name, parentTag: null, TagType.Normal, TagTypes.Codes, EffectiveType.None, EffectiveTypes.Independents);

                    tag = tagHelper.GetOrCreateTag(Author, Owner, out tagWasCreated);
                }

                // Runs for both kinds of tag. It only fills an empty folder and never moves a tag
                // that already has one.
                AssignFolderToTag(tag, folder);
                UpdateCode(tag, desc, tagWasCreated, wu);
            }
        }

        /// <summary>
        /// Creates a Category-typed tag for each category description, placed in its resolved
        /// folder if it has one. A null result from the helper is skipped, so no comment, color or
        /// group is applied for it.
        /// </summary>
        private void CreateCategories(WorkUnit wu)
        {
            foreach (var desc in Categories)
            {
                Client.SetProgress(Client.ProgressValue + 1);
                Client.StatusText = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.NotASpreadsheetFile_ExecutionError_ImportCodesAction__Create_Code〳Colon〵_〳0〵, desc.Name).UiString();

                string name = RestoreEscapedColons(GetCodeName(desc));

                Folder folder = GetOrCreateFolderForDescription(desc);

                TagHelper categoryHelper = folder != null
                    ? TagHelper.ForFolder(Session, name, folder, TagType.Normal, TagTypes.Codes, EffectiveType.Category, EffectiveTypes.Categories)
                    : new TagHelper(Session, name, parentTag: null, TagType.Normal, TagTypes.Codes, EffectiveType.Category, EffectiveTypes.Categories);

                var tag = categoryHelper.GetOrCreateTag(Author, Owner, out var tagWasCreated);

                if (tag != null)
                {
                    UpdateCode(tag, desc, tagWasCreated, wu);
                }
            }
        }

        /// <summary>
        /// New tags always receive the description's comment and color. Existing tags receive them
        /// only under MergeStrategy.Override; otherwise an existing tag only gains the comment, and
        /// only if it has none. Afterwards the tag is listed under each group identifier. For
        /// example, Groups ["A","B"] appends the tag to GroupMap["A"] and GroupMap["B"], skipping
        /// lists that already contain it.
        /// </summary>
        private void UpdateCode(Tag tag, CodeDescription description, bool wasCreated, WorkUnit wu)
        {
            if (wasCreated)
            {
                if (tag != null)
                {
                    UpdateCode(description, tag, wu);
                }
            }
            else if (MergeStrategy == MergeStrategy.Override)
            {
                UpdateCode(description, tag, wu);
            }
            else if (!tag.HasComments)
            {
                CreateComment(description, tag, wu);
            }

            // associate code with groups
            if (tag != null && description.Groups.Length > 0)
            {
               foreach (string groupIdentifier in description.Groups)
                {
                    var tags = new List<Tag>();

                    // The first sighting of an identifier stores a new empty list, which the
                    // following Contains/Add then fills.
                    if (GroupMap.ContainsKey(groupIdentifier))
                    {
                        tags = GroupMap[groupIdentifier];
                    }
                    else
                    {
                        GroupMap[groupIdentifier] = tags;
                    }

                    if (!tags.Contains(tag))
                    {
                        tags.Add(tag);
                    }
                }
            }
        }

        /// <summary>
        /// For each collected identifier, fetches an existing group or creates a new one. Smart
        /// groups are skipped. Only tags that are not already explicit entries are added, all in
        /// one AddTagsToTagGroupAction, so re-importing the same file adds nothing twice.
        /// </summary>
        private void CreateGroups(WorkUnit wu)
        {
            Client.SetProgress(0, GroupMap.Count, 0);

            foreach (var item in GroupMap)
            {
                Client.SetProgress(Client.ProgressValue + 1);
                Client.StatusText = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.NotASpreadsheetFile_ExecutionError_ImportCodesAction__Create_Code_Group〳Colon〵_〳0〵, item.Key).UiString();

                var group = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(item.Key, wu, Session, false);
                if (group != null && !group.IsSmart)
                {
                    var tags = item.Value.Where(t => !group.ExplicitEntries.Contains(t)).ToArray();

                    if (tags.Length > 0)
                    {
                        var action = new AddTagsToTagGroupAction(Session, group)
                        {
                            Items = tags
                        };

                        action.Execute(wu);
                    }
                }
            }
        }

        private IEnumerable<CodeDescription> ReadCodes()
        {
            var callback = new CodeImportCallback();
            // The reader is given IgnoreFirstLine and the library's content base location.
            var importer = new CodeListImporter(ImportFilePath, IgnoreFirstLine, Library.ContentBaseLocation);

            return importer.ReadCodes();
        }

        /// <summary>
        /// An empty or missing comment adds nothing. Any exception from AddCommentAction is caught
        /// and dropped, so one failed comment does not abort the rest of the import.
        /// </summary>
        private void CreateComment(CodeDescription description, Tag tag, WorkUnit wu)
        {
            if (!string.IsNullOrEmpty(description.Comment))
            {
                AddCommentAction addCommentAction = new AddCommentAction(Session, tag, description.Comment.AsPlainTextContents());
                try
                {
                    addCommentAction.Execute(wu);
                }
                catch(Exception)
                {
                }                
            }
        }

        private void UpdateCode(CodeDescription description, Tag tag, WorkUnit wu)
        {
            if (!tag.HasComments)
            {
                CreateComment(description, tag, wu);
            }

            // The color is only parsed and applied when the description has a foreground color
            // string. An empty string leaves the tag's color as it is.
            if (!string.IsNullOrEmpty(description.ForegroundColor))
            {
                var foreGround = RgbColorValue.FromRgbString(description.ForegroundColor);
                UpdateColor(tag, foreGround);
            }
        }

        /// <summary>
        /// Leaves the tag alone when its current definition already has this foreground. Otherwise
        /// it assigns a definition that CodeImportHelper returns for the project, user and color.
        /// </summary>
        private void UpdateColor(Tag tag, RgbColorValue foreGround)
        {
            if (tag.ColorDefinition != null && tag.ColorDefinition.ForgroundColorValue == foreGround)
            {
                return;
            }

            var colorDefinition = CodeImportHelper.GetOrCreateColorDefinition(Session.Project, Session.CurrentUser, foreGround);

            tag.ColorDefinition = colorDefinition;
        }

        /// <summary>
        /// Accepts a file in three cases. With no recognised signature, only a ".csv" extension
        /// (any case) passes. Any BIFF signature passes. A Zip signature passes only with ".xlsx"
        /// or ".ods", so "book.zip" is rejected.
        /// </summary>
        private bool IsASpreadsheet(string importFile)
        {
            var signatureChecker = new FileSignatureChecker();
            var fileSignature = signatureChecker.GetFileSignature(importFile);

            if (fileSignature == null)
            {
                if (Path.GetExtension(importFile) != null && Path.GetExtension(importFile).ToLower() == ".csv".NlsNeutral())
                {
                    return true;
                }

                return false;
            }

            if (fileSignature.FileType == Common.FileType.MsBiff || fileSignature.FileType == Common.FileType.MsBiff_Legacy)
            {
                return true;
            }

            if (fileSignature.FileType == Common.FileType.Zip)
            {
                var extension = Path.GetExtension(importFile).ToLower();
                if (extension != null)
                {
                    if (extension == ".xlsx".NlsNeutral() || extension == ".xlsx".NlsNeutral() || extension == ".ods".NlsNeutral())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sorts descriptions by resolved name. A name containing ": " is a category/value pair. A
        /// name with a colon but no following space is a plain code. A colon-free name is a
        /// category only if another description starts with that name followed by ": ". For
        /// example, with "Color" and "Color: Red", "Color" becomes a category and "Color: Red" a
        /// pair. Each colon-free name rescans the whole list.
        /// </summary>
        private void ClassifyDescriptions(List<CodeDescription> descriptions)
        {
            var codes = new List<CodeDescription>();
            var categories = new List<CodeDescription>();
            var sysCodes = new List<CodeDescription>();

            foreach (var desc in descriptions)
            {
                string resolvedName = GetCodeName(desc);
                string categoryIdentifier = resolvedName + ": ";

                if (resolvedName.IndexOf(": ") == -1)
                {
                    if (resolvedName.IndexOf(":".NlsNeutral()) != -1)
                    {
                        // invalid category-code pair
                        // name contains colon, but does not follow colon followed by space order.
                        codes.Add(desc);
                    }
                    else
                    {
                        // could be category w/o variable or code
                        var cd = descriptions.FirstOrDefault(d => GetCodeName(d).StartsWith(categoryIdentifier));
                        if (cd == null)
                        {
                            // if not a category, then code
                            codes.Add(desc);
                        }
                        else
                        {
                            categories.Add(desc);
                        }
                    }
                }
                else
                {
                    sysCodes.Add(desc);
                }
            }

            Categories = categories;
            Codes = codes;
            // Pairs are placed after the plain codes, so CreateCodes handles them last.
            Codes.AddRange(sysCodes);
        }

        /// <summary>
        /// Example: "Colors/Red\\/Blue" yields code name "Red/Blue" and folder segments ["Colors"].
        /// "Plain" yields "Plain" with null segments, meaning no folder.
        /// </summary>
        private void PreprocessFolderPaths(List<CodeDescription> descriptions)
        {
            ResolvedCodeNames = new Dictionary<CodeDescription, string>();
            ResolvedFolderSegments = new Dictionary<CodeDescription, string[]>();
            FolderCache = new Dictionary<string, Folder>(StringComparer.OrdinalIgnoreCase);

            foreach (var desc in descriptions)
            {
                var segments = SplitFullNameIntoSegments(desc.Name);

                if (segments.Count > 1)
                {
                    string resolvedName = UnescapeCodeNameSegment(segments[segments.Count - 1]);

                    string[] folderSegments = new string[segments.Count - 1];
                    for (int i = 0; i < segments.Count - 1; i++)
                    {
                        folderSegments[i] = UnescapeSegment(segments[i]);
                    }

                    ResolvedCodeNames[desc] = resolvedName;
                    ResolvedFolderSegments[desc] = folderSegments;
                }
                else
                {
                    ResolvedCodeNames[desc] = UnescapeCodeNameSegment(desc.Name);
                    ResolvedFolderSegments[desc] = null;
                }
            }
        }

        /// <summary>
        /// Descriptions that were not preprocessed fall back to their raw Name, including any
        /// folder prefix and escapes.
        /// </summary>
        private string GetCodeName(CodeDescription description)
        {
            if (ResolvedCodeNames != null && ResolvedCodeNames.TryGetValue(description, out var resolved))
            {
                return resolved;
            }

            return description.Name;
        }

        private Folder GetOrCreateFolderForDescription(CodeDescription description)
        {
            // A null result means the tag is created or kept at top level.
            if (ResolvedFolderSegments == null || !ResolvedFolderSegments.TryGetValue(description, out var folderSegments) || folderSegments == null || folderSegments.Length == 0)
            {
                return null;
            }

            return GetOrCreateFolderForPath(folderSegments);
        }

        /// <summary>
        /// Walks from the project's tag folder, caching every prefix. For ["A","B"] it caches "A"
        /// and "A\0B". A later ["A","C"] then reuses "A" and only creates "C". The full key is
        /// checked first, so a repeated path skips the walk entirely.
        /// </summary>
        private Folder GetOrCreateFolderForPath(string[] folderSegments)
        {
            string cacheKey = string.Join("\u0000".NlsNeutral(), folderSegments);
            if (FolderCache.TryGetValue(cacheKey, out var existing))
            {
                return existing;
            }

            Folder parent = Session.Project.TagFolder;
            var keyBuilder = new System.Text.StringBuilder();

            for (int i = 0; i < folderSegments.Length; i++)
            {
                if (i > 0)
                    keyBuilder.Append('\u0000'); // zero-separated hierarchy key

                keyBuilder.Append(folderSegments[i]);

                string currentKey = keyBuilder.ToString();
                if (FolderCache.TryGetValue(currentKey, out var cachedFolder))
                {
                    parent = cachedFolder;
                    continue;
                }

                parent = GetOrCreateFolderHelper.GetOrCreateFolder(
                    Session,
                    folderSegments[i],
                    EntityType.TagFolder,
                    parent,
                    Author,
                    Owner);
                FolderCache[currentKey] = parent;
            }

            return parent;
        }

        /// <summary>
        /// For a tag that represents a kind of value and has a parent, the folder goes to the
        /// parent category instead of the value. In either case an existing folder is never
        /// overwritten.
        /// </summary>
        private static void AssignFolderToTag(Tag tag, Folder folder)
        {
            if (tag == null || folder == null)
            {
                return;
            }

            if (tag.RepresentKindOfValue() && tag.Parent != null)
            {
                if (tag.Parent.Folder == null)
                {
                    tag.Parent.Folder = folder;
                }
            }
            else if (tag.Folder == null)
            {
                tag.Folder = folder;
            }
        }

        /// <summary>
        /// Splits on '/' unless it is preceded by two backslash characters. Escapes stay in the
        /// segment text for the unescape methods to handle. Empty input gives one empty segment,
        /// and "a/" gives ["a", ""].
        /// </summary>
        private static List<string> SplitFullNameIntoSegments(string fullName)
        {
            var segments = new List<string>();
            if (string.IsNullOrEmpty(fullName))
            {
                segments.Add(string.Empty);
                return segments;
            }

            int start = 0;
            for (int i = 0; i < fullName.Length; i++)
            {
                if (fullName[i] == '/')
                {
                    var isEscaped = i >= 2 && fullName[i - 1] == '\\' && fullName[i - 2] == '\\';
                    if (!isEscaped)
                    {
                        segments.Add(fullName.Substring(start, i - start));
                        start = i + 1;
                    }
                }
            }

            segments.Add(fullName.Substring(start));
            return segments;
        }

        /// <summary>
        /// Turns both "\\/" and "\\:" into the literal character and keeps any other backslash as
        /// it is. Used for folder names, which need no colon placeholder.
        /// </summary>
        private static string UnescapeSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment) || segment.IndexOf('\\') == -1)
            {
                return segment;
            }

            var builder = new System.Text.StringBuilder(segment.Length);
            for (int i = 0; i < segment.Length; i++)
            {
                if (i + 2 < segment.Length && segment[i] == '\\' && segment[i + 1] == '\\')
                {
                    char c = segment[i + 2];
                    if (c == '/' || c == ':')
                    {
                        builder.Append(c);
                        i += 2;
                        continue;
                    }
                }

                builder.Append(segment[i]);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Like UnescapeSegment, except that an escaped colon becomes EscapedColonPlaceholder, so
        /// it cannot act as a category separator later.
        /// </summary>
        private static string UnescapeCodeNameSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment) || segment.IndexOf('\\') == -1)
            {
                return segment;
            }

            var builder = new System.Text.StringBuilder(segment.Length);
            for (int i = 0; i < segment.Length; i++)
            {
                if (i + 2 < segment.Length && segment[i] == '\\' && segment[i + 1] == '\\')
                {
                    char c = segment[i + 2];
                    if (c == '/')
                    {
                        builder.Append('/');
                        i += 2;
                        continue;
                    }

                    if (c == ':')
                    {
                        builder.Append(EscapedColonPlaceholder);
                        i += 2;
                        continue;
                    }
                }

                builder.Append(segment[i]);
            }

            return builder.ToString();
        }

        private static string RestoreEscapedColons(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOf(EscapedColonPlaceholder) == -1)
            {
                return name;
            }

            return name.Replace(EscapedColonPlaceholder, ':');
        }

        /// <summary>
        /// Gets or creates the category, accepting an existing independent or category tag, and
        /// converts it to Category if it is not one. It then gets or creates the value under it.
        /// wasCreated reports only on the value tag; when the category cannot be obtained, it is
        /// false and null is returned.
        /// </summary>
        private Tag CreateCategoryValueTag(string categoryName, string valueName, Folder folder, out bool wasCreated)
        {
            TagHelper categoryHelper = folder != null
                ? TagHelper.ForFolder(Session, categoryName, folder, TagType.Normal, TagTypes.Codes,
                    EffectiveType.Category, EffectiveTypes.Independents | EffectiveTypes.Categories, true, true)
                : new TagHelper(Session, categoryName, null, TagType.Normal, TagTypes.Codes,
                    EffectiveType.Category, EffectiveTypes.Independents | EffectiveTypes.Categories, true, true);

            var category = categoryHelper.GetOrCreateTag(Author, Owner);
            if (category == null)
            {
                wasCreated = false;
                return null;
            }

            if (category.EffectiveType != EffectiveType.Category)
            {
                category.ChangeEffectiveType(EffectiveType.Category);
            }

            TagHelper helper = new TagHelper(Session, valueName, category,
                TagType.Normal, TagTypes.Codes, EffectiveType.CategoryValue, EffectiveTypes.CategoryValues, true, true);

            return helper.GetOrCreateTag(Author, Owner, out wasCreated);
        }
    }
}
