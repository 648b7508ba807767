/*
 * Declares the contract of a business action: validity checks, validation result, error and
 * warning queries, rule checks and execution. Most of these come in two overloads, one without and
 * one with a WorkUnit. The generic variant adds an Execute overload that also takes a parameter
 * value, and it is contravariant in that parameter type.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    using System.Collections.Generic;
    using Core;

    public interface IBusinessAction
    {
        bool IsValid();

        bool IsValid(WorkUnit workUnit);

        [DefensiveProgramming]
        IEnumerable<ValidationResult> GetValidationResults();

        [DefensiveProgramming]
        IEnumerable<ValidationResult> GetValidationResults(WorkUnit workUnit);

        IEnumerable<ValidationError> GetValidationErrors();

        IEnumerable<ValidationError> GetValidationErrors(WorkUnit workUnit);

        [DefensiveProgramming]
        IEnumerable<ValidationWarning> GetValidationWarnings();

        [DefensiveProgramming]
        IEnumerable<ValidationWarning> GetValidationWarnings(WorkUnit workUnit);

        void ClearValidationResults();

        bool CheckRules();

        bool CheckRules(WorkUnit workUnit);

        void Execute(WorkUnit workUnit);
    }

    public interface IBusinessAction<in TExecuteParams> : IBusinessAction
    where TExecuteParams : struct
    {
        /// <summary>
        /// The struct constraint makes the parameters a value type, so each call gets its own copy.
        /// </summary>
        void Execute(WorkUnit workUnit, TExecuteParams executeParameters);
    }
}
