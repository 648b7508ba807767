/*
 * Supplies a textual content iterator that reports Fallback merit. When it runs, it yields a
 * StringContentIterator over the medium's Name rather than over any document content.
 */
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
  public class DefaultTextualContentIteratorService : TextualContentIteratorService
  {
    public DefaultTextualContentIteratorService(Core.ProjectSession sesison) : base(sesison)
    {
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      return ServiceMerit.Fallback;
    }

    protected override ITextualContentIterator InternalExecute(Parameters parameters)
    {
      return new StringContentIterator(parameters.Medium.Name);
    }
  }
}
