/*
 * Lists four player states. Closed is the zero value, so an unassigned PlayerState field reads as
 * Closed.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players
{
    public enum PlayerState
    {
        Closed,
        Stopped,
        Playing,
        Paused
    }
}
