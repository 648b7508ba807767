/*
 * Two option sets: when a tool opens automatically, and whether a window opens docked, floating or
 * as last left.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    public enum ToolAutoOpenOptions
    {
        Never,
        Always,
        RememberLastState
    }

    public enum WindowOpenOption
    {
        RemeberLastState,
        AlwaysDocked,
        AlwaysFloating
    }
}
