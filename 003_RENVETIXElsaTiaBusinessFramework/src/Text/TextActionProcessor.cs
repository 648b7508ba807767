/*
 * Handles text-related action requests. Each public static factory captures an ActionRequest and
 * returns an async delegate. The delegate checks that the request's oneof case matches, does the
 * work, and writes either a TextReply or an ExceptionInfo into
 * actionContext.CoreEvent.ActionReply. The work covers AHTML2↔AText3 conversion with range
 * mapping, loading and saving attributed strings, importing rich text, transcripts, surveys,
 * social-network comments and BibTeX, exporting DOCX and PDF, and uploading media for
 * transcription. Most failures are reported by setting ExceptionInfo and returning rather than
 * throwing, so callers of the shared ImportRichTextDocument helper check ExceptionInfo after
 * awaiting it. Transcription and upload go through sub-requests to the Internal actions, whose
 * local factories at the end only throw. Shared state is limited to static readonly fields: a
 * logger, one asset provider, the language list and one HttpClient reused for every upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Cache;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Transactions;
using Google.Protobuf;
using SkiaSharp;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.LookupTable;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Generation;
using System.IO;
using System.IO.Compression;
using System.Threading;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations.Internal;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager;
using RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Core.I18N;
using RENVETIX.ElsaTia.Common.Telemetry;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Polly;
using System.Net.Sockets;
using AngleSharp.Dom;
using Logger = NLog.Logger;
using AssemblyInitializer = RENVETIX.ElsaTia.AsposeExtensions.AssemblyInitializer;
using DocumentBuilder = RENVETIX.ElsaTia.Common.Text.DocumentBuilder;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text
{
    /// <summary>
    /// Derives from AsyncActionProcessor; all request handlers are static factories, so the only
    /// per-instance work is the constructor's assembly initialization.
    /// </summary>
    public sealed class TextActionProcessor : AsyncActionProcessor
    {
        /// <summary>
        /// Every handler wraps Debug and Trace calls in IsDebugEnabled or IsTraceEnabled checks, so
        /// interpolated messages are only built when that level is switched on.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// One instance is shared by all handlers and all concurrent requests. LoadDocument passes
        /// it to the AText and XML loaders and to the sample-document destination, and
        /// UrlForImageData asks it to turn image bytes into a URL.
        /// </summary>
        private static readonly MyAssetProvider AssetProvider = new MyAssetProvider();

        /// <summary>
        /// Pseudo language code kept in the supported list. GetSupportedTranscriptionLanguages
        /// recognises it by string equality and builds a combined Spanish-plus-English label for
        /// it, because it is not a culture name that could be passed to CultureInfo.
        /// </summary>
        private const string TranscriptionMultiToken = "multi";

        /// <summary>
        /// IETF tags reported as transcription languages, in the order
        /// GetSupportedTranscriptionLanguages walks them. Every entry except the multi token is
        /// handed to the CultureInfo constructor there, so each must be a name CultureInfo accepts.
        /// The list is public and mutable, so anything added to it at runtime shows up in that
        /// reply. All entries are distinct, which matters because they become dictionary keys.
        /// </summary>
        public static readonly List<string> SupportedTranscriptionLanguageIetfCodes = new()
        {
            "bg",
            "ca",
            "zh",
            "zh-Hans",
            "zh-CN",
            "zh-Hant",
            "zh-TW",
            "cs",
            "da",
            "en",
            "en-AU",
            "en-NZ",
            "en-IN",
            "en-GB",
            "en-US",
            "et",
            "fi",
            "nl",
            "nl-BE",
            "fr",
            "fr-CA",
            "de",
            "de-CH",
            "el",
            "hi",
            "hu",
            "id",
            "it",
            "ja",
            "ko",
            "lv",
            "lt",
            "ms", // Malay
            TranscriptionMultiToken,
            "no",
            "pl",
            "pt",
            "pt-BR",
            "ro",
            "ru",
            "sk",
            "es",
            "es-419",
            "sv",
            "th",
            "tr",
            "uk",
            "vi"
        };

        /// Assume this upload speed for determining the timeout of the upload request.
        private const long AssumedMinimumUploadThroughputBytesPerSecond = 512 * 1024 /*512 KiB/s*/;

        /// <summary>
        /// Lower clamp for GetUploadTimeout. At the assumed 524,288 bytes per second, the computed
        /// timeout stays below 100 s for files up to 52,428,800 bytes (50 MiB), so all such files
        /// get exactly 100 s.
        /// </summary>
        private static readonly TimeSpan MinimumUploadTimeout = TimeSpan.FromSeconds(100);
        /// <summary>
        /// Upper clamp for GetUploadTimeout. It is reached at 1,800 s × 524,288 B/s = 943,718,400
        /// bytes (900 MiB); larger files still get 30 minutes per attempt.
        /// </summary>
        private static readonly TimeSpan MaximumUploadTimeout = TimeSpan.FromMinutes(30);

        /// Total retry count of the failed upload request to try against.
        private const int MediaUploadRetryCount = 3;

        /// <see cref="AssumedMinimumUploadThroughputBytesPerSecond"/> is relevant for this
        private static readonly HttpClient MediaUploadHttpClient = new()
        {
            // We want to handle our own timeout exceptions
            Timeout = Timeout.InfiniteTimeSpan
        };

        /// <summary>
        /// Runs the Aspose extensions' AssemblyInitializer.Load when a processor is constructed, so
        /// the initializer has run before handlers obtained from this processor are executed.
        /// </summary>
        public TextActionProcessor()
        {
            AssemblyInitializer.Load();
        }

        /// <summary>
        /// Builds the handler that converts AHTML2 into AText3 bytes and maps each requested AHTML2
        /// range to an AText3 range. Input arrives either inline as Ahtml2Data (HTML plus its
        /// images) or as a file path. The same InputCase test is repeated later to decide whether
        /// reply image infos are copied from the request or regenerated during conversion. Ranges
        /// are resolved against binaryDestination.Document, so they can only be converted after
        /// Emit has run.
        /// </summary>
        public static Func<AsyncActionContext, Task> ConvertAhtmlToAtext(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ConvertAhtmlToAtext;
                // Asserts that the request's active oneof case is ConvertAhtmlToAtext before the
                // payload read above is used. The enum values are compared through their names.
                // Every handler in this class starts with the same check for its own case.
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ConvertAhtmlToAtext.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                // Stays null only if neither branch below assigns it. The null check after the
                // branches reports that as a failed input.
                ISource? documentSource = null;

                // If the client sends the envelope, we use the raw AHTML2 bytes
                if(    request.InputCase
                    == TextRequest.Types.ConvertAhtmlToAtext.InputOneofCase.Ahtml2Data)
                {
                    // The envelope carries the HTML markup as UTF-8 bytes; it is decoded to a
                    // string here and parsed with AngleSharp below.
                    var documentString = request.Ahtml2Data.DocumentData.ToStringUtf8();
                    if(documentString == null)
                    {
                        var exceptionString = $"Failed to read AHTML2 input document from data";

                        Log.Error(exceptionString);

                        actionContext.CoreEvent.ActionReply.ExceptionInfo =
                            new ExceptionInfo
                            {
                                Exception = new ExceptionInfo.Types.Exception
                                {
                                    Description = exceptionString,
                                },
                            };
                        return;
                    }

                    // Create a parsed document from the AHTML2 data
                    IHtmlDocument htmlDocument = new HtmlParser().ParseDocument(documentString);

                    // Maps lower-cased file names to in-memory image streams for the pass-through
                    // loader. The indexer is used rather than Add, so a second image with the same
                    // hash and extension replaces the first instead of throwing.
                    var images = new Dictionary<string, Stream>();
                    // Example: hash bytes 0xAB 0x01 with extension "png" give Convert.ToHexString
                    // = "AB01", then ChangeExtension gives "AB01.png", which is lower-cased to
                    // "ab01.png". ToHexString yields upper-case digits, so the ToLower call
                    // decides the final key form.
                    foreach(var imageInfo in request.Ahtml2Data.ImageInfos)
                    {
                        // The AHTML2 parser expects the image name to be the hex hash of the image followed by an extension.
                        var fileName =
                            Path.ChangeExtension(
                                Convert.ToHexString(imageInfo.HashData.ToByteArray()),
                                imageInfo.Extension
                            ).ToLower();

                        // The protobuf bytes are copied into a new stream. It is rewound after
                        // WriteTo, because WriteTo leaves the position at the end and the loader
                        // would otherwise read nothing.
                        var imageData = new MemoryStream();
                        imageInfo.ImageData.WriteTo(imageData);
                        imageData.Position = 0;

                        images[fileName] = imageData;
                    }
                    
                    // Create an image loader that just passes through all images from the envelope
                    var passThroughImageLoader = new PassThroughImageLoader(images);

                    // The inline-data path skips the default user-agent stylesheet and serves
                    // images only from the envelope. The file path branch instead takes its
                    // parameters from CreateAhtmlDocumentSourceParameters for that path.
                    AhtmlDocumentSourceParameters parameters = new AhtmlDocumentSourceParameters
                        {
                            IgnoreDefaultUserAgentStylesheet = true,
                            ImageLoader = passThroughImageLoader,
                        };

                    documentSource = AhtmlDocumentSource.FromDocument(htmlDocument, parameters);
                }
                // This is the initial AHTML2 import
                else
                {
                    // Only ".ahtml" and ".html" are accepted. string.Equals compares ordinally and
                    // case-sensitively, so "report.HTML" is rejected with an ExceptionInfo.
                    var ahtml2FilePath = request.Ahtml2Path;
                    var fileExtension = Path.GetExtension(ahtml2FilePath);
                    if(!fileExtension.Equals(".ahtml") && !fileExtension.Equals(".html"))
                    {
                        var exceptionString = $"Invalid file extension “{fileExtension}” for {ahtml2FilePath}";

                        Log.Error(exceptionString);

                        actionContext.CoreEvent.ActionReply.ExceptionInfo =
                            new ExceptionInfo
                            {
                                Exception = new ExceptionInfo.Types.Exception
                                {
                                    Description = exceptionString,
                                },
                            };
                        return;
                    }

                    // Loads and parses the AHTML2 file from disk, with source parameters derived
                    // from the same path.
                    documentSource = AhtmlDocumentSource.FromPath(ahtml2FilePath, 
                                                                  TextDocumentMergingStrategyExtension
                                                                    .CreateAhtmlDocumentSourceParameters(ahtml2FilePath));
                }

                if(documentSource is null)
                {
                    var exceptionString = $"Failed to get AHTML2 input document";

                    Log.Error(exceptionString);

                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = new ExceptionInfo.Types.Exception
                            {
                                Description = exceptionString,
                            },
                        };
                    return;
                }

                // The reply's Text is created before the conversion so finalDocument can be filled
                // in place, including from inside the image converter callback while Emit runs. If
                // range conversion fails later, ExceptionInfo is set while this partly filled Text
                // remains in the reply.
                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        ConvertAhtmlToAtext = new TextReply.Types.ConvertAhtmlToAtext
                        {
                        }
                    };
                var finalDocument = actionContext.CoreEvent.ActionReply.Text.ConvertAhtmlToAtext;

                // We convert ahtml2Ranges to atext3Ranges
                using(MemoryStream memoryStream = new MemoryStream())
                {
                    // For inline input, no ImageDestinationConverter is set, and the reply's image
                    // infos are copied straight from the request. For path input, the converter
                    // below builds them from the images met during Emit.
                    BinaryDocumentDestinationParameters parameters = new BinaryDocumentDestinationParameters();
                    
                    
                    
                    // If the client sent us data, use the pass-through converter
                    if(    request.InputCase
                        == TextRequest.Types.ConvertAhtmlToAtext.InputOneofCase.Ahtml2Data)
                    {
                        // Populate the result's image infos directly, since we're using the pass-through converter on the last step
                        finalDocument.ImageInfos.AddRange(request.Ahtml2Data.ImageInfos);
                    }
                    // If we're processing a document from a path, we need to construct the image info ourselves
                    else
                    {
                        // Invoked for each image while the source is emitted. It reads the image
                        // data from the start, hashes it, and appends an ImageInfo with extension,
                        // hash and bytes to the reply. It returns null, whereas the converter in
                        // ImportRichTextDocument returns the file name it wrote.
                        LinkedImageDestinationConverter passThroughImageDestinationConverter
                             = new LinkedImageDestinationConverter(
                        (image, extension) =>
                        {
                            // The image stream is rewound so hashing starts at its first byte.
                            Stream stream = image.ImageData.GetData();
                            stream.Position = 0;

                            var hash = stream.ToHash();

                            if(Log.IsTraceEnabled){ Log.Trace($"Image {image.Width} x {image.Height}, hash {stream.ToHexHash()}, extension {extension}"); }

                            finalDocument.ImageInfos.Add(
                                new ImageInfo
                                {
                                    Extension = extension,
                                    HashData = ByteString.CopyFrom(hash),
                                    ImageData = ByteString.FromStream(stream)
                                }
                            );

                            // We don't want to do anything when using the pass-through converter
                            return null;
                        });

                        parameters.ImageDestinationConverter = passThroughImageDestinationConverter;
                    }

                    // Binary AText3 output goes into the memory stream.
                    // AttributedStringExtensions.RequireVersionId is passed here just as in
                    // ImportRichTextDocument, so both produce AText3 with the same setting.
                    BinaryDocumentDestination binaryDestination = new BinaryDocumentDestination(memoryStream,
                                                                                                 AttributedStringExtensions.RequireVersionId,
                                                                                                 parameters);
                    DocumentBuilder builder = new DocumentBuilder(binaryDestination, "Untitled");

                    // Emit drives the whole conversion: the source pushes its content through the
                    // builder into the binary destination and calls the image converter on the
                    // way. Only after it returns are the memory stream and
                    // binaryDestination.Document complete.
                    documentSource.Emit(builder);

                    // Rewinds before copying. ByteString.FromStreamAsync reads from the current
                    // position, which is at the end after writing, so without this Atext3Data
                    // would be empty.
                    memoryStream.Position = 0;
                    
                    finalDocument.Atext3Data = await ByteString.FromStreamAsync(memoryStream);

                    // If there are no ranges, we stop here
                    int rangeCount = request.Ahtml2Ranges.Count;
                    // With no ranges requested, the reply is complete here. The status message
                    // uses Ahtml2Path, which is the protobuf default empty string when inline data
                    // was sent.
                    if(rangeCount <= 0)
                    {
                        actionContext.CoreEvent.ActionReply.StatusMessage = $"Converted AHTML2 document {request.Ahtml2Path} to AText3.";

                        if(Log.IsDebugEnabled){ Log.Debug($"Replied with AText3 data ({finalDocument.Atext3Data.Length} bytes, {finalDocument.ImageInfos.Count} images) and no ranges."); }
                        return;
                    }
                    
                    // Convert the ranges
                    var document = binaryDestination.Document;
                    // One-based counter used only in the trace output, e.g. "2 of 5".
                    int count = 1;
                    foreach(var ahtml2Range in request.Ahtml2Ranges)
                    {
                        // Each portable range is turned into an HtmlRange and looked up in the
                        // document built by Emit.
                        var htmlRange = ahtml2Range.ToHtmlRange();
                        var textRange = document.TextRangeForHtmlRange(htmlRange);
                        // A null lookup ends the whole request. Ranges converted so far and the
                        // AText3 data stay in the reply, and ExceptionInfo is set beside them.
                        if(textRange == null)
                        {
                            var conversionFailedMessage = $"Failed to convert HTML range: {htmlRange.ToString()}";

                            Log.Error(conversionFailedMessage);

                            actionContext.CoreEvent.ActionReply.ExceptionInfo =
                                new ExceptionInfo
                                {
                                    Exception = new ExceptionInfo.Types.Exception
                                    {
                                        Description = conversionFailedMessage,
                                    },
                                };
                            return;
                        }

                        // textRange is a nullable struct, so .Value is read only after the null
                        // check above.
                        var portableAText3Range = textRange.Value.ToPortableTextRange();

                        // Ranges are appended in request order, so output index i corresponds to
                        // input index i whenever the loop completes.
                        finalDocument.Atext3Ranges.Add(portableAText3Range);

                        if(Log.IsTraceEnabled){ Log.Trace($"{count} of {rangeCount}  Converted AHTML2 range {htmlRange} to AText3 range {portableAText3Range}"); }

                        count++;
                    }

                    var finalCount = finalDocument.Atext3Ranges.Count;
                    // Chooses singular or plural for the status text: a count of 1 gives "1
                    // range", any other count gives "ranges".
                    var rangesHumanReadable = finalCount == 1 ? "range" : "ranges";
                    actionContext.CoreEvent.ActionReply.StatusMessage = $"Converted {request.Ahtml2Path} to AText3 data ({finalDocument.Atext3Data.Length} bytes, {finalDocument.ImageInfos.Count} images) and {finalCount} {rangesHumanReadable}.";

                    if(Log.IsDebugEnabled){ Log.Debug($"Replied with AText3 data ({finalDocument.Atext3Data.Length} bytes, {finalDocument.ImageInfos.Count} images) and {finalCount} {rangesHumanReadable}.");}
                }
            };

        /// <summary>
        /// Builds the reverse handler. It reads AText3 bytes without images and emits them into an
        /// AhtmlDocumentDestination that is given an AtextToAhtmlTranslator. It saves the HTML into
        /// the reply, then asks that same translator object for the HTML range of each requested
        /// text range. Range queries therefore happen only after Emit and SaveDocument have run
        /// with that translator.
        /// </summary>
        public static Func<AsyncActionContext, Task> ConvertAtextToAhtml(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ConvertAtextToAhtml;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ConvertAtextToAhtml.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        ConvertAtextToAhtml = new TextReply.Types.ConvertAtextToAhtml
                        {
                        }
                    };
                var finalDocument = actionContext.CoreEvent.ActionReply.Text.ConvertAtextToAhtml;

                // We create a document from the AText3 data
                using(var inputStream = new MemoryStream(request.Atext3Content.ToByteArray()))
                {

                    // The AText3 bytes are read with NullImageLoader.NoImages as the image loader,
                    // so no image data is loaded for this conversion.
                    var document = BinaryDocumentSource.FromStream(inputStream, NullImageLoader.NoImages);
                    

                    // A null source means the content could not be read as AText3; this is
                    // reported through ExceptionInfo instead of an exception.
                    if(document is null)
                    {
                        actionContext.CoreEvent.ActionReply.ExceptionInfo =
                            new ExceptionInfo
                            {
                                Exception = new ExceptionInfo.Types.Exception
                                {
                                    Description = $"Atext3Content does not contain valid AText3.",
                                },
                            };
                        return;
                    }
                    
                    var translator = new AtextToAhtmlTranslator();

                    // If there are no atext3 ranges, we simply convert to AHTML2 and stop there  
                    var outputDestination = new AhtmlDocumentDestination(new(), translator);
                    var builder = new DocumentBuilder(outputDestination, "Untitled");
                    // The document is emitted first so the destination and translator have seen
                    // all content before saving and range lookups.
                    document.Emit(builder);
                    using(var outputStream = new MemoryStream())
                    {
                        // SaveDocument writes the HTML into the stream after Emit. The stream is
                        // rewound before its bytes are copied into Ahtml2Data.
                        outputDestination.SaveDocument(outputStream);
                        outputStream.Position = 0;
                        finalDocument.Ahtml2Data = await ByteString.FromStreamAsync(outputStream);
                    }

                    // Stop here, if no ranges exist.
                    int rangeCount = request.Atext3Ranges.Count;
                    // Without requested ranges, the reply holds only the AHTML2 data.
                    if(rangeCount <= 0)
                    {
                        actionContext.CoreEvent.ActionReply.StatusMessage = $"Converted AText3 document with {request.Atext3Content.Length} Bytes to AHTML2.";

                        if(Log.IsDebugEnabled){ Log.Debug($"Replied with AText3 data ({finalDocument.Ahtml2Data.Length} bytes and no ranges."); }
                        return;
                    }

                    // Both image info and ahtml2 got processed.
                    var count = 1;
                    foreach(var atext3Range in request.Atext3Ranges)
                    {
                        // Each range goes from portable form to a native TextRange, through the
                        // translator to an HTML range, and back to portable form. Results are
                        // added in request order, so indices match the input.
                        var textRange = atext3Range.ToTextRange();

                        var htmlRange = translator.HtmlRangeForTextRange(textRange);

                        finalDocument.Ahtml2Ranges.Add(htmlRange.ToPortableTextRange());

                        if(Log.IsTraceEnabled){ Log.Trace($"{count} of {rangeCount}  Converted ATEXT3 range {textRange} to AHTML2 range {htmlRange}"); }

                        count++;
                    }

                    var finalCount = finalDocument.Ahtml2Ranges.Count;
                    var rangesHumanReadable = finalCount == 1 ? "range" : "ranges";
                    actionContext.CoreEvent.ActionReply.StatusMessage = $"Converted AText3 to AHTML2 data ({finalDocument.Ahtml2Data.Length} bytes, {finalCount} {rangesHumanReadable}).";

                    if(Log.IsDebugEnabled){ Log.Debug($"Replied with AHTML2 data ({finalDocument.Ahtml2Data.Length} bytes, {finalCount} {rangesHumanReadable}).");}

                }
            };

        /// <summary>
        /// Builds the document-loading handler. It dispatches on the path's extension, which switch
        /// compares ordinally and case-sensitively. ".atext3" is read by LoadATextFile, ".json" by
        /// the protobuf JsonParser and ".xml" by LoadXmlFile. A path whose file name is exactly
        /// ATextVirtualSampleDocumentFile, and so has no extension, yields a generated reference
        /// document. Anything else gets an ExceptionInfo. Ranges are returned for ".atext3" only
        /// when IncludeRanges is set, always for the sample, and never for JSON or XML.
        /// </summary>
        public static Func<AsyncActionContext, Task> LoadDocument(
            ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.LoadDocument;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.LoadDocument.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var filePath = request.DocumentPath;
                if(Log.IsTraceEnabled){ Log.Trace("Document path: {DocumentPath}", filePath); }
                var extension = Path.GetExtension(filePath);

                Model.CodeUnitAndTextRanges? rangesResult = null;

                TextReply.Types.LoadDocument result;
                switch (extension)
                {
                    case ".atext3":
                        var attributedStringBuilder = new AttributedStringBuilder();
                        // A fresh CodeUnitAndTextRanges object is passed to the loader only when
                        // ranges are wanted; otherwise null is passed and the reply's ranges stay
                        // unset.
                        if (request.IncludeRanges)
                        {
                            rangesResult = new Model.CodeUnitAndTextRanges();
                        }
                        // The progress callback is an empty lambda, so percentage reports from the
                        // loader are discarded.
                        filePath.LoadATextFile(AssetProvider, attributedStringBuilder, new ProgressSync<int>(percentage => { }), rangesResult);
                        result = new TextReply.Types.LoadDocument
                        {
                            AttributedString = attributedStringBuilder.FinalAttributedString(),
                            CodeUnitAndTextRanges = rangesResult
                        };
                        break;
                    case ".json":
                        // Reads the whole file into memory and parses it as an AttributedString
                        // message with the default protobuf JSON parser settings.
                        JsonParser jsonParser = JsonParser.Default;
                        string jsonString = await File.ReadAllTextAsync(filePath);
                        result = new TextReply.Types.LoadDocument
                        {
                            AttributedString = jsonParser.Parse<AttributedString>(jsonString),
                            CodeUnitAndTextRanges = rangesResult
                        };
                        break;
                    case ".xml":
                        result = new TextReply.Types.LoadDocument
                        {
                            AttributedString = request.DocumentPath.LoadXmlFile(AssetProvider),
                            CodeUnitAndTextRanges = rangesResult
                        };
                        break;
                    default:
                        // The sample document is chosen by exact file name. GetFileName includes
                        // any extension, so only an extension-less name reaches this branch.
                        if (Path.GetFileName(filePath).Equals("ATextVirtualSampleDocumentFile"))
                        {
                            var stringBuilder = new AttributedStringBuilder();
                            var document = new DocumentBuilder(new AttributedStringDestination(stringBuilder, AssetProvider, null), "Untitled");
                            // The factory object itself is discarded. stringBuilder is finalized
                            // right after, so the sample content comes from what this constructor
                            // writes through the builder.
                            new ReferenceDocumentFactory(document);
                            var attributedString = stringBuilder.FinalAttributedString();
                            // Ranges are always calculated for the sample, regardless of
                            // IncludeRanges.
                            rangesResult = attributedString.CalculateRanges();
                            
                            // The sample is also written as JSON, XML and AText3 into the system
                            // temp directory under fixed names. The AText3 write gets an empty
                            // image list and no ranges object.
                            var tempPath = Path.GetTempPath();
                            attributedString.WriteJsonFile(Path.Combine(tempPath, "Sample-original.json"), true);
                            attributedString.WriteXmlFile(Path.Combine(tempPath, "Sample-original.xml"));
                            attributedString.WriteATextFile(Path.Combine(tempPath, "Sample-original.atext3"), new List<string>(), null);
                            if(Log.IsDebugEnabled){ Log.Debug("Created reference document and saved it as JSON, XML and AText3 in {TempPath}", tempPath); }

                            result = new TextReply.Types.LoadDocument
                            {
                                AttributedString = attributedString,
                                CodeUnitAndTextRanges = rangesResult
                            };
                            break;
                        }
                        else
                        {
                            string exceptionString = $"Invalid file extension “{extension}” for {filePath}";

                            Log.Error(exceptionString);

                            actionContext.CoreEvent.ActionReply.ExceptionInfo = new ExceptionInfo
                            {
                                Exception = new ExceptionInfo.Types.Exception
                                {
                                    Description = exceptionString,
                                },
                            };
                            return;
                        }
                }

                // Only the successful branches reach here; the rejected-extension branch returned
                // after setting ExceptionInfo.
                actionContext.CoreEvent.ActionReply.Text = new TextReply
                {
                    LoadDocument = result,
                };
                actionContext.CoreEvent.ActionReply.StatusMessage = $"Loaded {filePath}";
            };

        /// <summary>
        /// Builds the handler that returns only the range tables of an AText3 file. The extension
        /// must be exactly ".atext3" (case-sensitive). The file work runs on the thread pool
        /// through Task.Run.
        /// </summary>
        public static Func<AsyncActionContext, Task>
            LoadDocumentRanges(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.LoadDocumentRanges;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.LoadDocumentRanges.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var filePath = request.DocumentPath;
                var extension = Path.GetExtension(filePath);

                if(extension != ".atext3")
                {
                    var exceptionString = $"Invalid file extension “{extension}” for {filePath}";

                    Log.Error(exceptionString);

                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = new ExceptionInfo.Types.Exception
                            {
                                Description = exceptionString,
                            },
                        };
                    return;
                }

                var result = await Task.Run(() => filePath.RangesForATextFile());

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        LoadDocumentRanges = new TextReply.Types.LoadDocumentRanges
                        {
                            CodeUnitAndTextRanges = result,
                        }
                    };
                actionContext.CoreEvent.ActionReply.StatusMessage = $"Loaded ranges for {filePath}";
            };

        /// <summary>
        /// Builds the handler that writes the received AttributedString to DocumentPath in the
        /// format named by its extension, each writer running on the thread pool. Writers return a
        /// bool; false becomes a "Failed to save" ExceptionInfo. An unknown extension is rejected
        /// before anything is written. The images list is handed to the AText3 writer and returned
        /// as ImagePaths; for JSON and XML it stays empty.
        /// </summary>
        public static Func<AsyncActionContext, Task> SaveDocument(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.SaveDocument;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.SaveDocument.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var documentPath = request.DocumentPath;
                var attributedString = request.AttributedString;
                Model.CodeUnitAndTextRanges? rangesResult = null;
                var extension = Path.GetExtension(documentPath);
                var images = new List<string>();
                bool success;
                switch (extension)
                {
                    case ".atext3":
                        // Ranges are collected only for AText3 output and only when the client
                        // asks for them; otherwise null goes to the writer and to the reply.
                        if (request.IncludeRanges)
                        {
                            rangesResult = new Model.CodeUnitAndTextRanges();
                        }
                        success = await Task.Run(() => attributedString.WriteATextFile(documentPath, images, rangesResult));
                        break;
                    case ".json":
                        // Same second argument true as the temp-directory JSON export of the
                        // sample document in LoadDocument.
                        success = await Task.Run(() => attributedString.WriteJsonFile(documentPath, true));
                        break;
                    case ".xml":
                        success = await Task.Run(() => attributedString.WriteXmlFile(documentPath));
                        break;
                    default:
                        string exceptionString = $"Invalid file extension “{extension}” for {documentPath}";

                        Log.Error(exceptionString);

                        actionContext.CoreEvent.ActionReply.ExceptionInfo =
                            new ExceptionInfo
                            {
                                Exception = new ExceptionInfo.Types.Exception
                                {
                                    Description = exceptionString,
                                },
                            };
                        return;
                }

                // On success the reply carries the collected image paths and, where requested, the
                // ranges.
                if (success)
                {
                    actionContext.CoreEvent.ActionReply.Text =
                        new TextReply
                        {
                            SaveDocument = new TextReply.Types.SaveDocument
                            {
                                CodeUnitAndTextRanges = rangesResult,
                                ImagePaths = { images },
                            }
                        };
                    actionContext.CoreEvent.ActionReply.StatusMessage = $"Saved {documentPath}";

                    if(Log.IsDebugEnabled){ Log.Debug("Replying with document name and {ImagesCount} images", images.Count); }
                    return;
                }
                

                // Reached only when the chosen writer returned false.
                string saveFailedMessage = $"Failed to save {documentPath}";

                Log.Error(saveFailedMessage);

                actionContext.CoreEvent.ActionReply.ExceptionInfo =
                    new ExceptionInfo
                    {
                        Exception = new ExceptionInfo.Types.Exception
                        {
                            Description = saveFailedMessage,
                        },
                    };
            };

        /// <summary>
        /// Builds the transcript import handler. It converts the file through
        /// ImportRichTextDocument into ImportedDirectoryPath with the original file name and an
        /// ".atext3" extension. The parsed source is wrapped in a TranscriptSource through the
        /// processSource hook. After the import, the wrapper's timestamp anchors and speaker ranges
        /// are converted to portable form and appended to the reply. Example: "/in/talk.vtt" with
        /// directory "/out" gives "/out/talk.atext3".
        /// </summary>
        public static Func<AsyncActionContext, Task>
            ImportTranscript(ActionRequest actionRequest)
            =>
                async (actionContext) =>
                {
                    var request = actionRequest.Text.ImportTranscript;
                    Contract.RequiresEqual(
                        TextRequest.RequestOneofCase.ImportTranscript.ToString(),
                        actionRequest.Text.RequestCase.ToString()
                    );

                    if (Log.IsDebugEnabled) { Log.Debug("Request received."); }

                    var originalDocumentPath = request.OriginalDocumentPath;
                    var importedDirectoryPath = request.ImportedDirectoryPath;
                    var importedDocumentName = Path.ChangeExtension(
                        Path.GetFileName(originalDocumentPath),
                        ".atext3");
                    var importedDocumentPath = Path.Combine(importedDirectoryPath, importedDocumentName);
                    List<string> imagePaths = new();
                    TranscriptSource? transcriptSource = null;

                    // The hook stores the wrapper in transcriptSource as a side effect. After the
                    // await, it is non-null whenever ImportRichTextDocument got past its checks
                    // and reached the emit step.
                    await ImportRichTextDocument(
                        originalDocumentPath,
                        importedDocumentPath,
                        imagePaths,
                        actionContext,
                        processSource: (inputSource) =>
                        {
                            transcriptSource = new TranscriptSource(inputSource);
                            return transcriptSource;
                        }
                    );

                    // ImportRichTextDocument reports failures through ExceptionInfo instead of
                    // throwing, so it is checked before any success reply is built.
                    if (actionContext.CoreEvent.ActionReply.ExceptionInfo != null)
                    {
                        return;
                    }

                    actionContext.CoreEvent.ActionReply.StatusMessage = $"Imported {originalDocumentPath}";

                    actionContext.CoreEvent.ActionReply.Text =
                        new TextReply
                        {
                            ImportTranscript = new TextReply.Types.ImportTranscript
                            {
                                ImportDocument =
                                    new TextReply.Types.ImportDocument
                                    {
                                        OriginalDocumentPath = originalDocumentPath,
                                        ImportedDocumentPath = importedDocumentPath,
                                        ImagePaths = { imagePaths },
                                    }
                            }
                        };

                    // Skipped when the import never reached the hook, in which case no anchors or
                    // speaker ranges exist.
                    if (transcriptSource is not null)
                    {
                        // Select is lazy. The projection runs when Add enumerates it, after Emit
                        // has finished, so every anchor collected over the whole transcript is
                        // included.
                        var nativeTimestampAnchors
                            = transcriptSource.TimestampAnchors.Select(
                                (nativeTimestampAnchor) =>
                                {
                                    return new TimestampAnchor
                                    {
                                        Milliseconds = nativeTimestampAnchor.Milliseconds,
                                        TextPosition
                                            = nativeTimestampAnchor.TextPosition.ToPortableTextPosition()
                                    };
                                }
                            );
                        // Anchors are appended to the ImportTranscript message created just above.
                        actionContext.CoreEvent.ActionReply.Text.ImportTranscript.TimestampAnchors.Add(nativeTimestampAnchors);

                        // Speaker ranges are projected the same way, each keeping its speaker and
                        // text range in portable form.
                        var speakerRanges
                            = transcriptSource.SpeakerRanges.Select(
                                (nativeSpeakerRange) =>
                                {
                                    return new SpeakerRange
                                    {
                                        Speaker = nativeSpeakerRange.Speaker,
                                        TextRange
                                            = nativeSpeakerRange.TextRange.ToPortableTextRange(),
                                    };
                                }
                            );
                        actionContext.CoreEvent.ActionReply.Text.ImportTranscript.SpeakerRanges.Add(speakerRanges);
                    }

                    if (Log.IsTraceEnabled)
                    {
                        Log.Trace("Replying with imported document path and timestamp anchors.");
                    }
                };

        /// <summary>
        /// Builds the handler that maps each supported tag to a display name. It sets
        /// CurrentUICulture to the requested UI culture for the loop and restores the previous
        /// value afterwards. The whole body runs inside one Task.Run delegate, so setting and
        /// restoring happen on the same pool thread and not on the caller's thread.
        /// </summary>
        public static Func<AsyncActionContext, Task>
            GetSupportedTranscriptionLanguages(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                await Task.Run(() =>
                {
                    var request = actionRequest.Text.GetSupportedTranscriptionLanguages;
                    Contract.RequiresEqual(
                        TextRequest.RequestOneofCase.GetSupportedTranscriptionLanguages.ToString(),
                        actionRequest.Text.RequestCase.ToString()
                    );

                    if (Log.IsDebugEnabled) { Log.Debug("Request received."); }
                    actionContext.CoreEvent.ActionReply.StatusMessage = $"Supported transcription languages retrieved.";

                    actionContext.CoreEvent.ActionReply.Text = new TextReply
                    {
                        GetSupportedTranscriptionLanguages =
                            new TextReply.Types.GetSupportedTranscriptionLanguages
                            {
                            }
                    };

                    // Make sure the user language is most
                    // important, so we set it to UI culture.
                    var uiCulture = new System.Globalization.CultureInfo(request.UiLanguageIetfCode);

                    // Swap cultures for UI language specific language names
                    System.Globalization.CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = uiCulture;

                    foreach (var languageCode in SupportedTranscriptionLanguageIetfCodes)
                    {
                        string localizedName;

                        // Special handling for the special "multi" token
                        if (languageCode == TranscriptionMultiToken)
                        {
                            // The multi entry's label is built from the display names of "es" and
                            // "en", e.g. "Multilingual (Spanish + English)" when those names come
                            // out in English.
                            string nameEs = new System.Globalization.CultureInfo("es").DisplayName;
                            string nameEn = new System.Globalization.CultureInfo("en").DisplayName;
                            localizedName = $"Multilingual ({nameEs} + {nameEn})";
                        }
                        else
                        {
                            // Use .NET to provide IETF names and localization
                            localizedName = new System.Globalization.CultureInfo(languageCode).DisplayName;
                        }

                        // Uses the map indexer, so a repeated code would overwrite its earlier
                        // entry rather than throw.
                        actionContext.CoreEvent.ActionReply.Text.GetSupportedTranscriptionLanguages.SupportedLanguagesIetfToName[languageCode]
                            = localizedName;
                    }

                    // Restores the thread's UI culture once all names are built.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = oldCulture;
                });
            };
        
        /// Asynchronously uploads the given media file to a presigned upload URL
        /// requested via `InternalGeneratePresignedUrlForUpload`.
        public static Func<AsyncActionContext, Task>
            UploadMediaFileForTranscription(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                // Flow: build a bucket file name from a partial hash of the file plus its name,
                // and get a presigned upload URL through the InternalGeneratePresignedUrlForUpload
                // sub-request. The file is then PUT to that URL with a size-based timeout and
                // retries. The reply carries the S3 URI from the sub-reply, or the first error met
                // along the way.
                var request = actionRequest.Text.UploadMediaFileForTranscription;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.UploadMediaFileForTranscription.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if (Log.IsDebugEnabled) { Log.Debug("Request received."); }

                // Makes sure unique name is used if another document was transcribed already
                var partialFileHash = PartialSHA.ComputeHash(request.MediaFilePath) ??
                                      throw new Exception($"Unable to compute hash for {request.MediaFilePath}");
                // Hex-encodes the hash bytes, upper case, two digits each. Example: bytes 0x0A
                // 0xFF give "0AFF", so "/media/talk.mp3" becomes "0AFF_talk.mp3" in the bucket. A
                // null hash makes the handler throw out of the delegate instead of replying with
                // ExceptionInfo.
                string hashPrefix = string.Join(string.Empty, partialFileHash.Select(x => x.ToString("X2")).ToArray());
                var mediaFileNameInBucket = hashPrefix + "_" + Path.GetFileName(request.MediaFilePath);

                // The sub-request gets the caller's RequestId with a suffix and the caller's
                // CloudContext, and it is awaited with the action's cancellation token.
                var subReply = await ProtobufExtensions.ExecuteSubRequestAsync(
                    new ActionRequest
                    {
                        RequestId = actionRequest.RequestId + "_InternalGeneratePresignedUrlForUpload",
                        Text = new TextRequest
                        {
                            InternalGeneratePresignedUrlForUpload = new TextRequest.Types.InternalGeneratePresignedUrlForUpload
                            {
                                MediaFileName = mediaFileNameInBucket,
                            }
                        },
                        CloudContext = actionRequest.CloudContext
                    },
                    actionContext.CancellationToken
                );

                // Perform the actual S3 upload handling
                ExceptionInfo.Types.Exception? error = null;
                // Stays empty when the sub-request failed; in that case no upload is attempted and
                // its error is used.
                var targetUrl = string.Empty;

                if (subReply.ExceptionInfo == null)
                {
                    targetUrl = subReply.Text.InternalGeneratePresignedUrlForUpload.UploadUrlString;

                    // File size drives the per-attempt timeout. Example: 10,485,760 bytes /
                    // 524,288 B/s = 20 s, raised to the 100 s minimum; 1,073,741,824 bytes = 2,048
                    // s, capped at 1,800 s.
                    var fileSizeBytes = new FileInfo(request.MediaFilePath).Length;
                    var uploadTimeout = GetUploadTimeout(fileSizeBytes);    
                
                    // Shared between each attempt and the outer catch. It is reset at the start of
                    // every attempt, so after the final failure it tells whether that last attempt
                    // hit the per-attempt timeout.
                    var timedOut = false;
                    // Polly retries an HttpRequestException with no status code, or with 5xx, 408
                    // or 429. It also retries a TaskCanceledException raised while the action
                    // itself is not cancelled. Waits are retryNumber × 2 s, that is 2 s, 4 s and 6
                    // s, so there are at most four attempts in total. Other 4xx statuses fail on
                    // the first attempt.
                    try
                    {
                        // Create a policy that retries on transient errors with exponential backoff
                        // We *do not* retry if the whole action was explicitly cancelled, even
                        // if the reason for cancellation was a timeout
                        var policy =
                            Policy
                                .Handle<HttpRequestException>(
                                    exception =>
                                        exception.StatusCode is null or >= HttpStatusCode.InternalServerError or HttpStatusCode.RequestTimeout or HttpStatusCode.TooManyRequests)
                                .Or<TaskCanceledException>(_ => !actionContext.CancellationToken.IsCancellationRequested)
                                .WaitAndRetryAsync(retryCount: MediaUploadRetryCount,
                                    retryNumber => TimeSpan.FromSeconds(retryNumber * 2),
                                    onRetry: (exception, retryTimeSpan, retryCount, _) =>
                                    {
                                        // Logged once before each retry wait, with the wait span
                                        // and the retry number out of MediaUploadRetryCount.
                                        Log.Warn(exception, "Upload of media file {MediaFilePath} failed. Retrying in {TimeSpan} ({RetryCount}/{MaxRetryCount}).",
                                            request.MediaFilePath, retryTimeSpan, retryCount, MediaUploadRetryCount);
                                    });

                        await policy.ExecuteAsync(async () =>
                        {
                            timedOut = false;
                            // Each attempt gets its own linked source. It cancels when the action
                            // is cancelled or when uploadTimeout elapses, and it is disposed when
                            // the attempt ends.
                            using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(actionContext.CancellationToken);
                            timeoutCts.CancelAfter(uploadTimeout);
                            try
                            {
                                // The file is reopened on every attempt, so each retry sends it
                                // from the first byte. The stream and content are disposed at the
                                // end of the attempt.
                                await using var mediaFileStream = File.OpenRead(request.MediaFilePath);
                                using var content = new StreamContent(mediaFileStream);
                                content.Headers.ContentType = new MediaTypeHeaderValue("binary/octet-stream");
                                // Only this call uses the timeout token. With the default
                                // completion option the response is buffered under it, and the
                                // body read that follows uses only the action's token.
                                var response = await MediaUploadHttpClient.PutAsync(targetUrl, content, timeoutCts.Token);
                                // A non-success status becomes an HttpRequestException that
                                // carries the status code, which the retry filter inspects.
                                response.EnsureSuccessStatusCode();
                                var responseBody = await response.Content.ReadAsStringAsync(actionContext.CancellationToken);
                                if (Log.IsDebugEnabled)
                                {
                                    Log.Debug("Uploaded media file {MediaFilePath}: {ResponseBody}", request.MediaFilePath, responseBody);
                                }
                            }
                            catch (OperationCanceledException) when (!actionContext.CancellationToken.IsCancellationRequested)
                            {
                                // Reaching here means the cancellation came from the timeout side
                                // of the linked source, since the filter excludes action
                                // cancellation. The flag records this, and the rethrow lets the
                                // policy decide whether to retry.
                                timedOut = true;
                                throw;
                            }
                        });
                    }
                    catch (OperationCanceledException) when (actionContext.CancellationToken.IsCancellationRequested)
                    {
                        // Explicit cancellation — propagate so the framework discards this action.
                        throw;
                    }
                    catch (Exception exception)
                    {
                        // Any failure left after the retries becomes an ExceptionInfo reply rather
                        // than an exception. Example for a 209,715,200-byte file whose last
                        // attempt timed out: "upload timed out after 400s (file is 209,715,200
                        // bytes; retried 3 times)". The digit grouping follows the current
                        // culture.
                        var reason = timedOut
                            ? $"upload timed out after {uploadTimeout.TotalSeconds:F0}s (file is {fileSizeBytes:N0} bytes; retried {MediaUploadRetryCount} times)"
                            : exception.Message;
                        var logString = $"Failed to upload media file {request.MediaFilePath}. Reason: {reason}";
                        Log.Error(logString);
                        error = new()
                        {
                            Description = logString,
                        };
                    }
                }
                else
                {
                    // The presigned-URL sub-request failed, so its exception is passed through
                    // unchanged.
                    error = subReply.ExceptionInfo.Exception;
                }

                // error is null only if the sub-request and the upload both succeeded.
                if (error == null)
                {
                    actionContext.CoreEvent.ActionReply.StatusMessage = $"Uploaded media file {request.MediaFilePath} to {subReply.Text.InternalGeneratePresignedUrlForUpload.S3MediaUriString}";

                    actionContext.CoreEvent.ActionReply.Text = new TextReply
                    {
                        UploadMediaFileForTranscription = new TextReply.Types.UploadMediaFileForTranscription
                        {
                            // Respond with the full s3 URI to the uploaded file 
                            MediaFileBucketUriString = subReply.Text.InternalGeneratePresignedUrlForUpload.S3MediaUriString
                        }
                    };
                }
                else
                {
                    // We had an error while uploading
                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = error,
                        };
                }
            };

        /// Calculates the timeout of a media file upload request.
        /// See <see cref="AssumedMinimumUploadThroughputBytesPerSecond"/>
        private static TimeSpan GetUploadTimeout(long fileSizeBytes)
        {
            // Divides in double so fractions are kept. Example: 1,000,000 bytes gives about 1.9 s,
            // then the clamp raises it to 100 s. A zero-byte file gives 0 s and likewise 100 s.
            var timeout = TimeSpan.FromSeconds(fileSizeBytes / (double)AssumedMinimumUploadThroughputBytesPerSecond);

            // Clamps to the range from 100 s to 30 minutes. The bound applies to each attempt, so
            // with four attempts plus backoff waits a whole upload can take longer.
            return timeout < MinimumUploadTimeout
                ? MinimumUploadTimeout
                : timeout > MaximumUploadTimeout ? MaximumUploadTimeout : timeout;
        }

        public static Func<AsyncActionContext, Task>
            TranscribeMediaFile(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                // Forwards the entire TranscribeMediaFile request inside an
                // InternalTranscribeMediaFile sub-request. On Success, the returned VTT bytes are
                // written to a new file under the user cache directory. The reply carries the
                // sub-reply's result code and that path, which stays empty for every non-success
                // result. A result value outside the four handled in the status switch throws
                // ArgumentOutOfRangeException from the delegate.
                TextRequest.Types.TranscribeMediaFile? request = actionRequest.Text.TranscribeMediaFile;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.TranscribeMediaFile.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if (Log.IsDebugEnabled) { Log.Debug("Request received."); }

                ActionReply subReply =
                    await ProtobufExtensions.ExecuteSubRequestAsync(
                        new ActionRequest
                        {
                            RequestId = actionRequest.RequestId + "_InternalTranscribeMediaFile",
                            Text = new TextRequest
                            {
                                InternalTranscribeMediaFile = new TextRequest.Types.InternalTranscribeMediaFile
                                {
                                    TranscribeMediaFile = request
                                }
                            },
                            CloudContext = actionRequest.CloudContext
                        },
                        actionContext.CancellationToken
                    );

                ExceptionInfo.Types.Exception? error = null;

                var vttFilePath = string.Empty;

                if (subReply.ExceptionInfo == null)
                {

                    // Save VTT file to user cache directory
                    if (subReply.Text.InternalTranscribeMediaFile.Result ==
                        TextReply.Types.TranscriptionResult.Success)
                    {
                        // The path is built by joining with "/" onto
                        // ApplicationEnvironment.UserCacheDirectory. CreateDirectory also creates
                        // any missing parent directories.
                        var vttCacheBaseDir = ApplicationEnvironment.UserCacheDirectory + "/automatic_transcription";

                        if (!Directory.Exists(vttCacheBaseDir))
                        {
                            Directory.CreateDirectory(vttCacheBaseDir);
                        }

                        // Only one file per VTT transcription. Name will always be unique
                        var vttFileName = Guid.NewGuid().ToString();

                        // Each transcription gets a fresh GUID name, e.g.
                        // "<cache>/automatic_transcription/<guid>.vtt", so earlier transcripts are
                        // never overwritten.
                        vttFilePath = vttCacheBaseDir + "/" + vttFileName + ".vtt";

                        try
                        {
                            // Empty VTT data sets error, which turns the reply into an
                            // ExceptionInfo instead of a success reply.
                            if (subReply.Text.InternalTranscribeMediaFile.VttData.IsEmpty)
                            {
                                var errorMessage = "VTT data is empty.";
                                Log.Error(errorMessage);

                                error = new()
                                {
                                    Description = errorMessage,
                                };
                            }

                            // FileMode.Create creates the file or truncates an existing one. The
                            // stream is disposed when the try block ends, after WriteTo has copied
                            // the bytes.
                            await using var writeStream = new FileStream(vttFilePath, FileMode.Create, FileAccess.Write);

                            subReply.Text.InternalTranscribeMediaFile.VttData.WriteTo(writeStream);
                        }
                        catch (Exception e)
                        {
                            // A failure while creating or writing the file is turned into an error
                            // reply that names the target path.
                            var logString = $"Failed to write VTT data to {vttFilePath}. Reason: {e.Message}";
                            Log.Error(logString);
                            error = new()
                            {
                                Description = logString,
                            };
                        }
                    }
                }
                else
                {
                    error = subReply.ExceptionInfo.Exception;
                }

                if (error == null)
                {
                    // Each result code maps to a fixed status text; only Success mentions the
                    // written path.
                    actionContext.CoreEvent.ActionReply.StatusMessage = subReply.Text.InternalTranscribeMediaFile.Result switch
                    {
                        TextReply.Types.TranscriptionResult.Success => $"Written VTT data to {vttFilePath}",
                        TextReply.Types.TranscriptionResult.TranscriptionFailed => "Transcription failed.",
                        TextReply.Types.TranscriptionResult.InsufficientFunds => "Required transcription seconds exceed available funds.",
                        TextReply.Types.TranscriptionResult.TranscriptEmpty => "No words were detected in the uploaded audio file.",
                        _ => throw new ArgumentOutOfRangeException()
                    };

                    actionContext.CoreEvent.ActionReply.Text = new TextReply
                    {
                        TranscribeMediaFile = new TextReply.Types.TranscribeMediaFile
                        {
                            TranscriptFilePath = vttFilePath,
                            Result = subReply.Text.InternalTranscribeMediaFile.Result,
                        }
                    };
                }
                else
                {
                    // We had an error while transcribing
                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = error,
                        };
                }
            };

        public static Func<AsyncActionContext, Task>
            ImportSurveyStart(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                // First step of the survey import. Start, Update, and Finish or DocumentFinish
                // each build their own SurveyImporter from the path and separator. The client
                // receives updated options from Start and Update and sends options with each
                // following step.
                var request = actionRequest.Text.ImportSurveyStart;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ImportSurveyStart.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var originalDocumentPath = request.OriginalDocumentPath;
                // Only the first character of CsvSeparator is used, and an empty value falls back
                // to ';'. Example: "," stays ","; "|;" becomes "|".
                var csvSeparator = !string.IsNullOrEmpty(request.CsvSeparator)
                    ? request.CsvSeparator.ToCharArray()[0]
                    : ';';
                // Options may be absent on this first step; the null-conditional then passes null
                // to Start.
                var options = request.Options?.ToNative();

                var surveyImporter = new SurveyImporter(originalDocumentPath, csvSeparator);
                
                (SurveyImportOptions options, Dictionary<string, SurveyColumnContents> contentsByLabel)
                    results = await Task.Run(() => surveyImporter.Start(options));
                
                // Start returns a tuple: the options it settled on, and the column contents keyed
                // by column label.
                SurveyImportOptions updatedOptions = results.options;
                Dictionary<string, SurveyColumnContents> contentsByLabel = results.contentsByLabel;

                actionContext.CoreEvent.ActionReply.StatusMessage = $"Imported {originalDocumentPath}";

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        ImportSurveyStart = new TextReply.Types.ImportSurveyStart
                        {
                            Options = updatedOptions.ToPortable()
                        }
                    };

                // Entries are added one by one to the protobuf map. The source is a Dictionary, so
                // keys are unique and Add does not meet duplicates.
                var protobufContentsByLabel = actionContext.CoreEvent.ActionReply.Text.ImportSurveyStart.ColumnContentsByLabel;
                foreach (var (key, value) in contentsByLabel)
                {
                    protobufContentsByLabel.Add(key, value.ToPortable());
                }
            };

        public static Func<AsyncActionContext, Task>
            ImportSurveyUpdate(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ImportSurveyUpdate;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ImportSurveyUpdate.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var originalDocumentPath = request.OriginalDocumentPath;
                var csvSeparator = !string.IsNullOrEmpty(request.CsvSeparator)
                    ? request.CsvSeparator.ToCharArray()[0]
                    : ';';
                var options = request.Options.ToNative();

                // Picks the native update from whichever oneof case is set. Any other case,
                // including none, falls back to ColumnType.
                SurveyImportUpdate update = request.UpdateCase switch
                {
                    TextRequest.Types.ImportSurveyUpdate.UpdateOneofCase.HeaderRowCount => request.HeaderRowCount.ToNative(),
                    TextRequest.Types.ImportSurveyUpdate.UpdateOneofCase.AnswersSeparator => request.AnswersSeparator.ToNative(),
                    TextRequest.Types.ImportSurveyUpdate.UpdateOneofCase.ColumnType => request.ColumnType.ToNative(),
                    _ => request.ColumnType.ToNative()
                };

                var surveyImporter = new SurveyImporter(originalDocumentPath, csvSeparator);

                (
                    SurveyImportOptions updatedOptions,
                    Dictionary<string, SurveyColumnContents> updatedContentsByLabel
                ) results = await Task.Run(() => surveyImporter.Update(options, update));

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        ImportSurveyUpdate = new TextReply.Types.ImportSurveyUpdate()
                    };

                var updateResponse = actionContext.CoreEvent.ActionReply.Text.ImportSurveyUpdate;
                // The reply carries the options after the update together with the recomputed
                // column contents.
                updateResponse.Options = results.updatedOptions.ToPortable();

                var protobufContentsByLabel = updateResponse.ColumnContentsByLabel;
                foreach (var (key, value) in results.updatedContentsByLabel)
                {
                    protobufContentsByLabel.Add(key, value.ToPortable());
                }
            };
        
        public static Func<AsyncActionContext, Task>
            ImportSurveyFinish(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ImportSurveyFinish;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ImportSurveyFinish.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var originalDocumentPath = request.OriginalDocumentPath;
                var csvSeparator = !string.IsNullOrEmpty(request.CsvSeparator)
                    ? request.CsvSeparator.ToCharArray()[0]
                    : ';';
                var options = request.Options.ToNative();

                var surveyImporter = new SurveyImporter(originalDocumentPath, csvSeparator);
                // When Finish returns null, neither Text nor ExceptionInfo is set, so the reply
                // carries no result.
                var survey = await Task.Run(() => surveyImporter.Finish(options));
                
                if (survey != null)
                {
                    actionContext.CoreEvent.ActionReply.Text =
                        new TextReply
                        {
                            ImportSurveyFinish = new TextReply.Types.ImportSurveyFinish
                            {
                                Survey = survey.ToPortable()
                            }
                        };
                }
            };

        public static Func<AsyncActionContext, Task>
            ImportSurveyDocumentFinish(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ImportSurveyDocumentFinish;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ImportSurveyDocumentFinish.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var originalDocumentPath = request.OriginalDocumentPath;
                var csvSeparator = !string.IsNullOrEmpty(request.CsvSeparator)
                    ? request.CsvSeparator.ToCharArray()[0]
                    : ';';
                var options = request.Options.ToNative();

                var surveyImporter = new SurveyImporter(originalDocumentPath, csvSeparator);
                // A null table is reported as an ExceptionInfo naming the source file.
                var surveyTable = await Task.Run(() => surveyImporter.FinishAsSurveyTable(options));

                if (surveyTable == null)
                {
                    var exceptionString = $"Failed to convert the survey {originalDocumentPath} into a survey document";

                    Log.Error(exceptionString);

                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = new ExceptionInfo.Types.Exception
                            {
                                Description = exceptionString,
                            },
                        };
                }
                else
                {
                    var documentName = Path.GetFileNameWithoutExtension(originalDocumentPath);
                    // Writes "<WorkDirectory>/<name>.asurvey" on the thread pool, creating the
                    // directory first. Example: "/data/poll.csv" gives "poll.asurvey", and Name in
                    // the reply is "poll".
                    var outputPath = await Task.Run(() =>
                    {
                        // Create the directory if it doesn't exist
                        var path = surveyImporter.WorkDirectory;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        
                        var filePath = Path.Combine(path, documentName + ".asurvey");
                        SurveyXmlSerializer.Write(surveyTable, filePath);
                        return filePath;
                    });

                    actionContext.CoreEvent.ActionReply.StatusMessage = $"Imported {originalDocumentPath}";

                    actionContext.CoreEvent.ActionReply.Text =
                        new TextReply
                        {
                            ImportSurveyDocumentFinish = new TextReply.Types.ImportSurveyDocumentFinish
                            {
                                SurveyDocument = new SurveyDocument
                                {
                                    FilePath = outputPath,
                                    Name = documentName,
                                    QuestionCount = surveyTable.Questions.Count,
                                    ParticipantCount = surveyTable.Participants.Count
                                }
                            }
                        };
                }
            };
        
        public static Func<AsyncActionContext, Task> ImportSocialNetworkComments(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ImportSocialNetworkComments;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ImportSocialNetworkComments.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var originalDocumentPath = request.OriginalDocumentPath;

                // Text is assigned before processing. On failure the reply therefore holds an
                // empty ImportSocialNetworkComments next to the ExceptionInfo.
                var exportCommentsImporter = new ExportCommentsImporter(originalDocumentPath);

                actionContext.CoreEvent.ActionReply.Text
                    = new TextReply
                    {
                        ImportSocialNetworkComments = new TextReply.Types.ImportSocialNetworkComments
                        {
                        }
                    };

                await Task.Run(() =>
                {

                    // Process signals success with a non-null return. On null, the out parameter
                    // error becomes the exception description.
                    var successStatusString = exportCommentsImporter.Process(out var error);

                    if (successStatusString is not null)
                    {
                        actionContext.CoreEvent.ActionReply.Text.ImportSocialNetworkComments.SocialNetworkComments
                            = exportCommentsImporter.PortableSocialNetworkComments();
                    }
                    else
                    {
                        actionContext.CoreEvent.ActionReply.ExceptionInfo =
                            new ExceptionInfo
                            {
                                Exception = new ExceptionInfo.Types.Exception
                                {
                                    Description = error,
                                }
                            };
                    }
                });
            };

        public static Func<AsyncActionContext, Task> ConvertReferenceManagerDocument(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ConvertReferenceManagerDocument;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ConvertReferenceManagerDocument.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }
                
                var originalDocumentPath = request.OriginalDocumentPath;

                // Only ".bib" files are processed, compared case-insensitively with the current
                // culture. Any other extension gets the same "Could not process file" error as a
                // failed parse.
                if (Path.GetExtension(originalDocumentPath).Equals(".bib", StringComparison.CurrentCultureIgnoreCase))
                {
                    var bibTeXImporter = new BibTeXParser(originalDocumentPath);

                    var success = await Task.Run(() => bibTeXImporter.Process());

                    // A Process result above zero counts as success, and the parsed data is
                    // returned as an EndNote XML string; zero or less is a failure.
                    if (success > 0)
                    {
                        actionContext.CoreEvent.ActionReply.Text =
                            new TextReply
                            {
                                ConvertReferenceManagerDocument = new TextReply.Types.ConvertReferenceManagerDocument
                                {
                                    EndnoteXmlString = bibTeXImporter.ToXml(),
                                }
                            };
                    }
                    else
                    {
                        actionContext.CoreEvent.ActionReply.ExceptionInfo =
                            new ExceptionInfo
                            {
                                Exception = new ExceptionInfo.Types.Exception
                                {
                                    Description = $"Could not process file '{originalDocumentPath}",
                                },
                            };
                    }
                }
                else
                {
                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = new ExceptionInfo.Types.Exception
                            {
                                Description = $"Could not process file '{originalDocumentPath}",
                            },
                        };
                }

            };

        public static Func<AsyncActionContext, Task> ConvertDocumentToPdf(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ConvertDocumentToPdf;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ConvertDocumentToPdf.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }
                
                // Normalizes the extension to lower case without the dot before the registry
                // lookup. Example: "Report.DOCX" gives "docx".
                var extension = Path.GetExtension(request.OriginalDocumentPath).Trim('.').ToLower();
                if (!RENVETIXDocumentToPDFConverter.RegisteredPDFConversionExtensions.ContainsKey(extension))
                {
                    var exceptionString = $"Invalid file extension “{extension}” for {request.OriginalDocumentPath}";

                    Log.Error(exceptionString);
                    
                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = new ExceptionInfo.Types.Exception
                            {
                                Description = exceptionString,
                            },
                        };
                    return;
                }

                // Conversion runs on the thread pool; the reply's ImportedDocumentPath is taken
                // from result.PDFFileName.
                RENVETIXDocumentToPDFResult result =
                    await Task.Run(() => RENVETIXDocumentToPDFConverter.ConvertDocumentToPDF(
                            request.OriginalDocumentPath,
                            request.ImportedDirectoryPath
                        )
                    );
                
                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        ConvertDocumentToPdf = new TextReply.Types.ConvertDocumentToPdf
                        {
                            ImportedDocumentPath = result.PDFFileName,
                            OriginalDocumentPath = request.OriginalDocumentPath,
                        }
                    };

                actionContext.CoreEvent.ActionReply.StatusMessage = $"Imported {request.OriginalDocumentPath}";
            };

        private static async Task
            ImportRichTextDocument(
                string originalDocumentPath,
                string importedDocumentPath,
                ICollection<string> imagePaths,
                AsyncActionContext actionContext,
                Func<ISource, ISource>? processSource = null
            )
        {
            // Shared import step for ImportDocument and ImportTranscript. It validates the
            // extension, then converts the file into AText3 at importedDocumentPath. Each embedded
            // image is written next to it as "<hex hash><ext>" and its path is added to
            // imagePaths. Failures set ExceptionInfo and return, so callers must check it after
            // awaiting. The extension is lower-cased first, e.g. "Notes.TXT" gives ".txt".
            var extension = Path.GetExtension(originalDocumentPath).ToLower();
            // These need to be available from Aspose.
            List<string> supportedExtensions = new()
            {
                ".doc",
                ".docx",
                ".htm",
                ".html",
                ".odt",
                ".rtf",
                ".rtfd",
                ".txt", 
                ".vtt",
                ".srt"
            };
            // These extensions are read whole as text through PlainTextSource. The other supported
            // extensions go through RichTextDocumentSource.
            List<string> plainTextExtensions = new()
            {
                ".txt",
                ".vtt",
                ".srt"
            };
            if(!supportedExtensions.Contains(extension))
            {
                var exceptionString = $"Invalid file extension “{extension}” for {originalDocumentPath}";

                Log.Error(exceptionString);
                
                actionContext.CoreEvent.ActionReply.ExceptionInfo =
                    new ExceptionInfo
                    {
                        Exception = new ExceptionInfo.Types.Exception
                        {
                            Description = exceptionString,
                        },
                    };
                return;
            }

            // Set directory for copied images to imported atext3 one.
            var targetDirectory = Path.GetDirectoryName(importedDocumentPath);
            // GetDirectoryName returns null for a root path. For a bare file name it returns an
            // empty string, which passes this check.
            if(targetDirectory == null)
            {
                var exceptionString = $"Could not get directory for {importedDocumentPath}";

                Log.Error(exceptionString);

                actionContext.CoreEvent.ActionReply.ExceptionInfo =
                    new ExceptionInfo
                    {
                        Exception = new ExceptionInfo.Types.Exception
                        {
                            Description = exceptionString,
                        },
                    };
                return;
            }

            await using FileStream originalDocumentStream = File.OpenRead(originalDocumentPath);
            // FileMode.Create truncates an existing file at the target path before conversion
            // starts. Both streams are disposed when the method returns.
            await using FileStream importedDocumentStream = new FileStream(importedDocumentPath, FileMode.Create);

            var sourceDirectory = Path.GetDirectoryName(originalDocumentPath);

            // Names each image by the hex hash of its bytes plus its extension, so identical
            // images map to the same file name in the AText3's directory. The name is returned to
            // the destination, and the full path is appended to imagePaths once per call.
            LinkedImageDestinationConverter copyImageDestinationConverter
                 = new LinkedImageDestinationConverter(
            (image, extension) =>
            {
                Stream stream = image.ImageData.GetData();
                stream.Position = 0;
                var uniqueName = stream.ToHexHash() + extension;
                var newFilePath = Path.Combine(targetDirectory, uniqueName);

                // Copy file manually
                using(FileStream file = new FileStream(newFilePath, FileMode.Create))
                {
                    // Rewound again because computing the hash name read through the stream.
                    stream.Position = 0;
                    stream.CopyTo(file);
                }

                if(Log.IsTraceEnabled){ Log.Trace("Image with {ImageWidth} x {ImageHeight} has unique name {FileName}", image.Width, image.Height, uniqueName); }

                imagePaths.Add(newFilePath);

                // Later we need the image name to correctly link to the image URL
                return uniqueName;
            });

            // Dumps every image as a new file
            BinaryDocumentDestinationParameters parameters = new BinaryDocumentDestinationParameters
            {
                ImageDestinationConverter = copyImageDestinationConverter,
            };

            BinaryDocumentDestination destination
                = new BinaryDocumentDestination(importedDocumentStream,
                    AttributedStringExtensions.RequireVersionId,
                    parameters);
            var builder = new DocumentBuilder(destination, "TextAsyncActionProcessor.ImportRichTextDocument");

            ISource sourceDocument;
            
            if (plainTextExtensions.Contains(extension))
            {
                // The whole file is read as text. StreamReader defaults to UTF-8 unless a
                // byte-order mark indicates another encoding.
                sourceDocument = new PlainTextSource((await new StreamReader(originalDocumentStream).ReadToEndAsync()));
                
                if(Log.IsTraceEnabled){ Log.Trace("Using `PlainTextSource`"); }                    
            }
            else
            {
                // The rich-text source is given the original file's directory and Progress as its
                // progress callback.
                sourceDocument = new RichTextDocumentSource(originalDocumentStream,
                                                            sourceDirectory, Progress);
                
                if(Log.IsTraceEnabled){ Log.Trace("Using `RichTextDocumentSource`"); }                    
            }

            // With a hook, the object it returns is emitted instead of the raw source.
            // sourceDocument keeps the raw source for the checks below.
            if (processSource != null)
            {
                processSource(sourceDocument).Emit(builder);    
            }
            else
            {
                sourceDocument.Emit(builder);    
            }

            // Flushed before the error checks so the converted bytes reach the file.
            importedDocumentStream.Flush();

            // The rich-text source's ExceptionOccurred flag is checked after Emit. When set, the
            // reply becomes the localized "could not be completed" message and no annotations are
            // added.
            if(sourceDocument is RichTextDocumentSource { ExceptionOccurred: true })
            {
                var exceptionString = (string)ElsaTia.Core.I18N.UiStrings.Global__Document_import_could_not_be_completed.UiString();

                actionContext.CoreEvent.ActionReply.ExceptionInfo =
                    new ExceptionInfo
                    {
                        Exception = new ExceptionInfo.Types.Exception
                        {
                            Description = exceptionString
                        },
                    };
                return;
            }
            
            // If there is no exception, we can check the source for any annotations
            // and add those as well
            if(sourceDocument is RichTextDocumentSource { Comments: not null } richTextDocumentSource)
            {
                // Annotations are added only if the caller created Text.ImportDocument beforehand,
                // as ImportDocument does; otherwise the null-conditionals skip this step.
                var importedDocumentData =
                    actionContext.CoreEvent.ActionReply.Text?.ImportDocument;
                importedDocumentData?.TextAnnotations.Add(richTextDocumentSource.Comments.Select(
                    commentInfo =>
                        new TextAnnotation
                        {
                            AtextRange = commentInfo.Range.ToPortableTextRange(),
                            Text = commentInfo.CommentText
                        }));
            }
        }

        internal static async Task Progress(float percentageComplete, string statusMessage)
        {
            // We can not return that import is done yet.
            percentageComplete = Math.Min(percentageComplete, 99.0f);
            await Task.CompletedTask;
        }

        public static Func<AsyncActionContext, Task>
            ImportDocument(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                // Example: "C:/in/Report.docx" with ImportedDirectoryPath "C:/lib" gives the
                // imported path "C:/lib/Report.atext3".
                var request = actionRequest.Text.ImportDocument;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ImportDocument.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var originalDocumentPath = request.OriginalDocumentPath;
                var importedDirectoryPath = request.ImportedDirectoryPath;
                var importedDocumentName = 
                    Path.ChangeExtension(
                        Path.GetFileName(originalDocumentPath),
                        ".atext3"
                    );
                var importedDocumentPath = Path.Combine(importedDirectoryPath, importedDocumentName);
                List<string> imagePaths = new();
                
                // Created before the import so ImportRichTextDocument can attach comment
                // annotations to it. Paths and images are filled in only after the import reported
                // no ExceptionInfo.
                actionContext.CoreEvent.ActionReply.Text = new TextReply
                {
                    ImportDocument = new TextReply.Types.ImportDocument
                    {
                    }
                };

                await ImportRichTextDocument(
                    originalDocumentPath,
                    importedDocumentPath,
                    imagePaths,
                    actionContext
                );

                if(actionContext.CoreEvent.ActionReply.ExceptionInfo != null)
                {
                    return;
                }

                actionContext.CoreEvent.ActionReply.Text.ImportDocument.OriginalDocumentPath = originalDocumentPath;
                actionContext.CoreEvent.ActionReply.Text.ImportDocument.ImportedDocumentPath = importedDocumentPath;
                actionContext.CoreEvent.ActionReply.Text.ImportDocument.ImagePaths.AddRange(imagePaths);

                actionContext.CoreEvent.ActionReply.StatusMessage = $"Imported {originalDocumentPath}";

                if(Log.IsDebugEnabled){ Log.Debug("Replying with paths of imported document and {ImagePathsCount} images", imagePaths.Count);}

            };

        public static Func<AsyncActionContext, Task>
            ExportDocument(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.ExportDocument;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.ExportDocument.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );

                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                // Builds the DOCX export handler. It reads an ".atext3" file (exact,
                // case-sensitive extension) and loads its images relative to the file's directory.
                // The content is emitted into an Aspose.Words document, which is saved as DOCX at
                // DocxDocumentPath.
                var AText3DocumentPath = request.Atext3DocumentPath;
                var extension = Path.GetExtension(AText3DocumentPath);
                if(!extension.Equals(".atext3"))
                {
                    var exceptionString = $"Invalid file extension “{extension}” for {AText3DocumentPath}";

                    Log.Error(exceptionString);

                    actionContext.CoreEvent.ActionReply.ExceptionInfo =
                        new ExceptionInfo
                        {
                            Exception = new ExceptionInfo.Types.Exception
                            {
                                Description = exceptionString,
                            },
                        };
                    return;
                }

                var sourceDirectory = Path.GetDirectoryName(AText3DocumentPath);
                
                var docxDocumentPath = request.DocxDocumentPath;

                await using FileStream AText3DocumentStream = File.OpenRead(AText3DocumentPath);
                // FileMode.Create creates or truncates the DOCX target before the content is
                // built.
                await using FileStream docxDocumentStream = new FileStream(docxDocumentPath, FileMode.Create);

                var source = BinaryDocumentSource.FromStream(AText3DocumentStream,
                                                             new PathImageLoader(sourceDirectory));

                global::Aspose.Words.Document document = new global::Aspose.Words.Document();
                RichTextDocumentDestination destination;
                // Every branch of this switch builds the same destination over the same Aspose
                // document.
                switch (request.Client)
                {
                    case TextRequest.Types.ExportDocument.Types.Client.Unspecified:
                    case TextRequest.Types.ExportDocument.Types.Client.App:
                    {
                        destination = new RichTextDocumentDestination(document);
                        break;
                    }
                    case TextRequest.Types.ExportDocument.Types.Client.Ios:
                    {
                        destination = new RichTextDocumentDestination(document);
                        break;
                    }
                    default:
                    {
                        destination = new RichTextDocumentDestination(document);
                        break;
                    }
                }
                
                var builder = new DocumentBuilder(destination, "Untitled");

                source.Emit(builder);

                // The document is saved once Emit has filled it, then the file stream is flushed
                // before the reply is built.
                document.Save(docxDocumentStream, global::Aspose.Words.SaveFormat.Docx);
                await docxDocumentStream.FlushAsync();

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        ExportDocument = new TextReply.Types.ExportDocument
                        {
                            DocxDocumentPath = docxDocumentPath,
                        }
                    };
                actionContext.CoreEvent.ActionReply.StatusMessage = $"Exported {AText3DocumentPath}";


                if(Log.IsDebugEnabled){ Log.Debug("Replying with path of exported document."); }
            };

        public static Func<AsyncActionContext, Task> GenerateJson(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.GenerateJson;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.GenerateJson.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                // Formats the AttributedString message with default JSON settings, then
                // pretty-prints the resulting string.
                JsonFormatter formatter = new JsonFormatter(JsonFormatter.Settings.Default);
                string jsonString = formatter.Format(request.AttributedString).PrettyPrint();

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        GenerateJson = new TextReply.Types.GenerateJson
                        {
                            Json = jsonString,
                        }
                    };
                // The work is synchronous; awaiting a completed task keeps the delegate's async
                // signature without scheduling anything.
                await Task.CompletedTask;
            };

        public static Func<AsyncActionContext, Task> GenerateXml(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.GenerateXml;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.GenerateXml.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                // The XML is produced in memory from the received message; nothing is written to
                // disk.
                var xmlString = request.AttributedString.ToXmlString();

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        GenerateXml = new TextReply.Types.GenerateXml
                        {
                            Xml = xmlString,
                        }
                    };
                await Task.CompletedTask;
            };

        public static Func<AsyncActionContext, Task>
            UrlForImageData(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.UrlForImageData;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.UrlForImageData.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                // Copies the image bytes into a memory stream. The shared asset provider then
                // produces a URL for them on the thread pool.
                var byteArray = request.ImageData.ToByteArray();
                var imageStream = new MemoryStream(byteArray);

                var url =
                    await Task.Run(() => AssetProvider.GetUrlForImage(imageStream));

                actionContext.CoreEvent.ActionReply.Text =
                    new TextReply
                    {
                        UrlForImageData = new TextReply.Types.UrlForImageData
                        {
                            UrlString = url,
                        }
                    };
            };

        public static Func<AsyncActionContext, Task> LookupTableForPdf(ActionRequest actionRequest) =>
            async (actionContext) =>
            {
                var request = actionRequest.Text.LookupTableForPdf;
                Contract.RequiresEqual(
                    TextRequest.RequestOneofCase.LookupTableForPdf.ToString(),
                    actionRequest.Text.RequestCase.ToString()
                );
                if(Log.IsDebugEnabled){ Log.Debug("Request received."); }

                var pdfDocumentPath = request.PdfDocumentPath;
                var extension = Path.GetExtension(pdfDocumentPath);
                // Only ".pdf" (exact, case-sensitive) is accepted.
                if(extension != ".pdf")
                {
                    var exceptionString = $"Invalid file extension “{extension}” for {pdfDocumentPath}";

                    Log.Error(exceptionString);

                    actionContext.CoreEvent.ActionReply.ExceptionInfo
                        = new ExceptionInfo
                        {
                            Exception = new ExceptionInfo.Types.Exception
                            {
                                Description = exceptionString,
                            },
                        };
                    return;
                }

                // Uses the Pdfium-backed factory to extract a compact document model on the thread
                // pool. That model is serialized into the lookup-table bytes returned in the
                // reply.
                PdfFactory factory = new PdfFactory<PdfiumProvider>();
                DocumentExtractor extractor = new DocumentExtractor(factory);

                var lookupTableData =
                    LookupTableSerializer.SerializeToByteArray(
                        await Task.Run(() => extractor.GetCompactPdfDocument(pdfDocumentPath)));

                actionContext.CoreEvent.ActionReply.Text
                    = new TextReply
                    {
                        LookupTableForPdf = new TextReply.Types.LookupTableForPdf()
                    };

                actionContext.CoreEvent.ActionReply.Text.LookupTableForPdf.PdfLookupTableData =
                    ByteString.CopyFrom(lookupTableData);

                if(Log.IsDebugEnabled){ Log.Debug($"Replied with PDF lookup table data ({lookupTableData.Length} bytes)."); }
            };

        /// <summary>
        /// Marked CloudNative. Here the factory returns a delegate that throws ApplicationException
        /// as soon as it is invoked.
        /// </summary>
        [CloudNative]
        public static Func<AsyncActionContext, Task> GetAvailableTranscriptionSeconds(ActionRequest actionRequest) =>
            _ => throw new ApplicationException("This method is implemented in the cloud native stack only");

        /// <summary>
        /// The target of UploadMediaFileForTranscription's sub-request. Invoked locally, its
        /// delegate throws ApplicationException.
        /// </summary>
        [CloudNative]
        public static Func<AsyncActionContext, Task> InternalGeneratePresignedUrlForUpload(ActionRequest actionRequest) =>
            _ => throw new ApplicationException("This method is implemented in the cloud native stack only");

        /// <summary>
        /// The target of TranscribeMediaFile's sub-request. Invoked locally, its delegate throws
        /// ApplicationException.
        /// </summary>
        [CloudNative]
        public static Func<AsyncActionContext, Task> InternalTranscribeMediaFile(ActionRequest actionRequest) =>
            _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }
}
