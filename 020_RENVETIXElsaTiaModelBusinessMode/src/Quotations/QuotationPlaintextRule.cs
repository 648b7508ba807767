/*
 * Naming rule that takes its name from a text iterator and applies a maximum length, by default
 * the QuotationPlainTextLength setting.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Properties;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
	public class QuotationPlaintextRule : EntityNamingRule
	{
		public static int DefaultMaxLength => Properties.Settings.Default.QuotationPlainTextLength;


		public QuotationPlaintextRule(ITextualContentIterator textIterator, int length) : base(true, length)
		{
			SetNameSource(textIterator);
		}

		public QuotationPlaintextRule(ITextualContentIterator textIterator) : this(textIterator, DefaultMaxLength)
		{
		}
	}
}
