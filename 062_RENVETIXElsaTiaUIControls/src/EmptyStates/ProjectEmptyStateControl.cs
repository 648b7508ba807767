/*
 * Hosts a ProjectEmptyStateViewModel as its own DataContext and keeps that view model's Session in
 * step with the control's Session, so the template reads all project figures from the view model.
 * It also sets ResponsiveSize from the rendered width, which the template can use to switch
 * layouts.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.EmptyStates {
    public class ProjectEmptyStateControl : Control {
        #region Fields
        #endregion
        
        #region Dependency Properites
        // ReSharper disable InconsistentNaming
        public static readonly DependencyProperty SessionProperty;
        // ReSharper restore InconsistentNaming
        #endregion
        
        #region Properties
        public ProjectUiSession Session {
            get => (ProjectUiSession)GetValue(SessionProperty);
            set => SetValue(SessionProperty, value);
        }
        #endregion
        
        #region Constructors
        static ProjectEmptyStateControl() {
            // Session
            SessionProperty = DependencyProperty.Register(nameof(Session), typeof(ProjectUiSession), typeof(ProjectEmptyStateControl), new PropertyMetadata(null));

            // Points the default style key at this type so the theme style defined for
            // ProjectEmptyStateControl supplies its template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProjectEmptyStateControl), new FrameworkPropertyMetadata(typeof(ProjectEmptyStateControl)));
            
            // ResponsiveSize starts as Normal until the first size change sets it.
            ResponsiveSizeProperty = DependencyProperty.Register(nameof(ResponsiveSize), typeof(ProjectEmptyStateResponsiveSize), typeof(ProjectEmptyStateControl), new PropertyMetadata(ProjectEmptyStateResponsiveSize.Normal));
        }

        public ProjectEmptyStateControl() {
            var vm = new ProjectEmptyStateViewModel();
            // DataContext is set locally here, so this control does not inherit its parent's
            // DataContext; outside data reaches the view model only through the Session property.
            DataContext = vm;
            vm.Bind(ProjectEmptyStateViewModel.SessionProperty, this, self => self.Session);
        }
        #endregion
        
        #region Methods
        #endregion

        public static readonly DependencyProperty ResponsiveSizeProperty;
        
        /// <summary>
        /// Width limit in device-independent units; a width of 600 gives Narrow and 601 gives
        /// Normal.
        /// </summary>
        public const double ResponsiveNarrowSize = 600;
        public ProjectEmptyStateResponsiveSize ResponsiveSize { 
            get => (ProjectEmptyStateResponsiveSize)GetValue(ResponsiveSizeProperty);
            set => SetValue(ResponsiveSizeProperty, value); 
        }

        /// <summary>
        /// Runs on every render size change, and only the new width decides the result.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
            base.OnRenderSizeChanged(sizeInfo);
            if (sizeInfo.NewSize.Width <= ResponsiveNarrowSize) {
                ResponsiveSize = ProjectEmptyStateResponsiveSize.Narrow;
            } else {
                ResponsiveSize = ProjectEmptyStateResponsiveSize.Normal;
            }
        }
    }
}
