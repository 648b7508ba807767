using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Marks a type of the business model as a value object: its instances carry no identity and
	/// are compared and passed by value (enumerations of states, kinds and reasons).
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Class, Inherited = false)]
	public sealed class ValueObjectAttribute : Attribute
	{
	}
}
