/*
 * Promise that hands back a fixed text iterator, the same one for the preliminary request and for
 * any work unit. NullIterator is a shared instance holding a null iterator.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations;

public class TextIteratorPromise : ITextIteratorPromise
{
  public TextIteratorPromise(ITextualContentIterator textIterator)
  {
    TextIterator = textIterator;
  }

  public ITextualContentIterator TextIterator { get; }
  
  public ITextualContentIterator GetPreliminaryTextIterator()
  {
    return TextIterator;
  }

  public ITextualContentIterator GetTextIterator(WorkUnit workUnit)
  {
    return TextIterator;
  }

  public static readonly TextIteratorPromise NullIterator = new TextIteratorPromise(null);
}
