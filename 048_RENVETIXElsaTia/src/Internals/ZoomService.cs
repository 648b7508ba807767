using System.ComponentModel;
using RENVETIX.ElsaTia.UI.StatusBars;

namespace RENVETIX.ElsaTia.Internals
{
	/// <summary>
	/// Hands the zoom client of a window's active item to the window's status bar: the client is
	/// null while the active item has no zoom of its own.
	/// </summary>
	internal class ZoomService : INotifyPropertyChanged
	{
		private IPrimaryZoomClient _Client;

		/// <summary>
		/// Creates the service of the window that <paramref name="name"/> names.
		/// </summary>
		public ZoomService(string name)
		{
			Name = name;
		}

		/// <summary>
		/// Names the window that the service belongs to.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// The zoom client of the active item, or null; a change is notified.
		/// </summary>
		public IPrimaryZoomClient Client
		{
			get => _Client;
			set
			{
				if (_Client == value)
				{
					return;
				}
				_Client = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Client)));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
