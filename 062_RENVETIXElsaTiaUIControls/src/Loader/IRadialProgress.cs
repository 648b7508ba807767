/*
 * Sets progress, either alone or within min and max bounds, and sets a status text.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Loader;

public interface IRadialProgress
{
	void SetProgress(double value);

	void SetProgress(double min, double max, double value);

	void SetStatus(UiString status);
}
