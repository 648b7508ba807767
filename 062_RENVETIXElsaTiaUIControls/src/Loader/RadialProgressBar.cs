using System;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Loader;

/// <summary>
/// The progress display of the AI loaders. Progress and status may be reported from any thread;
/// they are shown on the control's thread. The status text is handed to
/// <see cref="SetProgressStatusText"/>, which the hosting view sets to show it.
/// </summary>
public class RadialProgressBar : ProgressBar, IRadialProgress
{
	/// <summary>
	/// Shows a status text; set by the view that hosts the bar.
	/// </summary>
	public Action<UiString> SetProgressStatusText { get; set; }

	/// <inheritdoc />
	public void SetProgress(double value)
	{
		Dispatcher.Invoke(() => Value = Math.Max(Minimum, Math.Min(Maximum, value)));
	}

	/// <inheritdoc />
	public void SetProgress(double min, double max, double value)
	{
		Dispatcher.Invoke(() =>
		{
			Minimum = min;
			Maximum = max;
			Value = Math.Max(min, Math.Min(max, value));
		});
	}

	/// <inheritdoc />
	public void SetStatus(UiString status)
	{
		SetProgressStatusText?.Invoke(status);
	}
}
