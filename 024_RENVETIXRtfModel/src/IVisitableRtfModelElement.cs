/*
 * Declares the entry point through which an element receives an IRtfModelVisitor.
 */
namespace RENVETIX.RtfModel {
	public interface IVisitableRtfModelElement {
		void Accept(IRtfModelVisitor visitor);
	}
}
