/*
 * Wraps an HTML converter and a text converter behind methods that return a ConversionResult
 * instead of throwing for expected failures. ConvertText runs the text converter directly. Convert
 * first creates a uniquely named scratch folder under the user temp folder. It then runs the HTML
 * converter there, post-processes the output into the output directory and deletes the scratch
 * folder. The two-argument Convert calls the three-argument one with a fixed output name. Both
 * constructors build the two converters, passing the same callback to each when given one.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using System.Runtime.CompilerServices;
using I18N = RENVETIX.ElsaTia.BusinessFramework.Text.I18N.UiStrings;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AsposeHtmlConverter
{
    public class ConversionService : IDisposable
    {
        private readonly HtmlConverter HtmlConverter;
        private readonly RENVETIXPureTextConverter TextConverter;

        public ConversionService()
        {
            HtmlConverter = new HtmlConverter();
            TextConverter = new RENVETIXPureTextConverter();
            // The logger verbosity is assigned through the Logger type, not this instance, so each
            // new service sets it again.
            Logger.VerbosityLevel = RENVETIXVerbosityLevel.Normal;
        }


        public ConversionService(IConverterCallback callback)
        {
            HtmlConverter = new HtmlConverter(callback);
            TextConverter = new RENVETIXPureTextConverter(callback);
            Logger.VerbosityLevel = RENVETIXVerbosityLevel.Normal;
        }

        /// <summary>
        /// Success carries an empty UiString. A default-initialized value reads as unsuccessful,
        /// because IsSuccessful defaults to false.
        /// </summary>
        public struct ConversionResult
        {
            public readonly bool IsSuccessful;
            public static ConversionResult NewSuccess() => new ConversionResult(true, UiString.Empty);
            public static ConversionResult NewError(UiString errorText) => new ConversionResult(false, errorText);
            public UiString ErrorText { get; }
            private ConversionResult(bool success, UiString errorText)
            {
                IsSuccessful = success;
                ErrorText = errorText;
            }
        }


        /// <summary>
        /// Success is judged only by whether outfile exists after ProcessResult, so a stale file
        /// left from an earlier run would also count as success.
        /// </summary>
        public ConversionResult ConvertText(string infile, string outfile, string outdir = null) //outdir: if null, then outfile's dir is used
        {
            TextConverter.ParseText(infile, outfile);
            outdir = outdir ?? Path.GetDirectoryName(outfile);
            TextConverter.ProcessResult(outfile, outdir);
            return File.Exists(outfile) ? ConversionResult.NewSuccess() : ConversionResult.NewError(I18N.UiStrings.ConversionService__ConvertText.UiString());
        }

        public ConversionResult Convert(string infile, string outfile, string outdir)
        {
            Contract.RequiresNotEmpty(infile, nameof(infile));
            Contract.RequiresNotEmpty(outfile, nameof(outfile));

            // For example, outfile "C:\out\a.html" with a null outdir gives outdir "C:\out".
            outdir = outdir ?? Path.GetDirectoryName(outfile);
            string tempDir = null;
            DirectoryInfo tempDI = null;

            ConversionResult result = ConversionResult.NewSuccess();

            var tempRoot = FolderManager.Current.SpecialFolderUserTemp(false);
            if (!Directory.Exists(tempRoot))
            {
                result = ConversionResult.NewError(I18N.UiStrings.ConversionService__Convert__result.UiString());
            }

            // Returns before any folder is created when the temp root is missing.
            if (!result.IsSuccessful) return result;

            // Makes up to ten attempts, each with a fresh random name, waiting 250 ms after each
            // failed one. Exceptions other than the three caught here propagate to the caller.
            for (int i = 0; i < 10; i++)
            {
                string tempName = Path.GetRandomFileName();
                tempDir = Path.Combine(tempRoot, tempName);
                try
                {
                    tempDI = Directory.CreateDirectory(tempDir);
                }
                catch (UnauthorizedAccessException)
                {
                    result = ConversionResult.NewError(I18N.UiStrings.ConversionService__Convert__result2.UiString());
                }
                catch (PathTooLongException)
                {
                    result = ConversionResult.NewError(I18N.UiStrings.ConversionService__Convert__result3.UiString());
                }
                catch (IOException)
                {
                    result = ConversionResult.NewError(I18N.UiStrings.ConversionService__Convert__result4.UiString());
                }
                // tempDI stays null until CreateDirectory succeeds, so it alone decides whether
                // the loop is done.
                if (tempDI != null)
                {
                    result = ConversionResult.NewSuccess();
                    break;
                }
                Task.Delay(250).Wait();
            }

            // When every attempt failed, this message naming tempRoot replaces any error set
            // inside the loop.
            if (tempDI == null)
            {
                result = ConversionResult.NewError(string.Format(I18N.UiStrings.ConversionService__Convert__result5, tempRoot).UiString());
            }
            else
            {
                try
                {
#pragma warning disable CS0618
                    // The converter gets the scratch folder as its working directory.
                    // ProcessResult runs only if it reports true.
                    if (HtmlConverter.Convert(infile, outfile, tempDI.FullName, outdir))
                        HtmlConverter.ProcessResult(outfile, outdir);
                    else
                        result = ConversionResult.NewError(I18N.UiStrings.ConversionService__Convert__result6.UiString());
#pragma warning restore CS0618
                }
                finally
                {
                    // Runs even when conversion throws, deleting the scratch folder and everything
                    // in it.
                    tempDI?.Delete(true);
                }
            }

            return result;
        }

        
        /// <summary>
        /// tmpDirectory is both the output folder and outdir. For example, "C:\t" yields
        /// "C:\t\main.html" on success and null otherwise.
        /// </summary>
        public string Convert(string sourceFilename, string tmpDirectory)
        {
            string outfileFullname = Path.Combine(tmpDirectory, StringExtensions.NlsNeutral("main.html"));
            return Convert(sourceFilename, outfileFullname, tmpDirectory).IsSuccessful
                ? outfileFullname
                : null;
        }

        private void StatusEventHandler(object sender, HTMLConverterEventArgs e)
        {
             switch (e.EventType)
            {
                case EventType.Exception:
                    break;
                case EventType.Warning:
                    break;
                case EventType.Done:
                    break;
                case EventType.Max:
                    break;
                case EventType.Url:
                    break;
                case EventType.Status:
                    break;
                case EventType.Image:
                    break;
            }
        }

        #region IDispose

        /// <summary>
        /// Lets repeated Dispose calls, or a later finalizer run, pass through without repeating
        /// the work.
        /// </summary>
        private bool disposed = false;

        ~ConversionService()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {

                }
                disposed = true;
            }
        }

        #endregion IDispose
    }
}
