/*
 * Saves settings without letting an exception escape. A failure is logged together with the
 * calling method. When an IOException lies anywhere in the exception chain, the file path quoted
 * between single quotes in the outermost exception's message is deleted if that file exists, and a
 * failed delete is only logged.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using NLog;

namespace RENVETIX.ElsaTia.Common.Settings
{
    public static class SettingsExtensions
    {
        public static Logger Log = LogManager.GetCurrentClassLogger();

        public static void SilentSave(this SettingsBase settingsBase)
        {
            try
            {
                settingsBase.Save();
            }
            catch (Exception ex)
            {
                // Frame 0 of this new trace is SilentSave, so frame 1 is its caller.
                var methodName = GetCallingMethodDescription(new StackTrace());
                var message = $"Failed to save settings in {methodName}\n ->";
                Log.Warn(ex, message);

                var ioException = GetExceptionOfType<IOException>(ex);
                if (ioException != null)
                {
                    // The path is taken from the outer exception's message, not from the
                    // IOException's.
                    var file = TryToExtractFilePath(ex.Message);
                    if (!string.IsNullOrWhiteSpace(file))
                    {
                        try
                        {
                            var fileInfo = new FileInfo(file);
                            if (fileInfo.Exists)
                            {
                                fileInfo.Delete();
                                Log.Warn($"Deleted the settings file: {file}");
                            }
                        }
                        catch (Exception deleteException)
                        {
                            Log.Warn(deleteException, "Failed to delete the settings file");
                        }
                    }
                }
            }
        }

        private static string GetCallingMethodDescription(StackTrace stackTrace)
        {
            // Any failure, such as too few frames or a method without a declaring type, gives an
            // empty name.
            try
            {
                var frame = stackTrace.GetFrame(1);
                var method = frame.GetMethod();
                return $"{method.DeclaringType.Name}.{method.Name}";
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        private static T GetExceptionOfType<T>(Exception exception)
            where T : Exception
        {
            // Walks the inner-exception chain and returns the first exception of type T, or null
            // at the end of the chain.
            if (exception is T)
            {
                return exception as T;
            }

            if (exception.InnerException == null)
            {
                return null;
            }

            return GetExceptionOfType<T>(exception.InnerException);
        }

        private static string TryToExtractFilePath(string exceptionMessage)
        {
            var controlChar = '\'';
            var indexFirstTick = exceptionMessage.IndexOf(controlChar);
            // A message with no quote, or with a quote only as its last character, gives null.
            if (indexFirstTick < 0 || indexFirstTick + 1 == exceptionMessage.Length)
                return null;

            var indexLastTick = -1;
            var indexNextTick = indexFirstTick;
            do
            {
                // A doubled quote is skipped as a pair and the search resumes after it; the first
                // single quote ends the path.
                indexNextTick = exceptionMessage.IndexOf(controlChar, indexNextTick + 1);
                if (indexNextTick > 0)
                {
                    if (indexNextTick + 1 < exceptionMessage.Length && exceptionMessage[indexNextTick + 1] == controlChar)
                    {
                        // handle '', that is the _ is not accepted
                        indexNextTick++;
                    }
                    else
                    {
                        indexLastTick = indexNextTick;
                        break;
                    }
                }
            } while (indexNextTick > 0);

            // A message with no closing quote gives null.
            if (indexLastTick == -1)
                return null;

            indexFirstTick++; // Leave the '
            var count = indexLastTick - indexFirstTick;
            // Example: for 'a''b'c' the first quote is at 0, the pair at 2 and 3 is skipped, and
            // the quote at 5 ends the path, so Substring(1, 4) returns a''b with the pair kept.
            var path = exceptionMessage.Substring(indexFirstTick, count);

            return path;
        }
    }
}
