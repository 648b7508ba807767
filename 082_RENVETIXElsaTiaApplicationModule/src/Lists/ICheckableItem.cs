/*
 * Contract for list items that hold a checked state.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public interface ICheckableItem
    {
        bool IsChecked { get; set; }
        /// <summary>
        /// EntityViewModel's version changes the state without running its change callback.
        /// </summary>
        void SetChecked(bool checkValue);
    }
}
