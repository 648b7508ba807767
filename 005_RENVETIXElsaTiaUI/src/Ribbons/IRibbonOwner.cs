using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	/// <summary>
	/// An item whose ribbon is built from ribbon placeholders: they take their templates and data
	/// context from it.
	/// </summary>
	public interface IRibbonOwner {
		/// <summary>The template sets, searched in order; entries may be null.</summary>
		IEnumerable<IRibbonTemplates> Templates { get; }

		/// <summary>The data context of templates whose set is not itself the data context.</summary>
		object RibbonDataContext { get; }
	}
}
