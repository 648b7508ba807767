/*
 * Decides, property by property, whether an entity from an imported project differs from its
 * counterpart in the master project during a merge. Each method first settles the null cases,
 * where both missing means equal and one missing means different. It then compares by Id, by
 * name-like properties, or by media content handles. Document and memo content counts as equal
 * despite different media when both sources' text documents, fetched from their own project
 * sessions, carry the same content identifier or matching version Ids.
 * ContentIsDirectlyBasedOnTheSameAHtmlConvertion makes that decision.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
    public class MergeCompareHelper
    {
        public bool IsColorDefinitionDifferent(Entity master, Entity import)
        {
            ColorDefinition masterColor = null;
            if(master.ColorDefinition != null)
            {
                masterColor = master.ColorDefinition;
            }
            
            ColorDefinition importColor = null;
            if(import.ColorDefinition != null)
            {
                importColor = import.ColorDefinition;
            }

            if(masterColor == null && importColor == null)
            {
                return false;
            }

            if(masterColor == null || importColor == null)
            {
                return true;
            }
            
            // A differing Id is not enough: a definition with equal Name and ForegroundRgb also
            // counts as the same, and no other color properties are compared.
            if(masterColor.Id == importColor.Id)
            {
                return false;
            }

            if(masterColor.Name == importColor.Name && masterColor.ForegroundRgb == importColor.ForegroundRgb)
            {
                return false;
            }

            return true;
        }

        public bool IsCommentDifferent(Entity master, Entity import, bool overrideProperties)
        {
            Comment importComment = import.Comment;
            Comment masterComment = master.Comment;

            if(importComment == null && masterComment == null)
            {
                return false;
            }
            if(importComment == null)
            {
                return true;
            }
            if (masterComment == null)
            {
                return true;
            }
            // Content is compared only when overrideProperties is set; with it unset, two present
            // comments are reported as equal whatever they hold.
            if (overrideProperties)
            {
                MediaContentHandle importCommentHandle = importComment.Medium.CurrentContentHandle;
                return !masterComment.Medium.CurrentContentHandle.DescribesSameContentAs(importCommentHandle);
            }
            return false;
        }

        public bool IsContentDifferent(Medium master, Medium import)
        {
            if(import == null && master == null)
            {
                return false;
            }
            if(import == null || master == null)
            {
                return true;
            }
            
            MediaContentHandle masterContent = master.CurrentContentHandle;
            MediaContentHandle importContent = import.CurrentContentHandle;

            // Two media without a current content handle count as equal; when only one has a
            // handle, they differ.
            if (masterContent == null && importContent == null)
            {
                return false;
            }

            if (masterContent == null || importContent == null)
            {
                return true;
            }
            return !masterContent.DescribesSameContentAs(importContent);
        }

        public bool RefersDifferentDocumentContent(Document master, ProjectSession masterSession, Document import, ProjectSession importSession)
        {
            // Different media content still counts as equal when both sources stem from the same
            // conversion, and only then do the transcript checks run.
            if (IsContentDifferent(master.Medium, import.Medium) &&
                !ContentIsDirectlyBasedOnTheSameAHtmlConvertion(master, masterSession, import, importSession))
            {
                return true;
            }

            if (!master.IsTranscript && !import.IsTranscript)
            {
                return false;
            }

            // Exactly one side is a transcript, so they differ.
            if ((master.IsTranscript && !import.IsTranscript) || (!master.IsTranscript && import.IsTranscript))
            {
                return true;
            }

            // Both are transcripts, so the multimedia media behind them decide.
            if (IsContentDifferent(master.TranscriptExtension.MultimediaMedium, import.TranscriptExtension.MultimediaMedium))
            {
                return true;
            }

            return false;
        }

        public bool RefersDifferentMemoContent(Memo master, ProjectSession masterSession, Memo import, ProjectSession importSession)
        {
            if (IsContentDifferent(master.Medium, import.Medium) &&
                !ContentIsDirectlyBasedOnTheSameAHtmlConvertion(master, masterSession, import, importSession))
            {
                return true;
            }
            return false;
        }

        private bool ContentIsDirectlyBasedOnTheSameAHtmlConvertion(Source master, ProjectSession masterSession, Source import, ProjectSession importSession)
        {
            // Formatted the same way as the version strings below, so that a version can be
            // compared with the empty Guid as text.
            string emptyId = Guid.Empty.ToString("D");
            string masterVersion;
            string masterIdentifier = GetV8ContentIdentifier(master, masterSession, out masterVersion);

            // Without a text document both strings are empty, so no shared conversion can be
            // claimed.
            if (string.IsNullOrEmpty(masterIdentifier) && string.IsNullOrEmpty(masterVersion))
            {
                return false;
            }

            string importVersion = string.Empty;
            string importIdentifier = GetV8ContentIdentifier(import, importSession, out importVersion);
            if (string.IsNullOrEmpty(importIdentifier) && string.IsNullOrEmpty(importVersion))
            {
                return false;
            }

            // Both identifiers are missing, so the versions must match; if they do, the equality
            // check below returns true.
            if (string.IsNullOrEmpty(masterIdentifier) && string.IsNullOrEmpty(importIdentifier) && !masterVersion.Equals(importVersion))
            {
                return false;
            }

            // Both identifiers are present, so they must be equal.
            if (!string.IsNullOrEmpty(masterIdentifier) && !string.IsNullOrEmpty(importIdentifier) && !masterIdentifier.Equals(importIdentifier))
            {
                return false;
            }

            if (masterIdentifier.Equals(importIdentifier))
            {
                return true;
            }

            // Exactly one identifier is present here. Example: the master has an identifier, the
            // import has none, and the import version equals emptyId, which gives true; any other
            // import version falls through to false.
            if (!string.IsNullOrEmpty(masterIdentifier) && importVersion.Equals(emptyId))
            {
                return true;
            }
            if (masterVersion.Equals(emptyId) && !string.IsNullOrEmpty(importIdentifier))
            {
                return true;
            }
            return false;
        }

        private string GetV8ContentIdentifier(Source source, ProjectSession session, out string version)
        {
            // The text document comes from each side's own session; when it is absent, both the
            // identifier and the version are empty.
            RENVETIX.ElsaTia.Common.Text.Analytics.Document contentDocument = session.GetTextDocument(source);
            if (contentDocument == null)
            {
                version = string.Empty;
                return string.Empty;
            }

            // The version is set before meta information is checked, so a document without the
            // identifier still returns its version.
            version = contentDocument.VersionId.ToString("D");

            if (contentDocument.MetaInformation == null)
            {
                return string.Empty;
            }

            // When no entry has the key, the default entry has no Key, and the next check treats
            // that as absent.
            var identifier = contentDocument.MetaInformation.FirstOrDefault(p => p.Key.Equals("ATLASti.AhtmlContentIdentifier"));
            if (string.IsNullOrEmpty(identifier.Key))
            {
                return string.Empty;
            }

            return identifier.Value;
        }

        public bool IsSameRelation(RelationType master, RelationType import)
        {
            // The same Id, or the same Category and Name, means the same relation type.
            if (master.Id == import.Id)
            {
                return true;
            }
            if (master.Category == import.Category && master.Name == import.Name)
            {
                return true;
            }
            return false;
        }

        public bool IsLocationDifferent(QuotationLocation.Location master, QuotationLocation.Location import)
        {
            return !master.LocationEquals(import);
        }

        public bool IsUserDifferent(User master, User import)
        {
            if(master == null && import == null)
            {
                return false;
            }

            if(master == null || import == null)
            {
                return true;
            }
            
            // Counts as different only when both the Id and the ordinally compared Name differ.
            // Example: different Ids and Names "A" and "A" give false.
            return !master.Id.Equals(import.Id) && !master.Name.Equals(import.Name, StringComparison.Ordinal);
        }
    }
}
