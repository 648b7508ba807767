/*
 * Runs a nested dispatcher loop so a caller stays blocked inside Initiate while the UI keeps
 * responding, until Complete stops that loop and raises Completed.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class ModalUiOperation
    {
        private readonly DispatcherFrame DispatcherFrame;

        public ModalUiOperation()
        {
            DispatcherFrame = new DispatcherFrame();
        }

        public void Initiate()
        {
            Dispatcher.PushFrame(DispatcherFrame);
        }

        public void Complete()
        {
            // Setting Continue to false lets PushFrame return once the dispatcher finishes its
            // current work.
            DispatcherFrame.Continue = false;
            Completed?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler Completed;
    }
}
