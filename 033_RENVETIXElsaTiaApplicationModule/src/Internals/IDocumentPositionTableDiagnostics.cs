/*
 * Exposes read-only views of a position table's run-to-position and position-to-run mappings, plus
 * text lookup by run id.
 */
using System.Collections.Generic;

using static RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.DocumentPositionTable;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
	internal interface IDocumentPositionTableDiagnostics
	{
		IReadOnlyList<RunPositionMapping> Mappings { get; }
		/// <summary>
		/// Start and end positions are kept in two separate lists of the same mapping type.
		/// </summary>
		IReadOnlyList<PositionRunMapping> StartMappings { get; }
		IReadOnlyList<PositionRunMapping> EndMappings { get; }
		string GetTextForRunId(int runId);
	}
}
