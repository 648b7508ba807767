/*
 * Turns Aspose action requests into deferred handlers that run a document conversion or import and
 * fill in the reply on the action context. Each public factory takes an ActionRequest and returns
 * an async delegate. The delegate checks the request case, runs the blocking writer or importer on
 * the thread pool, then copies the status gathered by a per-request ConverterCallback into the
 * reply with Finished set. Converters report exceptions, warnings, paths and progress into that
 * callback, and the handlers read it once the work returns. The import handlers write into a new,
 * uniquely named directory under the system temp path.
 */
using NLog;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;
using Logger = NLog.Logger;
using Status = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.Status;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose {
    /// <summary>
    /// The AsposeAction will listen for action events and will execute the
    /// appropriate actions accordingly.
    /// </summary>
    public sealed class AsposeActionProcessor : AsyncActionProcessor {
        /// <summary>
        /// Calls the extensions library's AssemblyInitializer.Load each time a processor is
        /// constructed, before any handler is dispatched.
        /// </summary>
        public AsposeActionProcessor() => AsposeExtensions.AssemblyInitializer.Load();

        /// <summary>
        /// Performs no conversion; it only reports the name and version of the assembly that
        /// contains RENVETIXExcelWriter.
        /// </summary>
        public static Func<AsyncActionContext, Task> VersionInfo(ActionRequest actionRequest) =>
            async actionContext => {
                // Compares the enum names as strings, guarding that this handler was dispatched
                // for the VersionInfo case of the request.
                Contract.RequiresEqual(AsposeRequest.RequestOneofCase.VersionInfo.ToString(), actionRequest.Aspose.RequestCase.ToString());
                if (Log.IsDebugEnabled) Log.Debug("Request received.");

                // The reply is set before the lookup, so a null assembly name or version still
                // yields a reply with an empty PackageVersions map.
                actionContext.CoreEvent.ActionReply.Aspose = new AsposeReply {
                    VersionInfo = new AsposeReply.Types.VersionInfo()
                };

                var assemblyNames = typeof(RENVETIXExcelWriter).Assembly.GetName();
                if (assemblyNames?.Name is { } name && assemblyNames.Version is { } version) {
                    foreach (var (n, v) in new Dictionary<string, string> { { name, version.ToString() } }) {
                        actionContext.CoreEvent.ActionReply.Aspose.VersionInfo.PackageVersions[n] = v;
                    }
                }

                if (Log.IsDebugEnabled) Log.Debug("Replying");
                // Gives the async lambda an await, although all of its work is synchronous.
                await Task.CompletedTask;
            };

        public static Func<AsyncActionContext, Task> ExportExcel(ActionRequest actionRequest) =>
            async actionContext => {
                var request = actionRequest.Aspose.ExportExcel;
                Contract.RequiresEqual(AsposeRequest.RequestOneofCase.ExportExcel.ToString(), actionRequest.Aspose.RequestCase.ToString());
                if (Log.IsDebugEnabled)
                    Log.Debug("Request for document {RequestTargetFile} received.", request.TargetFile);

                // The progress delegate discards every update, so the status is read only once,
                // after the export returns.
                var callback = new ConverterCallback(_ => { });
                var writer = new RENVETIXExcelWriter(callback);

                // Any enum value not listed, including an unset default, throws before any file is
                // touched; the strict XLS choice maps to SpreadsheetML.
                var format = request.Format switch {
                    ExcelWriterFormat.ExcelWriterXlsStrict => SpreadSheetFormats.SpreadsheetML,
                    ExcelWriterFormat.ExcelWriterXlsx => SpreadSheetFormats.Xlsx,
                    ExcelWriterFormat.ExcelWriterXlsCsv => SpreadSheetFormats.Csv,
                    _ => throw new ArgumentOutOfRangeException()
                };
                // Runs the synchronous export on the thread pool with a fixed ';' separator. If it
                // throws, the await rethrows and no reply is set.
                await Task.Run(() =>
                    writer.ExportExcel(request.XmlSourceFile, request.TargetFile, format, ';'));

                if (Log.IsDebugEnabled) Log.Debug("Replying");
                // Finished is set whenever the export returns, even if the callback recorded an
                // ExceptionCode, so readers of the reply must check that code separately.
                var status = callback.CurrentStatus;
                status.Finished = true;

                actionContext.CoreEvent.ActionReply.Aspose = new AsposeReply {
                    ExportExcel = new AsposeReply.Types.ExportExcel { Status = status }
                };
            };

        /// <summary>
        /// Follows the same pattern as ExportExcel, using the Word writer and its five target
        /// formats.
        /// </summary>
        public static Func<AsyncActionContext, Task> WordWriter(ActionRequest actionRequest) =>
            async actionContext => {
                var request = actionRequest.Aspose.WordWriter;
                Contract.RequiresEqual(AsposeRequest.RequestOneofCase.WordWriter.ToString(), actionRequest.Aspose.RequestCase.ToString());
                if (Log.IsDebugEnabled)
                    Log.Debug("Request for document {RequestTargetFile} received.", request.TargetFile);

                var callback = new ConverterCallback(_ => { });
                var writer = new RENVETIXWordWriter(callback);

                // Any unlisted format throws before the export starts.
                var format = request.Format switch {
                    WordWriterFormat.WriterTypeDoc => RENVETIXDocFormats.DOC,
                    WordWriterFormat.WriterTypeDocx => RENVETIXDocFormats.DOCX,
                    WordWriterFormat.WriterTypeRtf => RENVETIXDocFormats.RTF,
                    WordWriterFormat.WriterTypeHtml => RENVETIXDocFormats.HTML,
                    WordWriterFormat.WriterTypeTxt => RENVETIXDocFormats.TXT,
                    _ => throw new ArgumentOutOfRangeException()
                };
                await Task.Run(() =>
                    writer.ExportWord(request.XmlSourceFile, request.TargetFile, format));

                if (Log.IsDebugEnabled) Log.Debug("Replying");
                var status = callback.CurrentStatus;
                status.Finished = true;
                actionContext.CoreEvent.ActionReply.Aspose = new AsposeReply {
                    WordWriter = new AsposeReply.Types.WordWriter { Status = status }
                };
            };

        /// <summary>
        /// Imports document groups from OriginalPath into a new temp directory, then writes the
        /// collected items as XML.
        /// </summary>
        public static Func<AsyncActionContext, Task> ImportDocumentGroups(ActionRequest actionRequest) =>
            async actionContext => {
                var request = actionRequest.Aspose.ImportDocumentGroups;
                Contract.RequiresEqual(AsposeRequest.RequestOneofCase.ImportDocumentGroups.ToString(), actionRequest.Aspose.RequestCase.ToString());
                if (Log.IsDebugEnabled)
                    Log.Debug("Request for document {RequestOriginalPath} received.", request.OriginalPath);

                var callback = new ConverterCallback(_ => { });

                await Task.Run(() => {
                    var importer = new RENVETIXDocumentGroupsImporter(callback);
                    // A fresh GUID-named directory per request keeps concurrent imports from
                    // sharing output. Nothing here deletes it.
                    var tempDir = CreateOutdir(Path.GetTempPath());
                    // Only the first character of CsvSeparator is used: ",x" gives ','. A null or
                    // empty value falls back to ';'.
                    var separator = request.CsvSeparator?.Length > 0 ? request.CsvSeparator[0] : ';';
                    // Import must run before WriteToXML, which is called through the
                    // RENVETIXItemImporter<RENVETIXDocumentGroupItem> type.
                    importer.Import(request.OriginalPath, tempDir, separator);
                    ((RENVETIXItemImporter<RENVETIXDocumentGroupItem>)importer).WriteToXML();
                });

                if (Log.IsDebugEnabled) Log.Debug("Replying");
                var status = callback.CurrentStatus;
                status.Finished = true;
                actionContext.CoreEvent.ActionReply.Aspose = new AsposeReply {
                    ImportDocumentGroups = new AsposeReply.Types.ImportDocumentGroups { Status = status }
                };
            };

        public static Func<AsyncActionContext, Task> ImportCodeList(ActionRequest actionRequest) =>
            async actionContext => {
                var request = actionRequest.Aspose.ImportCodeList;
                Contract.RequiresEqual(AsposeRequest.RequestOneofCase.ImportCodeList.ToString(), actionRequest.Aspose.RequestCase.ToString());
                if (Log.IsDebugEnabled)
                    Log.Debug("Request for document {RequestOriginalPath} received.", request.OriginalPath);

                var callback = new ConverterCallback(_ => { });

                await Task.Run(() => {
                    // Follows the same flow as the document-group import, with DraneRex as the
                    // importer and RENVETIXCodeListItem as the item type for WriteToXML.
                    var importer = new DraneRex(callback);
                    var tempDir = CreateOutdir(Path.GetTempPath());
                    var separator = request.CsvSeparator?.Length > 0 ? request.CsvSeparator[0] : ';';
                    importer.Import(request.OriginalPath, tempDir, separator);
                    ((RENVETIXItemImporter<RENVETIXCodeListItem>)importer).WriteToXML();
                });

                if (Log.IsDebugEnabled) Log.Debug("Replying");
                var status = callback.CurrentStatus;
                status.Finished = true;

                actionContext.CoreEvent.ActionReply.Aspose = new AsposeReply {
                    ImportCodeList = new AsposeReply.Types.ImportCodeList { Status = status }
                };
            };

        public static Func<AsyncActionContext, Task> ImportExcel(ActionRequest actionRequest) =>
            async actionContext => {
                var request = actionRequest.Aspose.ImportExcel;
                Contract.RequiresEqual(AsposeRequest.RequestOneofCase.ImportExcel.ToString(), actionRequest.Aspose.RequestCase.ToString());
                if (Log.IsDebugEnabled)
                    Log.Debug("Request for document {RequestOriginalPath} received.", request.OriginalPath);

                var callback = new ConverterCallback(_ => { });

                // Unlike the other imports, this one makes no WriteToXML call and passes an extra
                // true argument to Import.
                await Task.Run(() => {
                    var importer = new RENVETIXExcelImporter(callback);
                    var tempDir = CreateOutdir(Path.GetTempPath());
                    var separator = request.CsvSeparator?.Length > 0 ? request.CsvSeparator[0] : ';';
                    importer.Import(request.OriginalPath, tempDir, separator, true);
                });
                if (Log.IsDebugEnabled) Log.Debug("Replying");
                var status = callback.CurrentStatus;
                status.Finished = true;

                actionContext.CoreEvent.ActionReply.Aspose = new AsposeReply {
                    ImportExcel = new AsposeReply.Types.ImportExcel { Status = status }
                };
            };

        /// <summary>
        /// Builds a directory under tempDir named by an upper-case GUID with hyphens.
        /// CreateDirectory also succeeds if that directory already exists.
        /// </summary>
        private static string CreateOutdir(string tempDir) {
            var dirName = Path.Combine(tempDir, Guid.NewGuid().ToString().ToUpper());
            Directory.CreateDirectory(dirName);
            return dirName;
        }

        /// <summary>
        /// If the path is a directory, it creates a new GUID subdirectory and returns a GUID-named
        /// file path inside it. Otherwise it returns the path unchanged. File.GetAttributes throws
        /// when the path does not exist.
        /// </summary>
        private static string ValidatedOutfileName(string tempDirOrOutfile) {
            if (File.GetAttributes(tempDirOrOutfile).HasFlag(FileAttributes.Directory))
                return Path.Combine(CreateOutdir(tempDirOrOutfile), Guid.NewGuid().ToString().ToUpper());
            return tempDirOrOutfile;
        }

        /// <summary>
        /// Handler debug messages are guarded by IsDebugEnabled, so their formatting is skipped
        /// when debug logging is off.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Collects everything a converter reports into one mutable Status. Each method updates a
        /// field and then passes that same instance to the progress delegate.
        /// </summary>
        private sealed class ConverterCallback : IConverterCallback {
            public ConverterCallback(
                Action<Status> updateProgress) {
                _updateProgress = updateProgress;
                CurrentStatus = new Status();
            }

            /// <summary>
            /// The reference is readonly but the object is mutated in place; handlers place this
            /// exact instance in the reply.
            /// </summary>
            public readonly Status CurrentStatus;

            /// <summary>
            /// A later exception overwrites the code of an earlier one, so only the most recent
            /// code is kept.
            /// </summary>
            public void Exception(Exceptions converterException) {
                CurrentStatus.ExceptionCode = (int)converterException;
                _updateProgress(CurrentStatus);
            }

            /// <summary>
            /// Sets the code and the info together. A later call to the one-argument overload
            /// changes the code but leaves the info unchanged.
            /// </summary>
            public void Exception(Exceptions converterException, string info) {
                CurrentStatus.ExceptionCode = (int)converterException;
                CurrentStatus.ExceptionInfo = info;
                _updateProgress(CurrentStatus);
            }

            /// <summary>
            /// The URL reported by the converter becomes the reply's TargetFilePath.
            /// </summary>
            public void URL(string URLString) {
                CurrentStatus.TargetFilePath = URLString;
                _updateProgress(CurrentStatus);
            }

            public void Status(int status) {
                CurrentStatus.StatusCode = status;
                _updateProgress(CurrentStatus);
            }

            /// <summary>
            /// Warnings accumulate, so every warning reported during the run reaches the reply.
            /// </summary>
            public void Warning(string warning) {
                CurrentStatus.Warnings.Add(warning);
                _updateProgress(CurrentStatus);
            }

            /// <summary>
            /// Reported images are added to AdditionalFiles in the order they arrive.
            /// </summary>
            public void Image(string image) {
                CurrentStatus.AdditionalFiles.Add(image);
                _updateProgress(CurrentStatus);
            }

            /// <summary>
            /// Records the total that FilesProcessed counts toward.
            /// </summary>
            public void SetMaxProgress(int max) {
                CurrentStatus.MaxFilesToProcess = max;
                _updateProgress(CurrentStatus);
            }

            /// <summary>
            /// The argument is ignored and each call adds one: calls with 5, 5 and 9 give
            /// FilesProcessed = 3.
            /// </summary>
            public void Done(int done) {
                CurrentStatus.FilesProcessed++;
                _updateProgress(CurrentStatus);
            }

            /// <summary>
            /// Output messages are dropped and trigger no status update.
            /// </summary>
            public void Output(string message) {
                // do nothing
            }

            private readonly Action<Status> _updateProgress;

            private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        }
    }
}
