/*
 * Lookless control exposing a Header text and an IconName for its template to display, both null
 * until set; the static constructor registers them and points the default style key at this type
 * so a theme style supplies the visuals.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.EmptyStates {
    public class ProjectEmptyStateInfoControl: Control {
        #region Dependency Properites
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty IconNameProperty;
        #endregion
        
        #region Properties
        public string Header {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }
        
        public string IconName {
            get => (string)GetValue(IconNameProperty);
            set => SetValue(IconNameProperty, value);
        }
        #endregion

        static ProjectEmptyStateInfoControl() {
            HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(string), typeof(ProjectEmptyStateInfoControl), new PropertyMetadata(null));
            IconNameProperty = DependencyProperty.Register(nameof(IconName), typeof(string), typeof(ProjectEmptyStateInfoControl), new PropertyMetadata(null));
            // Without this override the control would use the base Control style instead of its
            // own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProjectEmptyStateInfoControl), new FrameworkPropertyMetadata(typeof(ProjectEmptyStateInfoControl)));
        }
    }
}
