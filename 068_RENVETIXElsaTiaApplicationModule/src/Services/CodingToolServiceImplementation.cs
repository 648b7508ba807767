/*
 * Builds a coding pop-over window with a CodingToolViewModel for the current project session,
 * shows it without blocking and returns the view model as the ICodingTool. The view model is
 * loaded and configured before it becomes the window's DataContext. It is disposed when the window
 * unloads.
 */
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services;

/// <summary>
/// Service opens the coding tool window.
/// </summary>
public class CodingToolServiceImplementation
	: CodingToolService
{
	public CodingToolServiceImplementation (ProjectUiSession session) : base (session)
	{
	}

	protected override void CheckParameters (Parameters parameters)
	{
		// Only the parameters object itself is required; the optional members ActingPrincipal,
		// FloatingPosition and Position are null-checked in InternalExecute.
		Contract.RequiresNotNull (parameters, nameof (parameters));
	}

	protected override ICodingTool InternalExecute (Parameters parameters)
	{
		var window = new CodingPopOverWindow ();
		// The window is created first because the view model takes its UiService.
		window.SetSessions (Session.ApplicationUiSession, Session);

		var viewModel = new CodingToolViewModel (Session.Project, Session, window.UiService) {
			IndentChildren = true,
			HasPreview = parameters.HasPreview,
			CodingToolMode = parameters.CodingToolMode
		};

		viewModel.Load (parameters.LocationContexts);
		if (parameters.ActingPrincipal != null) {
			// The acting principal is applied after Load, on top of the loaded location contexts.
			viewModel.SetActingPrincipal (parameters.ActingPrincipal.Value, parameters.NewCodeFollowsPrincipal);
		}

		window.DataContext = viewModel;
		window.SetTextEditorHostWindow (Session, window.UiService);
		viewModel.LocalUiService = new CodingToolUiService (window);

		// Ties the view model's lifetime to the window: Window_Unloaded disposes it.
		window.Unloaded += Window_Unloaded;
		if (parameters.FloatingPosition != null) {
			if (parameters.FloatingPosition is FloatingPosition position) {
				position.SetPosition (window, false);
			}
		}

		// Applied after FloatingPosition, so these coordinates are the last ones written to Top
		// and Left.
		if (parameters.Position != null) {
			window.Top = parameters.Position.Value.Y;
			window.Left = parameters.Position.Value.X;
		}

		// Show is non-modal, so the view model is returned while the window stays open.
		window.Show ();

		return viewModel;
	}

	private void Window_Unloaded (object sender, RoutedEventArgs e)
	{
		if (sender is CodingPopOverWindow window) {
			if (window.DataContext is CodingToolViewModel viewModel) {
				viewModel.Dispose ();
			}
		}
	}

	/// <summary>
	/// Reports Exceptional merit for any parameters.
	/// </summary>
	protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit (Parameters parameters)
	{
		return new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Exceptional);
	}
}
