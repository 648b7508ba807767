/*
 * Supplies the shell save-dialog COM object to FileDialog. Its finalizer repeats the base release,
 * which disposedValue limits to one run.
 */
using System.Windows;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell;

namespace RENVETIX.ElsaTia.UI.FileSystemDialogs
{
    public class FileSaveDialog : FileDialog
    {
        public FileSaveDialog(string title = null) : base(title)
        {
        }

        protected override ModeX Mode => ModeX.Save;

        internal override IFileDialog BuildDialogInterface()
        {
            return (IFileSaveDialog)new ClassFileSaveDialog();
        }

        ~FileSaveDialog()
        {
            Dispose(false);
        }
    }
}
