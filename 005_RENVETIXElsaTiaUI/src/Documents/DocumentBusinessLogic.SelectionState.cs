/*
 * Tracks which annotation group in the hosted document counts as the current selection, and reacts
 * when the quotation helper behind it changes. CheckSelection prefers the annotation manager's
 * free selection and otherwise falls back to the selected quotation groups. Assigning
 * SelectedAnnotationGroup runs CheckQuotationHelper, which compares the new helper with
 * LastQuotationHelper and calls OnSelectionChanged only on a change. OnSelectionChanged rebuilds
 * CurrentInVivoCodingAction and, for free selections, may schedule automatic quotation creation on
 * the dispatcher. DetermineCodingParameters turns the same selected group into coding parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.UI.Documents
{
    public abstract partial class DocumentBusinessLogic : Margin.IDocumentMarginBusinessLogic,
        AnnotationModel.IAnnotationManagerBusinessLogic,
        INotifyPropertyChanged,
        ICutCopyPasteProvider
    {
        /// <summary>
        /// Passes the host's single document to the document table service, casting the host
        /// session to ProjectSession.
        /// </summary>
        public void OpenDocumentsInDocumentTable_Executed()
        {
            var documents = new List<Document>() { DocumentViewerHost.Document };
            if (documents.Any())
                OpenCodeDocumentTableService.Execute((ProjectSession)DocumentViewerHost.Session, documents);
        }
        /// <summary>
        /// The setter calls CheckQuotationHelper on every assignment, even when the same group is
        /// assigned again; change detection happens there, not here.
        /// </summary>
        protected RENVETIX.ElsaTia.UI.Documents.AnnotationModel.LocationBasedAnnotationGroup SelectedAnnotationGroup
        {
            get { return _SelectedAnnotationGroup; }
            set
            {
                _SelectedAnnotationGroup = value;
                CheckQuotationHelper();
            }
        }

        /// <summary>
        /// LastQuotationHelper is overwritten before the comparison, so the next call compares
        /// against this helper. Since &amp;&amp; binds tighter than ||, an event fires when the
        /// reference changes (old A, new null fires) or when a non-null helper describes a
        /// different task; old and new both null fires nothing.
        /// </summary>
        private void CheckQuotationHelper()
        {
            var oldQuotationHelper = LastQuotationHelper;
            var newQuotationHelper = @CurrentQuotationHelper;
            LastQuotationHelper = newQuotationHelper;

            if (newQuotationHelper != oldQuotationHelper || newQuotationHelper != null && newQuotationHelper.DescribesDifferentTaskThan(oldQuotationHelper))
                OnSelectionChanged();
        }

        /// <summary>
        /// Null whenever nothing is selected, which OnSelectionChanged uses to clear the in-vivo
        /// coding action.
        /// </summary>
        private RENVETIX.ElsaTia.Model.BusinessModel.Quotations.GetOrCreateQuotationHelper CurrentQuotationHelper
        {
            get
            {
                if (null == _SelectedAnnotationGroup)
                    return null;
                return _SelectedAnnotationGroup.QuotationHelper;
            }
        }

        /// <summary>
        /// A free selection always takes precedence over selected quotation groups.
        /// </summary>
        private void CheckSelection()
        {
            var freeSelection = DocumentViewerHost.AnnotationManager.FreeSelection;
            if (null != freeSelection)
            {
                var locationBasedAnnotaionGroup = freeSelection as LocationBasedAnnotationGroup;
                if (null != locationBasedAnnotaionGroup)
                {
                    // Returning here leaves SelectedAnnotationGroup at its previous value rather
                    // than clearing it.
                    if (null == locationBasedAnnotaionGroup.FinalLocation)
                        return; // happens during annotation creation
                    if (locationBasedAnnotaionGroup.FinalLocation is ITextLocation)
                    {
                        var textLocation = locationBasedAnnotaionGroup.FinalLocation as ITextLocation;
                        // Only a collapsed text range whose natural range has length 0 clears the
                        // selection; a collapsed range with a non-zero natural length still falls
                        // through and is assigned.
                        if (textLocation.TextRange.IsCollapsed)
                            if (0 == textLocation.NaturalRange.Length) // hopefully not needed: seems to happen when a RichTextViewer is disabled
                            {
                                SelectedAnnotationGroup = null;
                                return;
                            }
                    }
                }
                SelectedAnnotationGroup = freeSelection;
                return;
            }

            // When several quotation groups are selected, only the first one becomes the selected
            // group.
            var selectedQuotations = DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.OfType<QuotationAnnotationGroup>().ToArray();
            if (selectedQuotations.Any())
            {
                var selectedQuotation = selectedQuotations.First();
                // If the first entry is null, the previous selection is kept unchanged rather than
                // cleared.
                if (null != selectedQuotation)
                {
                    SelectedAnnotationGroup = selectedQuotation;
                }
            }
            else
                SelectedAnnotationGroup = null;
        }

        /// <summary>
        /// Returns the free selection only when it is location-based and already has a final
        /// location; every other case yields null.
        /// </summary>
        private RENVETIX.ElsaTia.UI.Documents.AnnotationModel.SelectionAnnotationGroup CheckFreeSelection()
        {
            var freeSelection = DocumentViewerHost.AnnotationManager.FreeSelection;
            if (null == freeSelection) return null;
            var locationBased = freeSelection as LocationBasedAnnotationGroup;
            if (null == locationBased) return null; // maybe a drawing?
            if (null == locationBased.FinalLocation) return null; // not ready yet
            return freeSelection;
        }

        /// <summary>
        /// Adds nothing to SelectSession; it only forwards the annotation group to the base
        /// constructor.
        /// </summary>
        private class LocalSelectSession : SelectSession
        {
            public LocalSelectSession(SelectionAnnotationGroup annotationGroup)
                : base(annotationGroup)
            {
            }

        }

        /// <summary>
        /// A new InVivoCodingAction is built for each helper change and is bound to the current
        /// session, source and helper.
        /// </summary>
        private void OnSelectionChanged()
        {
            var currentCodingHelper = CurrentQuotationHelper;
            if (currentCodingHelper == null)
                CurrentInVivoCodingAction = null;
            else
            {
                CurrentInVivoCodingAction = new InVivoCodingAction((ProjectSession)DocumentViewerHost.Session, DocumentViewerHost.Source, currentCodingHelper);
            }
            // Only selection groups, not quotation groups, lead on to automatic quotation
            // creation.
            if (_SelectedAnnotationGroup is
                SelectionAnnotationGroup)

                OnFreeSelectionCreated();
        }

        private void OnFreeSelectionCreated()
        {
            if (AutomaticallyCreateQuotationOnFreeSelection)
                if (null != CurrentQuotationHelper)
                    if (CurrentQuotationHelper.QuotationWillBeAvailable())
                        // Needs to invoke later, so that QuotationAnnotations etc. are in place
                        DocumentViewerHost.Dispatcher.InvokeAsync(() =>
                        {
                            // The condition is checked again because the selection may have
                            // changed before the background-priority callback runs.
                            if (null != CurrentQuotationHelper)
                                if (CurrentQuotationHelper.QuotationWillBeAvailable())
                                    CreateQuotationFromSelection();
                        }, DispatcherPriority.Background);
        }

        /// <summary>
        /// The base class never creates quotations automatically; derived classes must override
        /// this to enable it.
        /// </summary>
        protected virtual bool AutomaticallyCreateQuotationOnFreeSelection
        {
            get { return false; }
        }

        public virtual bool WantsHoverEffectOnOverlay
        {
            get { return false; }
        }

        /// <summary>
        /// whether clicking on a quotation without an active selection cycles or sets it
        /// true means cycling.
        /// </summary>
        public virtual bool CycleQuotationsOnClick
        {
            // Follows WantsHoverEffectOnOverlay unless overridden, so by default a click sets the
            // quotation rather than cycling.
            get { return WantsHoverEffectOnOverlay; }
        }

        /// <summary>
        /// A selection group yields parameters built from the active layer plus location and
        /// content promises, and a selection without a location returns null. A quotation group
        /// yields parameters built from its quotation and that quotation's location. Any other
        /// group, or a quotation group without a quotation, returns null.
        /// </summary>
        protected virtual CreateCodingParameters DetermineCodingParameters()
        {
            CreateCodingParameters args = null;
            var selectionGroup = _SelectedAnnotationGroup as SelectionAnnotationGroup;
            if (null != selectionGroup)
            {
                var layerForSelection = DocumentViewerHost.Source.ActiveLayer();
                var selectionLocation = selectionGroup.Location;
                if (selectionLocation == null) return null;
                args = new CreateCodingParameters(layerForSelection, GetLocationPromise(selectionLocation), @GetTextualContentIteratorPromise(selectionLocation));
            }
            var quotationGroup = _SelectedAnnotationGroup as QuotationAnnotationGroup;
            if (null != quotationGroup)
            {
                var quotationForSelection = quotationGroup.Quotation;
                if (null != quotationForSelection)
                    args = new CreateCodingParameters(quotationForSelection, GetTextualContentIteratorPromise(quotationForSelection.Location));
            }

            return args;
        }

        /// <summary>
        /// This setting defines if we automatically activate the <see cref="RibbonTab"/> when selecting an <see cref="Annotation"/> or <see cref="SubAnnotation"/>.
        /// </summary>
        public static readonly ApplicationSetting<bool> ActivateContextualRibbonTabOnSelectionSetting = new ApplicationSetting<bool>(
            new BooleanSettingDefinition(new Guid("{E02C0745-DEDA-409F-A9BE-F637E9D6C1BC}"), true /* default value */));

        /// <summary>
        /// Fixed at false for all instances, being static readonly with an initializer.
        /// </summary>
        private static readonly bool MAC_DOCUMENT_DROP_BEHAVIOR = false;
    }
}
