/*
 * A dialog content control that edits one column width through a spinner and exposes it as a
 * bindable TableColumnWidth. The value constructor binds the control to itself and sets the width
 * before the XAML loads. When the dialog opens, keyboard focus goes to the spinner.
 * CalculateDialogWidth widens the dialog for longer titles.
 */
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Controls;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views

{
    /// <summary>
    /// Interaction logic for ColumnSizeDialog.xaml
    /// </summary>
    public partial class ColumnSizeDialog : DialogContentUserControl, System.ComponentModel.INotifyPropertyChanged
    {
        // Variables
        private double _CoocTableColumnWidth;

        // Constructor
        public ColumnSizeDialog() { InitializeComponent(); }

        /// <summary>
        /// DataContext and the width are set before InitializeComponent, so the bindings created
        /// there already see the starting value. The parameterless constructor sets no DataContext.
        /// </summary>
        public ColumnSizeDialog(double value)
        {
            DataContext = this;

            TableColumnWidth = value;
            InitializeComponent();
        }

        /// <summary>
        /// Both logical and keyboard focus go to the spinner so the user can type a width straight
        /// away.
        /// </summary>
        public override void DialogLoaded()
        {
            ColumnWidthSpinner.Focus();
            Keyboard.Focus(ColumnWidthSpinner);
        }

        #region Properties

        public double TableColumnWidth
        {
            get { return _CoocTableColumnWidth; }
            set
            {
                // PropertyChanged is raised only when the value really changes.
                bool changed = (_CoocTableColumnWidth != value);
                _CoocTableColumnWidth = value;
                if (changed) OnPropertyChanged("TableColumnWidth");
            }
        }

        #endregion

        /// <summary>
        /// A 31-character title sets the width to 380 and a 28-character title sets it to 340. A
        /// title of 24 characters or fewer leaves DialogWidth unchanged, and a null title throws.
        /// </summary>
        public void CalculateDialogWidth(string title)
        {
            if (title.Length > 30)
            {
                this.DialogWidth = 380;
                return;
            }
            if (title.Length > 24)
            {
                this.DialogWidth = 340;
                return;
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        //this overload is used for dependency properties
        protected override void OnPropertyChanged(System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // Raises PropertyChanged for dependency property changes too, under the property's
            // name.
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        //this overload is used for non dependency properties / for instance local variables
        protected void OnPropertyChanged(string propertyName)
        {
            var eventHandler = PropertyChanged;
            if (eventHandler != null) eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
