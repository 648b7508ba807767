using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Exception type for exceptional conditions from execution of business action instances.
	/// </summary>
	public class BusinessActionValidationException : Exception
	{
		/// <summary>
		/// Provides access to the business action the exception thus was related to.
		/// </summary>
		public BusinessAction BusinessAction { get; }

		/// <summary>
		/// Provides access to the enumeration of validation errors that caused the occurence of the <see cref="BusinessActionValidationException"/> instance. Valid only if <see cref="BusinessAction"/> is not null.
		/// </summary>
		public IEnumerable<ValidationError> ValidationErrors { get; }

		/// <summary>
		/// These three constructors leave BusinessAction and ValidationErrors null; ToString
		/// handles that case.
		/// </summary>
		public BusinessActionValidationException()
		{
		}

		public BusinessActionValidationException(string message)
			: base(message)
		{
		}

		public BusinessActionValidationException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructs an instance of the <see cref="BusinessActionValidationException"/> type encapsulating the supplied <paramref name="businessAction"/>.
		/// </summary>
		/// <param name="businessAction">
		/// Provides the business action the exception thus shall encapsulate.</param>
		/// <exception cref="ArgumentNullException">
		/// Is thrown if <paramref name="businessAction"/> is null.</exception>
		public BusinessActionValidationException(BusinessAction businessAction)
			: this(BusinessActionValidationException.GetMessage(businessAction))
		{
			// This check runs after GetMessage in the chained constructor call, so GetMessage does
			// its own null check first.
			Contract.RequiresNotNull(businessAction, nameof(businessAction));

			this.BusinessAction = businessAction;
			// Errors are fetched again here, separately from GetMessage. If GetValidationErrors
			// returns a lazy sequence, the message and this property may be computed
			// independently.
			this.ValidationErrors = businessAction.GetValidationErrors();
		}

		private static string GetMessage(BusinessAction businessAction)
		{
			Contract.RequiresNotNull(businessAction, nameof(businessAction));
			// The message shows only the first error; if there are none, or the list is null,
			// FirstOrDefault yields null and string.Format writes it as empty text.
			ValidationError firstValidationError = businessAction.GetValidationErrors()?.FirstOrDefault();
			return string.Format("Validation of rules for business action {0} failed. First error:\n{1}".NlsNeutral(), businessAction, firstValidationError);
		}

		/// <summary>
		/// Overridden to provide all validation errors as a formatted string, one line per validation error.
		/// </summary>
		/// <returns>Returns a string representation of the exception with a list of all validation errors.</returns>
		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			// The base text, with message and stack trace, comes first, followed by one " - error"
			// line per validation error. For example, two errors add two lines after the stack
			// trace.
			result.AppendLine(base.ToString());
			if (this.ValidationErrors != null)
			{
				foreach (ValidationError validationError in this.ValidationErrors)
				{
					// Each error uses the current UI culture, while GetMessage formats without an
					// explicit culture.
					result.AppendLine(string.Format(CultureInfo.CurrentUICulture, " - {0}".NlsNeutral(), validationError));
				}
			}
			return result.ToString();
		}
	}
}
