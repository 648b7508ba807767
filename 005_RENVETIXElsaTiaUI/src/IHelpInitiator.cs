/*
 * Contract for an object that opens context help when called.
 */
namespace RENVETIX.ElsaTia.UI
{
    public interface IHelpInitiator
    {
        void OpenContextHelp();
    }
}
