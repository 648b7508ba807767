using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Non-generic base of all business actions. It holds the validation state: the rules of an
	/// action are checked once, through <see cref="InternalCheckRules"/>, and the errors and
	/// warnings found are kept until <see cref="ClearValidationResults"/> is called (typically
	/// when a property the rules depend on changes). Execution lives in
	/// <see cref="BusinessAction{TResult, TExecuteParams}"/>.
	/// </summary>
	public abstract class BusinessAction : IBusinessAction
	{
		/// <summary>
		/// Logger shared by all business actions; each execution is logged through it, and the
		/// latest executions are kept for diagnostics.
		/// </summary>
		internal static readonly BusinessActionLogger Logger = new BusinessActionLogger();

		/// <summary>
		/// States how an action relates to the transaction of the work unit it executes in.
		/// </summary>
		public enum TransactionRequirementEnum
		{
			/// <summary>
			/// The action states no requirement; it runs with or without a transaction.
			/// </summary>
			Neutral,

			/// <summary>
			/// The action changes persistent data and must run within a transaction.
			/// </summary>
			Requires,

			/// <summary>
			/// The action must run outside of a transaction (for instance because it opens its own).
			/// </summary>
			Prohibits,

			/// <summary>
			/// The action works with or without a transaction and uses one when given.
			/// </summary>
			Supports,

			/// <summary>
			/// The action runs in a transaction of its own: one that the caller opened for it alone,
			/// or ones that the action opens itself (for instance on a project library it creates).
			/// The work unit it is given is not checked.
			/// </summary>
			RequiresNew,

			/// <summary>Same as <see cref="Neutral"/>.</summary>
			None = Neutral,

			/// <summary>Same as <see cref="Neutral"/>: the action handles transactions as it needs.</summary>
			ActionBased = Neutral,

			/// <summary>Same as <see cref="Neutral"/>: the action is independent of a transaction.</summary>
			IndependentAction = Neutral,

			/// <summary>Same as <see cref="Requires"/>.</summary>
			Required = Requires,

			/// <summary>Same as <see cref="Requires"/>.</summary>
			ActionRequiresTransaction = Requires,

			/// <summary>Same as <see cref="Requires"/>; the action itself registers no undo.</summary>
			RequiresTransactionWithoutUndo = Requires,

			/// <summary>Same as <see cref="Supports"/>: a transaction is not mandatory.</summary>
			NonMandatory = Supports,

			/// <summary>Same as <see cref="Supports"/>: the action uses a transaction when given.</summary>
			WantsToBeInTransaction = Supports,

			/// <summary>Same as <see cref="Supports"/>: the action only reads, within a given transaction or without one.</summary>
			ReadTransaction = Supports,

			/// <summary>Same as <see cref="RequiresNew"/>.</summary>
			RequireNew = RequiresNew,

			/// <summary>Same as <see cref="RequiresNew"/>.</summary>
			WithNewTransaction = RequiresNew,

			/// <summary>Same as <see cref="RequiresNew"/>.</summary>
			NewTransaction = RequiresNew,

			/// <summary>Same as <see cref="RequiresNew"/>: the action opens the transaction it requires.</summary>
			OpenRequiredTransaction = RequiresNew,
		}

		/// <summary>
		/// True while the rules have been checked and the results below are current.
		/// </summary>
		private bool _RulesChecked;

		/// <summary>
		/// Errors found by the rule check; subclasses add to it from <see cref="InternalCheckRules"/>.
		/// </summary>
		protected HashSet<ValidationError> ValidationErrors { get; } = new HashSet<ValidationError>();

		/// <summary>
		/// Warnings found by the rule check; warnings do not prevent execution.
		/// </summary>
		protected HashSet<ValidationWarning> ValidationWarnings { get; } = new HashSet<ValidationWarning>();

		/// <summary>
		/// The transaction requirement that <see cref="BusinessAction{TResult, TExecuteParams}.Execute(WorkUnit, TExecuteParams)"/> enforces.
		/// </summary>
		protected abstract TransactionRequirementEnum TransactionRequirement { get; }

		/// <summary>
		/// Name under which executions of the action are logged; the class name by default.
		/// </summary>
		protected virtual string DiagnosticName => GetType().Name;

		/// <summary>
		/// Telemetry properties sent with an execution; none by default, and then no telemetry
		/// event is sent.
		/// </summary>
		protected virtual IDictionary<string, string> TelemetryProperties => null;

		/// <summary>
		/// Telemetry metrics sent with an execution; none by default.
		/// </summary>
		protected virtual IDictionary<string, double> TelemetryMetrics => null;

		/// <summary>
		/// Checks the business rules of the action, adding to <see cref="ValidationErrors"/> and
		/// <see cref="ValidationWarnings"/>. Overrides call the base implementation.
		/// </summary>
		protected virtual void InternalCheckRules()
		{
		}

		/// <summary>
		/// Runs the rule check unless its results are still current.
		/// </summary>
		private void EnsureRulesChecked()
		{
			if (_RulesChecked)
				return;

			ValidationErrors.Clear();
			ValidationWarnings.Clear();
			// Marked before the check so that a rule reading the action's own results does not
			// start the check again; a check that throws leaves the action unchecked.
			_RulesChecked = true;
			try
			{
				InternalCheckRules();
			}
			catch
			{
				_RulesChecked = false;
				throw;
			}
		}

		/// <summary>
		/// Drops the results of the last rule check, so the next query checks the rules again.
		/// </summary>
		public void ClearValidationResults()
		{
			_RulesChecked = false;
			ValidationErrors.Clear();
			ValidationWarnings.Clear();
		}

		/// <summary>
		/// Checks the rules (once) and tells whether no validation error was found.
		/// </summary>
		public bool CheckRules()
		{
			EnsureRulesChecked();
			return ValidationErrors.Count == 0;
		}

		/// <summary>
		/// Like <see cref="CheckRules()"/>, for a check that is made within the given work unit.
		/// </summary>
		public bool CheckRules(WorkUnit workUnit)
		{
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			return CheckRules();
		}

		/// <summary>
		/// True when the rule check finds no validation error; warnings do not count.
		/// </summary>
		public bool IsValid()
		{
			return CheckRules();
		}

		public bool IsValid(WorkUnit workUnit)
		{
			return CheckRules(workUnit);
		}

		/// <summary>
		/// Errors first, then warnings, as found by the rule check.
		/// </summary>
		[DefensiveProgramming]
		public IEnumerable<ValidationResult> GetValidationResults()
		{
			EnsureRulesChecked();
			return ValidationErrors.Cast<ValidationResult>().Concat(ValidationWarnings).ToArray();
		}

		[DefensiveProgramming]
		public IEnumerable<ValidationResult> GetValidationResults(WorkUnit workUnit)
		{
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			return GetValidationResults();
		}

		/// <summary>
		/// A copy of the errors found, so it stays as it is when the results are cleared later.
		/// </summary>
		public IEnumerable<ValidationError> GetValidationErrors()
		{
			EnsureRulesChecked();
			return ValidationErrors.ToArray();
		}

		public IEnumerable<ValidationError> GetValidationErrors(WorkUnit workUnit)
		{
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			return GetValidationErrors();
		}

		[DefensiveProgramming]
		public IEnumerable<ValidationWarning> GetValidationWarnings()
		{
			EnsureRulesChecked();
			return ValidationWarnings.ToArray();
		}

		[DefensiveProgramming]
		public IEnumerable<ValidationWarning> GetValidationWarnings(WorkUnit workUnit)
		{
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			return GetValidationWarnings();
		}

		/// <summary>
		/// Sorts the given results into errors and warnings; nulls are skipped.
		/// </summary>
		protected void AddValidationResults(IEnumerable<ValidationResult> results)
		{
			if (results == null)
				return;

			foreach (var result in results)
			{
				switch (result)
				{
					case ValidationError error:
						ValidationErrors.Add(error);
						break;
					case ValidationWarning warning:
						ValidationWarnings.Add(warning);
						break;
				}
			}
		}

		protected void AddValidationResults(params ValidationResult[] results)
		{
			AddValidationResults((IEnumerable<ValidationResult>)results);
		}

		/// <summary>
		/// Execution is implemented by <see cref="BusinessAction{TResult, TExecuteParams}"/>, which
		/// implements this member again; every executable action derives from it.
		/// </summary>
		void IBusinessAction.Execute(WorkUnit workUnit)
		{
			throw new System.InvalidOperationException("A business action must derive from BusinessAction<TResult, TExecuteParams> to be executed.".NlsNeutral());
		}

		public override string ToString()
		{
			return DiagnosticName;
		}
	}
}
