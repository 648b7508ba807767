/*
 * Exposes a nullable dialog result that can be both read and set.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
	public interface IViewDialogResult
	{
		bool? DialogResult { get; set; }
	}
}
