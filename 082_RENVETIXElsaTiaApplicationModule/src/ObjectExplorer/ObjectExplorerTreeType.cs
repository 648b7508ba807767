/*
 * Kinds of tree an object explorer can show: project or code-based views.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public enum ObjectExplorerTreeType
    {
        Project,
        CodeTree,
        CodeForest,
        CodeCooccurrence
    }
}
