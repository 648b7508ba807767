/*
 * Five-point scale from VeryNegative (0) to VeryPositive (4).
 */
namespace Cydavio.Api.Schema.Client.Ai
{
	public enum Value
	{
		VeryNegative,
		ModeratelyNegative,
		Neutral,
		ModeratelyPositive,
		VeryPositive,
	}
}
