/*
 * Three options; AutoOpen, MemorizeState and RetainLastState only alias them.
 */
namespace RENVETIX.ElsaTia.UI {
	public enum ToolAutoOpenOptions {
		Never,
		Always,
		RememberLastState,
		AutoOpen = Always,
		MemorizeState = RememberLastState,
		RetainLastState = RememberLastState
	}
}
