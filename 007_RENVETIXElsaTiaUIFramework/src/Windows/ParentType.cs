/*
 * Names two kinds of parent something can have, Project or Application.
 */
namespace RENVETIX.ElsaTia.UI.Framework.Windows
{
    public enum ParentType
    {
        Project,
        Application
    }
}
