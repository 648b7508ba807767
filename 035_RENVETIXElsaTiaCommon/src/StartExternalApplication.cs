/*
 * Starts files, URLs and programs through the Windows shell. Every method builds a
 * ProcessStartInfo with UseShellExecute set, starts it and turns any exception into a false
 * return. So true only means that Process.Start did not throw; the started process is neither
 * awaited nor checked. The overloads differ only in which of FileName, Arguments and Verb they
 * fill.
 */
using System;
using System.Diagnostics;

namespace RENVETIX.ElsaTia.Common
{
    public static class StartExternalApplication
    {
        public static bool OpenFileOrUrl(string fileNameArguments, string verb)
        {
            // This stays true even when Process.Start returns null because no new process was
            // started.
            bool done = true; 
            try
            {
                // An empty verb leaves the choice of action to the shell's default for the file
                // type.
                ProcessStartInfo pStartInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = fileNameArguments,
                    Verb = verb
                };
                Process.Start(pStartInfo);
            }
            catch (Exception)
            {
                // Any failure ends here, such as a missing file, a file type with no associated
                // application or a refused elevation prompt. The caller sees it only as the false
                // result.
                done = false;
            }

            return done;
        }

        /// <summary>
        /// Opens the file or URL through the shell; elevate asks for administrator rights.
        /// </summary>
        public static bool OpenFileOrUrl(string filePath, bool elevate = false)
        {
            // Elevation uses the shell verb runas, which shows the elevation prompt. Declining the
            // prompt throws inside the called overload, which then returns false.
            return OpenFileOrUrl(filePath, elevate ? "runas" : "");
        }

        public static bool OpenApplication(string application)
        {
            bool done = true;
            try
            {
                ProcessStartInfo pStartInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = application
                };
                Process.Start(pStartInfo);
            }
            catch (Exception)
            {
                done = false;
            }

            return done;
        }

        public static bool OpenApplication(string application, string fileNameArguments)
        {
            bool done = true;
            try
            {
                // With shell execute, Arguments reaches the program as one command-line string, so
                // paths that contain spaces need their own quotes.
                ProcessStartInfo pStartInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = application,
                    Arguments = fileNameArguments
                };
                Process.Start(pStartInfo);
            }
            catch (Exception)
            {
                done = false;
            }

            return done;
        }

        public static bool OpenApplication(string application, string fileNameArguments, string verb)
        {
            bool done = true;
            try
            {
                ProcessStartInfo pStartInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = application,
                    Arguments = fileNameArguments,
                    Verb = verb
                };
                Process.Start(pStartInfo);
            }
            catch (Exception)
            {
                done = false;
            }

            return done;
        }

        public static bool OpenWithExtension(string extension, string fileNameArguments)
        {
            bool done = true;
            try
            {
                // The extension goes into FileName, so the shell decides what it starts. Arguments
                // follow as in OpenApplication.
                ProcessStartInfo pStartInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = extension,
                    Arguments = fileNameArguments
                };
                Process.Start(pStartInfo);
            }
            catch (Exception)
            {
                done = false;
            }

            return done;
        }

        public static bool OpenWithExtension(string extension, string fileNameArguments, string verb)
        {
            bool done = true;
            try
            {
                ProcessStartInfo pStartInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = extension,
                    Arguments = fileNameArguments,
                    Verb = verb
                };
                Process.Start(pStartInfo);
            }
            catch (Exception)
            {
                done = false;
            }

            return done;
        }
    }
}
