using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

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

namespace RENVETIX.ElsaTia.Common
{
    public static partial class NotepadHelper
    {
        /// <summary>
        /// Writes the message into a new text file in the temporary folder, named after the title
        /// (characters that no file name may hold become '_'), and returns its path.
        /// </summary>
        private static string WriteToTempFile(string message, string title)
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            var name = string.IsNullOrWhiteSpace(title) ? "Message" : new string(title.Select(c => invalidChars.Contains(c) ? '_' : c).ToArray());

            var file = Path.Combine(Path.GetTempPath(), name + "_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, message ?? string.Empty, Encoding.UTF8);
            return file;
        }
    }
}
