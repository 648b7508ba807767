/*
 * Lists the ways to choose between online and offline sources, either as ordered fallbacks or as
 * exclusive options.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Web.HelpViewer;

public enum OnlineMode
{
    OnlineThenOffline,
    OfflineThenOnline,
    OnlyOnline,
    OnlyOffline
}
