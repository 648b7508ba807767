/*
 * Contract for an item that reports its help topic as a string.
 */
namespace RENVETIX.ElsaTia.UI
{
    public interface IItemWithHelp
    {
        string GetHelpTopic();
    }
}
