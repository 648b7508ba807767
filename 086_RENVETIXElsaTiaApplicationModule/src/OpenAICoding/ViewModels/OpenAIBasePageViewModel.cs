using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.UI;
using System;
using System.ComponentModel;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels
{
	/// <summary>
	/// Deriving from DependencyObject ties instances to the thread that created them.
	/// </summary>
	public class OpenAIBasePageViewModel : DependencyObject, INotifyPropertyChanged
	{

		public OpenAIBasePageViewModel (OpenAIToolConfiguration configuration)
		{
			Configuration = configuration;
		}


		public OpenAIToolConfiguration Configuration
		{
			get;
			private set;
		}


		/// <summary>
		/// Both sessions are read through Configuration on every access, never cached.
		/// </summary>
		public ProjectUiSession ProjectUiSession => Configuration.ProjectUiSession;
		public ApplicationUiSession ApplicationUiSession => Configuration.ApplicationUiSession;

		IUiService _UiService;
		public IUiService UiService
		{
			get => _UiService;
			// Set by Enter; stays null until the view is entered, which disables memo creation.
			internal set => _UiService = value;
		}

		/// <summary>
		/// Overrides should call the base so UiService is set.
		/// </summary>
		public virtual void Enter (IUiService uiService)
		{
			UiService = uiService;
		}

		/// <summary>
		/// Occurs when the view backward navigation is triggered.
		/// </summary>
		public event EventHandler<OpenAINavigationArgs> BackNavigation;

	/// <summary>
	/// Occurs when the view forward navigation is triggered.
	/// </summary>
	public event EventHandler<OpenAINavigationArgs> ForwardNavigation;

	/// <summary>
	/// Occurs when this OpenAI coding tool window should be closed.
	/// </summary>
	public event EventHandler<OpenAINavigationArgs> CloseNavigation;

	/// <summary>
	/// Occurs when this OpenAI coding tool window should be brought to front.
	/// </summary>
	public event EventHandler<OpenAINavigationArgs> BringToFront;

		protected void BackNavigationTriggered ()
		{
			BackNavigation?.Invoke(this, new (NavigationOperation.Backward));
		}

		protected void ForwardNavigationTriggered ()
		{
			ForwardNavigation?.Invoke(this, new (NavigationOperation.Forward));
		}

	protected void CloseTriggered ()
	{
		CloseNavigation?.Invoke(this, new OpenAINavigationArgs(NavigationOperation.Close));
	}

	protected void BringToFrontTriggered ()
	{
		BringToFront?.Invoke (this, new OpenAINavigationArgs (NavigationOperation.BringToFront));
	}

	/// <summary>
		/// Performs view cleanup.
		/// </summary>
		public virtual void OnClosed ()
		{
		}

		/// <summary>
		/// Attempts to perform view cleanup.
		/// </summary>
		/// <returns><c>true</c> if cleanup successfull, <c>false</c> otherwise.</returns>
		public virtual bool OnClosing ()
		{
			// Returning false keeps the window open; the base always allows closing.
			return true;
		}

		/// <summary>
		/// Occurs when a property value is changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the <see cref="PropertyChanged" /> event.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void OnPropertyChanged (string propertyName)
		{
			PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
		}
	}
}
