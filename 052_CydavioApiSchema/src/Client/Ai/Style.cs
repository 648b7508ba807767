/*
 * Output styles, implicitly valued 0 to 2 in declaration order.
 */
namespace Cydavio.Api.Schema.Client.Ai
{
	public enum Style
	{
		Brief,
		Detailed,
		BulletPoints,
	}
}
