/*
 * Validates a unit and converts a DocumentUnitValue to an integer in a target unit.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Printing.Units {
	public interface IDocumentUnitConverter {
		Unit ValidateUnit(Unit unit);
		int GetInt(DocumentUnitValue unitValue, Unit targetUnit);
	}
}
