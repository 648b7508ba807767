/*
 * Lets an item take a FloatingPosition through a single setter method.
 */
namespace RENVETIX.ElsaTia.UI.Framework.Windows
{
    internal interface IFloatableItem
    {
        void SetFloatingPosition(FloatingPosition position);
    }
}
