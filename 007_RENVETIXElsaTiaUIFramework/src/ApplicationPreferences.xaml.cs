/*
 * Lets the user pick an application zoom level from the text scale factors the accessibility zoom
 * manager supports. Construction fills AvailableZoomLevels and selects the entry matching the
 * stored factor; later changes to CurrentZoomLevel are written back to the registry helper and
 * applied to the zoom manager. A LoadingZoomLevels flag keeps that write-back from running while
 * the list is being rebuilt. Whenever the system zoom factor changes, the list is rebuilt on the
 * window's dispatcher so the automatic entry's label shows the new system percentage.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI.Preferences;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Framework
{
    internal partial class ApplicationPreferences
    {
        public static readonly DependencyProperty AvailableZoomLevelsProperty = DependencyProperty.Register("AvailableZoomLevels",
            typeof(ObservableCollection<ZoomLevel>),
            typeof(ApplicationPreferences)
            );

        public static readonly DependencyProperty CurrentZoomLevelProperty = DependencyProperty.Register("CurrentZoomLevel",
            typeof(ZoomLevel),
            typeof(ApplicationPreferences),
            new PropertyMetadata(null, CurrentZoomLevelChanged)
            );

        public ApplicationUiSession Session { get; }

        /// <summary>
        /// With no session the change handler returns early, so this instance can show levels but
        /// never applies a selection.
        /// </summary>
        public ApplicationPreferences()
            : base()
        {
            // Zoom levels are loaded before InitializeComponent, so bindings created by the XAML
            // find a filled list and a selection.
            Initialize();
            InitializeComponent();
        }

        public ApplicationPreferences(ApplicationUiSession session, IUiService uiService)
            : base(uiService)
        {
            Session = session;
            Initialize();
            InitializeComponent();
        }

        private void Initialize()
        {
            InitializeZoomLevels();
        }

        public ObservableCollection<ZoomLevel> AvailableZoomLevels
        {
            get => (ObservableCollection <ZoomLevel>)GetValue(AvailableZoomLevelsProperty);
            set => SetValue(AvailableZoomLevelsProperty, value);
        }

        public ZoomLevel CurrentZoomLevel
        {
            get => (ZoomLevel)GetValue(CurrentZoomLevelProperty);
            set => SetValue(CurrentZoomLevelProperty, value);
        }

        /// <summary>
        /// Static dependency-property callback that forwards to the instance handler below with
        /// typed old and new values.
        /// </summary>
        private static void CurrentZoomLevelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ApplicationPreferences).CurrentZoomLevelChanged(e.OldValue as ZoomLevel, e.NewValue as ZoomLevel);
        }

        /// <summary>
        /// True only inside LoadZoomLevels, so selecting the stored level during a reload does not
        /// write it back as a user choice.
        /// </summary>
        private bool LoadingZoomLevels;

        private void CurrentZoomLevelChanged(ZoomLevel oldValue, ZoomLevel newValue)
        {
            if (LoadingZoomLevels || newValue == null || UiService == null || Session == null)
            {
                return;
            }

            // A value of 0 means automatic and is stored and applied as 0 like any percentage.
            RegistryHelper.TextScaleFactor = newValue.PercentOrAutoValue;
            AccessibilityZoomManager.Current.InitializeCurrentZoomFactorWithNormalizedTextScaleFactor(newValue.PercentOrAutoValue);
        }

        private void LoadZoomLevels()
        {
            LoadingZoomLevels = true;

            if (AvailableZoomLevels == null)
            {
                AvailableZoomLevels = new();
            }
            else
            {
                // Existing items are cleared rather than reused because each ZoomLevel fixes its
                // label when it is constructed.
                AvailableZoomLevels.Clear();
            }

            AvailableZoomLevels.AddRange(AccessibilityZoomManager.SupportedTextScaleFactors.Select(
                sf => new ZoomLevel(sf)
                ));

            int desiredTextScaleFactor = AccessibilityZoomManager.GetElsatiaTextScaleFactorOrDefaultFromRegistry();

            AvailableZoomLevels.First((zl) => zl.PercentOrAutoValue == desiredTextScaleFactor);
            // First throws if no supported factor equals the stored one, so the stored value must
            // be in the supported list.
            CurrentZoomLevel = AvailableZoomLevels.First((zl) => zl.PercentOrAutoValue == desiredTextScaleFactor);

            LoadingZoomLevels = false;
        }

        private void InitializeZoomLevels()
        {
            LoadZoomLevels();

            // The subscription is made once per instance; reloads do not subscribe again.
            AccessibilityZoomManager.Current.PropertyChanged += OnZoomManagerPropertyChanged;
        }

        private void OnZoomManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(AccessibilityZoomManager.SystemZoomFactor))
            {
                return;
            }

            // Invoke runs the reload on the window's own thread, which WPF requires before its
            // dependency properties may be changed.
            Dispatcher.Invoke(LoadZoomLevels);
        }

        /// <summary>
        /// One selectable zoom choice: a fixed percentage or 0 for automatic, with a display label.
        /// </summary>
        public class ZoomLevel
        {
            public string Label { get; private set; }

            public int PercentOrAutoValue { get; }

            public bool IsAutomatic
            {
                get => PercentOrAutoValue == 0;
            }

            public ZoomLevel(int percentOrAutoValue)
            {
                PercentOrAutoValue = percentOrAutoValue;
                UpdateLabel();
            }

            public static ZoomLevel Automatic() => new(0);

            public override string ToString()
            {
                return Label;
            }

            internal void UpdateLabel()
            {
                string label;

                if (IsAutomatic)
                {
                    // For a system zoom factor of 1.25, the 0% format gives "125%", which is
                    // placed into the localized automatic label.
                    double zoomFactor = AccessibilityZoomManager.Current.SystemZoomFactor;
                    string zoomFactorPercentString = string.Format("{0:0%}".NlsNeutral(), zoomFactor);
                    label = string.Format(UiStrings.ApplicationPreferences_ZoomLevel__Automatic_〳ParenOpen〵〳0〵〳ParenClose〵, zoomFactorPercentString);
                }
                else
                {
                    // A value of 150 becomes the label "150%".
                    label = string.Format("{0}%".NlsNeutral(), PercentOrAutoValue);
                }

                Label = label;
            }
        }
    }
}
