using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Margin;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.TextEditing;

namespace RENVETIX.ElsaTia.UI.Documents
{
    public abstract partial class DocumentBusinessLogic : IDocumentMarginBusinessLogic, IAnnotationManagerBusinessLogic, INotifyPropertyChanged, ICutCopyPasteProvider
    {
        /// <summary>
        /// This event is fired when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called whenever a <see cref="PropertyChanged"/> event is fired.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the <see cref="DocumentViewerHost"/> associated with the <see cref="DocumentBusinessLogic"/>.
        /// </summary>
        public DocumentViewerHost DocumentViewerHost { get; }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="RENVETIX.ElsaTia.UI.Documents.DocumentViewerHost.PropertyChanged"/>
        /// </summary>
        private void OnDocumentViewerHostPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unwraps the event to its property name for the overridable hook.
            OnDocumentViewerHostPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnDocumentViewerHostPropertyChanged(object,System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="DocumentViewerHost.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnDocumentViewerHostPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.DocumentViewerPropertyChanged"/>
        /// </summary>
        private void OnDocumentViewerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnDocumentViewerPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnDocumentViewerPropertyChanged(object,System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="DocumentViewerBase.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnDocumentViewerPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.DocumentOverlayPropertyChanged"/>
        /// </summary>
        private void OnDocumentOverlayPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnDocumentOverlayPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnDocumentOverlayPropertyChanged(object,System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="DocumentOverlay.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnDocumentOverlayPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.DocumentOverlayPropogateKeyDownToViewerEventHandler"/>
        /// </summary>
        protected virtual void OnDocumentOverlayPropogateKeyDownToViewer(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.DocumentMarginPropertyChanged"/>
        /// </summary>
        private void OnDocumentMarginPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnDocumentMarginPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnDocumentMarginPropertyChanged(object,System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="DocumentMargin.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnDocumentMarginPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.AnnotationManagerPropertyChanged"/>
        /// </summary>
        private void OnAnnotationManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnAnnotationManagerPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnAnnotationManagerPropertyChanged(object,System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="AnnotationManager.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnAnnotationManagerPropertyChanged(string propertyName)
        {
            // Only changes to the first selected annotation group or sub-annotation affect the
            // contextual ribbon tab. Other property changes are ignored here.
            if (propertyName == nameof(AnnotationManager.FirstSelectedAnnotationGroup) || propertyName == nameof(AnnotationManager.FirstSelectedSubAnnotation))
            {
                // The ribbon tab is not switched inside the property change notification. The work
                // is queued at Background dispatcher priority instead, and
                // SelectContextualRibbonTab reads the selection again when it runs. If the host or
                // its session is null, nothing is queued.
                DocumentViewerHost?.Session?.ApplicationUiSession.EnqueueBackgroundTask(new GenericBackgroundTask(SelectContextualRibbonTab, this, nameof(SelectContextualRibbonTab)), true, DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.ScrollAndZoomManagerPropertyChanged"/>
        /// </summary>
        private void OnScrollAndZoomManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnScrollAndZoomManagerPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnScrollAndZoomManagerPropertyChanged(object, System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="ScrollAndZoomManager.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnScrollAndZoomManagerPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.DocumentPropertyChanged"/>
        /// </summary>
        private void OnDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnDocumentPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnDocumentPropertyChanged(object,System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="IDocument.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnDocumentPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Called when <see cref="DocumentViewerHost"/> has fired <see cref="DocumentViewerHost.PrimaryItemPropertyChanged"/>
        /// </summary>
        private void OnPrimaryItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPrimaryItemPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Called by <see cref="OnPrimaryItemPropertyChanged(object,System.ComponentModel.PropertyChangedEventArgs)"/> when a <see cref="DocumentBase.PropertyChanged"/> event is fired.
        /// </summary>
        protected virtual void OnPrimaryItemPropertyChanged(string propertyName)
        {
        }
        #region PrivateMenu

        /// <summary>
        /// Holds the selected <see cref="Annotation"/> when opening the <see cref="ContextMenu"/>.
        /// </summary>
        protected Annotation PrivateMenuSelectedAnnotation;

        /// <summary>
        /// Holds the selected <see cref="SubAnnotation"/> when opening the <see cref="ContextMenu"/>.
        /// </summary>
        protected SubAnnotation PrivateMenuSelectedSubAnnotation;

        /// <summary>
        /// Holds the <see cref="Rect"/> of the selected <see cref="Annotation"/> when opening the <see cref="ContextMenu"/>.
        /// </summary>
        protected Rect PrivateMenuAnnotationRectangle = Rect.Empty;

        /// <summary>
        /// Holds the <see cref="Rect"/> of the selected <see cref="SubAnnotation"/> when opening the <see cref="ContextMenu"/>.
        /// </summary>
        protected Rect PrivateMenuSubAnnotationRectangle = Rect.Empty;

        /// <summary>
        /// Holds the mouse position when the <see cref="ContextMenu"/> was opened.
        /// </summary>
        protected Point PrivateMenuLastMousePosition;

        #endregion PrivateMenu

        private List<object> _ChangeRelationTypeContextMenuItems;

        private LocationBasedAnnotationGroup _SelectedAnnotationGroup;

        private GetOrCreateQuotationHelper LastQuotationHelper;

        private InVivoCodingAction CurrentInVivoCodingAction;

        /// <summary>
        /// Holds a <see cref="List{MenuItem}"/> of all the <see cref="MenuItem"/>'s to display in the <see cref="ContextMenu"/>'s.
        /// </summary>
        public List<MenuItem> ContextMenuItems
        {
            get;
            protected set;
        } = new List<MenuItem>();

        /// <summary>
        /// Initializes a <see cref="DocumentBusinessLogic"/>.
        /// </summary>
        protected DocumentBusinessLogic(DocumentViewerHost documentViewerHost)
        {
            // The host must not be null; it is stored before any event is subscribed.
            Contract.RequiresNotNull(documentViewerHost, nameof(documentViewerHost));
            DocumentViewerHost = documentViewerHost;
            // Every host event is routed through a private handler that passes only the property
            // name to an overridable hook.
            DocumentViewerHost.PropertyChanged += OnDocumentViewerHostPropertyChanged;
            DocumentViewerHost.DocumentMarginPropertyChanged += OnDocumentMarginPropertyChanged;
            DocumentViewerHost.DocumentOverlayPropertyChanged += OnDocumentOverlayPropertyChanged;
            DocumentViewerHost.DocumentOverlayPropogateKeyDownToViewerEventHandler += OnDocumentOverlayPropogateKeyDownToViewer;
            DocumentViewerHost.DocumentViewerPropertyChanged += OnDocumentViewerPropertyChanged;
            DocumentViewerHost.AnnotationManagerPropertyChanged += OnAnnotationManagerPropertyChanged;
            DocumentViewerHost.ScrollAndZoomManagerPropertyChanged += OnScrollAndZoomManagerPropertyChanged;
            DocumentViewerHost.DocumentPropertyChanged += OnDocumentPropertyChanged;
            DocumentViewerHost.PrimaryItemPropertyChanged += OnPrimaryItemPropertyChanged;

            // Commands are created before the relation menu items are set up.
            CreateCommands();
            InitializeAvailableRelationMenuItems();
        }

        /// <summary>
        /// Edits the comment of the specified <see cref="Entity"/>.
        /// </summary>
        /// <param name="entity">The <see cref="Entity"/> whose comment is edited.</param>
        public abstract void EditComment(Entity entity);

        /// <summary>
        /// Edits the comment of the specified <see cref="Entity"/> in a popover.
        /// </summary>
        /// <param name="entity">The <see cref="Entity"/> whose comment is edited.</param>
        /// <param name="relativeToRectangle">The <see cref="Rect"/> the popover is positioned relative to.</param>
        /// <param name="actionButtonCommand">The command of the popover's action button.</param>
        /// <param name="actionButtonHeading">The heading of the popover's action button.</param>
        public abstract void EditCommentInPopover(Entity entity, Rect relativeToRectangle, ICommand actionButtonCommand, UiString actionButtonHeading);

        /// <summary>
        /// Gets the <see cref="LocationMergeMode"/> to use when merging the specified <see cref="Quotation"/>'s into a target <see cref="Quotation"/>.
        /// </summary>
        /// <param name="sourceQuotations">The <see cref="Quotation"/>'s to merge.</param>
        /// <param name="targetQuotation">The <see cref="Quotation"/> to merge into.</param>
        /// <returns>The <see cref="LocationMergeMode"/>.</returns>
        protected abstract LocationMergeMode GetQuotationsMergeMode(IReadOnlyCollection<Quotation> sourceQuotations, Quotation targetQuotation);

        /// <summary>
        /// Checks if a <see cref="Source"/> can be loaded in our <see cref="DocumentViewerHost"/>.
        /// </summary>
        public virtual bool CanLoadDocument(Source source)
        {
            // By default every source can be loaded.
            return true;
        }

        /// <summary>
        /// Checks if our <see cref="DocumentViewerHost"/> can be unloaded.
        /// </summary>
        public virtual bool CanUnloadDocument()
        {
            // By default the host can always be unloaded.
            return true;
        }

        /// <summary>
        /// Loads the specified <see cref="Source"/> in our <see cref="DocumentViewerHost"/>.
        /// </summary>
        /// <param name="source">The <see cref="Source"/> to load.</param>
        /// <param name="layers">The list of <see cref="Layer"/>'s.</param>
        public virtual void LoadDocument(Source source, IEnumerable<Layer> layers)
        {
        }

        /// <summary>
        /// Called when it changes if the <see cref="DocumentViewerHost"/> is loaded.
        /// </summary>
        public virtual void OnDocumentLoadedChanged()
        {
        }

        private Association.DocumentAssociationHandler _ActiveAssociationHandler;

        /// <summary>
        /// Gets or sets the handler of the location table that this document is shown with, or null.
        /// </summary>
        public Association.DocumentAssociationHandler ActiveAssociationHandler
        {
            get { return _ActiveAssociationHandler; }
            set
            {
                if (_ActiveAssociationHandler == value)
                {
                    return;
                }
                _ActiveAssociationHandler = value;
                OnPropertyChanged(nameof(ActiveAssociationHandler));
            }
        }

        /// <summary>
        /// Called when the location tables of the project change.
        /// </summary>
        public virtual void OnDocumentAssociationsForProjectChanged()
        {
        }

        /// <summary>
        /// Unloads the current <see cref="Source"/> from the <see cref="DocumentViewerHost"/>.
        /// </summary>
        public virtual void UnloadDocument(bool forceUnload)
        {
        }

        /// <summary>
        /// Called when the current <see cref="Medium"/> changes.
        /// </summary>
        public virtual void DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium)
        {
        }

        /// <summary>
        /// Makes sure the <see cref="DocumentViewerHost"/> current <see cref="Source"/> is saved.
        /// </summary>
        public virtual bool EnsureDocumentSaved()
        {
            // By default the document counts as saved and nothing is written.
            return true;
        }

        /// <summary>
        /// Makes sure the <see cref="DocumentViewerHost"/> current <see cref="Source"/> is saved in the specified <see cref="WorkUnit"/>.
        /// </summary>
        /// <param name="workUnit">The <see cref="WorkUnit"/> the save needs to occur in.</param>
        public virtual bool EnsureDocumentSaved(WorkUnit workUnit)
        {
            // By default the document counts as saved in the work unit and nothing is written.
            return true;
        }

        /// <summary>
        /// Gets the locationPromise for the specified <see cref="ILocation"/>.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/> for which the promise is requested.</param>
        /// <returns>The <see cref="ILocationPromise"/> associated with the specified <see cref="ILocation"/>.</returns>
        public virtual ILocationPromise GetLocationPromise(ILocation location)
        {
            // By default the location is wrapped as is in a LocationPromise.
            return new LocationPromise(location);
        }

        /// <summary>
        /// Gets the textual content iterator promise for the specified <see cref="ILocation"/>.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/> for which the promise is requested.</param>
        /// <returns>The <see cref="TextualContentIteratorPromise"/> associated with the specified <see cref="ILocation"/>.</returns>
        public abstract ITextIteratorPromise GetTextualContentIteratorPromise(ILocation location);

        /// <summary>
        /// Gets a <see cref="CreateQuotationAction"/> that can be executed under the current <see cref="AnnotationManager.FreeSelection"/>.
        /// </summary>
        /// <returns>The <see cref="CreateQuotationAction"/>.</returns>
        public abstract CreateQuotationAction GetCreateQuotationAction();

        /// <summary>
        /// Gets a <see cref="RelocateQuotationAction"/> when the specified <see cref="QuotationAnnotationGroup"/> is relocated.
        /// </summary>
        /// <param name="quotationAnnotationGroup">The <see cref="QuotationAnnotationGroup"/>.</param>
        /// <returns>The <see cref="RelocateQuotationAction"/>.</returns>
        public virtual RelocateQuotationAction GetRelocateQuotationAction(QuotationAnnotationGroup quotationAnnotationGroup)
        {
            var newLocation = quotationAnnotationGroup.CurrentLocation;

            // Null means there is nothing to relocate: the group has no current location, the
            // location is empty, or it equals the quotation's stored location.
            if (newLocation == null || newLocation.IsEmpty || newLocation.Equals(quotationAnnotationGroup?.Quotation?.Location))
            {
                return null;
            }

            // The session must be a ProjectSession, or the cast throws. Both promises are built
            // for the new location, not the quotation's stored one.
            return new RelocateQuotationAction((ProjectSession)DocumentViewerHost.Session, quotationAnnotationGroup.Quotation, GetLocationPromise(newLocation), GetTextualContentIteratorPromise(newLocation));
        }

        /// <summary>
        /// Creates a <see cref="GetOrCreateQuotationHelper"/> for the specified <see cref="QuotationAnnotationGroup"/>.
        /// </summary>
        /// <returns>The <see cref="GetOrCreateQuotationHelper"/> for the specified <see cref="QuotationAnnotationGroup"/>.</returns>
        public virtual GetOrCreateQuotationHelper CreateQuotationHelper(QuotationAnnotationGroup quotationAnnotationGroup)
        {
            // Returns null when the group has no quotation, so callers must handle a null helper.
            // Otherwise the iterator promise covers the quotation's stored location.
            return quotationAnnotationGroup.Quotation == null ? null : new GetOrCreateQuotationHelper(quotationAnnotationGroup.Quotation, GetTextualContentIteratorPromise(quotationAnnotationGroup.Quotation.Location));
        }

        /// <summary>
        /// Gets the nearest <see cref="ILocation"/> under the specified <see cref="ILocation"/> by a direction and <see cref="SelectionAffinity"/>.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/> from which we check.</param>
        /// <param name="direction">The direction we need to use to get the nearest <see cref="ILocation"/>.</param>
        /// <param name="selectionAffinity">The <see cref="SelectionAffinity"/>.</param>
        /// <returns>A new <see cref="ILocation"/>.</returns>
        public abstract ILocation GetNearestLocationByDirection(ILocation location, Direction direction, SelectionAffinity selectionAffinity);

        /// <summary>
        /// Selects the specified <see cref="ILocation"/>.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/> to select.</param>
        /// <returns>True if the <see cref="ILocation"/> was selected; otherwise false.</returns>
        public bool SelectFreeLocation(ILocation location)
        {
            // A null location clears the free selection and counts as success.
            if (location == null)
            {
                DocumentViewerHost.AnnotationManager.FreeSelection = null;
                return true;
            }

            var freeSelectionAnnotationGroup = DocumentViewerHost.AnnotationManager.FreeSelection;
            SelectSession selectSession;

            // With no free selection yet, a new selection group is built with its own local select
            // session. An existing free selection reuses the session it already has.
            if (freeSelectionAnnotationGroup == null)
            {
                freeSelectionAnnotationGroup = new SelectionAnnotationGroup(DocumentViewerHost.AnnotationManager, AnnotationRefreshAndLayoutContext.Create(DocumentViewerHost, AnnotationRefreshAndLayoutReason.SelectFreeLocation));
                selectSession = new LocalSelectSession(freeSelectionAnnotationGroup);
            }
            else
            {
                selectSession = freeSelectionAnnotationGroup.SelectSession;
            }

            // An existing free selection without a select session cannot be updated. False is
            // returned and nothing changes.
            if (selectSession == null)
            {
                return false;
            }

            // The bounds are set before Completed so that completing the session works on the new
            // location.
            selectSession.UpdateCurrentBounds(location);
            selectSession.Completed();

            return true;
        }

        /// <summary>
        /// Gets the <see cref="ILocation"/> when a <see cref="Direction.PageDown"/> is triggered.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/> from which we  check.</param>
        /// <returns>A new <see cref="ILocation"/>.</returns>
        public abstract ILocation PageDown(ILocation location);

        /// <summary>
        /// Gets the <see cref="ILocation"/> when a <see cref="Direction.PageUp"/> is triggered.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/> from which we  check.</param>
        /// <returns>A new <see cref="ILocation"/>.</returns>
        public abstract ILocation PageUp(ILocation location);

        /// <summary>
        /// Checks if a new <see cref="ITextLocation"/> would be visible in our <see cref="DocumentViewerHost"/> window.
        /// </summary>
        /// <param name="newLocation">The new <see cref="ITextLocation"/>.</param>
        public abstract bool WillNewLocationBeVisible(ITextLocation newLocation);

        /// <summary>
        /// Selects the <see cref="RibbonTab"/> of the CurrentInstance <see cref="Application"/> for the selected <see cref="Annotation"/>(s).
        /// </summary>
        private void SelectContextualRibbonTab()
        {
            // Any exception is caught and dropped. A failure to pick a tab leaves the ribbon
            // unchanged and does not escape from the queued background task.
            try
            {
                if (DocumentViewerHost == null) return;
                if (DocumentViewerHost.Session == null) return;

                // The setting is read each time the task runs, so turning it on or off takes
                // effect on the next selection change.
                if (!DocumentViewerHost.Session.ApplicationSession.GetSetting(ActivateContextualRibbonTabOnSelectionSetting))
                {
                    return;
                }

                // The selection is read again here, not captured when the task was queued, because
                // it may have changed or been cleared in between. With nothing selected, the
                // current tab is left as it is.
                if (DocumentViewerHost.AnnotationManager.FirstSelectedAnnotationGroup != null ||
                    DocumentViewerHost.AnnotationManager.FirstSelectedSubAnnotation != null)
                {
                    SelectContextualRibbonTabWorker();
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Selects the <see cref="RibbonTab"/> of the CurrentInstance <see cref="Application"/> for the selected <see cref="Annotation"/>(s).
        /// </summary>
        protected virtual void SelectContextualRibbonTabWorker()
        {
            // By default this picks the first of the host's ribbon tabs. With no tabs, a null
            // ActualName or no primary item, no tab is selected.
            var name = DocumentViewerHost.RibbonTabs.FirstOrDefault()?.ActualName;
            if (name != null)
            {
                DocumentViewerHost.PrimaryItem?.SelectRibbonTabItem(name);
            }
        }

        /// <summary>
        /// Triggered whenever the mouse is clicked on our <see cref="DocumentViewerHost"/>.
        /// </summary>
        /// <param name="position">The positions where the mouse was clicked.</param>
        /// <param name="groups">The <see cref="AnnotationGroup"/>'s we are clicking on at that location.</param>
        /// <param name="clickCount">How many times the mouse was clicked.</param>
        /// <param name="finalClick">Whether this is the final click.</param>
        public virtual void OverlayMouseClick(Point position, HashSet<AnnotationGroup> groups, int clickCount, bool finalClick)
        {
        }

        #region DoubleClick

        /// <summary>
        /// Triggered whenever we double click an <see cref="Annotation"/> with our left mouse button.
        /// </summary>
        /// <param name="annotation">The <see cref="Annotation"/> we clicked on.</param>
        /// <param name="subAnnotation">The <see cref="SubAnnotation"/> we clicked on.</param>
        /// <param name="position">The <see cref="Point"/> we clicked.</param>
        /// <param name="annotationRectangle">The <see cref="Annotation"/> <see cref="Rect"/>.</param>
        /// <param name="subAnnotationRectangle">The <see cref="SubAnnotation"/> <see cref="Rect"/>.</param>
        public virtual void MarginDoubleClick(Annotation annotation, SubAnnotation subAnnotation, Point position, Rect annotationRectangle, Rect subAnnotationRectangle)
        {
            var session = DocumentViewerHost.Session;
            var uiService = DocumentViewerHost.UiService;

            // Without a session or UI service there is nothing to open, so the double click is
            // ignored.
            if (session == null || uiService == null)
            {
                return;
            }

            // A clicked sub-annotation takes precedence over its annotation, and the method
            // returns after handling it. Cases are matched in order, so a type that matches an
            // earlier case never reaches a later one.
            if (subAnnotation != null)
            {
                switch (subAnnotation)
                {
                    case HyperlinkSubAnnotation link:
                        DoubleClicked_LinkedQuotation(link, session, uiService, position, annotationRectangle, subAnnotationRectangle);
                        break;

                    case MemoSubAnnotation memo:
                        DoubleClicked_Memo(memo, session, uiService, position, annotationRectangle, subAnnotationRectangle);
                        break;

                    case TagSubAnnotation tag:
                        DoubleClicked_Tag(tag, session, uiService, position, annotationRectangle, subAnnotationRectangle);
                        break;

                    case NetworkViewSubAnnotation networkView:
                        DoubleClicked_NetworkView(networkView, session, uiService, position, annotationRectangle, subAnnotationRectangle);
                        break;

                    case TagGroupSubAnnotation tagGroup:
                        DoubleClicked_TagGroup(tagGroup, session, uiService, position, annotationRectangle, subAnnotationRectangle);
                        break;

                    case MemoGroupSubAnnotation memoGroup:
                        DoubleClicked_MemoGroup(memoGroup, session, uiService, position, annotationRectangle, subAnnotationRectangle);
                        break;

                    default:
                        // Any sub-annotation type not listed above falls back to editing the
                        // comment of its entity.
                        DoubleClicked_Entity(subAnnotation, session, uiService, position, annotationRectangle, subAnnotationRectangle);
                        break;
                }
                return;
            }

            // Only full quotation and overview annotations react to a double click. Any other
            // annotation, including null, is ignored.
            switch (annotation)
            {
                case FullQuotationAnnotation quotationAnnotation:
                    DoubleClicked_Quotation(quotationAnnotation, session, uiService, position, annotationRectangle);
                    break;

                case OverviewAnnotation overviewAnnotation:
                    DoubleClicked_Quotation(overviewAnnotation, session, uiService, position, annotationRectangle);
                    break;
            }
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="FullQuotationAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_Quotation(FullQuotationAnnotation annotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle)
        {
            var quotation = annotation.Quotation;
            // Annotations without a quotation are ignored.
            if (quotation != null) DoubleClicked_Quotation(quotation, session, uiService, position, quotationRectangle);
        }

        /// <summary>
        /// Triggered when double clicking an <see cref="OverviewAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_Quotation(OverviewAnnotation annotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle)
        {
            var quotation = annotation.Quotation;
            if (quotation != null) DoubleClicked_Quotation(quotation, session, uiService, position, quotationRectangle);
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="Quotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_Quotation(Quotation quotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle)
        {
            // Only a 15 unit wide strip is used as the popover anchor, whatever the width of the
            // clicked quotation rectangle.
            quotationRectangle.Width = 15;
            // Y is divided by the zoom factor, then the vertical scroll offset and 2 are added,
            // and the result anchors the coding tool popover. For example, Y 300 at zoom 1.5 with
            // offset 400 gives 300 / 1.5 + 400 + 2 = 602. Rect is a value type, so these edits
            // change only this local copy and never the caller's rectangle.
            quotationRectangle.Y = (quotationRectangle.Y / DocumentViewerHost.ZoomFactor) + DocumentViewerHost.VerticalScrollOffset + 2;
            // When the margin cannot supply a position for the coding tool size, the default
            // floating position is used.
            var floatingPosition = DocumentViewerHost.DocumentMargin.GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, quotationRectangle) ?? FloatingPosition.Default;
            var parameters = new CodingToolService.Parameters(quotation) { FloatingPosition = floatingPosition, UiService = DocumentViewerHost.UiService };
            CodingToolService.Execute(DocumentViewerHost.Session, parameters);
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="MemoSubAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_Memo(MemoSubAnnotation subAnnotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle, Rect subAnnotationRectangle)
        {
            var memo = subAnnotation.Memo;
            if (memo == null) return;
            // The popover below opens the memo read-only with a collapsed ribbon. Its action
            // button closes the popover primary item passed in as pi, then opens the memo again
            // without OpenReadOnly and with pi as parent. The close comes first, before the new
            // editor is opened.
            var orgRemoveCommand = new GenericCommand<PrimaryItem>((pi) =>
            {
                pi?.Close();
                EditMemoService.Execute(session, new EditMemoService.Parameters
                {
                    Memo = memo,
                    UiService = uiService,
                    WasMouseInitiated = true,
                    Floating = true,
                    ParentPrimaryItem = pi,
                    OpenMode = EditTextService.OpenMode.ReturnExisting | EditTextService.OpenMode.OpenNew | EditTextService.OpenMode.Activate | EditTextService.OpenMode.IgnoreExistingIfReadOnly
                });
            });
            EditMemoService.Execute(session, new EditMemoService.Parameters
            {
                Memo = memo,
                UiService = uiService,
                WasMouseInitiated = true,
                Floating = true,
                FloatingPosition = DocumentViewerHost?.DocumentMargin?.GetFloatingPositionForPopover(new Size(295, 375), subAnnotationRectangle),
                ParentPrimaryItem = DocumentViewerHost?.PrimaryItem,
                ActionButtonCommand = orgRemoveCommand,
                ActionButtonHeading = UiStrings.Global__Open_Memo.UiString(),
                OpenReadOnly = true,
                OpenFloatingWithCollapsedRibbon = true,
                OpenMode = EditTextService.OpenMode.OpenNew | EditTextService.OpenMode.Activate,
                LastWindowPositionSettings = null
            });
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="HyperlinkSubAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_LinkedQuotation(HyperlinkSubAnnotation subAnnotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle, Rect subAnnotationRectangle)
        {
            // The Ctrl state is read from the keyboard at the moment of the double click. Either
            // Ctrl key follows the link; without Ctrl only the preview is shown.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                FollowHyperlink_Execute(subAnnotation);
            }
            else
            {
                subAnnotation.ShowPreview = true;
            }
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="NetworkViewSubAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_NetworkView(NetworkViewSubAnnotation subAnnotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle, Rect subAnnotationRectangle)
        {
            var view = subAnnotation.NetworkView;
            // A network view sub-annotation without a view is ignored.
            if (view == null) return;
            var orgRemoveCommand = new GenericCommand<PrimaryItem>((pi) =>
            {
                pi?.Close();
                DefaultOpenNetworkViewService.Execute(session, new DefaultOpenNetworkViewService.Parameters
                {
                    View = view,
                    OpenMultiple = false
                });
            });

            // The popover edits the view's comment, and its button closes the popover and opens
            // the view once, with OpenMultiple off.
            EditCommentInPopover(view, subAnnotationRectangle, orgRemoveCommand, UiStrings.Global__Open_Network.UiString());
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="TagSubAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_Tag(TagSubAnnotation subAnnotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle, Rect subAnnotationRectangle)
        {
            var tag = subAnnotation.Tag;
            if (tag == null) return;
            var orgRemoveCommand = new GenericCommand<PrimaryItem>((pi) =>
            {
                // For a tag that is not an IQueryContext<Quotation>, the button returns before
                // closing the popover. The click then does nothing and the popover stays open.
                if (!(tag is IQueryContext<Quotation> q)) return;
                pi?.Close();
                // The caption's two placeholders take the number of quotations in the tag's query
                // and the tag name, for example 12 and the tag's name.
                OpenTagQuotationsService.Execute(session, new OpenTagQuotationsService.Parameters
                {
                    Tag = tag,
                    UiService = uiService,
                    WasMouseInitiated = true,
                    Area = ContentArea.Left,
                    Caption = string.Format(UiStrings.Global__〳0〵_quotations_for_〳1〵, q.AllQueryElements.Count, tag.Name).UiString(),
                    Floating = true
                });
            });

            EditCommentInPopover(tag, subAnnotationRectangle, orgRemoveCommand, UiStrings.Global__Show_Quotations.UiString());
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="TagGroupSubAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_TagGroup(TagGroupSubAnnotation subAnnotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle, Rect subAnnotationRectangle)
        {
            var group = subAnnotation.TagGroup;
            if (group == null) return;
            var orgRemoveCommand = new GenericCommand<PrimaryItem>((pi) =>
            {
                // The button closes the popover, then opens the tag group manager floating with
                // only this group.
                pi?.Close();
                OpenTagGroupsManagerService.Execute(session, new OpenManagerService.Parameters
                {
                    Entities = new Entity[] { group },
                    Floating = true
                });
            });

            EditCommentInPopover(group, subAnnotationRectangle, orgRemoveCommand, UiStrings.Global__Open_in_Manager.UiString());
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="MemoGroupSubAnnotation"/>.
        /// </summary>
        protected virtual void DoubleClicked_MemoGroup(MemoGroupSubAnnotation subAnnotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle, Rect subAnnotationRectangle)
        {
            var group = subAnnotation.MemoGroup;
            if (group == null) return;
            var orgRemoveCommand = new GenericCommand<PrimaryItem>((pi) =>
            {
                // The button closes the popover, then opens the memo group manager floating with
                // only this group.
                pi?.Close();
                OpenMemoGroupsManagerService.Execute(session, new OpenManagerService.Parameters
                {
                    Entities = new Entity[] { group },
                    Floating = true
                });
            });

            EditCommentInPopover(group, subAnnotationRectangle, orgRemoveCommand, UiStrings.Global__Open_in_Manager.UiString());
        }

        /// <summary>
        /// Triggered when double clicking a <see cref="SubAnnotation"/> that does not fall to more specific types.
        /// </summary>
        protected virtual void DoubleClicked_Entity(SubAnnotation subAnnotation, ProjectUiSession session, IUiService uiService, Point position, Rect quotationRectangle, Rect subAnnotationRectangle)
        {
            // The entity is passed on unchecked; EditComment receives whatever the sub-annotation
            // holds.
            EditComment(subAnnotation.Entity);
        }

        #endregion DoubleClick

        #region RightClick

        /// <summary>
        /// Triggered whenever we click an annotation with our right mouse button.
        /// </summary>
        /// <param name="annotation">The clicked <see cref="Annotation"/>.</param>
        /// <param name="subAnnotation">The clicked <see cref="SubAnnotation"/>.</param>
        /// <param name="position">The clicked <see cref="Point"/>.</param>
        public virtual void MarginRightClick(Annotation annotation, SubAnnotation subAnnotation, Point position, Rect annotationRectangle, Rect subAnnotationRectangle)
        {
            PrivateMenuAnnotationRectangle = annotationRectangle;
            PrivateMenuLastMousePosition = position;

            // Right click only records state for CreateMarginContextMenu. A sub-annotation wins
            // over the annotation, and the annotation fields are cleared so that the menu acts on
            // one item only.
            if (subAnnotation != null)
            {
                // The clicked sub-annotation is also marked selected before the menu opens.
                subAnnotation.IsSelected = true;
                PrivateMenuSelectedAnnotation = null;
                PrivateMenuAnnotationRectangle = Rect.Empty;
                PrivateMenuSelectedSubAnnotation = subAnnotation;
                PrivateMenuSubAnnotationRectangle = subAnnotationRectangle;
                return;
            }

            if (annotation != null)
            {
                // The annotation's group is marked selected, so Group must not be null here.
                annotation.Group.IsSelected = true;
                PrivateMenuSelectedAnnotation = annotation;
                PrivateMenuAnnotationRectangle = annotationRectangle;
                PrivateMenuSelectedSubAnnotation = null;
                PrivateMenuSubAnnotationRectangle = Rect.Empty;
            }
        }

        /// <summary>
        /// Creates a <see cref="ContextMenu"/>.
        /// </summary>
        /// <returns>A <see cref="ContextMenu"/>.</returns>
        public virtual ContextMenu CreateMarginContextMenu()
        {
            // The base class supplies no margin context menu.
            return null;
        }

        /// <summary>
        /// Creates the <see cref="ContextMenu"/> of the quotations of the specified <see cref="AnnotationGroup"/>'s.
        /// </summary>
        /// <param name="annotationGroups">The selected <see cref="AnnotationGroup"/>'s.</param>
        /// <param name="asSubMenu">Whether the menu is shown inside another menu; it then opens no popover at the mouse position.</param>
        /// <returns>The <see cref="ContextMenu"/>, or null when the groups hold no quotation.</returns>
        public virtual ContextMenu GetContextMenu(IEnumerable<AnnotationGroup> annotationGroups, bool asSubMenu)
        {
            var quotations = annotationGroups?.OfType<QuotationAnnotationGroup>().Select(g => g.Quotation).Where(q => q != null).Cast<object>().ToList();
            if (quotations == null || quotations.Count == 0 || DocumentViewerHost.Session == null)
            {
                return null;
            }

            var parameters = new CreateContextMenuService.Parameters(DocumentViewerHost.UiService, quotations)
            {
                IsAnnotation = true,
                FloatingPositionForPopover = asSubMenu ? null : GetFloatingPosition(annotationGroups.OfType<QuotationAnnotationGroup>().First())
            };

            return DocumentViewerHost.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(parameters).Result;
        }

        #endregion RightClick

        #region KeyboardEvents

        /// <summary>
        /// Registers to specified <see cref="DocumentViewerHost"/> keyboard events.
        /// </summary>
        public virtual void RegisterKeyboardEvents(DocumentViewerHost host)
        {
            // Each call adds another set of bindings to the host: F2 renames, Delete removes the
            // margin item, and Ctrl+Alt+M edits the comment. Register once per host.
            host.InputBindings.Add(new KeyBinding(RenameF2Command, Key.F2, ModifierKeys.None));
            host.InputBindings.Add(new KeyBinding(DeleteMarginItemCommand, Key.Delete, ModifierKeys.None));
            host.InputBindings.Add(new KeyBinding(EditCommentCommand, Key.M, ModifierKeys.Alt | ModifierKeys.Control));
        }

        #endregion KeyboardEvents

        #region ICutCopyPasteProvider

        /// <summary>
        /// Gets the <see cref="DataObject"/> when copying an <see cref="Annotation"/>.
        /// </summary>
        /// <param name="annotations">The different <see cref="Annotation"/>'s we are copying.</param>
        /// <returns>The <see cref="DataObject"/> that is created upon copy.</returns>
        public DataObject GetDragDataObject(params Annotation[] annotations)
        {
            // The params array is forwarded as a sequence, so an empty array reaches the same path
            // as an empty list.
            return GetDragDataObject(annotations.AsEnumerable());
        }

        /// <summary>
        /// Gets the <see cref="DataObject"/> when copying an <see cref="Annotation"/>.
        /// </summary>
        /// <param name="annotations">The different <see cref="Annotation"/>'s we are copying.</param>
        /// <returns>The <see cref="DataObject"/> that is created upon copy.</returns>
        public DataObject GetDragDataObject(IEnumerable<Annotation> annotations)
        {
            // Forwards with null as the second argument of the two-argument overload.
            return GetDragDataObject(annotations, null);
        }

        /// <summary>
        /// Gets the <see cref="DataObject"/> when copying a <see cref="SubAnnotation"/>.
        /// </summary>
        /// <param name="subAnnotations">The different <see cref="SubAnnotation"/>'s we are copying.</param>
        /// <returns>The <see cref="DataObject"/> that is created upon copy.</returns>
        public DataObject GetDragDataObject(params SubAnnotation[] subAnnotations)
        {
            // The params array is forwarded as a sequence to the sub-annotation overload.
            return GetDragDataObject(subAnnotations.AsEnumerable());
        }

        #endregion ICutCopyPasteProvider
    }
}
