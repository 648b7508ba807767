/*
 * Places a feature setting can be read from; each value is a separate bit from 1 to 0x80, although
 * the enum has no Flags attribute.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	public enum GET_FEATURE
	{
		FROM_THREAD = 1,
		FROM_PROCESS = 2,
		FROM_REGISTRY = 4,
		FROM_THREAD_LOCALMACHINE = 8,
		FROM_THREAD_INTRANET = 0x10,
		FROM_THREAD_TRUSTED = 0x20,
		FROM_THREAD_INTERNET = 0x40,
		FROM_THREAD_RESTRICTED = 0x80
	}
}
