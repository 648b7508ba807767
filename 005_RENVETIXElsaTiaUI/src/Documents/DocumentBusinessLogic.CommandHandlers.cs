/*
 * Implements the document viewer's commands as pairs of CanExecute and Executed handlers on the
 * partial DocumentBusinessLogic class: coding, in-vivo coding, quick coding, following hyperlinks,
 * comments, geolocation, deleting, renumbering and unlinking. Most selection-based CanExecute
 * handlers first call CheckSelection and disable the command when it throws InvalidRunIdException.
 * Coding starts from the command parameter or the selected annotation group. It computes a popover
 * position in the margin or the viewer, wraps the target in a LocationContext and opens the coding
 * tool, whose newly created quotation is then selected. In-vivo and quick coding instead build a
 * CreateCodingAction and run it through ExecuteCodingAction. Every handler reaches the session,
 * source, UI service and annotation manager through DocumentViewerHost.
 */
using Fluent;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Margin;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.UI.Documents {
    public abstract partial class DocumentBusinessLogic : IDocumentMarginBusinessLogic, IAnnotationManagerBusinessLogic, INotifyPropertyChanged, ICutCopyPasteProvider {

        #region Command Coding

        /// <summary>
        /// Enabled only when CheckSelection succeeds and a location-based annotation group is
        /// currently selected.
        /// </summary>
        private void CodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            try {
                CheckSelection();
            } catch (InvalidRunIdException) {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = _SelectedAnnotationGroup != null;
        }

        /// <summary>
        /// A FullQuotationAnnotation parameter codes its group; the "as" cast passes null when that
        /// group is not location-based. A group parameter is coded directly. A null parameter falls
        /// back to the selected group. Any other non-null parameter does nothing.
        /// </summary>
        private void CodingCommand_Executed(object sender, ObserverCommand.ExecuteEventArgs e) {
            switch (e.Parameter) {
                case FullQuotationAnnotation fullQuotationAnnotation: {
                    ExecuteCodingCommand(fullQuotationAnnotation.Group as LocationBasedAnnotationGroup);
                    break;
                }
                case LocationBasedAnnotationGroup locationBasedAnnotationGroup: {
                    ExecuteCodingCommand(locationBasedAnnotationGroup);
                    break;
                }
                default:
                    if (e.Parameter == null && _SelectedAnnotationGroup != null) {
                        ExecuteCodingCommand(_SelectedAnnotationGroup);
                    }

                    break;
            }
        }

        /// <summary>
        /// The popover position is computed first, from the same group. With existing annotations
        /// and the margin shown, the quotation of the first FullQuotationAnnotation is coded. In
        /// every other case the group's raw location is coded, and the ILocation overload resolves
        /// it to a quotation.
        /// </summary>
        private void ExecuteCodingCommand(LocationBasedAnnotationGroup group) {
            var position = GetFloatingPosition(group);
            var location = group.Location;

            if (group.Annotations.Any()) {
                if (DocumentViewerHost.DocumentMargin.ShowMargin) {
                    var fullQuotationAnnotation = group.Annotations.OfType<FullQuotationAnnotation>().FirstOrDefault();
                    ExecuteCodingCommand(fullQuotationAnnotation.Quotation, position);
                } else {
                    ExecuteCodingCommand(location, position);
                }
            } else {
                ExecuteCodingCommand(location, position);
            }
        }

        /// <summary>
        /// Chooses where the coding tool popover appears next to the group. It uses margin
        /// coordinates when the margin is shown and viewer coordinates otherwise. The result may be
        /// null if neither the margin nor the viewer finds a position for the rectangle. The method
        /// is virtual, so derived viewers can replace the placement.
        /// </summary>
        protected virtual FloatingPosition? GetFloatingPosition(
            LocationBasedAnnotationGroup group) {
            Rect selectionArea;
            FloatingPosition? position;
            if (group.Annotations.Any()) {
                if (DocumentViewerHost.DocumentMargin.ShowMargin) {
                    var fullQuotationAnnotation = group.Annotations.OfType<FullQuotationAnnotation>().FirstOrDefault();
                    selectionArea = DocumentViewerHost.DocumentMargin.GetRectangleOfChild(fullQuotationAnnotation);
                    // An infinite or NaN Y means the margin has no usable rectangle for the
                    // annotation, so the viewer places the popover from that rectangle instead of
                    // the margin.
                    if (MathExtensions.IsInfinityOrNan(selectionArea.Y)) {
                        position = DocumentViewerHost.DocumentViewer.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, selectionArea);
                    } else {
                        // Converts the margin child's zoomed Y into document coordinates. For
                        // example, Y 300 at zoom 1.5 with scroll offset 1000 gives 300 / 1.5 +
                        // 1000 + 2 = 1202.
                        selectionArea.Y = selectionArea.Y / DocumentViewerHost.ZoomFactor + DocumentViewerHost.VerticalScrollOffset + 2; // 2 additional to avoid having selection in margin
                        selectionArea.Width = 40; // Coding tool should be on the left
                        position = DocumentViewerHost.DocumentMargin.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, selectionArea);
                    }

                    // If the margin found no position, it retries with a 2x2 rectangle at x 0
                    // placed at the top of the group's merged bounds.
                    if (position is null) {
                        selectionArea = BoundingRect(group);
                        selectionArea = new Rect(0, selectionArea.Top, 2, 2);
                        position = DocumentViewerHost.DocumentMargin.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, selectionArea);
                    }
                } else {
                    var rect = BoundingRect(group);
                    // Only the group's top edge is used here: a 2x2 rectangle with a
                    // positive-infinity X is passed to the viewer.
                    selectionArea = new Rect(double.PositiveInfinity, rect.Top, 2, 2);
                    position = DocumentViewerHost.DocumentViewer.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, selectionArea);
                    if (position is null) {
                        var tempRect = BoundingRect(group);
                        selectionArea = new Rect(double.PositiveInfinity, tempRect.Top, 2, 2);
                        position = DocumentViewerHost.DocumentViewer.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, selectionArea);
                    }
                }
            } else {
                // The group has no annotations yet, for example a fresh selection. With the margin
                // shown, a 50-wide strip at x 0 level with the selection's top is used.
                if (DocumentViewerHost.DocumentMargin.ShowMargin) {
                    var tempRect = BoundingRect(group);
                    var width = 50;
                    selectionArea = new Rect(0, tempRect.Top, width, 2);
                    position = DocumentViewerHost.DocumentMargin.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, selectionArea);
                } else {
                    var tempRect = BoundingRect(group);
                    selectionArea = new Rect(double.PositiveInfinity, tempRect.Top, 2, 2);
                    position = DocumentViewerHost.DocumentViewer.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, selectionArea);
                }
            }

            return position;
        }

        /// <summary>
        /// Builds a context from the current source and the raw location, and resolves it to a
        /// quotation before the coding tool opens.
        /// </summary>
        private void ExecuteCodingCommand(ILocation location, FloatingPosition? position) {
            var locationContext = new LocationContext(DocumentViewerHost.Source, location);
            locationContext.ResolveQuotation(true);
            ExecuteCodingCommand(locationContext, position);
        }

        private void ExecuteCodingCommand(Quotation quotation, FloatingPosition? position) {
            var locationContext = new LocationContext(quotation);
            ExecuteCodingCommand(locationContext, position);
        }

        /// <summary>
        /// Waits synchronously on the task's Result for the coding tool. It then subscribes to the
        /// tool's QuotationCreatedEvent so that the new quotation gets selected in this viewer.
        /// </summary>
        private void ExecuteCodingCommand(LocationContext context, FloatingPosition? position) {
            var parameters = new CodingToolService.Parameters(new[] { context }) {
                UiService = DocumentViewerHost.UiService,
                FloatingPosition = position
            };
            var codingTool = CodingToolService.Execute(DocumentViewerHost.Session, parameters).Result;
            codingTool.QuotationCreatedEvent += CodingTool_QuotationCreatedEvent;
        }

        private static Rect BoundingRect(LocationBasedAnnotationGroup group) {
            // Uses the union of the selection segments when segments exist, and the bounds' own
            // rectangle otherwise. An empty segment array yields Rect.Empty.
            return group.Bounds.SelectionSegments != null ? MergedRect(group.Bounds.SelectionSegments) : group.Bounds.GetRect();
        }

        /// <summary>
        /// Returns the smallest rectangle that covers all inputs, lowering left and top with AtMost
        /// and raising right and bottom with AtLeast. Example: (0,10,50×10) and (20,30,100×10) give
        /// left 0, top 10, right 120, bottom 40, so the result is Rect(0,10,120,30).
        /// </summary>
        private static Rect MergedRect(Rect[] rects) {
            if (rects == null || rects.Length == 0) {
                return Rect.Empty;
            }

            Rect firstRect = rects.First();
            double left = firstRect.Left;
            double top = firstRect.Top;
            double bottom = firstRect.Bottom;
            double right = firstRect.Right;

            foreach (Rect rect in rects) {
                left = rect.Left.AtMost(left);
                top = rect.Top.AtMost(top);
                right = rect.Right.AtLeast(right);
                bottom = rect.Bottom.AtLeast(bottom);
            }

            return new Rect(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Selects only the first created quotation; when the event carries none, null is passed to
        /// SelectQuotation.
        /// </summary>
        private void CodingTool_QuotationCreatedEvent(object sender, QuotationCreatedEventArgs e) {
            var quotation = e.NewQuotations.FirstOrDefault();
            DocumentViewerHost.AnnotationManager.SelectQuotation(quotation);
        }

        #endregion Command Coding

        #region Command In Vivo Coding

        public CompoundCommand CodeInVivoCommand { get; private set; }

        /// <summary>
        /// Requires a valid selection, text in the document and an executable current in-vivo
        /// action.
        /// </summary>
        private void CodeInVivo_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            try {
                CheckSelection();
            } catch (InvalidRunIdException) {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = DocumentContainsText() && CanExecute(CurrentInVivoCodingAction);
        }

        private void CodeInVivo_Executed(object sender, ObserverCommand.ExecuteEventArgs e) {
            // Returns silently when there are no coding parameters or the in-vivo action cannot
            // currently run.
            var codingParams = DetermineCodingParameters();
            if (codingParams == null) {
                return;
            }

            if (!CanExecute(CurrentInVivoCodingAction)) {
                return;
            }

            // The code name comes from the selection's preliminary text. It is cut to
            // InVivoCodeNameLength and made to conform to the project's global code naming rule.
            // An empty result falls back to the document's name.
            var namingRule = TagNamingRule.WithGlobalCodeScope(DocumentViewerHost.Session.Project);
            namingRule.MaxLength = codingParams.InVivoCodeNameLength;
            namingRule.SetNameSource(codingParams.IteratorPromise.GetPreliminaryTextIterator());
            var newName = namingRule.ConformingName;
            if (string.IsNullOrEmpty(newName)) {
                newName = DocumentViewerHost.Source.Name;
            }

            var tagNames = new List<string> { newName };
            var action = CreateCodingAction.CodingAction(DocumentViewerHost.Session, codingParams, tagNames);
            // Runs after coding. Any tags newly created by the action are put into a tag group
            // named "In vivo codes", which may be new or reused. The callback returns true even
            // when no tags or no group were available.
            ExecuteCodingAction(action, UiStrings.Global__In_Vivo_Coding.UiString(), UiStrings.Global__In_Vivo_Coding.UiString(), UiStrings.Global__Coding_Complete.UiString(), workUnit => {
                if (action.NewTagsCreated?.Any() == true) {
                    if (GetTagGroupCreationAction("In vivo codes", workUnit, true) is { } tagGroupCreationAction) {
                        tagGroupCreationAction.Items = action.NewTagsCreated;
                        tagGroupCreationAction.Execute(workUnit);
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Returns null when no group can be obtained or created, and callers then skip adding
        /// tags.
        /// </summary>
        private AddTagsToTagGroupAction GetTagGroupCreationAction(string groupName, WorkUnit workUnit, bool canReuseExistingNextGroup) {
            var group = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(groupName, workUnit, DocumentViewerHost.Session, canReuseExistingNextGroup);
            return group != null ? new AddTagsToTagGroupAction(DocumentViewerHost.Session, group) : null;
        }

        /// <summary>
        /// Returns false when no document is open.
        /// </summary>
        protected virtual bool DocumentContainsText() {
            var source = DocumentViewerHost.Source;
            if (source == null) return false;
            // Web (HTML) media counts as text even without textual content, so in-vivo coding is offered
            // for it.
            return source.HasTextualContent || (source.Medium?.MediaType == MediaContentType.Html);
        }

        #endregion Command In Vivo Coding

        #region Command Quick Coding

        public CompoundCommand QuickCodingCommand { get; private set; }

        /// <summary>
        /// Enabled only when the selection is valid and a quick coding action can be built and
        /// executed.
        /// </summary>
        private void QuickCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            try {
                CheckSelection();
            } catch (InvalidRunIdException) {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = CanExecute(CreateQuickCodingAction());
        }

        private void QuickCodingCommand_Executed(object sender, ObserverCommand.ExecuteEventArgs e) {
            // The action is built again here, so it uses the last-used tags and the selection as
            // they are at execution time.
            var action = CreateQuickCodingAction();
            ExecuteCodingAction(action, UiStrings.Global__Quick_Coding.UiString(), UiStrings.Global__Quick_Coding.UiString(), UiStrings.Global__Coding_Complete.UiString());
        }

        /// <summary>
        /// Returns null when there is no host or session, when no tags were used yet, or when no
        /// coding parameters exist. Otherwise it codes the selection with all of the session's
        /// last-used tags.
        /// </summary>
        private CreateCodingAction CreateQuickCodingAction() {
            if (DocumentViewerHost?.Session == null) return null;
            var modelEntities = DocumentViewerHost.Session.LastUsedTags;
            if ((modelEntities == null) || !modelEntities.Any()) {
                return null;
            }

            var codingParams = DetermineCodingParameters();
            if (codingParams == null) return null;
            return CreateCodingAction.CodingAction(DocumentViewerHost.Session, codingParams, modelEntities.ToList());
        }

        #endregion Command Quick Coding

        #region Hyperlink functions

        public GenericCommand<HyperlinkSubAnnotation> FollowHyperlinkCommand { get; private set; }

        /// <summary>
        /// The hyperlink preview is hidden before navigating, and nothing happens when the
        /// sub-annotation or its quotation is null.
        /// </summary>
        private void FollowHyperlink_Execute(HyperlinkSubAnnotation subAnnotation) {
            if (subAnnotation == null) return;
            var quotation = subAnnotation.Quotation;
            if (quotation == null) return;
            subAnnotation.ShowPreview = false;
            FollowHyperlink(quotation);
        }

        private void FollowHyperlink(Quotation quotation) {
            if (quotation == null) return;
            var session = DocumentViewerHost.Session;
            var uiService = DocumentViewerHost.UiService;
            if (session == null || uiService == null) return;
            // A target in the current document (same Source reference) is shown in this viewer.
            // Any other target goes to the default quotation action, marked as mouse-initiated.
            if (ReferenceEquals(quotation.Source, DocumentViewerHost.Source)) {
                DocumentViewerHost.ShowQuotation(quotation);
                return;
            }

            DefaultQuotationActionService.Execute(session, new DefaultQuotationActionService.Parameters() { Quotation = quotation, UiService = uiService, WasMouseInitiated = true });
        }

        #endregion Hyperlink functions

        #region Command Rename

        public PropertyObserverCommand RenameF2Command { get; private set; }

        private void RenameF2Command_CanExecuted(object sender, ObserverCommand.CanExecuteEventArgs e) {
            e.CanExecute = true;
        }

        /// <summary>
        /// Does nothing here; derived classes supply the rename behaviour.
        /// </summary>
        protected virtual void RenameF2Command_Executed(object sender, ObserverCommand.ExecuteEventArgs e) { }

        #endregion Command Rename

        #region Comment

        public PropertyObserverCommand EditCommentCommand { get; private set; }

        private void EditCommentCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            e.CanExecute = true;
        }

        /// <summary>
        /// Picks what to comment on in this order: the first selected sub-annotation's entity, then
        /// the quotation of the first selected quotation group, then the document itself.
        /// </summary>
        private void EditCommentCommand_Executed(object sender, ObserverCommand.ExecuteEventArgs e) {
            var entity = DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.FirstItem?.Entity;
            if (entity != null) {
                EditComment(entity);
                return;
            }

            if (DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.FirstItem is QuotationAnnotationGroup quotationAnnotationGroup) {
                var quotation = quotationAnnotationGroup.Quotation;
                if (quotation != null) {
                    EditComment(quotation);
                    return;
                }
            }

            EditComment(DocumentViewerHost.Source);
        }

        #endregion Comment

        #region Command Statistics

        public PropertyObserverCommand BrowseGeoLocationCommand { get; private set; }

        /// <summary>
        /// Enabled only when the document's media metadata exists and reports a geo position.
        /// </summary>
        private void BrowseGeoLocation_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            var document = DocumentViewerHost.Source;
            var canExecute = false;

            if (document != null) {
                IMediaGeoMetaData metaData = MediaMetaDataService.GetMediaMetaData(document, DocumentViewerHost.Session);
                canExecute = metaData != null && metaData.HasGeoPosition();
            }

            e.CanExecute = canExecute;
        }

        private void BrowseGeoLocation_Executed(object sender, ObserverCommand.ExecuteEventArgs e) {
            var document = DocumentViewerHost.Source;
            if (document == null) return;
            IMediaGeoMetaData metaData = MediaMetaDataService.GetMediaMetaData(document, DocumentViewerHost.Session);
            if (metaData == null) return;

            var latitudeValue = metaData.GetLatitude();
            var longitudeValue = metaData.GetLongitude();

            // Both coordinates must be present, so metadata with only one of them does nothing.
            if (latitudeValue == null || longitudeValue == null) return;

            // Seven decimals in the invariant culture keep a dot separator whatever the UI culture
            // is. For example, latitude 48.1 becomes "48.1000000".
            var latitude = latitudeValue.Value.ToString("F7", CultureInfo.InvariantCulture);
            var longitude = longitudeValue.Value.ToString("F7", CultureInfo.InvariantCulture);

            // The map zoom defaults to 18 when the metadata has no zoom factor.
            var zoomFactor = metaData.GetZoomFactor() ?? 18;

            var url = $"https://www.google.com/maps/@?api=1&map_action=map&center={latitude},{longitude}&zoom={zoomFactor}&basemap=satellite";

            // The map is opened through the shell's default handler. Any exception while starting
            // it is caught and dropped, so the command simply returns.
            try {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            } catch (Exception ex) {
                Contract.ParameterNotUsed(ex);
            }
        }

        #endregion Command Statistics

        #region Command Delete

        public ObserverCommand DeleteMarginItemCommand { get; private set; }

        /// <summary>
        /// A selected sub-annotation takes precedence and is deletable only if it has an entity.
        /// Otherwise the command is enabled when there is at least one quotation from the parameter
        /// or the selection.
        /// </summary>
        private void DeleteMarginItem_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            var subAnnotation = DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.FirstItem;

            if (subAnnotation != null) {
                e.CanExecute = subAnnotation.Entity != null;
                return;
            }

            var quotation = GetQuotation(e.Parameter);

            e.CanExecute = quotation.Any();
        }

        /// <summary>
        /// The sub-annotation path deletes only that entity and returns, ignoring any command
        /// parameter. The quotation path calls the delete service only for a non-empty list.
        /// </summary>
        private void DeleteMarginItem_Executed(object sender, ObserverCommand.ExecuteEventArgs e) {
            var entities = new List<Entity>();
            SubAnnotation subAnnotation = DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.FirstItem;
            if (subAnnotation != null) {
                entities.Add(subAnnotation.Entity);
                DeleteEntityService.Execute(DocumentViewerHost.Session, entities, DocumentViewerHost.UiService);
                return;
            }

            var quotation = GetQuotation(e.Parameter);
            if (quotation.Any()) {
                entities.AddRange(quotation);
                DeleteEntityService.Execute(DocumentViewerHost.Session, entities, DocumentViewerHost.UiService);
            }
        }

        /// <summary>
        /// A Quotation parameter is used alone. A null parameter or one of any other type falls
        /// back to the quotations of all selected quotation groups. The returned list may be empty.
        /// </summary>
        private List<Quotation> GetQuotation(object commandParamteter) {
            var quotations = new List<Quotation>();
            if (commandParamteter != null) {
                if (commandParamteter is Quotation quotationParam) {
                    quotations.Add(quotationParam);
                }
            }

            if (!quotations.Any()) {
                quotations.AddRange(DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups
                    .OfType<QuotationAnnotationGroup>()
                    .Select(qag => qag.Quotation));
            }

            return quotations;
        }

        #endregion Command Delete

        #region Command Renumbering

        public PropertyObserverCommand RenumberQuotationsCommand { get; private set; }

        private void RenumberQuotationsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            e.CanExecute = true;
        }

        /// <summary>
        /// Renumbers the quotations of the current document only. The work runs through the UI
        /// service with progress, success and error messages, and it reports Completed once the
        /// action has executed.
        /// </summary>
        private void RenumberQuotationsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e) {
            var sources = new List<Source> { DocumentViewerHost.Source };
            var action = new RenumberAllQuotationsAction(DocumentViewerHost.Session, sources);
            DocumentViewerHost.UiService.ExecuteWork(true, UiStrings.Global__Renumber_Quotations.UiString(), UiStrings.Global__Renumbering_Quotations.UiString(), UiStrings.Global__Saving_Work.UiString(), UiStrings.Global__Quotations_Renumbered.UiString(),
                UiString.Null, UiStrings.DocumentBusinessLogic_LocalSelectSession__Error_Renumbering_Quotations.UiString(), wu => {
                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.Completed;
                });
        }

        #endregion Command Renumbering

        #region Command Transfer Code

        public ObserverCommand UnlinkAllFromQuotationCommand { get; private set; }

        /// <summary>
        /// Enabled only when the first selected group is a quotation group with a quotation and its
        /// first full quotation annotation has at least one sub-annotation. A null at any step of
        /// the chain yields false.
        /// </summary>
        private void UnlinkAllFromQuotation_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e) {
            if (DocumentViewerHost?.AnnotationManager?.SelectedAnnotationGroups?.FirstItem is QuotationAnnotationGroup quotationAnnotationGroup && quotationAnnotationGroup.Quotation != null) {
                e.CanExecute = quotationAnnotationGroup.Annotations?.OfType<FullQuotationAnnotation>()?.FirstOrDefault()?.SubAnnotation?.Any() == true;
            } else {
                e.CanExecute = false;
            }
        }

        #endregion Command Transfer Code
    }
}
