using System;
using System.Diagnostics;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class NotepadHelper
    {
        /// <summary>
        /// Opens the temp file with its shell-associated program. Any failure is swallowed, so this
        /// never throws to the caller.
        /// </summary>
        public static void ShowMessage(string message = null, string title = null)
        {
            try
            {
                string file = WriteToTempFile(message, title);

                if (!string.IsNullOrEmpty(file))
                {
                    var info = new ProcessStartInfo
                    {
                        FileName = file,
                        UseShellExecute = true
                    };

                    Process.Start(info);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
