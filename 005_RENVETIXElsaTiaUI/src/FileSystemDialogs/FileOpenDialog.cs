/*
 * Supplies the shell open-dialog COM object to FileDialog. Its finalizer repeats the base release,
 * which disposedValue limits to one run.
 */
using System.Windows;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell;

namespace RENVETIX.ElsaTia.UI.FileSystemDialogs
{
    public class FileOpenDialog : FileDialog
    {
        public FileOpenDialog(string title = null) : base(title)
        {
        }

        protected override ModeX Mode => ModeX.Open;

        internal override IFileDialog BuildDialogInterface()
        {
            return (IFileOpenDialog)new ClassFileOpenDialog();
        }

        ~FileOpenDialog()
        {
            Dispose(false);
        }
    }
}
