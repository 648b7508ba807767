/*
 * Hosts a WPF control that picks, from a set of document preview providers, the one reporting the
 * highest merit for the current source and location, and lets it draw into a visual cached per
 * provider. The owning primary or auxiliary item arrives through an inherited dependency property,
 * supplies the session, and on close triggers unloading, visual disposal and CleanUp. Providers
 * are fetched when the control loads, and assigning the provider array re-runs LoadPreview. The
 * SetContent overloads also lead to LoadPreview, either directly or as a queued background task.
 * Context, Source, Location and ForceUpdate are state that LoadPreview reads, so SetContent stores
 * them before any load starts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.Preview
{
    /// <summary>Base-class implementing IPreviewers.</summary>
    public abstract class PreviewerBase : Control, IPreviewer, INotifyPropertyChanged
    {
        /// <summary>
        /// Forwarded to the provider's Display call on the next LoadPreview; each SetContent call
        /// overwrites it, so it reflects only the latest request.
        /// </summary>
        bool ForceUpdate;

        /// <summary>
        /// Last requested content; SetContent compares against these fields to skip redundant
        /// reloads, and LoadPreview reads them.
        /// </summary>
        private Source Source;
        private ILocation Location;
        private LocationContext Context;

        /// <summary>
        /// Registered with Inherits, so the value flows down from an ancestor that carries it, and
        /// the change callback fires when the control enters such a tree.
        /// </summary>
        private static readonly DependencyProperty PrimaryItemProperty = PrimaryItem.PrimaryItemProperty.AddOwner(typeof(PreviewerBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, PrimaryItemChanged));
        private static readonly DependencyProperty AuxiliaryItemProperty = AuxiliaryItem.AuxiliaryItemProperty.AddOwner(typeof(PreviewerBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, AuxiliaryItemChanged));
        public static readonly DependencyProperty SessionProperty = DependencyProperty.Register(nameof(Session), typeof(ProjectUiSession), typeof(PreviewerBase));
        /// <summary>
        /// Any change to this array, including setting it to null, runs PreviewProvidersChanged and
        /// therefore LoadPreview.
        /// </summary>
        private static readonly DependencyProperty PreviewProvidersProperty = DependencyProperty.Register(nameof(PreviewProviders), typeof(PreviewProviderHolder[]), typeof(PreviewerBase), new PropertyMetadata(null, PreviewProvidersChanged));
        private static readonly DependencyProperty CurrentPreviewProviderProperty = DependencyProperty.Register(nameof(CurrentPreviewProvider), typeof(PreviewProviderHolder), typeof(PreviewerBase), new PropertyMetadata(null));

        static PreviewerBase()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PreviewerBase), new FrameworkPropertyMetadata(typeof(PreviewerBase)));
        }


        /// <summary>
        /// Only a non-null new item is handled: its close events are subscribed and its session is
        /// copied, while a null value leaves the session and subscriptions as they are.
        /// </summary>
        private static void PrimaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var previewer = (PreviewerBase)d;
            var item = e.NewValue as PrimaryItem;
            if (item != null)
            {
                item.PrepareClosing += previewer.PrimaryItem_PrepareClosing;
                item.Closed += previewer.PrimaryItem_Closed;
                previewer.Session = item.Session;
            }
        }


        private void PrimaryItem_PrepareClosing(object sender, PrimaryItem.PrepareClosingEventArgs e)
        {
        }


        /// <summary>
        /// Tears down in order: clear the shown preview, dispose cached visuals, let subclasses
        /// release resources, then detach the handlers. Session is nulled before PreviewProviders,
        /// so the LoadPreview triggered by the provider change returns at once on the null session.
        /// </summary>
        private void PrimaryItem_Closed(object sender, PrimaryItem.CloseEventArgs e)
        {
            UnloadPreview();
            DisposePreviewProviders();
            CleanUp();

            var item = (PrimaryItem)sender;
            item.Closed -= this.PrimaryItem_Closed;
            item.PrepareClosing -= this.PrimaryItem_PrepareClosing;

            this.Session = null;
            this.PreviewProviders = null;
            this.Context = null;
            this.Source = null;
            this.Location = null;
        }


        public PrimaryItem PrimaryItem
        {
            get { return (PrimaryItem)GetValue(PrimaryItemProperty); }
        }


        private static void AuxiliaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var previewer = (PreviewerBase)d;
            var item = e.NewValue as AuxiliaryItem;
            if (item != null)
            {
                item.PrepareClosing += previewer.AuxiliaryItem_PrepareClosing;
                item.Closed += previewer.AuxiliaryItem_Closed;
                previewer.Session = item.Session;
            }
        }


        private void AuxiliaryItem_PrepareClosing(object sender, AuxiliaryItem.PrepareClosingEventArgs e)
        {
        }


        /// <summary>
        /// Same teardown sequence as for the primary item, applied when the auxiliary owner closes.
        /// </summary>
        private void AuxiliaryItem_Closed(object sender, AuxiliaryItem.CloseEventArgs e)
        {
            UnloadPreview();
            DisposePreviewProviders();
            CleanUp();

            var item = (AuxiliaryItem)sender;
            item.Closed -= this.AuxiliaryItem_Closed;
            item.PrepareClosing -= this.AuxiliaryItem_PrepareClosing;

            this.Session = null;
            this.PreviewProviders = null;
            this.Context = null;
            this.Source = null;
            this.Location = null;
        }


        public AuxiliaryItem AuxiliaryItem
        {
            get { return (AuxiliaryItem)GetValue(AuxiliaryItemProperty); }
        }


        public ProjectUiSession Session
        {
            get { return (ProjectUiSession)GetValue(SessionProperty); }
            set { SetValue(SessionProperty, value); }
        }


        public PreviewDisplayParameters DisplayParameters { get; set; }


        private PreviewProviderHolder[] PreviewProviders
        {
            get { return (PreviewProviderHolder[])GetValue(PreviewProvidersProperty); }
            set { SetValue(PreviewProvidersProperty, value); }
        }


        private static void PreviewProvidersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PreviewerBase)d).LoadPreview();
        }


        public PreviewerBase.PreviewProviderHolder CurrentPreviewProvider
        {
            get { return (PreviewProviderHolder)GetValue(CurrentPreviewProviderProperty); }
            private set { SetValue(CurrentPreviewProviderProperty, value); }
        }


        public ApplicationSetting<bool> AutoPlayAudioContentSetting { get; set; }


        public ApplicationSetting<bool> AutoPlayVideoContentSetting { get; set; }


        #region NoContentMessage

        public static readonly DependencyProperty NoContentMessageProperty = DependencyProperty.Register(nameof(NoContentMessage), typeof(UiString), typeof(PreviewerBase), new PropertyMetadata(UiString.Null));

        public UiString NoContentMessage
        {
            get { return (UiString)GetValue(NoContentMessageProperty); }
            set { SetValue(NoContentMessageProperty, value); }
        }

        #endregion

        #region LoadingPreviewMessage

        public static readonly DependencyProperty LoadingPreviewMessageProperty = DependencyProperty.Register(nameof(LoadingPreviewMessage), typeof(UiString), typeof(PreviewerBase), new PropertyMetadata(default(UiString)));

        public UiString LoadingPreviewMessage
        {
            get { return (UiString)GetValue(LoadingPreviewMessageProperty); }
            set { SetValue(LoadingPreviewMessageProperty, value); }
        }

        #endregion

        #region ShowLoadingPreviewMessage

        /// <summary>
        /// Set true when a background load is queued and reset at the start of LoadPreview, so
        /// bound UI can show LoadingPreviewMessage in between.
        /// </summary>
        public static readonly DependencyProperty ShowLoadingPreviewMessageProperty = DependencyProperty.Register(nameof(ShowLoadingPreviewMessage), typeof(bool), typeof(PreviewerBase), new PropertyMetadata(false));

        public bool ShowLoadingPreviewMessage
        {
            get { return (bool)GetValue(ShowLoadingPreviewMessageProperty); }
            set { SetValue(ShowLoadingPreviewMessageProperty, value); }
        }

        #endregion

        #region BackgroundLoading

        /// <summary>
        /// Defaults to true; when false, SetContent calls LoadPreview synchronously on the calling
        /// thread.
        /// </summary>
        public static readonly DependencyProperty BackgroundLoadingProperty = DependencyProperty.Register(nameof(BackgroundLoading), typeof(bool), typeof(PreviewerBase), new PropertyMetadata(true));

        public bool BackgroundLoading
        {
            get { return (bool)GetValue(BackgroundLoadingProperty); }
            set { SetValue(BackgroundLoadingProperty, value); }
        }

        #endregion

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Forwards every dependency property change as a PropertyChanged event named after the
        /// property; for example, setting ShowLoadingPreviewMessage raises PropertyChanged with
        /// "ShowLoadingPreviewMessage".
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Passed to DocumentPreviewProviderService.Execute when providers are loaded; subclasses
        /// override it to request a different provider set.
        /// </summary>
        protected virtual DocumentPreviewProviderService.PreviewPreference Preference
        {
            get { return DocumentPreviewProviderService.PreviewPreference.Speed; }
        }


        /// <summary>
        /// The context must be non-null because its Source and Location are read. If the same
        /// context is set again without forceUpdate, nothing happens; otherwise the current preview
        /// is cleared and the new context is recorded.
        /// </summary>
        protected void SetContent(LocationContext context, bool forceUpdate = false)
        {
            // Do not update if the context has not changed
            if (forceUpdate == false && Context == context)
                return;

            this.ForceUpdate = forceUpdate;
            UnloadPreview();

            this.Context = context;
            this.Source = context.Source;        // We set both Source and Location so that caching can work even if just one of them has changed
            this.Location = context.Location;

            // The new content is stored even without a usable session, but nothing is loaded until
            // a later LoadPreview.
            if (this.Session == null || this.Session.State == SessionState.Closed)
                return;

            // The load is queued at Background priority with cancelExisting set, which requests
            // that earlier queued loads be cancelled in favour of this one.
            if (BackgroundLoading)
            {
                ShowLoadingPreviewMessage = true;
                Session.ApplicationUiSession.EnqueueBackgroundTask(
                    new GenericBackgroundTask(LoadPreview, this, nameof(LoadPreview)),
                    cancelExisting: true, priority: System.Windows.Threading.DispatcherPriority.Background);
            }
            else
            {
                LoadPreview();
            }
        }


        /// <summary>
        /// A null source forces a null location, so a source of null with any location counts as
        /// unchanged against a source of null with a null location. Unlike the context overload,
        /// this one leaves Context as it was.
        /// </summary>
        protected void SetContent(Source source, ILocation location, bool forceUpdate = false)
        {
            if (source == null)
                location = null;

            // Do not update if the source and location have not changed
            if (forceUpdate == false && Source == source && Location == location)
                return;

            UnloadPreview();

            this.Source = source;
            this.Location = location;
            this.ForceUpdate = forceUpdate;

            if (this.Session == null || this.Session.State == SessionState.Closed)
                return;

            if (BackgroundLoading)
            {
                ShowLoadingPreviewMessage = true;
                Session.ApplicationUiSession.EnqueueBackgroundTask(
                    new GenericBackgroundTask(LoadPreview, this, nameof(LoadPreview)),
                    cancelExisting: true, priority: System.Windows.Threading.DispatcherPriority.Background);
            }
            else
            {
                LoadPreview();
            }
        }


        /// <summary>
        /// Disposes the current visuals first, then asks the service for providers matching
        /// Preference and wraps each one in a holder. Assigning the array runs LoadPreview through
        /// the change callback; without a session, the old array stays in place.
        /// </summary>
        private void LoadPreviewProviders()
        {
            DisposePreviewProviders();
            if (Session == null)
                return;

            var previewProviders = DocumentPreviewProviderService.Execute(Session, Preference);
            PreviewProviders = previewProviders.Select(pp => new PreviewProviderHolder(pp)).ToArray();
        }

        /// <summary>
        /// Fetches providers only when none exist yet, so a caller can obtain them without waiting
        /// for Loaded; an existing array is kept.
        /// </summary>
        protected void OnExportUpdatePreviewProviders()
        {
            if (PreviewProviders != null)
                return;

            LoadPreviewProviders();
        }


        private void LoadPreview()
        {
            ShowLoadingPreviewMessage = false;

            // For closed sessions, we do not need to display anything, and in fact window-related disposal might have already
            // happened.
            if (Session == null || Session.State == SessionState.Closed)
                return;

            // Clears the previous provider before choosing again, because the choice depends on
            // the current Source and Location.
            UnloadPreview();

            if (PreviewProviders == null)
                return;

            // We do not query the IPreviewProvider for previews of null Sources.
            if (Source == null)
                return;

            // Get the IPreviewProvider with the highest merit
            var selectedPreviewProvider = PreviewProviders
                .Select(p => new
                {
                    Provider = p,
                    Merit = p.PreviewProvider.GetMerit(this, Source, Location)
                })
                .Where(pi => pi.Merit != PreviewMerit.None)
                .OrderByDescending(pi => pi.Merit)
                .FirstOrDefault()?.Provider;

            // Providers answering None are dropped, and among the rest the highest merit wins.
            // OrderByDescending is stable, so with equal merits the earlier holder in the array
            // wins. When no provider qualifies, the previewer stays empty.
            if (selectedPreviewProvider == null)
                return;

            // Visuals are created lazily, once per holder, and reused by later loads until
            // DisposePreviewProviders releases them.
            if (selectedPreviewProvider.Visual == null)
                selectedPreviewProvider.Visual = selectedPreviewProvider.PreviewProvider.CreateVisual(this);

            CurrentPreviewProvider = selectedPreviewProvider;

            // A non-null Context takes precedence and selects the context form of Display;
            // otherwise the source-and-location form is used.
            if (Context == null)
                selectedPreviewProvider.PreviewProvider.Display(this, selectedPreviewProvider.Visual, Source, Location, ForceUpdate);
            else
                selectedPreviewProvider.PreviewProvider.Display(this, selectedPreviewProvider.Visual, Context, ForceUpdate);
        }


        /// <summary>
        /// Clears only the provider that displayed last and forgets it; its visual stays cached in
        /// the holder for reuse.
        /// </summary>
        private void UnloadPreview()
        {
            if (CurrentPreviewProvider != null)
            {
                CurrentPreviewProvider.PreviewProvider.Clear(this, CurrentPreviewProvider.Visual);
                CurrentPreviewProvider = null;
            }
        }


        /// <summary>
        /// Releases every cached visual and resets each holder's Visual to null but keeps the
        /// holders, so a later LoadPreview creates fresh visuals.
        /// </summary>
        private void DisposePreviewProviders()
        {
            UnloadPreview();
            if (PreviewProviders != null)
            {
                foreach (var pi in PreviewProviders)
                {
                    if (pi.Visual != null)
                        pi.PreviewProvider.DisposeVisual(this, pi.Visual);
                    pi.Visual = null;
                }
            }
        }


        /// <summary>
        /// Provider loading waits for the Loaded event, which can fire more than once; each time,
        /// the providers are replaced, and nothing is fetched if Session is still null.
        /// </summary>
        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            Loaded += PreviewerBase_Loaded;
        }

        private void PreviewerBase_Loaded(object sender, RoutedEventArgs e)
        {
            LoadPreviewProviders();
        }


        /// <summary>
        /// Hook run by both close handlers after the preview is unloaded and the visuals are
        /// disposed, but before Session and the content fields are nulled.
        /// </summary>
        protected virtual void CleanUp()
        {
        }


        /// <summary>
        /// Pairs a provider with the visual it created for this previewer, so that visual can be
        /// reused across loads.
        /// </summary>
        public class PreviewProviderHolder
        {
            internal readonly IDocumentPreviewProvider PreviewProvider;
            public Visual Visual { get; internal set; }

            internal PreviewProviderHolder(IDocumentPreviewProvider previewProvider)
            {
                PreviewProvider = previewProvider;
            }
        }
    }
}
