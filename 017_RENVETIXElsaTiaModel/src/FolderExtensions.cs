/*
 * Builds slash-separated display paths for documents, memos, network views, tags and folders. It
 * walks each item's folder chain from the innermost folder up to a technical root folder, leaving
 * that root out, then reverses the list so the outermost folder comes first. The entity overloads
 * pass a name and a starting folder to CreateFullName, while folders and category or variable
 * value tags build their own segment lists the same way. Every name passes through
 * EscapePathSegment, which marks slashes and colons only when escapeSlash is set. A null entity
 * yields an empty string.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model
{
    public static class FolderExtensions
    {
        public static string GetFullName(this Document document, bool escapeSlash = false)
        {
            return CreateFullName(document?.Name, document?.Folder, escapeSlash);
        }

        public static string GetNumberedFullName(this Document document, bool escapeSlash = false)
        {
            // Example: Number 3 and Name "Interview" in folder "A" give "A/D3: Interview". A null
            // Name still yields the "D3: " prefix, so only a null document gives an empty string.
            const string number = "D{0}: {1}";
            var numberedName = string.Empty;
            if (document != null)
            {
                numberedName = string.Format(number, document.Number, document.Name);
            }

            return CreateFullName(numberedName, document?.Folder, escapeSlash);
        }

        public static string GetFullName(this Memo memo, bool escapeSlash = false)
        {
            return CreateFullName(memo?.Name, memo?.Folder, escapeSlash);
        }

        public static string GetFullName(this NetworkView networkView, bool escapeSlash = false)
        {
            return CreateFullName(networkView?.Name, networkView?.Folder, escapeSlash);
        }

        public static string GetFullName(this Tag tag, bool escapeSlash = false)
        {
            if (tag == null)
            {
                return string.Empty;
            }

            // Category and variable values are named "Parent: LocalName" and placed in the parent
            // tag's folder chain. A value without a parent yields an empty string because the
            // segment list stays empty.
            if (tag.EffectiveType == EffectiveType.CategoryValue ||
                tag.EffectiveType == EffectiveType.VariableValue)
            {
                var segments = new List<string>();

                if (tag.Parent != null)
                {
                    // This walk goes from the innermost folder outward and is then reversed, so the
                    // folders appear outermost first, like the other paths.
                    for (Folder folder = tag.Parent.Folder; folder != null && !IsTechnicalRootFolder(folder); folder = folder.Folder)
                    {
                        segments.Add(EscapePathSegment(folder.Name, escapeSlash));
                    }

                    segments.Reverse();

                    var escapedParentName = EscapePathSegment(tag.Parent.Name, escapeSlash);
                    var escapedLocalName = EscapePathSegment(tag.LocalName, escapeSlash);
                    segments.Add($"{escapedParentName}: {escapedLocalName}");
                }

                return string.Join("/".NlsNeutral(), segments);
            }

            // Other tags take the folder of the nearest tag, itself or an ancestor, that has one,
            // so a child tag without its own folder is listed under its parent's folder.
            return CreateFullName(tag?.Name, GetContainingFolder(tag), escapeSlash);
        }

        public static string GetFullName(this Folder folder, bool escapeSlash = false)
        {
            if (folder == null)
            {
                return string.Empty;
            }

            var path = new List<string>();

            // The walk starts with the folder itself, so passing a technical root folder directly
            // yields an empty string.
            for (Folder currentFolder = folder; currentFolder != null && !IsTechnicalRootFolder(currentFolder); currentFolder = currentFolder.Folder)
            {
                path.Add(EscapePathSegment(currentFolder.Name, escapeSlash));
            }

            path.Reverse();
            return string.Join("/".NlsNeutral(), path);
        }

        private static string CreateFullName(string entityName, Folder folder, bool escapeSlash)
        {
            // A null or empty name returns before any folder walk, and a null folder gives just
            // the escaped name.
            if (string.IsNullOrEmpty(entityName))
            {
                return string.Empty;
            }

            var path = new List<string>();

            for (Folder currentFolder = folder; currentFolder != null && !IsTechnicalRootFolder(currentFolder); currentFolder = currentFolder.Folder)
            {
                path.Add(EscapePathSegment(currentFolder.Name, escapeSlash));
            }

            path.Reverse();
            path.Add(EscapePathSegment(entityName, escapeSlash));
            return string.Join("/".NlsNeutral(), path);
        }

        private static Folder GetContainingFolder(Tag tag)
        {
            // Returns the first Folder found while walking from the tag up through its parents, or
            // null when none of them has one.
            for (Tag currentTag = tag; currentTag != null; currentTag = currentTag.Parent)
            {
                if (currentTag.Folder != null)
                {
                    return currentTag.Folder;
                }
            }

            return null;
        }

        private static bool IsTechnicalRootFolder(Folder folder)
        {
            // The walks stop at the first of these fixed IDs, leaving that folder and every folder
            // above it out of the path.
            return folder != null &&
                (folder.Id == Folder.DocumentFolderId ||
                 folder.Id == Folder.TagFolderId ||
                 folder.Id == Folder.MemoFolderId ||
                 folder.Id == Folder.NetworkFolderId);
        }

        private static string EscapePathSegment(string value, bool escapeSlash)
        {
            if (string.IsNullOrEmpty(value) || !escapeSlash)
            {
                return value ?? string.Empty;
            }

            // Example with escapeSlash set: "a/b:c" becomes a\\/b\\:c, each slash and colon
            // preceded by two backslashes. A null value has already returned an empty string
            // above.
            return value.Replace("/".NlsNeutral(), "\\\\/".NlsNeutral()).Replace(":".NlsNeutral(), "\\\\:".NlsNeutral());
        }
    }
}
