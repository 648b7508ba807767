/*
 * Adds UnifyName to the naming contract; it takes no arguments and returns nothing.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    public interface IUniqueNameAction : INamingAction
    {
        void UnifyName();
    }
}
