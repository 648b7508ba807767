/*
 * Maps a model type to a display label, mostly plural, such as "Codes" for Tag or "Network Groups"
 * for NetworkViewGroup. Each check tests the given Type for exact equality, so a subclass does not
 * inherit its base's label: it gets one only if it has its own line, and otherwise gets its bare
 * Name. A null type yields an empty string rather than throwing.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;

namespace RENVETIX.ElsaTia.Model.Core.Diagnostics
{
    public static class NameResolver
    {
        /// <summary>
        /// Because every check uses == on Type objects, their order changes no result.
        /// DocumentGroup maps to "Document Groups" even though Group is tested on the line before
        /// it. A type from another namespace that shares a short name with a listed type does not
        /// match.
        /// </summary>
        public static string GetName(Type type)
        {
            if (type == typeof(ProjectLibraryObject)) return "Project Objects";
            if (type == typeof(FilterComponent)) return "Filter Components";
            // typeof(FilterComponent<>) is the open generic definition, so only that definition
            // itself matches here. Any closed constructed type of it is not equal to it and falls
            // through to the last line, where its Name carries the arity suffix, e.g.
            // "FilterComponent`1".
            if (type == typeof(FilterComponent<>)) return "Filter Components";
            if (type == typeof(PackedTerm)) return "Query Terms";
            if (type == typeof(Word)) return "Words";
            if (type == typeof(WordList)) return "Word Lists";
            if (type == typeof(Content)) return "Contents";
            if (type == typeof(MediaContentAttachment)) return "Document Images";
            if (type == typeof(MediaContentChild)) return "Document Content References";
            if (type == typeof(MediaContentHandle)) return "Document Content Data";
            if (type == typeof(MediaLink)) return "MediaLink";
            if (type == typeof(MediaSource)) return "MediaSource";
            if (type == typeof(Location)) return "Locations";
            if (type == typeof(CameraLocation)) return "Camera Locations";
            if (type == typeof(GraphicLocation)) return "Graphic Locations";
            if (type == typeof(MultimediaLocation)) return "Multimedia Locations";
            if (type == typeof(PDFLocation)) return "PDF Location";
            if (type == typeof(PDFGraphicLocation)) return "PDF Graphic Locations";
            if (type == typeof(PDFTextLocation)) return "PDF Text Locations";
            if (type == typeof(TextLocation)) return "Text Location";
            if (type == typeof(JunctionEntity)) return "JunctionEntity";
            if (type == typeof(DocumentGroupDocument)) return "Document Group Contents";
            if (type == typeof(MemoGroupMemo)) return "Memo Group Contents";
            if (type == typeof(NetworkViewGroupNetworkView)) return "Network Group Contents";
            if (type == typeof(RelationTypeGroupRelationType)) return "Relation Type Group Contents";
            if (type == typeof(TagGroupTag)) return "Code Group Contents";
            if (type == typeof(ChangeLog)) return "Change Logs";
            if (type == typeof(ChangeLogEntry)) return "Change Logs Entries";
            if (type == typeof(Entity)) return "Entities";
            if (type == typeof(TranscriptExtension)) return "Transcripts";
            if (type == typeof(SynchroPoint)) return "Transcript Contents";
            if (type == typeof(Tag)) return "Codes";
            if (type == typeof(Project)) return "Projects";
            if (type == typeof(Link)) return "Links";
            if (type == typeof(Document)) return "Documents";
            if (type == typeof(Memo)) return "Memos";
            if (type == typeof(Quotation)) return "Quotations";
            if (type == typeof(ColorDefinition)) return "Color Definitions";
            if (type == typeof(Comment)) return "Comment Contents";
            if (type == typeof(Layer)) return "Layers";
            if (type == typeof(Medium)) return "Document Contents";
            if (type == typeof(MemoType)) return "Memo Types";
            if (type == typeof(NetworkView)) return "Networks";
            if (type == typeof(RelationType)) return "Relation Types";
            if (type == typeof(User)) return "Users";
            if (type == typeof(Group)) return "Groups";
            if (type == typeof(DocumentGroup)) return "Document Groups";
            if (type == typeof(MemoGroup)) return "Memo Groups";
            if (type == typeof(NetworkViewGroup)) return "Network Groups";
            if (type == typeof(RelationTypeGroup)) return "Relation Type Groups";
            if (type == typeof(TagGroup)) return "Code Groups";
            if (type == typeof(NetworkViewNode)) return "Network Nodes";

            // This is the fallback for every unlisted type. Name is the short type name without
            // its namespace, so typeof(string) gives "String". The null-conditional and coalescing
            // operators turn a null type into String.Empty.
            return type?.Name ?? String.Empty;
        }
    }
}
