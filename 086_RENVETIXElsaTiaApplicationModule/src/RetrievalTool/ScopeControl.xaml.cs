/*
 * Mirrors the theme's line height and line spacing into the control's own dependency properties.
 * The values are copied from ColorThemeManager.Current before the XAML is loaded. PropertyChanged
 * handlers keep them in step when the theme changes later.
 */
using RENVETIX.ElsaTia.UI;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
    {
    /// <summary>
    /// Interaction logic for ScopeControl.xaml
    /// </summary>
    public partial class ScopeControl : UserControl
        {
        public ScopeControl()
            {
            this.InitializeLineSpacing();
            this.InitializeComponent();
            }

        /// <summary>
        /// PropertyChangedEventManager holds these handlers weakly, so the theme manager does not
        /// keep this control alive; each call to this public method registers one more pair.
        /// </summary>
        public void InitializeLineSpacing()
            {
            ColorThemeManager themeManager = ColorThemeManager.Current;
            this.LineSpacing = themeManager.LineSpacing;
            this.LineHeight = themeManager.LineHeight;

            PropertyChangedEventManager.AddHandler(themeManager, LineHeightChanged, nameof(themeManager.LineHeight));
            PropertyChangedEventManager.AddHandler(themeManager, LineSpacingChanged, nameof(themeManager.LineSpacing));
            }

        /// <summary>
        /// The handlers reread ColorThemeManager.Current rather than using sender.
        /// </summary>
        private void LineSpacingChanged(object sender, PropertyChangedEventArgs e)
            {
            this.LineSpacing = ColorThemeManager.Current.LineSpacing;
            }

        private void LineHeightChanged(object sender, PropertyChangedEventArgs e)
            {
            this.LineHeight = ColorThemeManager.Current.LineHeight;
            }

        #region Properties

        /// <summary>
        /// 26 is only the fallback until InitializeLineSpacing copies the theme's value in the
        /// constructor.
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty =
            DependencyProperty.Register(nameof(LineHeight), typeof(double), typeof(ScopeControl), new PropertyMetadata( 26d ));

        public static readonly DependencyProperty LineSpacingProperty =
            DependencyProperty.Register(nameof(LineSpacing), typeof(Thickness), typeof(ScopeControl), new PropertyMetadata(null));

        public double LineHeight
            {
            get { return (double)GetValue( LineHeightProperty ); }
            set { SetValue( LineHeightProperty, value ); }
            }

        public Thickness LineSpacing
            {
            get { return (Thickness)GetValue( LineSpacingProperty); }
            set { SetValue( LineSpacingProperty, value ); }
            }
        #endregion Properties
        }
    }
