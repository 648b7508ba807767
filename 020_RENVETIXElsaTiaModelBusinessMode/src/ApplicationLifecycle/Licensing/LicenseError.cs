using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing
{
	// ReSharper disable once IdentifierTypo
	/// <summary>
	/// An error indicating that license validation failed.
	/// </summary>
	public class LicenseError : ValidationError
	{
		/// <summary>
		/// Message shown when the license cannot be validated.
		/// </summary>
		public override UiString DefaultErrorText => global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseError__ElsaTia_could_not_validate_your_license〳Period〵.UiString();
	}
}
