using System.ComponentModel;
using System.Diagnostics;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	/// <summary>
	/// Base of the pages of the library location wizard. Every page works on the one
	/// configuration that the wizard passes from page to page, and names the pages before and
	/// after it.
	/// </summary>
	public class BasePageViewModel : INotifyPropertyChanged
	{
		private bool _CanNavigateToNextPage;

		public BasePageViewModel(LibraryLocationConfiguration configuration)
		{
			Configuration = configuration;
		}

		/// <summary>
		/// The choices made so far in the wizard.
		/// </summary>
		public LibraryLocationConfiguration Configuration { get; }

		/// <summary>
		/// Called when the page is shown, so that it reflects the current configuration.
		/// </summary>
		public virtual void InitializeUI()
		{
		}

		/// <summary>
		/// The title shown above the page; none by default.
		/// </summary>
		public virtual UiString PageTitle => UiString.Null;

		/// <summary>
		/// The page that Next leads to; None ends the wizard.
		/// </summary>
		public virtual PageKey KeyForNextPage => PageKey.None;

		/// <summary>
		/// The page that Back leads to; None offers no way back.
		/// </summary>
		public virtual PageKey KeyForPreviousPage => PageKey.None;

		/// <summary>
		/// Whether the choices on the page allow going on.
		/// </summary>
		public bool CanNavigateToNextPage
		{
			get => _CanNavigateToNextPage;
			set
			{
				if (_CanNavigateToNextPage != value)
				{
					_CanNavigateToNextPage = value;
					OnPropertyChanged(nameof(CanNavigateToNextPage));
				}
			}
		}

		/// <summary>
		/// Shows the folder in the file explorer.
		/// </summary>
		protected void OpenExplorer(string path)
		{
			Process.Start(new ProcessStartInfo("explorer.exe".NlsNeutral(), "\"" + path + "\"") { UseShellExecute = true });
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
