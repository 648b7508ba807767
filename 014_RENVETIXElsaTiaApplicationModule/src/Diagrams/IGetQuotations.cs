/*
 * Declares three queries, each taking a pair of Entity values and returning Quotation objects,
 * plus column and row variants.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams;

public interface IGetQuotations
{
  IEnumerable<Quotation> GetQuotations(Entity first, Entity second);

  IEnumerable<Quotation> GetColumnQuotations(Entity first, Entity second);

  IEnumerable<Quotation> GetRowQuotations(Entity first, Entity second);
}
