/*
 * Runs a two-stage project repair and reports the outcome as a ProjectRepairStatus. Data integrity
 * is checked first. If it fails, the data rules, missing-object resolution and reference fix-up
 * run in one work unit, and a data check that still fails ends the action. Model integrity is then
 * checked and, if needed, the model rules run in a second work unit. Each repair method binds its
 * context to the work unit's transaction only while that method runs.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.IntegrityCheck.IntegrityCheckResult;
using TransactionRequirementEnum = RENVETIX.ElsaTia.Model.BusinessModel.BusinessAction.TransactionRequirementEnum;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair
{
    public class RepairProjectAction : ProjectBusinessAction<ProjectRepairResult, NoExecuteParameters>
    {
        public bool RepairDataInconsistencies { get; set; }

        public bool RepairModelInconsistencies { get; set; }

        public bool AllowDataLoss { get; set; }

        public RepairProjectAction(ProjectSession session, bool repairDataInconsistencies,
            bool repairModelInconsistencies, bool allowDataLoss = false) : base(session)
        {
            RepairDataInconsistencies = repairDataInconsistencies;
            RepairModelInconsistencies = repairModelInconsistencies;
            AllowDataLoss = allowDataLoss;
        }


        /// <summary>
        /// The action is declared as not running inside an enclosing transaction; its repairs run
        /// in the work units that InternalExecute starts.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement =>
            TransactionRequirementEnum.Prohibits;

        protected override ProjectRepairResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            ProjectRepairResult result = new ProjectRepairResult();

            // Both repair stages reuse these parameters, so each work unit is titled
            // Work.RepairProject and runs with sanity checking set to NeverCheck.
            WorkUnit.ExecuteParameters wuExecuteParameters =
                new WorkUnit.ExecuteParameters(ApplicationSession, "Work.RepairProject")
               {
                   SanityCheck = WorkUnit.SanityCheck.NeverCheck,
               };

            bool dataValid = IsProjectValid(executeParameters, IntegrityCheckType.DataIntegrity);
            /*
             * For now, we are assuming data integrity issues probably influence model integrity issues and
             * do not perform the model integrity check, if there are any data integrity issues.
             */
            if (!dataValid)
            {
                var context = new RepairDataContext(this);
                WorkUnit.ExecuteWork(wuExecuteParameters, wu => RepairDataIntegrity(wu, context));
                if (!IsProjectValid(executeParameters, IntegrityCheckType.DataIntegrity))
                {
                    result.Status = ProjectRepairStatus.DataRepairFailed;
                    return result;
                }
            }
            // Reached only when data was valid or became valid, because a failed data repair
            // returns above.
            bool modelValid = IsProjectValid(executeParameters, IntegrityCheckType.ModelIntegrity);
            if (!modelValid)
            {
                var context = new RepairModelContext(this);
                WorkUnit.ExecuteWork(wuExecuteParameters, wu => RepairModelIntegrity(wu, context));
            }

            /* Update result object. */

            if (modelValid)
            {
                // The model was valid at its first check, so only the data outcome decides:
                // originally valid data gives Valid, and repaired data gives DataRepairSucceeded.
                if (dataValid)
                    result.Status = ProjectRepairStatus.Valid;
                else
                    result.Status = ProjectRepairStatus.DataRepairSucceeded;
            }
            else
            {
                // The model was invalid, so it is checked again after repair. For example, invalid
                // data that was repaired plus a repaired model gives DataAndModelRepairSucceeded.
                // A model that still fails while the data was valid from the start gives
                // ModelRepairFailed.
                if (IsProjectValid(executeParameters, IntegrityCheckType.ModelIntegrity))
                {
                    if (dataValid)
                        result.Status = ProjectRepairStatus.ModelRepairSucceeded;
                    else
                        result.Status = ProjectRepairStatus.DataAndModelRepairSucceeded;
                }
                else
                {
                    if (dataValid)
                        result.Status = ProjectRepairStatus.ModelRepairFailed;
                    else
                        result.Status = ProjectRepairStatus.DataRepairSucceededModelRepairFailed;
                }
            }
            return result;
        }

        private bool IsProjectValid(BusinessActionExecuteParameters executeParameters, IntegrityCheckType type)
        {
            // Valid means CheckIntegrity returned no results. The async client is passed only when
            // the action's work unit is an AsyncWorkUnit; otherwise null is passed.
            return CheckIntegrity(Session, type, (executeParameters.WorkUnit as AsyncWorkUnit)?.AsyncClient).Length == 0;
        }

        private void RepairDataIntegrity(WorkUnit workUnit, RepairDataContext context)
        {
            // The context's previous transaction is restored in finally, so the context does not
            // keep the work unit's transaction after the work ends or throws.
            Transaction oldTransaction = context.Transaction;
            context.Transaction = workUnit.Transaction?.Transaction;
            try
            {
                // Order matters: every rule examines the data first, then missing objects are
                // resolved, and FixupReferences runs last.
                var rules = RepairDataInconsistencyRule.GetRules(context);
                foreach (var rule in rules)
                    rule.Examine(context);

                var missingObjectResolver = new MissingObjectsResolver();
                missingObjectResolver.ResolveObjects(context);

                context.FixupReferences();
            }
            finally
            {
                context.Transaction = oldTransaction;
            }
        }

        private void RepairModelIntegrity(WorkUnit workUnit, RepairModelContext context)
        {
            // Uses the same save and restore of the transaction as the data repair, and applies
            // every rule from GetRules in sequence.
            Transaction oldTransaction = context.Transaction;
            context.Transaction = workUnit.Transaction?.Transaction;
            try
            {
                var rules = RepairModelInconsistencyRule.GetRules(context);
                foreach (var rule in rules)
                    rule.Repair(context);
            }
            finally
            {
                context.Transaction = oldTransaction;
            }
        }
    }
}
