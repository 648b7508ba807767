/*
 * Shows the small icon for a quotation row, choosing the image from the bound LocationContext.
 * Changes to the context move the PropertyChanged subscription from the old quotation to the new
 * one, and also reload the image. While subscribed, a change to the quotation's HasComments
 * reloads the icon on the UI thread. On Loaded the handler is removed and then added again, so it
 * is attached once even if ContextChanged already registered it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views
{
    public partial class QuotationReaderItemIconControl
    {
        /// <summary>
        /// Gets or sets the location context for the icon.
        /// </summary>
        public LocationContext Context
        {
            get => (LocationContext)GetValue(ContextProperty);
            set => SetValue(ContextProperty, value);
        }

        /// <summary>
        /// Identifies the <see cref="Context"/> dependency property
        /// </summary>
        public static readonly DependencyProperty ContextProperty =
            DependencyProperty.Register("Context", typeof(LocationContext),
                typeof(QuotationReaderItemIconControl),
                new PropertyMetadata(null, ContextChanged));

        /// <summary>
        /// The fallback icon, used when there is no context or source, or when the source is not a
        /// Document.
        /// </summary>
        private static readonly string DefaultImagePath =
            "UI/Entities/GenericQuotation".NlsNeutral();

        private static void ContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is QuotationReaderItemIconControl icon))
            {
                return;
            }
            // The handler is detached from the old quotation before it is attached to the new one,
            // so a replaced quotation no longer updates this control.
            icon.UnregisterEventHandlers(e.OldValue as LocationContext);
            icon.RegisterEventHandlers(e.NewValue as LocationContext);
            icon.LoadImage();
        }

        private void RegisterEventHandlers(LocationContext locationContext)
        {
            var quotation = locationContext?.Quotation;
            if (quotation == null)
            {
                return;
            }
            quotation.PropertyChanged += Quotation_PropertyChanged;
        }

        private void UnregisterEventHandlers(LocationContext locationContext)
        {
            var quotation = locationContext?.Quotation;
            if (quotation == null)
            {
                return;
            }
            quotation.PropertyChanged -= Quotation_PropertyChanged;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="QuotationReaderItemIconControl"/>.
        /// </summary>
        public QuotationReaderItemIconControl()
        {
            InitializeComponent();
            LoadImage();
            Loaded += UserControl_Loaded;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps a single subscription, because removing a handler that
            // is not attached has no effect.
            UnregisterEventHandlers(Context);
            RegisterEventHandlers(Context);
            LoadImage();
        }

        private void LoadImage()
        {
            var newImagePath = DefaultImagePath;
            var locationContext = Context;
            var source = locationContext?.Source;
            // Without a context or a source, the default icon is used.
            if (locationContext == null || source == null)
            {
                newImagePath = DefaultImagePath;
            }
            else if (locationContext.Quotation == null)
            {
                // A context with a source but no quotation takes the source's icon, which is drawn
                // as not commented.
                newImagePath = GetSourceImageName(source);
            }
            else
            {
                // A context with a quotation uses the media type, the location and the comment
                // state.
                newImagePath = GetImageName(source, locationContext.Location, locationContext.Quotation.HasComments);
            }
            ImageControl.Source = IconLoader.GetImageSource(Size.Small, newImagePath);
        }

        private void Quotation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to HasComments affect the icon, so other property changes are ignored.
            if (e.PropertyName != nameof(Quotation.HasComments))
            {
                return;
            }
            if (Dispatcher.CheckAccess())
            {
                LoadImage();
            }
            else
            {
                // PropertyChanged may be raised on another thread, so the reload is queued on the
                // dispatcher at Background priority.
                Dispatcher.InvokeAsync(LoadImage, DispatcherPriority.Background);
            }
        }

        private static string GetImageName(Source source, ILocation location, bool commented) =>
            QuotationIconConverter.GetImageName(new object[] { source?.Medium?.MediaType ?? default, location, commented });

        private static string GetSourceImageName(Source source)
        {
            if (source is Document document)
            {
                return GetDocumentImageName(document, false);
            }
            return DefaultImagePath;
        }

        /// <summary>
        /// The document's medium is read without a null check, unlike the quotation path above.
        /// </summary>
        private static string GetDocumentImageName(Document document, bool commented) =>
            DocIconConverter.GetImageName(new object[] { document.Medium.MediaType, commented, document.IsTranscript });

        /// <summary>
        /// Detaches from the quotation when unloaded; the subscription is restored when the control
        /// is loaded again.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e) => UnregisterEventHandlers(Context);
    }
}
