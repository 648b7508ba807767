/*
 * Immutable pair of a menu name and its level, both fixed by the constructor.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class RibbonMemuItem
    {
        public string MenuName { get; }
        public int Level { get; }

        public RibbonMemuItem(string name, int level)
        {
            MenuName = name;
            Level = level;
        }
    }
}
