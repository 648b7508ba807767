/*
 * Query editor ribbon: its one command is always enabled and opens the query tool for the ribbon's
 * Session through DefaultOpenQueryToolService, passing a neutral icon path.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Ribbons;
using System.Windows;
using static RENVETIX.ElsaTia.UI.GenericCommand;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors
{
	public partial class MainRibbon : Ribbon
	{
		public MainRibbon()
		{
			InitializeComponent();
		}

		public MainRibbon(RENVETIX.ElsaTia.UI.ProjectUiSession session)
		{
			// Session is checked and stored before InitializeComponent, so anything the XAML
			// content reaches while loading can already see it.
			Contract.RequiresNotNull(session, nameof(session));

			this.Session = session;

			InitializeComponent();
		}

		public RENVETIX.ElsaTia.UI.ProjectUiSession Session { get; }

		private void OpenQueryToolCommand_CanExecute(object sender, CanExecuteEventArgs e)
		{
			e.CanExecute = true;
		}

		private void OpenQueryToolCommand_Execute(object sender, ExecuteEventArgs e)
		{
			var parameter = new RENVETIX.ElsaTia.UI.Services.DefaultOpenQueryToolService.Parameters
			{
				IconPath = "UI/Commands/Analysis/QueryTool".NlsNeutral()
			};

			RENVETIX.ElsaTia.UI.Services.DefaultOpenQueryToolService.Execute(Session, parameter);
		}
	}
}
