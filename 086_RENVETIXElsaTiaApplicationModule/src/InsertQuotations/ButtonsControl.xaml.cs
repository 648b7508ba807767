/*
 * Backs the two dialog buttons of the quotation insert view: Import and Close share one
 * can-execute check, which turns false once either command has run. The first click therefore
 * raises ButtonClicked once, with Ok or Cancel. The import command is also handed to the quotation
 * list view model, so the list can start the same Ok path.
 */
using System;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.InsertQuotations
{
    /// <summary>
    /// Interaction logic for ButtonsControl.xaml
    /// </summary>
    public partial class ButtonsControl : UserControl, RENVETIX.ElsaTia.UI.Controls.IDialogButtonsClick
    {
        #region Event Ini
        
        public event EventHandler<MessageResult>? ButtonClicked;
        internal delegate void ImportButtonPressedDelegate();

        #endregion

        #region Commands
        
        protected bool IsButtonPressed { get; set; }
        
        #endregion

        #region ViewModel

        public InsertQuotationsControlViewModel ViewModel { get; private set; }

        #endregion

        #region Constructors
        
        public ButtonsControl(InsertQuotationsControlViewModel viewModel)
        {
            this.ViewModel = viewModel;
            
            InitializeComponent();
            
            // The XAML bindings resolve against this control's command properties rather than
            // against the view model.
            this.DataContext = this;

            // The chained assignment stores one command object in two places, so running it from
            // the list also sets IsButtonPressed and raises Ok.
            this.ImportButtonCommand = ViewModel.QuotationReaderVM.ListViewModel.InsertQuotationCommand = new GenericCommand(ClickOnButton_CanExecute, ImportButton_Execute);
            this.CloseButtonCommand = new GenericCommand(ClickOnButton_CanExecute, CloseButton_Execute);
        }
        
        #endregion

        #region ImportButtonClick

        protected virtual bool ClickOnButton_CanExecute()
        {
            // Nothing shown resets IsButtonPressed, so after the first Import or Close both
            // commands report not executable.
            return !IsButtonPressed;
        }

        public GenericCommand ImportButtonCommand { get; set; }
        
        private void ImportButton_Execute()
        {
            IsButtonPressed = true;
            ButtonClicked?.Invoke(this, MessageResult.Ok);
        }

        #endregion

        #region CloseButtonClick
        public GenericCommand CloseButtonCommand { get; set; }

        private void CloseButton_Execute()
        {
            IsButtonPressed = true;
            ButtonClicked?.Invoke(this, MessageResult.Cancel);
        }

        #endregion
    }
}
