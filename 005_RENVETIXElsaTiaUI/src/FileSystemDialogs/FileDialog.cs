/*
 * Wraps the Windows shell IFileDialog COM object for picking folders and files. The constructor
 * builds the COM object at once, so SetClientId, SetOkButtonLabel and SetFileName act on it before
 * a browse. Each browse seeds the starting folder from Path, shows the dialog, writes the chosen
 * path back into Path and releases the COM object in finally. A later call rebuilds the object and
 * reapplies only the title, so any other settings must be repeated before each browse. Dispose and
 * the finalizers also release the object.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell;
using static Windows.Win32.NativeApi;

namespace RENVETIX.ElsaTia.UI.FileSystemDialogs
{
    public abstract class FileDialog : IDisposable
    {
        /// <summary>
        /// Holds the starting location before a browse and the picked path after a successful one.
        /// It is left unchanged when the dialog is cancelled or fails.
        /// </summary>
        public string Path;

        private readonly string Title;
        private IFileDialog DialogInterface;

        protected abstract ModeX Mode { get; }

        internal abstract IFileDialog BuildDialogInterface();

        protected enum ModeX
        {
            Open,
            Save
        }
        /// <summary>
        /// Filters accumulate across AddFilter calls and are all handed to the dialog on each
        /// BrowseFile. BrowseFolder does not pass them.
        /// </summary>
        private List<COMDLG_FILTERSPEC> FilterSpecs = new List<COMDLG_FILTERSPEC>();

        public FileDialog(string title = null)
        {
            Title = title;
            // We do this immediately to ensure that any client id is set before the dialog is shown.
            GetDialogInterface();
        }

        /// <summary>
        /// Recreates the COM object lazily after a release, and sets the title only when a
        /// non-empty one was given.
        /// </summary>
        private IFileDialog GetDialogInterface()
        {
            if (DialogInterface is null)
            {
                DialogInterface = BuildDialogInterface();
                if (!string.IsNullOrEmpty(Title))
                {
                    DialogInterface.SetTitle(Title);
                }
            }
            return DialogInterface;
        }

        public bool BrowseFolder(Window owner)
        {
            // A null owner becomes IntPtr.Zero, which the core overload replaces with the active
            // window.
            return BrowseFolder(owner is null ? IntPtr.Zero : new WindowInteropHelper(owner).Handle);
        }

        public bool BrowseFolder(System.Windows.Interop.IWin32Window owner)
        {
            return BrowseFolder(owner is null ? IntPtr.Zero : owner.Handle);
        }

        public bool BrowseFolder(IntPtr hwndOwner)
        {
            hwndOwner = hwndOwner == IntPtr.Zero ? GetActiveWindow() : hwndOwner;

            var dlgIface = GetDialogInterface();

            try
            {
                // Set initial path
                if (!string.IsNullOrEmpty(Path))
                {
                    nint folderPidl;
                    uint eaten = 0;
                    // Turns Path into a shell item ID list. If parsing or item creation returns a
                    // non-zero HRESULT, the dialog simply opens at its default location.
                    var hrParse = SHILCreateFromPath(Path, out folderPidl, ref eaten);
                    if (hrParse == 0)
                    {
                        var hrCreateItem = SHCreateShellItem(IntPtr.Zero, IntPtr.Zero, folderPidl, out var folderItem);
                        if (hrCreateItem == 0)
                            dlgIface.SetFolder(folderItem);
                    }
                }

                // Folder-picking mode, limited to file-system locations, so the FILESYSPATH
                // display name read below can be a real path.
                dlgIface.SetOptions(FOS.FOS_PICKFOLDERS | FOS.FOS_FORCEFILESYSTEM);

                var hrShow = dlgIface.Show(hwndOwner);
                // Cancelled by the user
                if (hrShow == 0x800704C7u)
                    return false;
                // Any other failing HRESULT is also reported as false, so callers see the same
                // result as for a cancel.
                if (hrShow != 0)
                    return false;

                // Retrieve selected folder
                dlgIface.GetResult(out IShellItem result);
                result.GetDisplayName(SIGDN.FILESYSPATH, out string folder);
                Path = folder;

                return true;
            }
            finally
            {
                // Runs even when an exception is thrown, so the COM object is released after every
                // browse.
                ReleaseDialogInterface();
            }
        }

        public bool BrowseFile(System.Windows.Interop.IWin32Window owner)
        {
            // Here a null owner picks the active window directly, without going through
            // IntPtr.Zero.
            var hwndOwner = owner is not null ? owner.Handle : GetActiveWindow();

            var dlgIface = GetDialogInterface();

            try
            {

                // Set initial path
                if (!string.IsNullOrEmpty(Path))
                {
                    nint folderPidl;
                    uint eaten = 0;
                    var hrParse = SHILCreateFromPath(Path, out folderPidl, ref eaten);
                    if (hrParse == 0)
                    {
                        var hrCreateItem = SHCreateShellItem(IntPtr.Zero, IntPtr.Zero, folderPidl, out var folderItem);
                        if (hrCreateItem == 0)
                            dlgIface.SetFolder(folderItem);
                    }
                }

                dlgIface.SetOptions(FOS.FOS_FORCEFILESYSTEM);
                // The count and the array come from the same list, so they stay in step. For
                // example, two AddFilter calls give a count of 2 and both specs.
                dlgIface.SetFileTypes((uint)FilterSpecs.Count, FilterSpecs.ToArray());

                var hrShow = dlgIface.Show(hwndOwner);
                // Cancelled by the user
                if (hrShow == 0x800704C7u)
                    return false;
                if (hrShow != 0)
                    return false;

                // Retrieve selected file
                dlgIface.GetResult(out IShellItem result);
                // Despite its name, the variable holds the chosen file's full path.
                result.GetDisplayName(SIGDN.FILESYSPATH, out string folder);
                Path = folder;

                return true;
            }
            finally
            {
                ReleaseDialogInterface();
            }
        }

        /// <summary>
        /// SetClientGuid takes the GUID by reference, hence the local copy. The shell keys
        /// remembered state, such as the last folder, by this GUID.
        /// </summary>
        public void SetClientId(Guid clientGuid)
        {
            var iface = GetDialogInterface();
            var lGuid = clientGuid;
            iface.SetClientGuid(ref lGuid);
        }

        public void AddFilter(string description, string spec)
        {
            FilterSpecs.Add(
                new COMDLG_FILTERSPEC()
                {
                    pszName = description,
                    pszSpec = spec
                }
            );
        }

        public void SetOkButtonLabel(string label)
        {
            GetDialogInterface().SetOkButtonLabel(label);
        }

        public void SetFileName(string fileName)
        {
            GetDialogInterface().SetFileName(fileName);
        }

        #region IDisposable Support

        private bool disposedValue = false;
        /// <summary>
        /// disposedValue limits the release to one run. The disposing and finalizing paths perform
        /// the same release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                ReleaseDialogInterface();
                disposedValue = true;
            }
        }

        /// <summary>
        /// The field is cleared before ReleaseComObject. A repeated call, such as Dispose after a
        /// browse, then finds null and releases nothing twice.
        /// </summary>
        private void ReleaseDialogInterface()
        {
            if (DialogInterface != null)
            {
                var currentDialogInterface = DialogInterface;
                // Detach our reference first
                DialogInterface = null;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(currentDialogInterface);
            }
        }

        ~FileDialog()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
