/*
 * Gives a text iterator either preliminarily without a WorkUnit or fully within one.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    using Core;
    using TextualContentIteration;

    public interface ITextIteratorPromise
    {
        ITextualContentIterator GetPreliminaryTextIterator();

        ITextualContentIterator GetTextIterator(WorkUnit workUnit);
    }
}
