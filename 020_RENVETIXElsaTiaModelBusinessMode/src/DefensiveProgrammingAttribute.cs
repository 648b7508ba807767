using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Marks a member that callers use to check state defensively (for diagnostics or guards)
	/// rather than as part of the regular flow.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = true)]
	public sealed class DefensiveProgrammingAttribute : Attribute
	{
	}
}
