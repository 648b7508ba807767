/*
 * Declares an empty project module class that takes all of its behavior from ProjectModuleBase.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport
{
    class ProjectModule : ProjectModuleBase
    {
    }
}
