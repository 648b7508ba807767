/*
 * Exposes a text lookup table's grapheme, code-unit and HTML element mappings as untyped sequences
 * for diagnostic inspection.
 */
using System.Collections;

namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
	public interface ITextLookupTableDiagnostic
	{
		IEnumerable MultiCodeUnitGraphemeClusters { get; }
		IEnumerable CodeUnitIndexHtmlLocationMappings { get; }
		IEnumerable HtmlElementCodeUnitIndexMappings { get; }
		IEnumerable HtmlElements { get; }
	}
}
