using RENVETIX.ElsaTia.Common.Configuration;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.Common.Caching;

[PublicAPI]
public sealed class DisableCacheConfigurationParameter() : ConfigurationParameter("DisableCache", "false")
{
	protected override string HelpInfo => "Valid values are: true, false";

	/// <summary>
	/// Only the first letter counts, so "yes" or any other start falls back to the default, and so
	/// does an empty value.
	/// </summary>
	public override string ValidatedValue(string value) =>
		FirstLetter(value) switch
		{
			"T" => "true",
			"F" => "false",
			_ => UseDefaultValue(value)
		};
}
