/*
 * Failure page for uninstall; it keeps all install-failure behaviour and changes only its step
 * key.
 */
namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    public class UninstallFailedViewModel : InstallFailedViewModel
    {
        public override Step StepKey { get { return Step.UninstallFailedStep; } }

        public UninstallFailedViewModel(RootViewModel root) : base(root) { }
    }
}
