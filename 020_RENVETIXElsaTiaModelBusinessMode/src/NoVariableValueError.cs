using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{

	/// <summary>
	/// Validation error raised when no value is set for a variable code. C.f. [CommitQuotationValuesAction].
	/// </summary>
	public sealed class NoVariableValueError : ValidationError
	{

		/// <summary>
		/// Creates a new [NoVariableValueError] for the given <code>TAg</code>.
		/// </summary>
		/// <param name="tag"></param>
		public NoVariableValueError(Tag tag)
		{
			// Tag must not be null, since DefaultErrorText reads its name.
			Contract.RequiresNotNull(tag, nameof(tag));
			Tag = tag;
		}

		/// <summary>
		/// The variable code.
		/// </summary>
		public Tag Tag { get; }

		/// <summary>
		/// The default error text.
		/// </summary>
		public override UiString DefaultErrorText => string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.NoVariableValueError__No_value_given_for_code_〳Apos〵〳0〵〳Apos〵〳Period〵, Tag.Name).UiString();
	}

}
