/*
 * Asks for the starting number of a document renumbering. StartNumber defaults to 1 and takes the
 * editor's value only when Ok is pressed.
 */
using System.Windows;

using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	/// <summary>
	/// Ask user to configure document renumbering operation
	/// </summary>
	public partial class RenumberDocumentsDialog : DialogContentUserControl
	{
		#region Public Constructors

		public RenumberDocumentsDialog()
		{
			// The DataContext is set before InitializeComponent so the XAML binds to StartNumber
			// on this control.
			DataContext = this;
			InitializeComponent();
			StartNumber = 1;
		}

        #endregion

		#region Public Properties

		public int StartNumber
		{
			get { return (int)GetValue(StartNumberProperty); }
			set { SetValue(StartNumberProperty, value); }
		}

		public static readonly DependencyProperty StartNumberProperty = DependencyProperty.Register("StartNumber", typeof(int),
			typeof(RenumberDocumentsDialog), new PropertyMetadata(1));
        #endregion

        #region Public Methods

        public override void ButtonPresssed(MessageResult result)
		{
			// Any result other than Ok leaves StartNumber at its previous value.
			if (result == MessageResult.Ok)
			{
				StartNumber = (int) StartNumberEditor.Value;
			}
		}
        #endregion
    }
}
