/*
 * Turns merge conflicts into the display strings and CSS class names shown in a merge result
 * table. CreateMergeProperty is the main path: it calls GetTermsAndStyles, which builds each
 * side's value text with CreateConflictDataTerm and each side's cell class with
 * DetermineTableCellStyle, and then builds a MergedProperty, whose constructor gets the row label
 * from CreateConflictTerm on a fresh helper. The class has no fields, so every call depends only
 * on its arguments and instances are interchangeable. Its methods take MergeConflictType and an
 * entity per side, with overloads that unpack a MergeConflict.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Security.Cryptography;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>Holds functionality and all string information for the merge result panel.</summary>
    public class MergeResultHelper
    {
        /// <summary>Create the term for property conflicts.</summary>
        /// <param name="type">Type of conflict.</param>
        /// <returns>Localised string term.</returns>
        public string CreateConflictTerm(MergeConflictType type)
        {
            // Starts empty, so any MergeConflictType value without a case here (for example
            // Background or Foreground are not listed) yields an empty label.
            string term = string.Empty;
            switch (type)
            {
                case MergeConflictType.Id:
                    // Id conflicts get their own label rather than a property name.
                    term = UiStrings.MergeResultHelper__Same_Name;
                    break;
                case MergeConflictType.Name:
                    term = UiStrings.Global__Name;
                    break;
                case MergeConflictType.Color:
                    term = UiStrings.Global__Color_Definition;
                    break;
                case MergeConflictType.Comment:
                    term = UiStrings.Global__Comment;
                    break;
                case MergeConflictType.Author:
                    term = UiStrings.Global__Author;
                    break;
                case MergeConflictType.Owner:
                    term = UiStrings.Global__Owner;
                    break;
                case MergeConflictType.Content:
                    term = UiStrings.Global__Content;
                    break;
                case MergeConflictType.Number:
                    term = UiStrings.Global__Numbering;
                    break;
                case MergeConflictType.Location:
                    term = UiStrings.Global__Location;
                    break;
                case MergeConflictType.Query:
                    term = UiStrings.MergeResultHelper__Query_Term;
                    break;
                case MergeConflictType.Relation:
                    term = UiStrings.Global__Relation;
                    break;
                case MergeConflictType.LineStyle:
                    term = UiStrings.Global__Line_Style;
                    break;
                case MergeConflictType.Category:
                    term = UiStrings.MergeResultHelper__Relation_Category;
                    break;
                case MergeConflictType.Symmetric:
                    term = UiStrings.Global__Symmetric;
                    break;
                case MergeConflictType.Source:
                    term = UiStrings.Global__Link_Source;
                    break;
                case MergeConflictType.Target:
                    term = UiStrings.Global__Link_Target;
                    break;
                case MergeConflictType.Order:
                    term = UiStrings.MergeResultHelper__Layout_Order;
                    break;
                case MergeConflictType.Position:
                    term = UiStrings.MergeResultHelper__Layout_Position;
                    break;
                case MergeConflictType.Extent:
                    term = UiStrings.MergeResultHelper__Layout_Extent;
                    break;
                case MergeConflictType.Background:
                    term = UiStrings.Global__Background_Color;
                    break;
                case MergeConflictType.Foreground:
                    term = UiStrings.MergeResultHelper__Foreground_Color;
                    break;
                case MergeConflictType.ListType:
                    term = UiStrings.MergeResultHelper__List_Type;
                    break;
                case MergeConflictType.TagType:
                    term = UiStrings.MergeResultHelper__Code_Type;
                    break;
                case MergeConflictType.TagParent:
                    term = UiStrings.MergeResultHelper__Contained_in;
                    break;
                case MergeConflictType.SynchroPoint:
                    term = UiStrings.MergeResultHelper__Synchronization_Points.UiString();
                    break;
                case MergeConflictType.FolderParent:
                    // FolderParent reuses the same "contained in" label as TagParent, so tag and
                    // folder parent conflicts read alike.
                    term = UiStrings.MergeResultHelper__Contained_in;
                    break;
            }
            return term;
        }

        /// <summary>Create the term to display the conflict in a merge result.</summary>
        /// <param name="type">Type of conflict.</param>
        /// <param name="libraryObject">Value of conflict entity.</param>
        /// <returns>Localised string term.</returns>
        public string CreateConflictDataTerm(MergeConflictType type, ProjectLibraryObject libraryObject)
        {
            // Starts empty and is returned unchanged for conflict types without a case and
            // whenever a guarded cast below fails.
            string dataTerm = UiString.Empty;

            switch (type)
            {
                case MergeConflictType.Id:
                    // Id and Name both go through ConflictName with the type; the type only
                    // changes the result for quotations (Name gives DisplayName, Id gives
                    // DisplayNumber).
                    dataTerm = ConflictName(libraryObject, type);
                    break;
                case MergeConflictType.Name:
                    dataTerm = ConflictName(libraryObject, type);
                    break;
                case MergeConflictType.Author:
                    // The cast result is dereferenced directly, so callers must pass an Entity for
                    // Author conflicts.
                    var authorEntity = libraryObject as Entity;
                    // An entity without an author shows the localised "None" text rather than an
                    // empty cell.
                    if (authorEntity.Author == null)
                        dataTerm = UiStrings.Global__None;
                    else
                        dataTerm = authorEntity.Author.Name;
                    break;
                case MergeConflictType.Owner:
                    var ownerEntity = libraryObject as Entity;
                    if (ownerEntity.Owner == null)
                        dataTerm = UiStrings.Global__None;
                    else
                        dataTerm = ownerEntity.Owner.Name;
                    break;
                case MergeConflictType.Number:
                    // Only quotations carry a number; any other object leaves the term empty.
                    var numQuotation = libraryObject as Quotation;
                    if (numQuotation != null)
                        dataTerm = numQuotation.Number.ToString();
                    break;
                case MergeConflictType.Comment:
                    // A word list's comment is shown as its text; for other entities only the
                    // presence of comments is shown, as a check or cross mark.
                    var list = libraryObject as WordList;
                    if (list == null)
                    {
                        var commentEntity = libraryObject as Entity;
                        if (commentEntity == null)
                            dataTerm = String.Empty;
                        else
                            dataTerm = commentEntity.HasComments ? "✓" : "❌";
                    }
                    else
                    {
                        dataTerm = list.Comment;
                    }
                    break;
                case MergeConflictType.Content:
                    var contentEntity = libraryObject as Entity;
                    // HasContent returns false for null, so an object that is not an Entity shows
                    // the cross mark.
                    dataTerm = HasContent(contentEntity) ? "✓" : "❌";
                    break;
                case MergeConflictType.Color:
                    var colorEntity = libraryObject as Entity;
                    // The colour definition's name is shown only when a definition exists and its
                    // name is non-empty; otherwise the cell stays empty.
                    if (colorEntity != null && colorEntity.ColorDefinition != null && 
                        !String.IsNullOrEmpty(colorEntity.ColorDefinition.Name))
                        dataTerm = colorEntity.ColorDefinition.Name;
                    break;
                case MergeConflictType.Relation:
                    var linkEntity = libraryObject as Link;
                    if (linkEntity != null)
                        dataTerm = linkEntity.RelationType.Name;
                    break;
                case MergeConflictType.Location:
                    var locQuotation = libraryObject as Quotation;
                    if (locQuotation != null)
                        dataTerm = CreateLocationTerm(locQuotation);
                    break;
                case MergeConflictType.Query:
                    // Query conflicts show a check mark on either side without reading any value;
                    // DetermineTableCellStyle likewise treats both sides as having content.
                    dataTerm = "✓";
                    break;
                case MergeConflictType.LineStyle:
                    var relType = libraryObject as RelationType;
                    if (relType != null)
                    {
                        // Any line style other than Solid is shown as dashed.
                        if (relType.LineStyle == RelationTypeDashStyle.Solid)
                            dataTerm = UiStrings.Global__Solid;
                        else
                            dataTerm = UiStrings.Global__Dashed;
                    }
                    break;
                case MergeConflictType.Category:
                    relType = libraryObject as RelationType;
                    if (relType != null)
                        dataTerm = relType.Category.ToString();
                    break;
                case MergeConflictType.Symmetric:
                    relType = libraryObject as RelationType;
                    // The cast result is dereferenced without a check, so callers must pass a
                    // RelationType for Symmetric conflicts.
                    if (relType.IsSymmetric)
                        dataTerm = UiStrings.Global__Symmetric;
                    else
                        dataTerm = UiStrings.Global__Asymmetric;
                    break;
                case MergeConflictType.Source:
                    linkEntity = libraryObject as Link;
                    if (linkEntity != null)
                        dataTerm = EntityTypeName(linkEntity.Source);
                    break;
                case MergeConflictType.Target:
                    linkEntity = libraryObject as Link;
                    if (linkEntity != null)
                        dataTerm = EntityTypeName(linkEntity.Target);
                    break;
                case MergeConflictType.Order:
                    var netNode = libraryObject as NetworkViewNode;
                    // Order, Position and Extent dereference the node directly, so the object must
                    // be a NetworkViewNode for these types.
                    dataTerm = netNode.Order.ToString();
                    break;
                case MergeConflictType.Position:
                    netNode = libraryObject as NetworkViewNode;
                    // Example: a node at X=120, Y=45 shows "120 x 45".
                    dataTerm = $"{netNode.Position.X} x {netNode.Position.Y}";
                    break;
                case MergeConflictType.Extent:
                    netNode = libraryObject as NetworkViewNode;
                    // A zero width and zero height means no explicit size and shows the "Default"
                    // text; a 0 x 30 extent still shows "0 x 30".
                    if (netNode.Extent.Width == 0 && netNode.Extent.Height == 0)
                        dataTerm = UiStrings.Global__Default;
                    else
                        dataTerm = $"{netNode.Extent.Width} x {netNode.Extent.Height}";
                    break;
                case MergeConflictType.ListType:
                    var wordList = libraryObject as WordList;
                    if (wordList == null)
                        dataTerm = String.Empty;
                    else if (wordList.ListType == WordListType.Stop)
                        dataTerm = UiStrings.Global__Stop_List;
                    else
                        dataTerm = UiStrings.Global__Go_List;
                    break;
                case MergeConflictType.TagType:
                    var tagEntity = libraryObject as Tag;
                    if (tagEntity == null)
                        dataTerm = String.Empty;
                    else
                        dataTerm = GetEffectiveTypeName(tagEntity);
                    break;
                case MergeConflictType.TagParent:
                    tagEntity = libraryObject as Tag;
                    // A tag without a parent, or a non-tag object, gives an empty cell.
                    if (tagEntity == null || tagEntity.Parent == null)
                        dataTerm = String.Empty;
                    else
                        dataTerm = tagEntity.Parent.LocalName;
                    break;
                case MergeConflictType.SynchroPoint:
                    var transcriptExt = libraryObject as TranscriptExtension;
                    // The value is the number of synchronisation points, e.g. 3 points give "3"; a
                    // non-transcript object yields "?" rather than an empty string.
                    dataTerm = transcriptExt?.SynchroPoints.Count.ToString() ?? "?";
                    break;
                case MergeConflictType.FolderParent:
                    var folderEntity = libraryObject as Folder;
                    // The object's own Folder property is its containing folder; an object with no
                    // containing folder shows an empty cell.
                    if (folderEntity == null || folderEntity.Folder == null)
                        dataTerm = String.Empty;
                    else
                        dataTerm = folderEntity.Folder.Name;
                    break;
            }
            return dataTerm;
        }

        /// <summary>Create name of an entity for the display in the merge result panel.</summary>
        /// <param name="libraryObject">Entity for display.</param>
        /// <param name="type">Type of conflict.</param>
        /// <returns>Localised string term.</returns>
        public string ConflictName(ProjectLibraryObject libraryObject, MergeConflictType type)
        {
            // The casts are tried in order and the first match wins, so an object that also passes
            // a later cast (such as the general Entity) is named by the earlier, more specific
            // rule.
            Quotation quotation = libraryObject as Quotation;
            if (quotation != null)
            {
                // Any type other than Name, in practice Id, shows the quotation's number instead
                // of its name.
                if (type == MergeConflictType.Name) return quotation.DisplayName;
                else return quotation.DisplayNumber;
            }
            Tag tag = libraryObject as Tag;
            if (tag != null) return tag.LocalName;

            WordList list = libraryObject as WordList;
            if (list != null) return list.Name;

            NetworkViewNode node = libraryObject as NetworkViewNode;
            // A network node is named after the entity it displays, so its Entity must be set.
            if (node != null) return node.Entity.Name;

            Entity entity = libraryObject as Entity;
            if (entity != null) return entity.Name;

            // Objects matching none of the casts get an empty name.
            return UiString.Empty;
        }

        /// <summary>Create a display term for an entity (mostly used for displaying link ends).</summary>
        /// <param name="linkEnd">An entity</param>
        /// <returns>Display term.</returns>
        public string EntityTypeName(Entity linkEnd)
        {
            // Quotations are labelled by their display number, not by their name.
            Quotation quotation = linkEnd as Quotation;
            if (quotation != null)
                return String.Format(UiStrings.Global__Quotation〳Colon〵_〳0〵, quotation.DisplayNumber);

            // Types without a case below keep this bare format and show just the name.
            string format = "{0}";
            string caption = linkEnd.Name;
            switch (linkEnd.EntityType)
            {
                case EntityType.Document:
                    format = UiStrings.Global__Document〳Colon〵_〳0〵;
                    break;
                case EntityType.Memo:
                    format = UiStrings.Global__Memo〳Colon〵_〳0〵;
                    break;
                case EntityType.Tag:
                    format = UiStrings.Global__Code〳Colon〵_〳0〵;
                    break;
                case EntityType.EntityGroup:
                    // Entity groups are told apart by their runtime type: document groups and tag
                    // groups (labelled as code groups) are checked first, and any other group is
                    // labelled a memo group.
                    if (linkEnd is DocumentGroup)
                        format = UiStrings.Global__Document_Group〳Colon〵_〳0〵;
                    else if (linkEnd is TagGroup)
                        format = UiStrings.Global__Code_Group〳Colon〵_〳0〵;
                    else format = UiStrings.Global__Memo_Group〳Colon〵_〳0〵;
                    break;
                case EntityType.Folder:
                    // The folder label is composed from the plain folder term plus ": {0}" instead
                    // of a single formatted resource.
                    format = UiStrings.Global__Folder + ": {0}";
                    break;
            }

            // Example: a document named "Interview 1" is formatted with the document-colon
            // resource, giving the localised "Document: Interview 1".
            return String.Format(format, caption);
        }

        /// <summary>
        /// Maps a tag's EffectiveType to its localised label; a value without a case yields an
        /// empty string.
        /// </summary>
        private string GetEffectiveTypeName(Tag tag)
        {
            var typeName = String.Empty;

            switch (tag.EffectiveType)
            {
                case EffectiveType.Code:
                    typeName = UiStrings.Global__Code;
                    break;
                case EffectiveType.CategoryCode:
                    typeName = UiStrings.MergeResultHelper__Category_Code;
                    break;
                case EffectiveType.Subcode:
                    typeName = UiStrings.MergeResultHelper__Subcode;
                    break;
                case EffectiveType.Variable:
                    typeName = UiStrings.MergeResultHelper__Variable;
                    break;
                case EffectiveType.VariableValue:
                    typeName = UiStrings.MergeResultHelper__Variable_Value;
                    break;
            }
            return typeName;
        }

        /// <summary>Create a term for the quotation location.</summary>
        /// <param name="quotation">Quotation for display.</param>
        /// <returns>Locatlised string term.</returns>
        public string CreateLocationTerm(Quotation quotation)
        {
            string term = UiString.Empty;
            Location location = quotation.Location;

            // A quotation without a location gives an empty term.
            if (location == null)
                return UiString.Empty;

            // Dispatch is on the exact runtime type name, so a subclass of one of these location
            // types has a different Name, falls into the default branch and yields an empty term.
            switch (location.GetType().Name)
            {
                case "CameraLocation":
                    var cLoc = location as CameraLocation;
                    if (cLoc != null)
                        term = $"{cLoc.Longitude}:{cLoc.Latitude}";
                    break;
                case "GraphicLocation":
                    var gLoc = location as GraphicLocation;
                    if (gLoc != null)
                    {
                        Rect rect = gLoc.Rectangle;
                        // System.Windows Rect edges; example: a Rect at 10,20 with size 100 by 50
                        // shows "10 x 20 - 110 x 70".
                        term = $"{rect.Left} x {rect.Top} - {rect.Right} x {rect.Bottom}";
                    }
                    break;
                case "MultimediaLocation":
                    var mLoc = location as MultimediaLocation;
                    if (mLoc != null)
                        term = $"{TimeSpanTerm(TimeSpan.FromMilliseconds(mLoc.Interval.FirstIndex))}:{TimeSpanTerm(TimeSpan.FromMilliseconds(mLoc.Interval.LastIndex))}";
                    break;
                case "PDFGraphicLocation":
                    var pGfxLoc = location as PDFGraphicLocation;
                    if (pGfxLoc != null)
                        term = string.Format("{0:0.00} x {1:0.00} - {2:0.00} x {3:0.00}", pGfxLoc.Rectangle.Left, pGfxLoc.Rectangle.Top, pGfxLoc.Rectangle.Right, pGfxLoc.Rectangle.Bottom);
                    break;
                case "PDFTextLocation":
                    var pTxtLoc = location as PDFTextLocation;
                    if (pTxtLoc != null)
                        return $"{pTxtLoc.FirstPage} - {pTxtLoc.FirstIndex}:{pTxtLoc.LastPage} - {pTxtLoc.LastIndex}";
                    break;
                case "TextLocation":
                    var txtLoc = location as TextLocation;
                    if (txtLoc != null)
                        return $"{txtLoc.NaturalRange.Start}:{txtLoc.NaturalRange.End}";
                    break;
                case "SurveyLocation":
                    var surLoc = location as SurveyLocation;
                    if (surLoc != null)
                        return $"{surLoc.FirstIndex}:{surLoc.LastIndex}";
                    break;
                default:
                    term = UiString.Empty;
                    break;
            }
            return term;
        }

        private string TimeSpanTerm(TimeSpan span)
        {
            // Shows hours, minutes, seconds and hundredths, each with at least two digits; days
            // are dropped because Hours runs 0 to 23. Example: 3,723,456 ms is 1 h 2 min 3 s 456
            // ms, which gives "01:02:03:45" (456 / 10 truncates to 45).
            return string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D2}", span.Hours, span.Minutes, span.Seconds, (int)Math.Truncate((double)span.Milliseconds / 10));
        }

        /// <summary>Determine the style of a cell.</summary>
        /// <param name="forMaster">Set true for master cell.</param>
        /// <param name="conflict">Conflicting property.</param>
        /// <param name="resolved">Resolution approach.</param>
        /// <returns>CSS class name.</returns>
        public string DetermineTableCellStyle(bool forMaster, MergeConflict conflict, ResolveType resolved)
        {
            // Unpacks the conflict's type and both entities into the full overload.
            return DetermineTableCellStyle(forMaster, conflict.ConflictType, conflict.MasterEntity, conflict.ImportEntity, resolved);
        }


        /// <summary>Determine the style of a cell</summary>
        /// <param name="forMaster">Set true for master cell.</param>
        /// <param name="masterEntity">Master entity.</param>
        /// <param name="importEntity">Import entity</param>
        /// <param name="conflict">Conflicting property.</param>
        /// <param name="resolved">Resolution approach.</param>
        /// <returns>CSS class name.</returns>
        public string DetermineTableCellStyle(bool forMaster, MergeConflictType conflict, ProjectLibraryObject masterEntity, ProjectLibraryObject importEntity, ResolveType resolved)
        {
            // master is true when the resolution keeps the master side; import is true for the
            // import cell, so the side favoured by the resolution gets a "merge" class and the
            // other side a "nomerge" class.
            var master = resolved == ResolveType.Keep;
            var import = !forMaster;

            // Word list rows always get "mergeLeft" on both cells, whatever the resolution.
            if (masterEntity is WordList) return "mergeLeft";

            // Comment, Content and Query are shown as check marks, so their cells are centred and
            // a side only gets "merge" if it actually has something; an empty favoured side hands
            // the mark to the other side when that one has content.
            if (conflict == MergeConflictType.Comment || conflict == MergeConflictType.Content || conflict == MergeConflictType.Query)
            {
                bool importContent = false;
                bool masterContent = false;

                if (conflict == MergeConflictType.Comment)
                {
                    // Both entities are cast and dereferenced without checks, so Comment conflicts
                    // need two Entities.
                    importContent = (importEntity as Entity).HasComments;
                    masterContent = (masterEntity as Entity).HasComments;
                }
                else if (conflict == MergeConflictType.Content)
                {
                    importContent = HasContent(importEntity as Entity);
                    masterContent = HasContent(masterEntity as Entity);
                }
                else {
                    // Query values count as present on both sides, so the style follows the
                    // resolution alone.
                    importContent = true;
                    masterContent = true;
                }

                // Example: with Keep, a master without comments and an import with comments, the
                // master cell gets "nomergeCenter" and the import cell "mergeCenter"; when neither
                // side has content both cells get "nomergeCenter". Other types fall through to the
                // Left classes, chosen by the resolution alone.
                if (master && masterContent && forMaster)
                    return "mergeCenter";
                else if (master && !masterContent && importContent && import)
                    return "mergeCenter";
                else if (!master && importContent && import)
                    return "mergeCenter";
                else if (!master && !importContent && masterContent && forMaster)
                    return "mergeCenter";
                else return "nomergeCenter";
            }

            else if (master && forMaster) return "mergeLeft";
            else if (!master && import) return "mergeLeft";
            else return "nomergeLeft";
        }

        /// <summary>Checks if a media contained by an entity has contents.</summary>
        /// <param name="entity">The entity.</param>
        /// <returns>True, if there are contents (a document has some text).</returns>
        public bool HasContent(Entity entity)
        {
            // A null entity counts as having no content.
            if (entity == null)
                return false;

            // Entities that are not media clients, or have no medium or content handle, count as
            // size 0; only a size above 0 counts as content.
            return ((entity as IMediaClient)?.Medium?.CurrentContentHandle?.ContentsSize ?? 0) > 0;
        }

        /// <summary>Create an instance for merges between properties.</summary>
        /// <param name="type">Type of conflicting property.</param>
        /// <param name="master">Entity to merge with (stays constant!).</param>
        /// <param name="import">Conflicting entity (merge result is this entity type).</param>
        /// <param name="resolve">Conflict resolution approach.</param>
        public MergedProperty CreateMergeProperty(MergeConflictType type, ProjectLibraryObject master, ProjectLibraryObject import, ResolveType resolve)
        {
            string masterStyle, importStyle, masterName, importName;
            // Fills both sides' values and classes in one call; the row label is added inside the
            // MergedProperty constructor through CreateConflictTerm.
            GetTermsAndStyles(type, master, import, resolve, out masterName, out masterStyle, out importName, out importStyle);
            return new MergedProperty(type, masterName, importName, masterStyle, importStyle);
        }

        /// <summary>Gets all strings and styles for property conflict values.</summary>
        /// <param name="type">Type of property.</param>
        /// <param name="master">Master entity.</param>
        /// <param name="import">Import entity.</param>
        /// <param name="resolve">Resolution option.</param>
        /// <param name="masterName">Display name for master entity.</param>
        /// <param name="masterStyle">Master CSS class.</param>
        /// <param name="importName">Display name for import entity.</param>
        /// <param name="importStyle">Import CSS class.</param>
        public void GetTermsAndStyles(MergeConflictType type, ProjectLibraryObject master, ProjectLibraryObject import, ResolveType resolve,
            out string masterName, out string masterStyle, out string importName, out string importStyle)
        {
            // A missing entity on either side gives an empty value cell.
            masterName = master == null ? string.Empty : CreateConflictDataTerm(type, master);
            importName = import == null ? string.Empty : CreateConflictDataTerm(type, import);
            // Equal synchronisation point counts would look like no conflict, so an asterisk is
            // added to the import value to set the two cells apart, e.g. "4" and "4*".
            if (type == MergeConflictType.SynchroPoint && masterName == importName)
                importName = importName + "*";
            // The style is computed twice with the same inputs, once for each cell, and only the
            // forMaster flag differs.
            masterStyle = DetermineTableCellStyle(true, type, master, import, resolve);
            importStyle = DetermineTableCellStyle(false, type, master, import, resolve);
        }


        /// <summary>Gets all strings and styles for property conflict values.</summary>
        /// <param name="conflict">Conflict to create display terms and styles for.</param>
        /// <param name="resolve">Resolution option.</param>
        /// <param name="masterName">Display name for master entity.</param>
        /// <param name="masterStyle">Master CSS class.</param>
        /// <param name="importName">Display name for import entity.</param>
        /// <param name="importStyle">Import CSS class.</param>
        public void GetTermsAndStyles(MergeConflict conflict, ResolveType resolve, out string masterName, out string masterStyle, out string importName, out string importStyle)
        {
            // Unpacks the conflict's type and entities and delegates to the overload that takes
            // them one by one.
            GetTermsAndStyles(conflict.ConflictType, conflict.MasterEntity, conflict.ImportEntity, resolve, out masterName, out masterStyle, out importName, out importStyle);
        }      
    }
}
