/*
 * Bridges the in-memory AttributedString to files and to portable model types. Each read or write
 * follows the same pattern: a source (AttributedStringSource, XmlDocumentSource or
 * BinaryDocumentSource) emits into a DocumentBuilder, which drives one destination, or several
 * through a TeeDestination. The XML pair converts to and from XML text. The ATEXT pair writes and
 * reads the binary format, with images stored as separate files beside the document.
 * CodeUnitRangeMappingDestination builds code-unit range tables, which
 * TransferCodeUnitAndTextRanges copies into the portable CodeUnitAndTextRanges; the remaining
 * helpers convert positions and ranges and open image data as a stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations.Internal;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Shared;
using RENVETIX.ElsaTia.Common.Text.Sources;
using System.Xml;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using Range = RENVETIX.ElsaTia.Common.Range;
using TextPosition = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextPosition;
using TextRange = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange;
using System.Windows.Controls;
using Image = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Image;


namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal
{
    public static class AttributedStringExtensions
    {
        static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Passed as the version-id flag to the BinaryDocumentDestination created in
        /// WriteATextFile; being static readonly, it is fixed for the life of the process.
        /// </summary>
        public static readonly bool RequireVersionId = false;

        /// <summary>
        /// Renders the attributed string as indented XML text. The source emits through a
        /// DocumentBuilder into an XmlDocumentDestination, whose XmlWriter writes into the
        /// StringBuilder, and the builder's content is returned.
        /// </summary>
        public static string ToXmlString(this AttributedString attributedString)
        {
            Contract.RequiresNotNull(attributedString, nameof(attributedString));

            // Two-space indentation and a bare line feed keep the output identical whatever
            // Environment.NewLine is, and Document conformance makes the writer enforce a
            // well-formed document with a single root.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings
                                                  {
                                                      ConformanceLevel = ConformanceLevel.Document,
                                                      Encoding = System.Text.Encoding.UTF8,
                                                      Indent = true,
                                                      IndentChars = "  ",
                                                      NewLineChars = "\n",
                                                  };

            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            DocumentBuilder documentBuilder = new DocumentBuilder(new XmlDocumentDestination(XmlWriter.Create(stringBuilder, xmlWriterSettings)), "Untitled");

            AttributedStringSource attributedStringSource = new AttributedStringSource(attributedString);

            attributedStringSource.Emit(documentBuilder);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Overwrites any existing file (append is false) with the text from ToXmlString, encoded
        /// by the StreamWriter as UTF-16. It returns true whenever it completes; an I/O failure
        /// surfaces as an exception rather than as false.
        /// </summary>
        public static bool WriteXmlFile(this AttributedString attributedString, string documentPath)
        {
            Contract.RequiresNotNull(attributedString, nameof(attributedString));
            Contract.RequiresNotEmpty(documentPath, nameof(documentPath));

            using (StreamWriter  writer = new StreamWriter(documentPath, false, System.Text.Encoding.Unicode))
            {
                writer.Write(attributedString.ToXmlString());

                return true;
            }
        }

        /// <summary>
        /// Parses an XML document file back into an AttributedString. XmlDocumentSource emits into
        /// an AttributedStringDestination that fills the builder, and FinalAttributedString is
        /// called only after emission has finished.
        /// </summary>
        public static AttributedString LoadXmlFile(this string documentPath, IAssetProvider assetProvider)
        {
            Contract.RequiresNotEmpty(documentPath, nameof(documentPath));
            Contract.RequiresNotNull(assetProvider, nameof(assetProvider));

            AttributedStringBuilder attributedStringBuilder = new AttributedStringBuilder();

            DocumentBuilder documentBuilder = new DocumentBuilder(new AttributedStringDestination(attributedStringBuilder, assetProvider), "Untitled");

            // The image loader is rooted at the folder holding the document, so image references
            // in the XML are looked up there.
            PathImageLoader pathImageLoader = new PathImageLoader(Path.GetDirectoryName(documentPath));

            XmlDocumentSource.FromXml(new FileStream(documentPath, FileMode.Open, FileAccess.Read), pathImageLoader, true)
                             .Emit(documentBuilder);

            return attributedStringBuilder.FinalAttributedString();
        }

        /// <summary>
        /// Writes the binary document format. Each image is stored as its own file next to the
        /// document and its full path is appended to imagePaths, while the binary file refers to it
        /// by file name only. When codeUnitAndTextRanges is given, the same emission also fills it
        /// with code-unit mappings. imagePaths must be non-null whenever the document contains
        /// images.
        /// </summary>
        public static bool WriteATextFile(this AttributedString     attributedString,
                                          string                    documentPath,
                                          List<string>              imagePaths,
                                          Model.CodeUnitAndTextRanges? codeUnitAndTextRanges = null)
        {
            Contract.RequiresNotNull(attributedString, nameof (attributedString));
            Contract.RequiresNotEmpty(documentPath, nameof (documentPath));
            
            // Missing folders in the target path are created first; a path with no directory part,
            // such as a drive root, makes GetDirectoryName return null and the method throws
            // InvalidOperationException.
            string? directory = Path.GetDirectoryName(documentPath);

            if (directory != null)
            {
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            else
            {
                throw new InvalidOperationException($"Path.GetDirectoryName({documentPath}) returned null");
            }

            // FileMode.Create truncates an existing file, so an earlier document at this path is
            // replaced.
            using (FileStream fileStream = new FileStream(documentPath, FileMode.Create))
            {
                string targetDirectory = Path.GetDirectoryName(documentPath) ?? Path.GetTempPath();
                // Called once for each image during emission; the string it returns is the name
                // recorded for that image in the binary file.
                LinkedImageDestinationConverter imageConverter = new LinkedImageDestinationConverter((image, extension) =>
                {
                    Stream imageDataStream = image.ImageData.GetData();
                    // Rewound so that the hash covers all of the image data.
                    imageDataStream.Position = 0;
                    // Naming by content hash gives identical image data the same file name, so two
                    // copies of one picture share a single file: the second write replaces it with
                    // the same bytes, and imagePaths receives that path twice.
                    string uniqueImageName      = imageDataStream.ToHexHash() + extension;
                    string imagePath            = Path.Combine(targetDirectory, uniqueImageName);

                    using (FileStream imageFileStream = new FileStream(imagePath, FileMode.Create))
                    {
                        // Hashing read the stream to its end, so it is rewound again before the
                        // bytes are copied.
                        imageDataStream.Position = 0;
                        imageDataStream.CopyTo(imageFileStream);
                    }

                    if (Log.IsTraceEnabled)
                    {
                        Log.Trace(
                                  "Image with {ImageWidth} x {ImageHeight} has unique name {FileName}",
                                  image.Width, image.Height, uniqueImageName);
                    }

                    // Add Path of Image, which will be saved to Disk, to internal list
                    imagePaths.Add(imagePath);

                    // Change reference in internal ATEXT-File to <Image Path=****>
                    return uniqueImageName;
                });

                BinaryDocumentDestinationParameters parameters = new BinaryDocumentDestinationParameters
                                                                 {
                                                                     ImageDestinationConverter = imageConverter
                                                                 };
                BinaryDocumentDestination binaryDocumentDestination  = new BinaryDocumentDestination(fileStream, RequireVersionId, parameters);
                CodeUnitRangeMappingDestination  rangeMappingDestination      = new CodeUnitRangeMappingDestination();
                // The tee hands every emitted element to both destinations, so the binary file and
                // the range mapping come from a single pass over the attributed string.
                DocumentBuilder                  documentBuilder              = new DocumentBuilder(new TeeDestination(new List<IDestination>
                                                                                                               {
                                                                                                                   binaryDocumentDestination,
                                                                                                                   rangeMappingDestination
                                                                                                               }), "Untitled");
                AttributedStringSource           attributedStringSource       = new AttributedStringSource(attributedString);

                attributedStringSource.Emit(documentBuilder);

                // save any data cached by the stream
                fileStream.Flush();

                // The mappings are complete only after Emit returns, so the copy into the caller's
                // object comes last.
                if (codeUnitAndTextRanges is not null)
                {
                    rangeMappingDestination.CodeUnitAndTextRanges.TransferCodeUnitAndTextRanges(codeUnitAndTextRanges);
                }
                return true;
            }
        }

         /// <summary>
         /// Text positions keep their character offset. Any other position stores its
         /// RelativePosition, cast to int, in the same OffsetValue field, and ToNativeTextPosition
         /// reads non-negative values back as text offsets and negative ones as RelativePosition.
         /// </summary>
         public static TextPosition ToPortableTextPosition(this RENVETIX.ElsaTia.Common.Text.TextPosition textPosition)
         {
             int offset = textPosition.IsText ? textPosition.TextOffset : (int)(textPosition.RelativePosition!);

             return new TextPosition
                    {
                        RunId  = textPosition.RunId,
                        OffsetValue = offset
                    };
             
         }

         /// <summary>
         /// Same encoding for HTML locations: ElementId becomes RunId, and OffsetValue holds the
         /// text offset inside text, or otherwise ElementLocation cast to int.
         /// </summary>
         private static TextPosition ToPortableTextPosition(this HtmlLocation htmlLocation)
         {
             int offset = htmlLocation.IsText ? htmlLocation.TextOffset : (int)htmlLocation.ElementLocation;

             return new TextPosition
                    {
                        RunId  = htmlLocation.ElementId,
                        OffsetValue = offset
                    };
         }

         /// <summary>
         /// Inverse of ToPortableTextPosition, decided by sign. For example, RunId 7 with
         /// OffsetValue 12 becomes text offset 12 in run 7, while a negative value is cast back to
         /// RelativePosition.
         /// </summary>
         public static RENVETIX.ElsaTia.Common.Text.TextPosition ToNativeTextPosition(this TextPosition portableTextPosition)
         {
             if (portableTextPosition.OffsetValue >= 0)
                 return new RENVETIX.ElsaTia.Common.Text.TextPosition(
                                        portableTextPosition.RunId,
                                        portableTextPosition.OffsetValue);
             else
                 return new RENVETIX.ElsaTia.Common.Text.TextPosition(
                                        portableTextPosition.RunId,
                                        (RelativePosition)portableTextPosition.OffsetValue);
         }

         /// <summary>
         /// Start and End are converted independently with the matching position conversion; the
         /// HTML overload below does the same.
         /// </summary>
         public static TextRange ToPortableTextRange(this RENVETIX.ElsaTia.Common.Text.TextRange textRange)
         {
             return new TextRange
                    {
                        Start = textRange.Start.ToPortableTextPosition(),
                        End   = textRange.End.ToPortableTextPosition()
                    };
         }

         public static TextRange ToPortableTextRange(this HtmlRange htmlRange)
         {
             return new TextRange
                    {
                        Start = htmlRange.Start.ToPortableTextPosition(),
                        End   = htmlRange.End.ToPortableTextPosition()
                    };
         }

         
        /// <summary>
        /// Copies the native range tables into the portable object. Dictionary entries are set by
        /// key, so a key already present in the target is overwritten. Skipped positions and
        /// paragraph-number indexes are appended, so calling this twice on the same target
        /// duplicates those list entries. CodeUnitCount is replaced by the source value.
        /// </summary>
        private static void TransferCodeUnitAndTextRanges(this CodeUnitAndTextRanges codeUnitAndTextRanges,
                                                                            Model.CodeUnitAndTextRanges portableCodeUnitAndTextRanges)
        {
            foreach (KeyValuePair<int, Range> entry in codeUnitAndTextRanges.RunIdsToCodeUnitRanges)
            {
                // Each Range is rebuilt as a CodeUnitRange with the same Start and End.
                portableCodeUnitAndTextRanges.RunIdsToCodeUnitRanges[entry.Key] = new CodeUnitRange {Start = entry.Value.Start, End = entry.Value.End};
            }

            foreach (KeyValuePair<int, TextRangeBoundary> entry in codeUnitAndTextRanges.CodeUnitIndexesToTextRangeBoundaries)
            {
                portableCodeUnitAndTextRanges.CodeUnitIndexesToTextRangeBoundaries[entry.Key] = entry.Value;
            }

            foreach (SkippedTextPosition skippedTextPosition in codeUnitAndTextRanges.SkippedTextPositions)
            {
                portableCodeUnitAndTextRanges.SkippedTextPositions.Add(skippedTextPosition);
            }

            foreach (int codeUnitIndex in codeUnitAndTextRanges.CodeUnitIndexesForParagraphNumbers)
            {
                portableCodeUnitAndTextRanges.CodeUnitIndexesForParagraphNumbers.Add(codeUnitIndex);
            }

            portableCodeUnitAndTextRanges.CodeUnitCount = codeUnitAndTextRanges.CodeUnitCount;
        }

        /// <summary>
        /// Runs the attributed string through a mapping-only destination, producing code-unit
        /// ranges without writing any file.
        /// </summary>
        public static Model.CodeUnitAndTextRanges CalculateRanges(this AttributedString attributedString)
        {
            AttributedStringSource          attributedStringSource = new AttributedStringSource(attributedString);
            CodeUnitRangeMappingDestination rangeMappingDestination     = new CodeUnitRangeMappingDestination();
            DocumentBuilder                 documentBuilder             = new DocumentBuilder(rangeMappingDestination, "Untitled");

            attributedStringSource.Emit(documentBuilder);

            Model.CodeUnitAndTextRanges portableCodeUnitAndTextRange = new Model.CodeUnitAndTextRanges();

            rangeMappingDestination.CodeUnitAndTextRanges.TransferCodeUnitAndTextRanges(portableCodeUnitAndTextRange);

            return portableCodeUnitAndTextRange;
        }

        /// <summary>
        /// Loads a binary document into the caller's builder in two passes over the same stream. A
        /// first pass into a NullDestination only counts paragraphs, so that the second, real pass
        /// can report progress as a fraction of that count. Progress reports 1 on entry, 10 once
        /// the file is open, 20 after counting, and then rises toward 90 during loading.
        /// </summary>
        public static void LoadATextFile(this string documentPath, IAssetProvider assetProvider, AttributedStringBuilder attributedStringBuilder, IProgress<int> progress, Model.CodeUnitAndTextRanges? codeUnitAndTextRanges = null)
        {
            Contract.RequiresNotEmpty(documentPath, nameof(documentPath));
            Contract.RequiresNotNull(assetProvider, nameof(assetProvider));

            progress.Report(1);

            string?                        directory = Path.GetDirectoryName(documentPath);
            using FileStream               stream    = File.OpenRead(documentPath);
            progress.Report(10);
            if (Log.IsTraceEnabled)
            {
                Log.Trace("Counting paragraphs ...");
            }
            // The counting pass needs only paragraph totals, so images are skipped with
            // NullImageLoader.NoImages.
            NullDestination nullDestination  = new NullDestination();
            DocumentBuilder      documentBuilder = new DocumentBuilder(nullDestination, "Untitled");
            stream.Seek(0, SeekOrigin.Begin);
            BinaryDocumentSource.FromStream(stream, NullImageLoader.NoImages).Emit(documentBuilder);
            // NullDestination counts list paragraphs separately from other paragraphs, so both are
            // added to get the total that loading progress is measured against.
            int                expectedParagraphCount = nullDestination.Paragraphs + nullDestination.ListParagraphs;

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Document has {ExpectedParagraphCount} paragraphs", expectedParagraphCount);
            }

            progress.Report(20);
            if (Log.IsTraceEnabled)
            {
                Log.Trace("Loading document ...");
            }

            AttributedStringDestination attributedStringDestination = new AttributedStringDestination(attributedStringBuilder, assetProvider, new ProgressSync<int>(paragraphNumber =>
            {
                // Maps paragraph progress onto 20..90. With 40 expected paragraphs, paragraph 10
                // gives 20 + 0.25 * 70 = 37.5, which Math.Round's default to-even rule rounds to
                // 38.
                int value = (int) Math.Round((20+((double) paragraphNumber / expectedParagraphCount) * 70));
                progress.Report(value);
            }));
            // The stream must be rewound because the counting pass read it to the end. The stream
            // is disposed when the method exits.
            stream.Seek(0, SeekOrigin.Begin);

            // The real pass loads images through a PathImageLoader rooted at the document's
            // folder.
            BinaryDocumentSource binaryDocumentSource = BinaryDocumentSource.FromStream(stream, new PathImageLoader(directory));

            IDestination destination = attributedStringDestination;
            CodeUnitRangeMappingDestination rangeMappingDestination = new CodeUnitRangeMappingDestination();

            // Without a target for mappings, the document goes only to the attributed string
            // destination; otherwise the tee feeds the mapping destination in the same pass.
            if (codeUnitAndTextRanges is not null)
            {
                destination = new TeeDestination(new List<IDestination>
                                                 {
                                                     attributedStringDestination,
                                                     rangeMappingDestination
                                                 });
            }

            documentBuilder = new DocumentBuilder(destination, "Untitled");

            binaryDocumentSource.Emit(documentBuilder);

            
            if (codeUnitAndTextRanges is not null)
            {
                // copy the portable mappings to the caller's dictionary
                rangeMappingDestination.CodeUnitAndTextRanges.TransferCodeUnitAndTextRanges(codeUnitAndTextRanges);
            }
        }

        /// <summary>
        /// Reads a binary document file only to compute its code-unit ranges; nothing is loaded
        /// into an attributed string, and the file stream is disposed when the method returns.
        /// </summary>
        public static Model.CodeUnitAndTextRanges RangesForATextFile(this string                         documentPath)
         {
            Contract.RequiresNotEmpty(documentPath, nameof(documentPath));

            PathImageLoader                 pathImageLoader              = new PathImageLoader(Path.GetDirectoryName(documentPath));
            using FileStream                fileStream                   = new FileStream(documentPath, FileMode.Open, FileAccess.Read);
            BinaryDocumentSource            binaryDocumentSource         = BinaryDocumentSource.FromStream(fileStream, pathImageLoader);
            CodeUnitRangeMappingDestination rangeMappingDestination      = new CodeUnitRangeMappingDestination();
            DocumentBuilder                 documentBuilder              = new DocumentBuilder(rangeMappingDestination, "Untitled");

            binaryDocumentSource.Emit(documentBuilder);

            Model.CodeUnitAndTextRanges portableCodeUnitAndTextRange = new Model.CodeUnitAndTextRanges();

            rangeMappingDestination.CodeUnitAndTextRanges.TransferCodeUnitAndTextRanges(portableCodeUnitAndTextRange);

            return portableCodeUnitAndTextRange;
         }

         /// <summary>
         /// Opens an image's data as a stream that the caller must dispose. An empty UrlString
         /// gives an empty MemoryStream. A file URI opens the local file for reading, and any other
         /// URI is downloaded in full with a blocking wait, then wrapped in a MemoryStream. A
         /// relative URL string makes the Uri constructor throw UriFormatException.
         /// </summary>
         public static System.IO.Stream ToStream(this Image image)
         {
             if (image.UrlString.Length == 0)
                 return new MemoryStream();

             Uri uri = new Uri(image.UrlString);

             if (uri.IsFile)
             {
                 return File.OpenRead(uri.LocalPath);
             }
             else
             {
                 byte[]? imageBytes;

                 using (HttpClient httpClient = new HttpClient())
                 {
                     imageBytes = httpClient.GetByteArrayAsync(image.UrlString).Result;
                 }

                 return new MemoryStream(imageBytes);
             }
         }
    }
}
