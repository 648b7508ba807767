/*
 * Regions, implicitly valued 0 to 3 in declaration order.
 */
namespace Cydavio.Api.Schema.Client
{
	public enum Region
	{
		UnitedStates,
		Europe,
		Canada,
		SouthEastAsia,
	}
}
