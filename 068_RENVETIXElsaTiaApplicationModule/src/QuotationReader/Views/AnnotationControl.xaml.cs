/*
 * Code-behind for a margin annotation bar that positions and sizes itself from bound dependency
 * properties and sends coding commands to its AnnotationViewModel. The VerticalLocationOffset and
 * LocationHeight change callbacks push their values into the control's top margin and the bar's
 * height. IsSuggested switches the main border to a suggestion brush. OnApplyTemplate loads that
 * brush from resources and sets the sort order of the codings list. The command and double-click
 * handlers read the current Annotation each time and leave the linking, unlinking and comment
 * editing to it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views
{
    /// <summary>
    /// Interaction logic for AnnotationControl.xaml
    /// </summary>

    public partial class AnnotationControl : UserControl
    {
        // Default semi-transparent blue background
        private SolidColorBrush SuggestedAnnotationBackground = 
            new SolidColorBrush(Color.FromArgb(128, 0x00, 0x00, 0xFF)); 
        public AnnotationControl()
        {
            InitializeComponent();
        }

        // Declare a DependencyProperty accessor for VerticalLocationOffset
        public double VerticalLocationOffset
        {
            get { return (double)GetValue(VerticalLocationOffsetProperty); }
            set { SetValue(VerticalLocationOffsetProperty, value); }
        }
        // Declare and register the VerticalLocationOffset DependencyProperty object.
        public static readonly DependencyProperty VerticalLocationOffsetProperty =
            DependencyProperty.Register("VerticalLocationOffset", typeof(double),
            typeof(AnnotationControl), new FrameworkPropertyMetadata(0.0,
            FrameworkPropertyMetadataOptions.None,
                 new PropertyChangedCallback(VerticalLocationOffsetChanged)));
        private static void VerticalLocationOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var offset = (double)e.NewValue;
            var ctrl = (AnnotationControl)d;
            // Only the top side of the margin changes. For example, a margin of (4,0,4,2) with
            // offset 120 becomes (4,120,4,2).
            ctrl.Margin = new Thickness(ctrl.Margin.Left, offset, ctrl.Margin.Right, ctrl.Margin.Bottom);
        }

        // Declare a DependencyProperty accessor for LocationHeight
        public double LocationHeight
        {
            get { return (double)GetValue(LocationHeightProperty); }
            set { SetValue(LocationHeightProperty, value); }
        }
        // Declare and register the LocationHeight DependencyProperty object.
        public static readonly DependencyProperty LocationHeightProperty =
            DependencyProperty.Register("LocationHeight", typeof(double),
            typeof(AnnotationControl), new FrameworkPropertyMetadata(0.0,
            FrameworkPropertyMetadataOptions.None,
                 new PropertyChangedCallback(LocationHeightChanged)));
        private static void LocationHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var height = (double)e.NewValue;
            var ctrl = (AnnotationControl)d;
            // SetCurrentValue changes the bar's height without replacing any binding or style
            // setter on HeightProperty, so those stay in effect.
            ctrl.PART_AnnotationBar.SetCurrentValue(FrameworkElement.HeightProperty, height);
        }

        // Declare a DependencyProperty accessor for Annotation
        public AnnotationViewModel Annotation
        {
            get { return (AnnotationViewModel)GetValue(AnnotationProperty); }
            set { SetValue(AnnotationProperty, value); }
        }
        // Declare and register the Annotation DependencyProperty object.
        public static readonly DependencyProperty AnnotationProperty =
            DependencyProperty.Register("Annotation", typeof(AnnotationViewModel),
            typeof(AnnotationControl), new PropertyMetadata(null, AnnotationChanged));
        private static void AnnotationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (AnnotationControl)d;
            // The static callback the registration requires forwards the new view model, which may
            // be null, to the instance method.
            control.AnnotationChanged((AnnotationViewModel)e.NewValue);
        }
        private void AnnotationChanged(AnnotationViewModel annotation)
        {
        }

        // Declare a DependencyProperty accessor for IsSuggested
        public bool IsSuggested
        {
            get { return (bool)GetValue(IsSuggestedProperty); }
            set { SetValue(IsSuggestedProperty, value); }
        }
        // Declare and register the IsSuggested DependencyProperty object.
        public static readonly DependencyProperty IsSuggestedProperty =
            DependencyProperty.Register("IsSuggested", typeof(bool), typeof(AnnotationControl), 
            new PropertyMetadata(false, IsSuggestedChanged));
        private static void IsSuggestedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (AnnotationControl)d;
            // The static callback unboxes the old and new flags and forwards them to the instance
            // handler.
            control.IsSuggestedChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        private void IsSuggestedChanged(bool oldValue, bool newValue)
        {
            // Only a change to true touches the border. Switching back to false leaves the current
            // background in place.
            if (newValue)
            {
                // This uses whatever brush SuggestedAnnotationBackground holds at this moment.
                // Before the template is applied that is the semi-transparent blue default, and
                // afterwards it is the resource looked up in OnApplyTemplate.
                PART_MainBorder.SetCurrentValue(Border.BackgroundProperty, SuggestedAnnotationBackground);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The resource replaces the default brush. If the key is not found or the resource is
            // not a SolidColorBrush, the as-cast yields null, and a later change to IsSuggested
            // then sets a null background.
            this.SuggestedAnnotationBackground = 
                (TryFindResource("QuotationReader.Margin.SuggestedAnnotation.Background".NlsNeutral()) // $NON-NLS $
                 as SolidColorBrush); 
            // Codings are ordered by SuggestedDiscriminator first, with Title breaking ties inside
            // each group, both ascending.
            this.PART_Codings.Items.SortDescriptions.Add(new SortDescription("SuggestedDiscriminator", ListSortDirection.Ascending));
            this.PART_Codings.Items.SortDescriptions.Add(new SortDescription("Title", ListSortDirection.Ascending));
        }

        private void RealizeCodingCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var viewModel = this.Annotation;
            // CanExecute is false by default. The command is enabled only when an annotation
            // exists, is editable, the parameter is a code string and that code is not linked yet.
            if (viewModel != null  && !viewModel.IsReadonly)
            {
                var codeString = e.Parameter as string;  
                if (codeString != null)
                {
                    e.CanExecute = !viewModel.IsLinked(codeString);
                }
            }
        }
        private void RealizeCodingCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = this.Annotation;
            // The annotation and parameter checks from CanExecute are applied again here, but
            // IsLinked is not consulted before LinkTo.
            if (viewModel != null && !viewModel.IsReadonly)
            {
                var codeString = e.Parameter as string;
                if (codeString != null)
                {
                    viewModel.LinkTo(codeString);
                }
            }
        }

        private void UnlinkCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabling depends only on the annotation being present and editable. The parameter is
            // checked only in Executed, which ignores anything that is not a Tag.
            e.CanExecute = (this.Annotation != null) && !this.Annotation.IsReadonly;
        }
        private void UnlinkCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = this.Annotation;
            if (viewModel != null && !viewModel.IsReadonly)
            {
                var coding = e.Parameter as Tag;
                if (coding != null)
                {
                    viewModel.Unlink(coding);
                }
            }
        }

        private void Codings_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.Annotation != null)
            {
                // A double-click edits the comment of the selected coding's Tag. It does nothing
                // if there is no annotation, the sender is not a ListBox, the selection is not a
                // CodingItem or the coding has no Tag.
                if (sender is ListBox sendingCodingsListBox)
                { 
                    if (sendingCodingsListBox.SelectedItem is CodingItem codingItem)
                    {
                        if (codingItem.Tag != null)
                        {
                            this.Annotation.EditComment(codingItem.Tag);
                        }
                    }
                }
            }
        }
    }
}
