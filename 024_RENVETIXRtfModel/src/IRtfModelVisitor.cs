/*
 * Declares one Visit overload for each model element type; which overload runs is chosen at
 * compile time by the argument's static type.
 */
namespace RENVETIX.RtfModel {
	public interface IRtfModelVisitor {

		void Visit(RtfDocument rtfDocument);
		
		void Visit(RtfParagraph rtfParagraph);

		void Visit(RtfTextFragment rtfTextFragment);

		void Visit(RtfTable rtfTable);

		void Visit(RtfTableRow rtfTableRow);

		void Visit(RtfTableCell rtfTableCell);

		void Visit(RtfFakeTableCellParagraph rtfFakeTableCellParagraph);

		void Visit(RtfEmbeddedObject rtfEmbeddedObject);

		void Visit(RtfHyperlink rtfHyperlink);

		void Visit(RtfList rtfList);

		void Visit(RtfListParagraph rtfListParagraph);

	}
}
