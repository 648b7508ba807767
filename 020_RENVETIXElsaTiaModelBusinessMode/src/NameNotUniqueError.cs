/*
 * Validation error that carries the name that was already in use, while its default message comes
 * from a localized UI string rather than from that name.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	public class NameNotUniqueError: ValidationError
	{
		public string Name { get; }

		public NameNotUniqueError(string name)
		{
			Name = name;
		}

		public override UiString DefaultErrorText
		{
			get { return global::RENVETIX.ElsaTia.I18N.UiStrings.NameNotUniqueError__This_name_is_already_used〳Period〵_Please_select_a_unique.UiString(); }
		}
	} // NameNotUniqueError
} // RENVETIX.ATLASti.Model.BusinessModel
