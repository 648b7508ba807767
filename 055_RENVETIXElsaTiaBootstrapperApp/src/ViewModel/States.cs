namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Where the setup stands: detecting what is installed, waiting for the user, applying the
    /// plan, and how the apply ended.
    /// </summary>
    public enum InstallationState
    {
        Detecting,
        Waiting,
        Applying,
        Applied,
        Failed,
    }

    /// <summary>
    /// What detection found of the bundle on this computer.
    /// </summary>
    public enum DetectionState
    {
        Absent,
        Present,
        Newer,
    }

    /// <summary>
    /// The key of each page of the setup.
    /// </summary>
    public enum Step
    {
        WelcomeStep,
        WelcomeUninstallRepairStep,
        EulaStep,
        InstallDirectoryStep,
        ReadyToInstallStep,
        InstallationProgressStep,
        InstallFinishedStep,
        InstallFailedStep,
        RebootPendingStep,
        UninstallProgressStep,
        UninstallFinishedStep,
        UninstallFailedStep,
    }
}
