/*
 * Binds a Quotation to the base previewer: setting the Quotation property feeds its source and
 * location into SetContent. Listeners on the quotation and on its current location reload the
 * preview when the location is replaced or its properties change. Callbacks arriving on other
 * threads are marshalled to the dispatcher, and CleanUp detaches both listeners when the owning
 * item closes.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Documents.Preview
{
    /// <summary>Previewer for Quotations and Snapshots showing a context around the actual content and optionally some
    /// visual clues about where the content is residing</summary>
    public class QuotationPreviewer : PreviewerBase
    {
        #region Overhead
        /// <summary>
        /// Every instance starts with the shared default auto-play settings; the hyperlink
        /// variants, whose default value is true, are not assigned here.
        /// </summary>
        public QuotationPreviewer()
        {
            AutoPlayAudioContentSetting = DefaultAutoPlayAudioContentSetting;
            AutoPlayVideoContentSetting = DefaultAutoPlayVideoContentSetting;
        }

        public static readonly ApplicationSetting<bool> DefaultAutoPlayAudioContentSetting = new ApplicationSetting<bool>(new BooleanSettingDefinition(new Guid("{15EAE3DE-CAC3-45A1-9540-28F7481F251F}".NlsNeutral())));
        public static readonly ApplicationSetting<bool> DefaultAutoPlayVideoContentSetting = new ApplicationSetting<bool>(new BooleanSettingDefinition(new Guid("{BD03746B-C21D-4952-BD3A-9C566C9783BD}".NlsNeutral())));

        public static readonly ApplicationSetting<bool> HyperlinkAutoPlayAudioContentSetting = new ApplicationSetting<bool>(new BooleanSettingDefinition(new Guid("{73CEABDB-BED2-441F-8545-C28C867EBF51}".NlsNeutral()), defaultValue: true));
        public static readonly ApplicationSetting<bool> HyperlinkAutoPlayVideoContentSetting = new ApplicationSetting<bool>(new BooleanSettingDefinition(new Guid("{917A57E2-FEEB-4234-980B-1A4233C1A28F}".NlsNeutral()), defaultValue: true));

        public static QuotationPreviewer Previewer { get; set; }
        public static Document Document { get; set; }

        #endregion

        #region Quotation

        public static readonly DependencyProperty QuotationProperty = DependencyProperty.Register(nameof(Quotation), typeof(Quotation), typeof(QuotationPreviewer), new PropertyMetadata(null, QuotationChanged));

        public Quotation Quotation
        {
            get { return (Quotation)GetValue(QuotationProperty); }
            set { SetValue(QuotationProperty, value); }
        }


        /// <summary>
        /// Moves the property listener from the old quotation to the new one, then retargets the
        /// location listener. A quotation without a location clears the preview with a null source,
        /// even when its Source is set.
        /// </summary>
        private static void QuotationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var previewer = (QuotationPreviewer)d;

            var oldQuotation = (Quotation)e.OldValue;
            if (oldQuotation != null)
                oldQuotation.PropertyChanged -= previewer.Quotation_PropertyChanged;

            var newQuotation = (Quotation)e.NewValue;
            if (newQuotation != null)
                newQuotation.PropertyChanged += previewer.Quotation_PropertyChanged;

            var newLocation = newQuotation?.Location;
            previewer.RegisterForLocationChanges(newLocation);

            if (newLocation == null)
                previewer.SetContent((Source)null, null);
            else
                previewer.SetContent(newQuotation.Source, newLocation);
        }

        /// <summary>
        /// Other property names are ignored, so a change to Source alone does not reload the
        /// preview.
        /// </summary>
        private void Quotation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-targets the location listener. Content is reloaded through
            // Location_PropertyChanged.
            if (e.PropertyName == nameof(Quotation.Location))
            {
                var quotation = (Quotation)sender;
                RegisterForLocationChanges(quotation.Location);
                Location_PropertyChanged(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// The location currently subscribed to, kept so the handler can be removed from the exact
        /// object it was added to after the quotation's Location is replaced.
        /// </summary>
        private ILocation LastRegisteredLocation;

        private void RegisterForLocationChanges(ILocation location)
        {
            if (LastRegisteredLocation != null)
                LastRegisteredLocation.PropertyChanged -= Location_PropertyChanged;

            LastRegisteredLocation = location;

            if (location != null)
                location.PropertyChanged += Location_PropertyChanged;
        }

        /// <summary>
        /// Property events can arrive on a non-UI thread; those are posted to the dispatcher
        /// asynchronously, so the reload runs later rather than inside the event.
        /// </summary>
        private void Location_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                LocationUpdated();
            }
            else
            {
                Dispatcher.InvokeAsync(LocationUpdated);
            }
        }

        /// <summary>
        /// forceUpdate is needed because the location can be the same object with changed
        /// properties, and SetContent would otherwise see identical references and skip the reload.
        /// </summary>
        private void LocationUpdated()
        {
            // The only thing that can possibly change here is the location
            var q = Quotation;
            var location = q?.Location;
            SetContent(q?.Source, location, forceUpdate: true);
        }

        /// <summary>
        /// Called from the base close handlers; detaching both listeners stops the quotation and
        /// the location from keeping this previewer reachable through their event delegates.
        /// </summary>
        protected override void CleanUp()
        {
            base.CleanUp();

            if (Quotation != null)
                Quotation.PropertyChanged -= Quotation_PropertyChanged;

            if (LastRegisteredLocation != null)
                LastRegisteredLocation.PropertyChanged -= Location_PropertyChanged;
        }
    }
}
