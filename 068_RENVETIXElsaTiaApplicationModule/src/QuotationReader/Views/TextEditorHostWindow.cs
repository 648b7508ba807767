/*
 * Adapts a plain WPF window to the text editor host interface. It keeps the session, UI service
 * and owner passed in, and turns the owner's Closing and Closed events into RequestSave and Closed
 * events, so the editor can save before the window goes away.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

public class TextEditorHostWindow : ITextEditorHostWindow
{
	public TextEditorHostWindow(ProjectUiSession session, IUiService service, Window owner)
	{
		this.Session = session;
		this.UiService = service;
		this.Owner = owner;

		owner.Closing += WindowClosing;
		owner.Closed += WindowClosed;
	}

	private void WindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		RequestSave?.Invoke(this, new FloatableItem.RequestSaveEventArgs(false, RENVETIX.ElsaTia.Model.Core.RequestSaveReason.Close, false));
	}

	private void WindowClosed(object sender, EventArgs e)
	{
		Closed?.Invoke(this, new FloatableItem.CloseEventArgs(FloatableItem.CloseReason.ExplicitClose));
	}

	public Window Owner { get; }

	public ProjectUiSession Session { get; private set; }

	public IUiService UiService { get; private set; }

	/// <summary>
	/// A separate window is always reported as floating.
	/// </summary>
	public bool IsFloating => true;

	public event EventHandler<FloatableItem.RequestSaveEventArgs> RequestSave;

	public event EventHandler<FloatableItem.CloseEventArgs> Closed;
}
