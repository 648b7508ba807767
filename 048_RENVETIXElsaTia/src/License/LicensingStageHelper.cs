/*
 * Decides once per process which licensing backend stage to use. Nothing happens if a stage is
 * already set or the default stage is neither Staging nor Testing, so only those builds can
 * switch. The choice comes from the stored License/Stage entry, or from a task dialog when that
 * entry is blank or a modifier key is held. The chosen text is then mapped to a BackendStage,
 * falling back to the default.
 */
using System;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;

namespace RENVETIX.ElsaTia.License
{
    internal static class LicensingStageHelper
    {
        public static void SetLicensingStage()
        {
            if (LicenseService.CurrentLicensingStage.HasValue)
                return;

            if (LicenseService.DefaultLicensingStage != BackendStage.Staging && LicenseService.DefaultLicensingStage != BackendStage.Testing)
                return;

            string stage = AtlasRegistry.Current.ReadAtlasEntry("License".NlsNeutral(), "Stage".NlsNeutral()) as string;
            // Holding either Ctrl or Shift forces the dialog even when a stage is already stored.
            if (string.IsNullOrWhiteSpace(stage) || (Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) != 0)
            {

                var dialogResult = TaskDialogInterop.TaskDialog.Show(new TaskDialogInterop.TaskDialogOptions
                {
                    AllowDialogCancellation = false,
                    CommandButtons = new[]
                    {
                        "Staging\nSemi-stable pre-production environment.\nHosted on my-staging.licensing.example".NlsNeutral(),
                        "Testing\nPlayground environment.\nHosted on my-testing.licensing.example".NlsNeutral(),
                        "Production\nProduction environment.\nHosted on my.licensing.example".NlsNeutral(),
                    },
                    CommonButtons = TaskDialogInterop.TaskDialogCommonButtons.None,
                    Content = "You are running a NIGHTLY build of ElsaTia. Those can run against three environments of our licensing system: Staging, Testing and Production.".NlsNeutral(),
                    MainIcon = TaskDialogInterop.VistaTaskDialogIcon.Information,
                    MainInstruction = "Choose License System Environment".NlsNeutral(),
                    Title = "License System".NlsNeutral(),
                    VerificationText = "Remember the environment and don't ask again".NlsNeutral(),
                });

                // If the dialog returns null or no command button was chosen, stage keeps the
                // stored value, and a blank value ends in the default below.
                if (dialogResult != null)
                {
                    if (dialogResult.Result == TaskDialogInterop.TaskDialogSimpleResult.Command)
                    {
                        // CommandButtonResult is the position in CommandButtons: 1 gives Testing,
                        // 2 gives Production, and any other value gives Staging.
                        if (dialogResult.CommandButtonResult == 1)
                            stage = "Testing".NlsNeutral();
                        else
                            stage = (dialogResult.CommandButtonResult == 2)
                                        ? "Production".NlsNeutral()
                                        : "Staging".NlsNeutral();

                        // An unticked box stores an empty string, so the blank check above shows
                        // the dialog again at the next startup.
                        if (dialogResult.VerificationChecked == true)
                        {
                            AtlasRegistry.Current.WriteAtlasEntry("License".NlsNeutral(), "Stage".NlsNeutral(), stage);
                            MessageBox.Show("ElsaTia will not ask next time and use the '" + stage + "' environment.\n\nTo change the environment, hold down CTRL+SHIFT during startup.");
                        }
                        else
                            AtlasRegistry.Current.WriteAtlasEntry("License".NlsNeutral(), "Stage".NlsNeutral(), string.Empty);
                    }
                }
            }

            // Matching ignores case; for example, a stored "production" selects Production, while
            // null or unknown text gives DefaultLicensingStage.
            if ((stage ?? string.Empty).Equals("Staging".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                LicenseService.CurrentLicensingStage = BackendStage.Staging;
            else
                if ((stage ?? string.Empty).Equals("Testing".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                LicenseService.CurrentLicensingStage = BackendStage.Testing;
            else
                    if ((stage ?? string.Empty).Equals("Production".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                LicenseService.CurrentLicensingStage = BackendStage.Production;
            else
                LicenseService.CurrentLicensingStage = LicenseService.DefaultLicensingStage;
        }
    }
}
