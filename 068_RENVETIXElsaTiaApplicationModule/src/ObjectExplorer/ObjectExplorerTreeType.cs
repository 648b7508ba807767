/*
 * Trees the object explorer can show.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

public enum ObjectExplorerTreeType
{
    Project,
    CodeCooccurrence,
}
