/*
 * Options for combining URLs, where each member is a distinct single bit, so they can be ORed
 * together.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	using System;

	[Flags]
	public enum CombineUrlFlags
	{
		BrowserMode = 0x02000000,
		Decode = 0x10000000,
		EncodePercent = 0x00001000,
		EncodeSpacesOnly = 0x04000000,
		NoEncode = 0x20000000,
		NoMeta = 0x08000000
	}
}
