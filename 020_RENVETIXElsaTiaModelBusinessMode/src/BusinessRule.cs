using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Extensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// BusinessAction is an abstract class that may be implemented for creation of an object that performs a business action.
	/// Subclasses of <see cref="BusinessAction{TResult, TExecuteParams}"/> perform business actions with the following stages:
	///		- the constructor is called typically no sooner than the moment, as close as possible to the actual execution of the action
	///		- validation of the business rules prior to execution
	///		- the action is executed synchronously through the call of the <see cref="BusinessAction{TResult, TExecuteParams}.Execute(WorkUnit)"/> or <see cref="BusinessAction{TResult, TExecuteParams}.Execute(WorkUnit, TExecuteParams)"/> methods.
	/// </summary>
	/// <typeparam name="TResult">
	/// The type of the anticipated result value from the execution of <see cref="Execute(WorkUnit)"/> or <see cref="Execute(WorkUnit, TExecuteParams)"/>.</typeparam>
	/// <typeparam name="TExecuteParams">
	/// The type of supplementary value for the Execute calls.</typeparam>
	public abstract class BusinessAction<TResult, TExecuteParams> : BusinessAction, IBusinessAction<TExecuteParams>
		where TExecuteParams : struct
	{
		/// <summary>
		/// Executes the business action with the given <paramref name="workUnit"/>.
		/// </summary>
		/// <param name="workUnit">
		/// Specifies the work unit to use for the execution of the action.</param>
		/// <returns>Anticipated result value from execution of the business action.</returns>
		/// <exception cref="BusinessActionValidationException">
		/// Throws a validation exception if business rule evaluation fails.</exception>
		/// <exception cref="ArgumentNullException">
		/// Specifies the <paramref name="workUnit"/> was null.</exception>
		/// <exception cref="InvalidOperationException">
		/// Action that prohibits a transaction is about to be executed within the transaction or action that requires a transaction is about to be executed outside of the transaction.</exception>
		public TResult Execute(WorkUnit workUnit)
		{
			// Without parameters, the action receives the default value of TExecuteParams, which
			// is all-zero fields because TExecuteParams is a struct.
			return this.Execute(workUnit, default(TExecuteParams));
		}

		/// <summary>
		/// Explicit implementation so callers holding only the non-generic interface can run the
		/// action; the result is discarded.
		/// </summary>
		void IBusinessAction.Execute(WorkUnit workUnit)
		{
			this.Execute(workUnit);
		}

		/// <summary>
		/// Executes the business action with the given <paramref name="workUnit"/> and an object of the encapsulation type <typeparamref name="TExecuteParams"/> as an additional parameter.
		/// </summary>
		/// <param name="workUnit">
		/// Specifies the work unit to use for the execution of the action.</param>
		/// <param name="executeParameters">
		/// Specifies the <typeparamref name="TExecuteParams"/> instance to encapsulate additional parameters.</param>
		/// <returns>Anticipated result value from execution of the business action.</returns>
		/// <exception cref="BusinessActionValidationException">
		/// Throws a validation exception if business rule evaluation fails.</exception>
		/// <exception cref="ArgumentNullException">
		/// Specifies the <paramref name="workUnit"/> was null.</exception>
		/// <exception cref="InvalidOperationException">
		/// Action that prohibits a transaction is about to be executed within the transaction or action that requires a transaction is about to be executed outside of the transaction.</exception>
		public TResult Execute(WorkUnit workUnit, TExecuteParams executeParameters)
		{
			// The null check comes before the transaction checks, which dereference
			// workUnit.Transaction.
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			// The transaction requirement is checked before logging or validation starts, so a
			// mismatch throws without running AboutToExecute, IsValid or InternalExecute. Any
			// requirement other than Requires or Prohibits accepts both cases.
			if (this.TransactionRequirement == TransactionRequirementEnum.Requires)
			{
				if (workUnit.Transaction == null)
				{
					throw new InvalidOperationException("Cannot execute business action that has Requires transaction requirement without a given transaction.".NlsNeutral());
				}
			}
			else if (this.TransactionRequirement == TransactionRequirementEnum.Prohibits)
			{
				if (workUnit.Transaction != null)
				{
					throw new InvalidOperationException("Cannot execute business action that has Prohibits transaction requirement within the given transaction.".NlsNeutral());
				}
			}

			// The result is captured by the lambda below; if the lambda throws, the exception
			// propagates and this default value is never returned.
			TResult result = default(TResult);
			Logger.ExecuteWithinWorkUnit(DiagnosticName, DiagnosticName, this.TelemetryProperties, this.TelemetryMetrics, workUnit,
				wu =>
				{
					// The parameters wrap the caller's workUnit rather than the lambda's wu. Code
					// that assumes the two are the same instance must keep them aligned.
					BusinessActionExecuteParameters parameters = new BusinessActionExecuteParameters(workUnit, executeParameters);
					// AboutToExecute runs before IsValid, so properties it sets are visible to
					// rule validation, and it runs even when validation then fails.
					this.AboutToExecute(parameters);
					// Validation uses the work unit handed to the lambda, inside the logged unit
					// of work.
					if (!this.IsValid(wu))
					{
						// The exception collects every validation error from this action at
						// construction time.
						throw new BusinessActionValidationException(this);
					}
					result = this.InternalExecute(parameters);
				});
			return result;
		}

		/// <summary>
		/// Explicit interface form that forwards to the public overload, dropping the result.
		/// </summary>
		void IBusinessAction<TExecuteParams>.Execute(WorkUnit workUnit, TExecuteParams parameters)
		{
			this.Execute(workUnit, parameters);
		}

		/// <summary>
		/// Overridable method to give subclasses a chance to set properties, process parameters etc. prior to execution.
		/// </summary>
		protected virtual void AboutToExecute(BusinessActionExecuteParameters executeParameters)
		{
		}

		/// <summary>
		/// Main execution method that is called from the Execute method. To be overridden by subclasses specifying what happens when the action executes.
		/// </summary>
		/// <param name="executeParameters">
		/// Encapsulates the WorkUnit and an object of the encapsulation type <typeparamref name="TExecuteParams"/> as an additional parameter.</param>
		/// <returns>Anticipated result value from execution of the business action.</returns>
		protected abstract TResult InternalExecute(BusinessActionExecuteParameters executeParameters);

		/// <summary>
		/// A struct that encapsulates the parameters for internal execute calls from the Execute call. This encoding makes it easier over time to add new parameters for execution if required.
		/// </summary>
		protected struct BusinessActionExecuteParameters
		{
			/// <summary>
			/// Constructs a <see cref="BusinessActionExecuteParameters"/> instance encapsulating the given <paramref name="workUnit"/> as to be used with the business action.
			/// </summary>
			/// <param name="workUnit">Specifies the work unit instance to be used by the business action.</param>
			/// <param name="executeParameters">Specifies the parameters passed via the Execute call.</param>
			public BusinessActionExecuteParameters(WorkUnit workUnit, TExecuteParams executeParameters)
				: this()
			{
				// This second null check also guards construction from subclasses that build the
				// struct directly.
				Contract.RequiresNotNull(workUnit, nameof(workUnit));
				this.WorkUnit = workUnit;
				this.Parameters = executeParameters;
			}

			/// <summary>
			/// Provides access to the workUnit encapsulated through this <see cref="BusinessActionExecuteParameters"/> instance. This instance is to be used by the business action.
			/// </summary>
			public WorkUnit WorkUnit { get; }

			/// <summary>
			/// Provides access to the parameters encapsulated through this <see cref="BusinessActionExecuteParameters"/> instance.
			/// </summary>
			public TExecuteParams Parameters { get; }
		}
	}

	/// <summary>
	/// Base type for business rules.
	/// </summary>
	public abstract class BusinessRule
	{
		/// <summary>
		/// Protected, so rules can only be created through subclasses.
		/// </summary>
		protected BusinessRule()
		{
		}
	}
}
