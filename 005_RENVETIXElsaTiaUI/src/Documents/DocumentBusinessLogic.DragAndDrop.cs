/*
 * Builds drag and clipboard data from annotations, sub-annotations and text selections, and
 * decides which drop effect to show when items are dragged onto the document overlay or the
 * margin. To drag out, GetDragDataObject removes nulls and requires a session, then
 * GetDragDataObjectOverride packs the entities, the remove actions and the plain and rich text
 * into one DataObject. GetDataObjectForSelection instead puts extracted text and the first image
 * representation of a location into the object. To drop in, QueryOverlayDrop and QueryMarginDrop
 * read the session entities back from the drag data and pass them to QueryQuotationDrop,
 * QuerySelectionDrop or QueryLinkDrop. A null result means the drop is not handled here, while an
 * effect value means it is accepted or explicitly refused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Margin;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.UI.Documents
{
    public abstract partial class DocumentBusinessLogic : IDocumentMarginBusinessLogic, IAnnotationManagerBusinessLogic, INotifyPropertyChanged, ICutCopyPasteProvider
    {
        #region Drag Drop Support

        /// <summary>
        /// Convenience overload for dragging only sub-annotations; the null it passes for
        /// annotations becomes an empty sequence in the full overload.
        /// </summary>
        public DataObject GetDragDataObject(IEnumerable<SubAnnotation> subAnnotations)
        {
            return GetDragDataObject(null, subAnnotations);
        }

        public DataObject GetDragDataObject(IEnumerable<Annotation> annotations, IEnumerable<SubAnnotation> subAnnotations)
        {
            // Null collections become empty and null elements are removed, so
            // GetDragDataObjectOverride can loop over both sequences without null checks.
            annotations = (annotations ?? Array.Empty<Annotation>()).ExceptNulls();
            subAnnotations = (subAnnotations ?? Array.Empty<SubAnnotation>()).ExceptNulls();

            // With nothing to drag, no DataObject is created and callers get null.
            if (!annotations.Any() && !subAnnotations.Any()) { return null; }

            ProjectUiSession session = DocumentViewerHost?.Session;
            if (session == null) { return null; }

            var dataObject = new DataObject();
            // The session-scoped payload created here is the one the drop queries later read back
            // with GetSessionData for the same session, so entities only travel within that
            // session.
            var data = dataObject.CreateSessionData(session);
            // Virtual hook, so derived document types can decide what goes into the payload and
            // which clipboard formats are set.
            return GetDragDataObjectOverride(annotations, subAnnotations, dataObject, data);
        }

        /// <summary>
        /// Returns a DataObject holding the selected text and/or a bitmap of the selected location,
        /// or null if there is no session or neither format could be produced.
        /// </summary>
        public DataObject GetDataObjectForSelection(SelectionAnnotationGroup selectionAnnotationGroup)
        {
            var projectUiSession = DocumentViewerHost?.Session;
            if (projectUiSession == null)
            {
                return null;
            }
            var dataObject = new DataObject();
            
            var location = selectionAnnotationGroup.Location;
            var textContentIteratorPromise = GetTextualContentIteratorPromise(location);
            
            // If the iterator promise is null, completeText stays null and no text format is
            // added, but a bitmap can still be set below.
            var bufferedIterator = textContentIteratorPromise?.GetPreliminaryTextIterator();
            var completeText = bufferedIterator?.UpToEnd();

            if (!string.IsNullOrEmpty(completeText))
            {
                dataObject.SetData(DataFormats.UnicodeText, completeText);
            }

            // fetch first matching bitmap format representation for location
            
            var source = DocumentViewerHost.Source;
            var medium = source.Medium;
            var mediaContentExtractionQueryFormatsServiceParameters = new MediaContentExtractionQueryFormatsService.Parameters(medium, location);
            var queryBitmapFormatsResultPromise = MediaContentExtractionQueryFormatsService.Execute(projectUiSession, mediaContentExtractionQueryFormatsServiceParameters);
            var extractionFormats = queryBitmapFormatsResultPromise.Result;
            // Of the formats returned for this medium and location, only the first one whose base
            // type is Image is used; the rest are ignored.
            if (extractionFormats != null)
            {
                var bitmapExtractionFormat = extractionFormats.Where(m => m.BaseType == MediaContentExtractionFormatType.Image)
                                                              .FirstOrDefault();
                if (bitmapExtractionFormat != null)
                {
                    var serviceParameters = new MediaContentExtractionService.Parameters(bitmapExtractionFormat);
                    var contentPromise = MediaContentExtractionService.Execute(projectUiSession, serviceParameters);
                    var contentResult = contentPromise.Result;

                    if (contentResult != null && contentResult.Bitmap != null)
                    {
                        System.Drawing.Bitmap bitmap = null;

                        // convert to drawing bitmap
                        try
                        {
                            // The WPF bitmap is encoded as BMP into memory and decoded as a
                            // System.Drawing.Bitmap, because that type is what DataFormats.Bitmap
                            // receives here.
                            using (var memoryStream = new MemoryStream())
                            {
                                var bitmapEncoder = new BmpBitmapEncoder();
                                bitmapEncoder.Frames.Add(BitmapFrame.Create(contentResult.Bitmap));
                                bitmapEncoder.Save(memoryStream);
                                // Rewinds the stream after Save so the decoder reads from the
                                // first byte instead of the end.
                                memoryStream.Position = 0;

                                using var decoded = new System.Drawing.Bitmap(memoryStream);
                                // A GDI+ bitmap built from a stream needs that stream to stay
                                // open, so a copy is taken, which lets both the stream and the
                                // decoded bitmap be disposed.
                                bitmap = new System.Drawing.Bitmap(decoded);
                            }
                        }
                        catch (Exception)
                        {

                        }

                        // If conversion threw, bitmap is still null and only the bitmap format is
                        // left out.
                        if(bitmap != null)
                            dataObject.SetData(DataFormats.Bitmap, bitmap);
                    }
                }
            }

            // An object with no formats would start an empty drag, so null is returned instead.
            if (!dataObject.GetFormats().Any())
            {
                return null;
            }
            return dataObject;
        }
        
        /// <summary>
        /// Adds each annotation with its group, location and quotation, and each sub-annotation
        /// with its link or entity, to the session payload, then sets sorted, de-duplicated plain
        /// text and RTF.
        /// </summary>
        public virtual DataObject GetDragDataObjectOverride(IEnumerable<Annotation> annotations, IEnumerable<SubAnnotation> subAnnotations, DataObject dataObject, DragDropData data)
        {
            var plainTextItems = new List<string>();
            var richTextItems = new List<string>();

            foreach (var annotation in annotations)
            {
                data.AddItem(annotation);
                data.AddItem(annotation.Group);

                if (annotation.Group is LocationBasedAnnotationGroup lbag &&
                    lbag.Location != null)
                {
                    data.AddItem(lbag.Location);
                }

                if (annotation.Group is QuotationAnnotationGroup qag &&
                    qag.Quotation != null)
                {
                    data.AddItem(qag.Quotation);

                    plainTextItems.Add(GetQuotationClipboradRepresentation(qag.Quotation));
                    richTextItems.Add(GetQuotationClipboradRichTextRepresentation(qag.Quotation));

                    // The delete action is only stored in the payload with its caption and is not
                    // run here, so a move or cut target can remove the dragged quotation.
                    var action = new DeleteQuotationsAction(DocumentViewerHost.Session, new[] { qag.Quotation });
                    var caption = Global__Delete_Quotation.UiString();
                    data.AddItem(new BusinessActionRemoveAction(action, caption));
                }
            }
            foreach (var subAnnotation in subAnnotations)
            {
                data.AddItem(subAnnotation);

                if (subAnnotation is LinkSubAnnotation linkSubAnnotation &&
                    linkSubAnnotation.Link != null)
                {
                    data.AddItem(linkSubAnnotation.Link);

                    var remoteEntity = linkSubAnnotation.RemoteEntity;
                    if (remoteEntity != null)
                    {
                        data.AddItem(remoteEntity);

                        if (remoteEntity is Quotation quotation)
                        {
                            plainTextItems.Add(GetQuotationClipboradRepresentation(quotation));
                            richTextItems.Add(GetQuotationClipboradRichTextRepresentation(quotation));
                        }
                        else
                        {
                            // A non-quotation remote entity adds only its name to the plain text,
                            // never to RTF, so the RTF and QuotationData formats appear only when
                            // quotations are involved.
                            plainTextItems.Add(remoteEntity.Name);
                        }
                    }

                    // For a link sub-annotation the stored remove action deletes the link itself,
                    // not the remote entity.
                    var action = new DeleteLinksAction(DocumentViewerHost.Session, new[] { linkSubAnnotation.Link });
                    var caption = Global__Link_is_Cut.UiString();
                    data.AddItem(new BusinessActionRemoveAction(action, caption));
                }
                else if (subAnnotation.Entity != null)
                {
                    // Non-link sub-annotations carry their entity and its name but no remove
                    // action.
                    data.AddItem(subAnnotation.Entity);

                    plainTextItems.Add(subAnnotation.Entity.Name);
                }
            }

            // Blank entries are dropped, duplicates removed and the rest sorted; for example "B",
            // "A", "B", " " becomes "A\r\nB".
            var unicode = string.Join("\r\n", plainTextItems.Where(t => !string.IsNullOrWhiteSpace(t)).Distinct().OrderBy(t => t));
            if (!string.IsNullOrWhiteSpace(unicode))
            {
                dataObject.SetData(DataFormats.UnicodeText, unicode);
            }

            //Setting Rtf clipboard data with all quotations available in the selection
            var rtfString = string.Join("\r\n", richTextItems.Where(t => !string.IsNullOrWhiteSpace(t)).Distinct().OrderBy(t => t));
            // The RTF pieces are joined with plain CRLF after the same filtering and sorting, and
            // the QuotationData marker is set only together with RTF.
            if (!string.IsNullOrWhiteSpace(rtfString))
            {
                dataObject.SetData(DataFormats.Rtf, rtfString);
                //Giving the clipboard a unique ID , so that it can be identified in rtf editor when drag/drop or copied within the same project elsewhere
                dataObject.SetData(DragDropFormats.QuotationData, true);
            }

            return dataObject;
        }

        /// <summary>
        /// The base form is the quotation's full display name; derived classes can override it for
        /// plain text.
        /// </summary>
        protected virtual string GetQuotationClipboradRepresentation(Quotation quotation)
        {
            return quotation.FullDisplayName;
        }

        /// <summary>
        /// The base version returns the same display name as the plain text, so overrides must
        /// supply real RTF if they need it.
        /// </summary>
        protected virtual string GetQuotationClipboradRichTextRepresentation(Quotation quotation)
        {
            return quotation.FullDisplayName;
        }

        /// <summary>
        /// Decides the drop effect over the document body; the out flag is true only when the drop
        /// is accepted as plain text or RTF for a text editor in edit mode.
        /// </summary>
        public virtual DragDropEffects? QueryOverlayDrop(DragEventArgs e, AnnotationGroup annotationGroup, out bool isTextEditorBasciTextDropCase, bool textEditorInEditMode = false)
        {
            isTextEditorBasciTextDropCase = false;
            if (DocumentViewerHost == null || DocumentViewerHost.Session == null) { return null; }

            var sourceItems = e.Data.GetSessionData(DocumentViewerHost.Session).GetItems<Entity>();
            // Text or RTF in the drag data keeps the query going even without session entities,
            // for the text editor case at the end.
            var isTextEditorDataDropCase = e.Data.GetDataPresent(System.Windows.DataFormats.Rtf) || e.Data.GetDataPresent(System.Windows.DataFormats.UnicodeText);
            if (sourceItems == null || !sourceItems.Any())
            {
                if (!isTextEditorDataDropCase)
                {
                    return null;
                }
            }

            Quotation target;
            ILocation location;
            // In the Mac mode the annotation group under the pointer is the target, and no group
            // means an explicit refusal (None); in the PC mode the current selection is the
            // target.
            if (MAC_DOCUMENT_DROP_BEHAVIOR)
            {
                if (annotationGroup == null)
                {
                    return DragDropEffects.None;
                }
                target = (annotationGroup as QuotationAnnotationGroup)?.Quotation;
                location = (annotationGroup as SelectionAnnotationGroup)?.Location;
            }
            else
            {  // PC behavior
                try
                {
                    // update (possibly) selection
                    CheckSelection();
                }
                catch (RENVETIX.ElsaTia.Common.Text.Exceptions.InvalidRunIdException)
                {
                    return null;
                }
                target = (_SelectedAnnotationGroup as QuotationAnnotationGroup)?.Quotation;
                // A selection location is used only when the selection is not a quotation, so a
                // quotation target always takes precedence.
                location = target == null
                               ? _SelectedAnnotationGroup?.Location
                               : (ILocation)null;
            }


            // Session entities are checked before text, but if there is neither a quotation nor a
            // location, the query falls through to the text editor case.
            if (sourceItems != null && sourceItems.Any())
            {
                if (target != null)
                {
                    return QueryQuotationDrop(sourceItems, target, e.KeyStates);
                }
                else if (location != null)
                {
                    return QuerySelectionDrop(sourceItems, location);
                }
            }

            if (textEditorInEditMode && isTextEditorDataDropCase)
            {
                isTextEditorBasciTextDropCase = true;
                return DragDropEffects.Copy;
            }
            return null;
        }

        /// <summary>
        /// Decides the drop effect over the margin: a target sub-annotation takes priority over the
        /// annotation, and only link sub-annotations and quotation groups accept drops.
        /// </summary>
        public virtual DragDropEffects? QueryMarginDrop(DragEventArgs e, Annotation targetAnnotation, SubAnnotation targetSubAnnotation)
        {
            if (DocumentViewerHost == null || DocumentViewerHost.Session == null) { return null; }
            if (targetAnnotation == null && targetSubAnnotation == null) { return null; }

            var sourceItems = e.Data.GetSessionData(DocumentViewerHost.Session).GetItems<Entity>();
            if (sourceItems == null || !sourceItems.Any()) { return null; }

            // Source items are filtered by IsDropableEntity, and the query stops with null if none
            // remain.
            var sourceEntities = sourceItems.Where(IsDropableEntity);
            if (!sourceEntities.Any()) { return null; }

            if (targetSubAnnotation != null)
            {
                if (targetSubAnnotation is LinkSubAnnotation linkSubAnnotation)
                {
                    return QueryLinkDrop(sourceEntities, linkSubAnnotation.Link, linkSubAnnotation.LocalEntity, linkSubAnnotation.RemoteEntity, linkSubAnnotation.IsOutgoing, e.KeyStates);
                }
                return null;
            }

            if (targetAnnotation != null)
            {
                if(targetAnnotation.Group is QuotationAnnotationGroup annotationGroup)
                {
                    return QueryQuotationDrop(sourceEntities, annotationGroup.Quotation, e.KeyStates);
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// With one link among the source items, the link is being re-pointed to target; with no
        /// links, the items are linked to or merged into target; more than one link is unhandled.
        /// </summary>
        protected virtual DragDropEffects? QueryQuotationDrop(IEnumerable<Entity> sourceItems, Quotation target, DragDropKeyStates keyStates)
        {
            var sourceLinks = sourceItems.OfType<Link>();
            var sourceLinkCount = sourceLinks.Count();

            if (sourceLinkCount > 1) { return null; }

            if (sourceLinkCount == 1)
            {
                var sourceLink = sourceLinks.First();
                // A link that already has target at either end is not re-pointed.
                if (sourceLink.Source == target || sourceLink.Target == target) { return null; }

                // The non-link item that came with the link decides which end of the link is kept.
                var otherTarget = sourceItems.Except(sourceLinks).FirstOrDefault();
                if (otherTarget == null) { return null; }

                Entity linkSource, linkTarget;
                // Example: link A→B dragged together with B and dropped on Q gives the candidate
                // Q→B; dragged together with A it gives A→Q.
                if (sourceLink.Target == otherTarget)
                {
                    linkSource = target;
                    linkTarget = sourceLink.Target;
                }
                else
                {
                    linkSource = sourceLink.Source;
                    linkTarget = target;
                }

                var action = new LinkAction(DocumentViewerHost.Session, new[] { linkSource }, linkTarget);
                var canExecute = CheckCanExecuteLinkAction(action);

                if (canExecute.GetValueOrDefault() != DragDropEffects.None)
                {
                    // A permitted re-link copies with Ctrl and moves otherwise; a refused one
                    // returns null here, while QueryLinkDrop returns None.
                    return keyStates.HasFlag(DragDropKeyStates.ControlKey) ? DragDropEffects.Copy : DragDropEffects.Move;
                }
                return null;
            }
            else
            {

                // Without links, every source item is a candidate to be linked to, or merged into,
                // the target quotation.
                var entities = sourceItems.Except(sourceLinks);

                if (entities.Any())
                {
                    
                    // if we have a quotation source then we have a one way route for merging
                    if (TreatAsQuotationMergeDrop(entities, keyStates))
                    {
                        // With a merge gesture the result is Copy only if MergeQuotationsAction
                        // allows it, and None otherwise; it never falls back to linking.
                        return MergeQuotationsAction.IsMergePossible(target, entities)
                            ? DragDropEffects.Copy
                            : DragDropEffects.None;
                    }
                    else
                    {
                        var action = new LinkAction(DocumentViewerHost.Session, entities, target);
                        // The effect comes from the check on a single LinkAction that links all
                        // entities to the target quotation.
                        return CheckCanExecuteLinkAction(action);
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// For drops on a text selection, any non-smart tag, memo or quotation gives Copy; anything
        /// else gives null.
        /// </summary>
        private static DragDropEffects? QuerySelectionDrop(IEnumerable<Entity> sourceItems, ILocation target)
        {
            if(target == null)
            {
                return null;
            }

            // this must be a drop of tag(s), memos or quotations onto text
            var tags = new List<Tag>();
            foreach (var entity in sourceItems)
            {
                if (entity is Tag tag)
                {
                    tags.Add(tag);
                }
            }

            // Smart tags are removed, so a drag of smart tags alone is accepted only if it also
            // carries a memo or quotation.
            tags = tags.Where(t => !t.IsSmart).ToList();
            if (tags.Any())
            {
                return DragDropEffects.Copy;
            }
            foreach (var entity in sourceItems)
            {
                if (entity is Memo)
                {
                    return DragDropEffects.Copy;
                }
                if (entity is Quotation)
                {
                    return DragDropEffects.Copy;
                }
            }
            
            return null;
        }
        /// <summary>
        /// A merge needs Ctrl without Shift and at least one quotation; Ctrl+Shift falls back to
        /// linking.
        /// </summary>
        private static bool TreatAsQuotationMergeDrop(IEnumerable<Entity> sourceItems, DragDropKeyStates keyStates)
        {
            return keyStates.HasFlag(DragDropKeyStates.ControlKey) && !keyStates.HasFlag(DragDropKeyStates.ShiftKey) &&
                   sourceItems.Any(e => e is Quotation);
        }

        /// <summary>
        /// Decides the effect of dropping onto a link sub-annotation, where localEntity is the near
        /// end of the link that the margin shows.
        /// </summary>
        protected virtual DragDropEffects? QueryLinkDrop(IEnumerable<Entity> sourceItems, Link link, Entity localEntity, Entity remoteEntity, bool isOutgoing, DragDropKeyStates keyStates)
        {
            var sourceLinks = sourceItems.OfType<Link>();
            var sourceEntities = sourceItems.Except(sourceLinks);

            if (sourceLinks.Any())
            {
                if(sourceLinks.Count() > 1) { return null; }

                var sourceLink = sourceLinks.First();
                // Dropping a link onto itself, or onto a link whose target is already the local
                // entity, is refused with None.
                if (sourceLink == link)
                {
                    return DragDropEffects.None;
                }
                if (sourceLink.Target == localEntity)
                {
                    return DragDropEffects.None;
                }

                var otherTarget = sourceItems.Except(sourceLinks).FirstOrDefault();
                if(otherTarget == null)
                {
                    return DragDropEffects.None;
                }
                
                Entity linkSource, linkTarget;
                // Same re-pointing rule as in QueryQuotationDrop, but localEntity takes the place
                // of the dropped-on quotation.
                if (sourceLink.Target == otherTarget)
                {
                    linkSource = localEntity;
                    linkTarget = sourceLink.Target;
                }
                else
                {
                    linkSource = sourceLink.Source;
                    linkTarget = localEntity;
                }

                var action = new LinkAction(DocumentViewerHost.Session, new[] { linkSource }, linkTarget);
                var canExecute = CheckCanExecuteLinkAction(action);

                if (canExecute.GetValueOrDefault() != DragDropEffects.None)
                {
                    return keyStates.HasFlag(DragDropKeyStates.ControlKey) ? DragDropEffects.Copy : DragDropEffects.Move;
                }

                // Unlike the quotation case, a refused re-link gives None here, not null.
                return DragDropEffects.None;
            }
            else if (sourceEntities.Any())
            {
                // Dropping an endpoint of this link back onto it is unhandled (null) rather than
                // refused.
                if (sourceEntities.Contains(localEntity) || sourceEntities.Contains(remoteEntity)) { return null; }

                if (AlreadyLinked(sourceEntities, localEntity))
                {
                    return DragDropEffects.None;
                }

                if (!HasLinkableItems(sourceEntities))
                {
                    return DragDropEffects.None;
                }

                // Plain entities get Copy with Ctrl and Move without it, with no LinkAction check.
                if (keyStates.HasFlag(DragDropKeyStates.ControlKey))
                {
                    return DragDropEffects.Copy;
                }
                else
                {
                    return DragDropEffects.Move;
                }
            }

            return null;
        }

        /// <summary>
        /// True only when every source entity already has a link to or from localEntity; one
        /// unlinked entity makes it false, and an empty sequence gives true.
        /// </summary>
        private static bool AlreadyLinked(IEnumerable<Entity> sourceEntities, Entity localEntity)
        {
            foreach (var sourceEntity in sourceEntities)
            {
                var outgoingLinks = sourceEntity.OutgoingLinks.Where(l => l.Target == localEntity);
                var incomingLinks = sourceEntity.IncomingLinks.Where(l => l.Source == localEntity);
                var iAmSourceOrTarget = outgoingLinks.Any() || incomingLinks.Any();
                if (!iAmSourceOrTarget)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True as soon as any entity is not a smart tag; for example, a smart tag plus a memo
        /// gives true, while only smart tags or no entities give false.
        /// </summary>
        private static bool HasLinkableItems(IEnumerable<Entity> sourceEntities)
        {
            foreach (var sourceEntity in sourceEntities)
            {
                if(sourceEntity is Tag)
                {
                    if((sourceEntity as Tag) is Tag t && t.IsSmart)
                    {
                        continue;
                    }
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
