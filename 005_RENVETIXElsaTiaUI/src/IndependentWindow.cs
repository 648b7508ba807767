namespace RENVETIX.ElsaTia.UI
{
	using System.Windows;
	using System.Windows.Input;

	/// <summary>
	/// Top level window with common CommandBindings.
	/// 
	/// Implemented commands:
	/// - Close: e.g. closes window on Alt+F4.
	/// </summary>
	public class IndependentWindow : Window
	{
		public IndependentWindow()
		{
			// Binding Close here lets Alt+F4 and any Close command routed to this window close it.
			var closeCommandBinding = new CommandBinding(ApplicationCommands.Close, CloseCommandHandler, CanExecuteHandler);

			this.CommandBindings.Add(closeCommandBinding);
		}

		#region Command Handlers
		/// <summary>
		/// Always enables Close. Overrides can set CanExecute to false to keep the window from
		/// closing through the command.
		/// </summary>
		protected virtual void CanExecuteHandler(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}
