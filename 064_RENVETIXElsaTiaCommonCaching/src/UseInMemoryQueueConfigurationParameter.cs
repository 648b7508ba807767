using RENVETIX.ElsaTia.Common.Configuration;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.Common.Caching;

[PublicAPI]
public sealed class UseInMemoryQueueConfigurationParameter() : ConfigurationParameter("UseInMemoryQueue", "false")
{
	protected override string HelpInfo => "Valid values are: true, false";

	/// <summary>
	/// Only the first letter counts, so "Tomato" reads as true; an empty value falls back to the
	/// default.
	/// </summary>
	public override string ValidatedValue(string value) =>
		FirstLetter(value) switch
		{
			"T" => "true",
			"F" => "false",
			_ => UseDefaultValue(value)
		};
}
