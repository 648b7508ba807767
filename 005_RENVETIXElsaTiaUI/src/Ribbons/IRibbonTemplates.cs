using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>
	/// A set of ribbon control templates, looked up by resource name.
	/// </summary>
	public interface IRibbonTemplates {
		/// <summary>Whether the set itself is the data context of the templates it holds.</summary>
		bool IsDataContext { get; }

		/// <summary>Looks up the template stored under <paramref name="key"/>.</summary>
		bool TryGetValue(string key, out ControlTemplate value);
	}
}
