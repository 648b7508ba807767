/*
 * Naming rule that accepts a null or empty quotation name with no results and otherwise applies
 * the base entity name validation.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
	public class QuotationNamingRule : EntityNamingRule
	{
		public QuotationNamingRule()
		{
		}

		public override IEnumerable<ValidationResult> ValidateName()
		{
			var result = new List<ValidationResult>();

			if (string.IsNullOrEmpty(ConformingName))
			{
				return result;
			}

			return base.ValidateName();
		}
	}
}
