/*
 * Undo parameters built from a work unit. The base receives the unit's transaction and, only for
 * an AsyncWorkUnit, its async client; for any other unit it receives null.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Core
{
    public class WorkUnitUndoParameters : UndoParameters
    {
        public WorkUnit WorkUnit { get; }

        public WorkUnitUndoParameters(WorkUnit workUnit) : base(workUnit.Transaction.Transaction, (workUnit as AsyncWorkUnit)?.AsyncClient)
        {
            WorkUnit = workUnit;
        }
    }
}
