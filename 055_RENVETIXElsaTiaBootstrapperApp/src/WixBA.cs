/*
 * Entry point that the bootstrapper engine loads through the assembly attribute. Run builds the
 * shared static Model, the root view and its view model on the current thread, starts detection,
 * then pumps WPF messages until the dispatcher stops, and finally quits with Model.Result. Other
 * classes, such as UserInterfaceProvider, reach the engine, the view and the dispatcher through
 * these statics.
 */
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.BootstrapperApp.View;
using RENVETIX.ElsaTia.BootstrapperApp.ViewModel;
using bextui = Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

[assembly: bextui.BootstrapperApplication(typeof(RENVETIX.ElsaTia.BootstrapperApp.WixBA))]

namespace RENVETIX.ElsaTia.BootstrapperApp
{
    public class WixBA : bextui.BootstrapperApplication
    {
        public static Model Model { get; private set; }
        public static RootView View { get; private set; }
        public new static Dispatcher Dispatcher { get; private set; }

        public static void Plan(bextui.LaunchAction action)
        {
            Model.PlannedAction = action;
            Model.Engine.Plan(Model.PlannedAction);
        }

        protected override void Run()
        {
            Log(bextui.LogLevel.Verbose, "Running the WiX BA.");

            // Captured first, so that both the pending-reboot branch and later callers can marshal
            // work onto this thread.
            Dispatcher = Dispatcher.CurrentDispatcher;

            if (this.Command.Resume == Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ResumeType.RebootPending)
            { 
                // Invoke runs on this same thread before it returns, and Run then exits without
                // creating Model or View.
                Dispatcher.Invoke(() => 
                {
                    MessageBox.Show(
                        "A previous installation was not completed. Please restart your computer and run ATLAS.ti Setup again.",
                        "ATLAS.ti Setup",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);

                    this.Engine.Quit(0);
                });
                return;
                
            }

            Model = new Model(this);

            var viewModel = new RootViewModel(this)
                {
                    IsRestarted = this.Command.Resume == bextui.ResumeType.Reboot
                };

            View = new RootView(viewModel);
            viewModel.UserInterface = new UserInterfaceProvider(View, Model.Command.Display);
            // Detect only starts the engine's work; Dispatcher.Run below keeps the thread alive
            // until the dispatcher is shut down.
            this.Engine.Detect();

            Dispatcher.Run();

            this.Engine.Quit(Model.Result);
        }

        protected internal virtual void LogPropertyChanged<TValue>(string propertyName, TValue oldValue, TValue newValue)
        {
        }

        protected internal virtual void Log(bextui.LogLevel level, string message)
        {
            this.Engine?.Log(level, message);
        }
    }

    class Hresult
    {
        public static bool Succeeded(int status)
        {
            // Any negative status, meaning one with the top bit set, counts as failure; 0 and
            // positive values count as success.
            return (0 <= status);
        }
    }
}
