/*
 * Creates codes by prompting for names and then running an action, and supports building a
 * category around selected tags. CreateCodes and AddCodes each build an action and let an optional
 * initializer adjust it. They then pass a validation service and the parent tag to a prompt
 * delegate and run the action in a UI work unit with the names entered. For a category made from a
 * selection, CreateCategoryWithSelectionInitializer picks the parent and folder before the prompt.
 * CreateCategoryWithSelectionPostProcessor then moves the selected tags under the new category
 * inside the same work unit.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Tags;

public static class TagHelper
{
    public static IReadOnlyList<Tag> CreateCodes(ProjectSession session,
        IBasicUiService uiService,
        Func<CreateFreeCodesValidationService, Tag, string[]> promptEnterCodesDelegate,
        Action<CreateFreeCodesAction>? commandInitializer = null,
        Action<WorkUnit, IReadOnlyList<Tag>>? postProcessor = null)
    {
        CreateFreeCodesAction createCodesAction = new(session);

        commandInitializer?.Invoke(createCodesAction);

        CreateFreeCodesValidationService validationService = new(createCodesAction);
        string[]? codeNames = promptEnterCodesDelegate(validationService, createCodesAction.ParentTag!);

        // A null result from the prompt ends the call with an empty list, and nothing is executed.
        if (codeNames is null)
        {
            return new List<Tag>();
        }

        createCodesAction.CodeNames = codeNames;

        // Stays empty unless the work delegate runs and assigns the action's result.
        IReadOnlyList<Tag> newCodes = Array.Empty<Tag>();

        UiString caption = CreateCaption(codeNames.Length);

        uiService.ExecuteWork(false, caption, workUnit =>
        {
            newCodes = createCodesAction.Execute(workUnit);

            // The post-processor sees the new codes in the same work unit in which they were
            // created.
            postProcessor?.Invoke(workUnit, newCodes);

            return WorkUnit.WorkOutcome.Success;
        });

        return newCodes;
    }

    public static IReadOnlyList<Tag> AddCodes(ProjectSession session,
        IBasicUiService uiService,
        Tag parent,
        Func<AddCodeValidationService, Tag, string[]> promptEnterCodesDelegate,
        Action<AddCodeAction>? commandInitializer = null)
    {
        AddCodeAction createCodesAction = new(session, parent);

        commandInitializer?.Invoke(createCodesAction);

        // Unlike CreateCodes, validation is built from the parent and session rather than from the
        // action, and no post-processor runs.
        AddCodeValidationService validationService = new(parent, session);
        string[]? codeNames = promptEnterCodesDelegate(validationService, createCodesAction.ParentTag!);

        if (codeNames is null)
        {
            return new List<Tag>();
        }

        createCodesAction.CodeNames = codeNames;

        IReadOnlyList<Tag> newCodes = Array.Empty<Tag>();

        UiString caption = CreateAddCodeCaption(codeNames.Length);

        uiService.ExecuteWork(false, caption, workUnit =>
        {
            newCodes = createCodesAction.Execute(workUnit);

            return WorkUnit.WorkOutcome.Success;
        });

        return newCodes;
    }

    /// <summary>
    /// The checker initializer for the 'Create Code' dialog for
    /// creating a category for a given collection of selected tags.
    /// </summary>
    /// <param name="session">Project session</param>
    /// <param name="action">New code action</param>
    /// <param name="selectedItems">Currently selected tags</param>
    public static void CreateCategoryWithSelectionInitializer(ProjectSession session, CreateFreeCodesAction action, IEnumerable<Tag> selectedItems)
    {
        // A null selection is treated as empty, which gives no parent and the project's tag
        // folder.
        Tag[] selectedTags = (selectedItems ?? Array.Empty<Tag>()).ToArray();

        // The parent is the deepest ancestor shared by the selected tags' parents. For example,
        // parents B (chain A, B) and C (chain A, C) give A.
        Tag? parent = FindCommonParent(selectedTags);

        // Only the first selected tag's folder counts, with the project's tag folder as the
        // fallback.
        Folder? folder = FindFolder(session, selectedTags);

        action.EffectiveType = EffectiveType.Global;
        action.ParentTag = parent;
        action.Folder = folder;
    }

    /// <summary>
    /// The post processor for the 'Create Code' dialog for making
    /// a category around a given collection of selected tags.
    /// </summary>
    /// <remarks>
    /// At this point, the tag selection is already made. So
    /// <paramref name="categories"/> only has the new category tag.
    /// <paramref name="selectedItems"/> is the tags to make subchildren
    /// of the categories.
    /// </remarks>
    /// <param name="session">Project session</param>
    /// <param name="wu">Background worker unit</param>
    /// <param name="categories">New category tag</param>
    /// <param name="selectedItems">Currently selected tags</param>
    public static void CreateCategoryWithSelectionPostProcessor(ProjectSession session, WorkUnit wu, IReadOnlyList<Tag> categories, IEnumerable<Tag> selectedItems)
    {
        Tag? category = categories.FirstOrDefault();

        if (category != null)
        {
            // Works on a copy, so tags can be dropped without changing the caller's collection.
            List<Tag> origTags = new(selectedItems ?? Array.Empty<Tag>());
            ReparentTagsAction reparentTagsAction = new(session, origTags, category);

            if (!reparentTagsAction.IsValid(wu))
            {
                // Errors are copied to an array before origTags is changed. Each child whose new
                // parent is invalid is dropped, and the rest are checked again.
                foreach (ValidationError error in reparentTagsAction.GetValidationErrors(wu).ToArray())
                {
                    if (error is InvalidTagParentError invalidParentsError)
                    {
                        origTags.Remove(invalidParentsError.Child);
                    }
                }

                // If every tag was dropped, or the remaining set is still invalid, no tag is
                // moved.
                if (origTags.Count == 0)
                {
                    return;
                }

                reparentTagsAction.Tags = origTags;

                if (!reparentTagsAction.IsValid(wu))
                {
                    return;
                }
            }

            reparentTagsAction.Execute(wu);
        }
    }

    private static Tag? FindCommonParent(Tag[] tags)
    {
        if (tags.Length == 0)
        {
            return null;
        }

        Tag? commonTag = tags[0].Parent;

        for (int i = 1; i < tags.Length; i++)
        {
            // A top-level tag has a null parent, whose empty chain makes the common parent null
            // for the whole selection.
            commonTag = FindCommonParent(commonTag, tags[i].Parent);
        }

        return commonTag;
    }

    private static Folder? FindFolder(ProjectSession session, Tag[] tags)
    {
        if (tags.Length == 0)
        {
            return session.Project.TagFolder;
        }

        Tag tag = tags[0];
        return tag.Folder ?? session.Project.TagFolder;
    }

    private static Tag? FindCommonParent(Tag? parent1, Tag? parent2)
    {
        Tag? result = null;

        List<Tag>? tags1 = GetAncestorChain(parent1);
        List<Tag>? tags2 = GetAncestorChain(parent2);

        // Chains run from the root, so the last index where both agree is the deepest shared
        // ancestor.
        for (int i = 0; i < Math.Min(tags1.Count, tags2.Count); i++)
        {
            if (tags1[i] != tags2[i])
            {
                break;
            }

            result = tags1[i];
        }

        return result;
    }

    private static List<Tag> GetAncestorChain(Tag? tag)
    {
        List<Tag>? tagChain = new();

        for (; tag != null; tag = tag.Parent)
        {
            tagChain.Add(tag);
        }

        // Reverses the list from tag-to-root into root-to-tag order; a null tag yields an empty
        // list.
        tagChain.Reverse();

        return tagChain;
    }

    private static UiString CreateCaption(int codeCount)
    {
        // A count of 0 or 1 gets the singular caption.
        return codeCount > 1 ? UiStrings.Global__Create_Codes.UiString() : UiStrings.Global__Create_Code.UiString();
    }

    private static UiString CreateAddCodeCaption(int codeCount)
    {
        return codeCount > 1 ? UiStrings.Global__Create_Subcodes.UiString() : UiStrings.TagHelper__Create_Subcode.UiString();
    }
}
