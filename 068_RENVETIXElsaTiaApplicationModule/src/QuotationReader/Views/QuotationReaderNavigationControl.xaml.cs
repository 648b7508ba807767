/*
 * Navigation panel that serves the quotation reader interface through the QuotationReaderViewModel
 * in its DataContext. Close finds the first auxiliary item in the session's main window that holds
 * such a panel and closes it, and EditComment opens the comment editor for the view model's source
 * entity.
 */
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

/// <summary>
/// Interaction logic for QuotationReaderNavigationControl.xaml
/// </summary>
public partial class QuotationReaderNavigationControl : UserControl, IQuotationReaderUserInterface
{
	public QuotationReaderNavigationControl()
	{
		InitializeComponent();
	}

	public QuotationReaderViewModel ViewModel => DataContext as QuotationReaderViewModel;

	internal bool IsDocking { get; set; }

	void IQuotationReaderUserInterface.Close()
	{
		if (ViewModel != null)
		{
			if (ViewModel.Session is ProjectUiSession session)
			{
				session.MainWindow.AuxiliaryContent.Items.FirstOrDefault(ai => ai.Content is QuotationReaderNavigationControl)?.Close();
			}
		}
	}

	void IQuotationReaderUserInterface.EditComment(Entity entity)
	{
		// The entity argument is not used, and nothing opens when there is no view model or source
		// entity.
		if ((ViewModel != null) && (ViewModel.SourceEntity != null))
			CommentaryControl.EditComment(ViewModel.SourceEntity, ViewModel.Session as ProjectUiSession, ViewModel.UiService, true);
	}
}
