/*
 * Holds one selectable row of speaker and codes as dependency properties so the view can bind to
 * it, and reports check and validation changes up to an owning ChooseCodingViewModel. The owner is
 * set through Parent. While it is null, changes still update the item's own properties but nothing
 * is forwarded.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    using System.Windows;
    using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels;

    public class ChooseCodingItem : DependencyObject
    {
        public static readonly DependencyProperty CheckedProperty
            = DependencyProperty.Register(
                "Checked", typeof(bool), typeof(ChooseCodingItem), new PropertyMetadata(CheckedPropertyChanged));

        public static readonly DependencyProperty SpeakerProperty
            = DependencyProperty.Register(
                "Speaker", typeof(string), typeof(ChooseCodingItem), new PropertyMetadata(null));

        public static readonly DependencyProperty CodesProperty
            = DependencyProperty.Register(
                "Codes", typeof(string), typeof(ChooseCodingItem), new PropertyMetadata(null));

        public static readonly DependencyProperty ValidationErrorProperty
            = DependencyProperty.Register(
                "ValidationError", typeof(bool), typeof(ChooseCodingItem), new PropertyMetadata(null));

        public static readonly DependencyProperty ValidationErrorReasonProperty
            = DependencyProperty.Register(
                "ValidationErrorReason", typeof(string), typeof(ChooseCodingItem), new PropertyMetadata(null));

        /// <summary>
        /// Owning view model that receives selection and validation notifications; it may be left
        /// null, and then both callbacks below skip forwarding.
        /// </summary>
        public ChooseCodingViewModel Parent { get; set; }

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        /// <summary>
        /// Runs on every change of Checked, whether set from code or through a binding, and lets
        /// the parent recompute its selection state; items not yet attached to a parent are
        /// ignored.
        /// </summary>
        private static void CheckedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ChooseCodingItem item && item.Parent != null)
            {
                item.Parent.SelectionStateChanged();
            }
        }

        public string Speaker
        {
            get => (string)GetValue(SpeakerProperty);
            set => SetValue(SpeakerProperty, value);
        }

        public string Codes
        {
            get => (string)GetValue(CodesProperty);
            set => SetValue(CodesProperty, value);
        }

        public bool ValidationError
        {
            get => (bool)GetValue(ValidationErrorProperty);
            set => SetValue(ValidationErrorProperty, value);
        }

        public string ValidationErrorReason
        {
            get => (string)GetValue(ValidationErrorReasonProperty);
            set => SetValue(ValidationErrorReasonProperty, value);
        }

        /// <summary>
        /// Stores the error flag and its reason first, then tells the parent, so the parent already
        /// sees the updated values on this item when it reacts.
        /// </summary>
        public void ValidationStateChanged(bool validationError, string reason)
        {
            ValidationError = validationError;
            ValidationErrorReason = reason;

            if (Parent == null)
            {
                return;
            }

            Parent.ValidationStateChanged(validationError, this);
        }
    }
}
